/*
 * Serializable note record; with no Table attribute, sqlite-net stores it in a table named after
 * the class.
 */
using System;

namespace AbstractDAL.NewLivePlayer.Model
{
    [Serializable]
    public class ClassNote : object
    {
        public string mc { get; set; }

        public string ClassId { get; set; }

        public string NoteTitle { get; set; }

        public string ui { get; set; }

        public string NoteDescription { get; set; }

        public string nud { get; set; }

        /// <summary>
        /// The database generates Id when the row is inserted.
        /// </summary>
        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int Id { get; set; }

        public string NoteType { get; set; }

        public int cc { get; set; }
    }
}
