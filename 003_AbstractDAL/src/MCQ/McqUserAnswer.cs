using System.Diagnostics;

namespace AbstractDAL.MCQ
{
    //========= Comment Start (Table McqUserAnswer) =========== 
    public class McqUserAnswer
    {
		#region "Class Variables"
        /// <summary>
        /// lectureId is a string here but an int in UserLiveChatBlock. Comparing the two requires a
        /// conversion, and that conversion can fail.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string lectureId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string userId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string lectureName;
        /// <summary>
        /// The question number is 0 until it is set. Nothing in this class ties it to a McqMaster
        /// record.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int questionNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string questionAnswer;
        /// <summary>
        /// This is a double, whereas McqMaster.qst is a string. Converting between them needs
        /// parsing and can fail on text that is not numeric.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private double qstValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string umValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string unValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string qadValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string qacValue;
        /// <summary>
        /// An int defaulting to 0. Nothing here checks its range.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int qatValue;
 		#endregion

		#region "Public Properties" 
        /// <summary>
        ///   Gets or sets ui.
        /// </summary>
        public string ui{
			// The property order in this class does not follow the field order. Serializers that
			// follow declaration order will emit properties in this order.
			get {return this.userId;}
			set{this.userId = value;}
		}

        /// <summary>
        ///   Gets or sets li.
        /// </summary>
        public string li{
			get {return this.lectureId;}
			set{this.lectureId = value;}
		}

        /// <summary>
        ///   Gets or sets ln.
        /// </summary>
        public string ln{
			get {return this.lectureName;}
			set{this.lectureName = value;}
		}

        /// <summary>
        ///   Gets or sets qn.
        /// </summary>
        public int qn{
			get {return this.questionNumber;}
			set{this.questionNumber = value;}
		}

        /// <summary>
        ///   Gets or sets qa.
        /// </summary>
        public string qa{
			get {return this.questionAnswer;}
			set{this.questionAnswer = value;}
		}

        /// <summary>
        ///   Gets or sets um.
        /// </summary>
        public string um{
			get {return this.umValue;}
			set{this.umValue = value;}
		}

        /// <summary>
        ///   Gets or sets qat.
        /// </summary>
        public int qat{
			get {return this.qatValue;}
			set{this.qatValue = value;}
		}

        /// <summary>
        ///   Gets or sets qst.
        /// </summary>
        public double qst{
			get {return this.qstValue;}
			set{this.qstValue = value;}
		}

        /// <summary>
        ///   Gets or sets un.
        /// </summary>
        public string un{
			get {return this.unValue;}
			set{this.unValue = value;}
		}

        /// <summary>
        ///   Gets or sets qad.
        /// </summary>
        public string qad{
			get {return this.qadValue;}
			set{this.qadValue = value;}
		}

        /// <summary>
        ///   Gets or sets qac.
        /// </summary>
        public string qac{
			get {return this.qacValue;}
			set{this.qacValue = value;}
		}
		#endregion
    }
    //========= Comment End (Table McqUserAnswer) =========== 
}
