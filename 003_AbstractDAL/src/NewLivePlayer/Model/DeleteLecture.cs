/*
 * Maps fewer columns of the same ClassLectures table as ClassLectureDetails, sharing ClassName,
 * SubClassName, UniqueId and the generated key i, and adding ldb and ldd.
 */
using SQLite;
using System;


namespace AbstractDAL.NewLivePlayer.Model
{
    [Serializable]
    [Table("ClassLectures")]
    public class DeleteLecture : object
    {

        [Column("ClassName")]
        public string mc { get; set; }

        [Column("SubClassName")]
        public string c { get; set; }

        [PrimaryKey, AutoIncrement]
        public int i { get; set; }

        public string ldb { get; set; }

        public string ldd { get; set; }

        [Column("UniqueId")]
        public string ui { get; set; }

        public int sr { get; set; }
    }
}
