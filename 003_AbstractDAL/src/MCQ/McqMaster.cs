using System;
using System.Diagnostics;

namespace AbstractDAL.MCQ
{
    //========= Comment Start (Table McqMaster) =========== 
    [Serializable()]
    public class McqMaster 
    {
		#region "Class Variables"
        /// <summary>
        /// The class is marked Serializable, so binary serialization stores these private field
        /// names. Renaming a field breaks reading data that was serialized earlier, even when the
        /// property names stay the same.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string currentDate;
        /// <summary>
        /// This is an int, and nothing here limits its range or unit. Zero and negative values are
        /// stored as given.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int expireTime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string lectureId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string lectureName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string questionAnswer;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string questionType;
        /// <summary>
        /// Here qst is a string. In McqUserAnswer the property of the same name is a double, so
        /// copying between the two types needs a conversion.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string qstValue;
        /// <summary>
        /// A record that has not been filled in has 0 here, because int defaults to 0. Code that
        /// treats 0 as "no question set" cannot tell it apart from a question actually numbered 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int questionNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string productId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string productName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string ufiValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string userId;

 		#endregion

		#region "Public Properties" 
        /// <summary>
        ///   Gets or sets pi.
        /// </summary>
        public string pi{
			// The short public names are what binding and reflection-based serializers see. Keep
			// these names as they are unless every consumer is changed at the same time.
			get {return this.productId;}
			set{this.productId = value;}
		}

        /// <summary>
        ///   Gets or sets pn.
        /// </summary>
        public string pn{
			get {return this.productName;}
			set{this.productName = value;}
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
        ///   Gets or sets qt.
        /// </summary>
        public string qt{
			get {return this.questionType;}
			set{this.questionType = value;}
		}

        /// <summary>
        ///   Gets or sets qn.
        /// </summary>
        public int qn{
			// The value is returned exactly as stored. Nothing here checks that it is positive or
			// unique within a lecture.
			get {return this.questionNumber;}
			set{this.questionNumber = value;}
		}

        /// <summary>
        ///   Gets or sets qst.
        /// </summary>
        public string qst{
			get {return this.qstValue;}
			set{this.qstValue = value;}
		}

        /// <summary>
        ///   Gets or sets qa.
        /// </summary>
        public string qa{
			get {return this.questionAnswer;}
			set{this.questionAnswer = value;}
		}

        /// <summary>
        ///   Gets or sets et.
        /// </summary>
        public int et{
			get {return this.expireTime;}
			set{this.expireTime = value;}
		}

        /// <summary>
        ///   Gets or sets cd.
        /// </summary>
        public string cd{
			// The date is kept as a string, so this class does no parsing or format check. Any
			// string passes, including null and empty.
			get {return this.currentDate;}
			set{this.currentDate = value;}
		}

        /// <summary>
        ///   Gets or sets ui.
        /// </summary>
        public string ui{
			get {return this.userId;}
			set{this.userId = value;}
		}

        /// <summary>
        ///   Gets or sets ufi.
        /// </summary>
        public string ufi{
			// The getter and setter pass the value straight through. A null is stored and returned
			// unchanged.
			get {return this.ufiValue;}
			set{this.ufiValue = value;}
		}
		#endregion
    }
    //========= Comment End (Table McqMaster) =========== 
}
