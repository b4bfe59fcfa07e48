using System.Diagnostics;
using System.Runtime.CompilerServices;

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
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return this.name;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				this.name = value;
			}
		}

		/// <summary>
		/// AN reads and writes the fName field.
		/// </summary>
		public string AN {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return this.fName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				this.fName = value;
			}
		}

		/// <summary>
		/// AD reads and writes the address field.
		/// </summary>
		public string AD {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return this.address;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				this.address = value;
			}
		}

		/// <summary>
		/// AF reads and writes the email field.
		/// </summary>
		public string AF {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return this.email;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				this.email = value;
			}
		}
	}
}
