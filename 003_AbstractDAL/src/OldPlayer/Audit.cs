using System.Diagnostics;

namespace AbstractDAL.OldPlayer
{
	/// <summary>
	/// Marked Serializable, so renaming the backing fields changes the serialized form.
	/// </summary>
	[global::System.Serializable]
	public class Audit
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string name;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string fName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string address;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string email;

		/// <summary>
		/// UN reads and writes the name field.
		/// </summary>
		public string UN {
			get {
				return this.name;
			}
			set {
				this.name = value;
			}
		}

		/// <summary>
		/// AN reads and writes the fName field.
		/// </summary>
		public string AN {
			get {
				return this.fName;
			}
			set {
				this.fName = value;
			}
		}

		/// <summary>
		/// AD reads and writes the address field.
		/// </summary>
		public string AD {
			get {
				return this.address;
			}
			set {
				this.address = value;
			}
		}

		/// <summary>
		/// AF reads and writes the email field.
		/// </summary>
		public string AF {
			get {
				return this.email;
			}
			set {
				this.email = value;
			}
		}
	}
}
