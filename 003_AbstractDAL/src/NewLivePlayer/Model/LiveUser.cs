/*
 * Holds one user's record as a property bag with no behavior: text fields, on/off flags, a
 * playlist list and a nested validity record. The class and its nested Validity are both marked
 * serializable, so an instance and its ValidityLog can be serialized together. Nothing is
 * computed; each value is whatever a caller last assigned.
 */
using System.Collections.Generic;
using BelnoTor.LivePlayer.Model;
using System;

namespace AbstractDAL.NewLivePlayer.Model
{
    [Serializable]
    public class LiveUser
    {

        public string u
        {
            get; set;
        }
        public string p
        {
            get; set;
        }
        public string f
        {
            get; set;
        }

        public string a
        {
            get; set;
        }
        public string ui
        {
            get; set;
        }
        public String lid
        {
            set; get;
        }
        public String lod
        {
            set; get;
        }
       
        public string rd{ get; set; }
        public string mn { get; set; }
        public string mb { get; set; }
        public string mi { get; set; }
        public string un { get; set; }
        public string um { get; set; }
        /// <summary>
        /// Every bool flag in this class starts true on a new instance and reads false only after a
        /// caller sets it; the string properties start null.
        /// </summary>
        public bool uem { get; set; } = true;
        public string adi { get; set; }
        public bool lc { get; set; } = true;
        public bool dd { get; set; } = true;
        public bool ud { get; set; } = true;
        public bool vm { get; set; } = true;
        public string li { get; set; }
        public bool ulcft { get; set; } = true;
        public bool ulsl { get; set; } = true;

        public bool slp { get; set; } = true;
        public bool uol { get; set; } = true;
        public bool uop { get; set; } = true;

         public bool dd1 { get; set; } = true;
        public bool dd2 { get; set; } = true;
        public bool dd3 { get; set; } = true;
        public bool pd { get; set; } = true;

        public bool pdd { get; set; } = true;


        /// <summary>
        /// These named properties are separate from the short-named ones above; nothing here copies
        /// values between them.
        /// </summary>
        public string Id { get; set; }
        public string UserId { get; set; }
        public string InstituteId { get; set; }
        public string Name { get; set; }
        public string EmailId { get; set; }
        public string MobileNo { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Both stay null until assigned, so check before enumerating PlayList or reading
        /// ValidityLog.
        /// </summary>
        public List<PlayList> PlayList { get; set; }
        public Validity ValidityLog { get; set; }

        /// <summary>
        /// The user's current subscription period.
        /// </summary>
        [Serializable]
        public class Validity
        {
            public DateTime StartValidity { get; set; }
            public DateTime EndValidity { get; set; }
            /// <summary>
            /// Stored rather than derived from the two dates, so it keeps its set value even if
            /// EndValidity changes.
            /// </summary>
            public bool HasExpired { get; set; }
        }
    }
}
