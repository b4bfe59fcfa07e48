using SQLite;
using System;

namespace AbstractDAL.License
{
    public class OttMainClass
    {
        /// <summary>
        /// i is the auto-increment key, which is why inserts pass NULL for it.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int i { get; set; }   // UniqueId INTEGER ( autoincrement is also applied Manually while create model in sqlite or ms sql)
        public string n { get; set; } // ProductName TEXT
        public string ui { get; set; }  // UniqueClassId TEXT
        public int lc { get; set; } // Number of licenses (seats)
        public int cc { get; set; }   // Check boolean

        public OttMainClass()
        { }
    }

    /// <summary>
    /// Inherits every OttMainClass column and adds its own. The SQL must list the inherited columns
    /// as well.
    /// </summary>
    [Serializable]
    public class OttSubClass : OttMainClass
    {
        public string ct { get; set; }   // licenseType TEXT
        public string pw { get; set; }   //Password Input 
        public string cpw { get; set; }   //Confrim Password Input 
        public string _id { get; set; }
        public string ModuleAccess { get; set; }
        public int Filled { get; set; }
        public int Limit { get; set; }
    }
}
