using SQLite;
using System;

namespace AbstractDAL.License
{
    [Serializable]
    public class ClassForLicense
    {
        /// <summary>
        /// Only ct and cc are mapped to other column names. cti is hidden from JSON but still
        /// stored as a column.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int i { get; set; }   // UniqueId INTEGER ( autoincrement is also applied Manually while create model in sqlite or ms sql)
        public string n { get; set; } // ProductName TEXT
        public string ui { get; set; }  // UniqueClassId TEXT
        [Column("ClassType")]
        public string ct { get; set; }   // licenseType TEXT
        public int lc { get; set; } // Number of licenses (seats)
        [Column("ClientCode")]
        public int cc { get; set; }   // Check boolean

        [Newtonsoft.Json.JsonIgnore]
        public int cti { get; set; } // Course Isending 

        public ClassForLicense()
        { }
    }
}
