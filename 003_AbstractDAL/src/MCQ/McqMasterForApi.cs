using System.Diagnostics;

namespace AbstractDAL.MCQ
{
    //========= Comment Start (Table McqMasterForApi) =========== 
    public class McqMasterForApi
    {
		#region "Class Variables"
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string productId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string productName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string lectureId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string lectureName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int questionNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string questionAnswer;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string questionType;
        /// <summary>
        /// This is a double, not an integer or DateTime. A time converted from DateTime keeps any
        /// fractional seconds unless the caller rounds it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private double unixTime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string userId;
        /// <summary>
        /// currentDate and unixTime can both describe a time, but nothing here keeps them in step.
        /// Each has to be set separately.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string currentDate;
        /// <summary>
        /// The field name says seconds, unlike expireTime in McqMaster. A value copied from et
        /// arrives here unconverted, so the caller must make sure the units match.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int expireTimeSeconds;
 		#endregion

		#region "Public Properties" 
        /// <summary>
        ///   Gets or sets product_id.
        /// </summary>
        public string product_id{
			// The snake_case property names differ from the short names in McqMaster. Moving data
			// between the two types must map each property by hand.
			get {return this.productId;}
			set{this.productId = value;}
		}

        /// <summary>
        ///   Gets or sets product_name.
        /// </summary>
        public string product_name{
			get {return this.productName;}
			set{this.productName = value;}
		}

        /// <summary>
        ///   Gets or sets lecture_id.
        /// </summary>
        public string lecture_id{
			get {return this.lectureId;}
			set{this.lectureId = value;}
		}

        /// <summary>
        ///   Gets or sets lecture_name.
        /// </summary>
        public string lecture_name{
			get {return this.lectureName;}
			set{this.lectureName = value;}
		}

        /// <summary>
        ///   Gets or sets quetion_number.
        /// </summary>
        public int quetion_number{
			// Keep the spelling of the property names in this class as it stands. A
			// reflection-based serializer uses them as keys, so renaming one changes the payload.
			get {return this.questionNumber;}
			set{this.questionNumber = value;}
		}

        /// <summary>
        ///   Gets or sets quetion_answer.
        /// </summary>
        public string quetion_answer{
			get {return this.questionAnswer;}
			set{this.questionAnswer = value;}
		}

        /// <summary>
        ///   Gets or sets question_type.
        /// </summary>
        public string question_type{
			get {return this.questionType;}
			set{this.questionType = value;}
		}

        /// <summary>
        ///   Gets or sets unix_time.
        /// </summary>
        public double unix_time{
			// double holds whole seconds exactly up to 2^53, far beyond current Unix times. The
			// risk is the fraction, not the range.
			get {return this.unixTime;}
			set{this.unixTime = value;}
		}
        /// <summary>
        ///   Gets or sets user_id.
        /// </summary>
        public string user_id{
			get {return this.userId;}
			set{this.userId = value;}
		}

		 /// <summary>
        ///   Gets or sets currentdate.
        /// </summary>
        public string currentdate{
			get {return this.currentDate;}
			set{this.currentDate = value;}
		}

        /// <summary>
        ///   Gets or sets expire_time_seconds.
        /// </summary>
        public int expire_time_seconds{
			// The default is 0 when the value is never set. A receiver cannot tell an unset value
			// from a deliberate zero.
			get {return this.expireTimeSeconds;}
			set{this.expireTimeSeconds = value;}
		}
		#endregion
    }
    //========= Comment End (Table McqMasterForApi) =========== 
}
