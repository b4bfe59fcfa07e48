/*
 * Maps a category row with a generated key i; ui and cc are stored as UniqueId and ClientCode.
 */
using SQLite;
namespace AbstractDAL.NewLivePlayer.Model
{
    public class LectureCategory
    {

        [PrimaryKey, AutoIncrement]
        public int i { get; set; }

        [Column("UniqueId")]
        public string ui { get; set; }

        public string n { get; set; }

        [Column("ClientCode")]
        public int cc { get; set; }
    }
}
