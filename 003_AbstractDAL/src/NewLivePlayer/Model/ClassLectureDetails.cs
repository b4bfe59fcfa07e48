/*
 * Maps one row of the SQLite table ClassLectures; properties marked with Column are stored under
 * the named column, and the others use their property name as the column name.
 */
using SQLite;
namespace AbstractDAL.NewLivePlayer.Model
{
    [Table("ClassLectures")]
    public class ClassLectureDetails
    {
        [Column("ClassName")]
        public string mc { get; set; }

        [Column("SubClassName")]
        public string c { get; set; }

        public string d { get; set; }

        public string a { get; set; }

        /// <summary>
        /// On insert, the database generates i and writes it back to the property.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int i { get; set; }

        public string n { get; set; }

        public string u { get; set; }

        [Column("ThumbnailPath")]
        public string t { get; set; }

        [Column("UniqueId")]
        public string ui { get; set; }

        [Column("LectureType")]
        public string lt { get; set; }

        public string lufl { get; set; }

        public int sr { get; set; }

        public string lcn { get; set; }

        public string dv { get; set; }

        public string BatchName { get; set; }
    }
}
