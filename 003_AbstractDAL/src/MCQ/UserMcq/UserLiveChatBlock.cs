using System;
using System.Diagnostics;

namespace AbstractDAL.MCQ.UserMcq
{
	//========= Comment Start (Table UserLiveChatBlock) =========== 
	[Serializable()]
	public class UserLiveChatBlock 
    {
		#region "Class Variables"
        /// <summary>
        /// This class is Serializable, so renaming this or any other private field breaks reading
        /// earlier binary-serialized data.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string userId;
        /// <summary>
        /// lectureId is an int here, unlike the string in the MCQ records. Values that are not
        /// numeric cannot be stored, and an unset value is 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int lectureId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string bdtValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string bdValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string bubValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string ulcbiValue;
		#endregion

		#region "Public Properties" 
        /// <summary>
        ///   Gets or sets bd.
        /// </summary>
        public string bd{
			get {return this.bdValue;}
			set{this.bdValue = value;}
		}

        /// <summary>
        ///   Gets or sets li.
        /// </summary>
        public int li{
			get {return this.lectureId;}
			set{this.lectureId = value;}
		}

        /// <summary>
        ///   Gets or sets i.
        /// </summary>
        public int i{
			// The value defaults to 0 until it is assigned. Nothing here enforces that it is
			// unique.
			get {return this.id;}
			set{this.id = value;}
		}

        /// <summary>
        ///   Gets or sets ui.
        /// </summary>
        public string ui{
			get {return this.userId;}
			set{this.userId = value;}
		}

        /// <summary>
        ///   Gets or sets bdt.
        /// </summary>
        public string bdt{
			// This is kept as a string, with no parsing or validation. Any text is stored,
			// including null.
			get {return this.bdtValue;}
			set{this.bdtValue = value;}
		}

        /// <summary>
        ///   Gets or sets bub.
        /// </summary>
        public string bub{
			get {return this.bubValue;}
			set{this.bubValue = value;}
		}

        /// <summary>
        ///   Gets or sets ulcbi.
        /// </summary>
        public string ulcbi{
			get {return this.ulcbiValue;}
			set{this.ulcbiValue = value;}
		}
		#endregion
	}
	//========= Comment End (Table UserLiveChatBlock) =========== 
}
