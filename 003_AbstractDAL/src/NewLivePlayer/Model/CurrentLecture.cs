/*
 * Plain serializable data record with no SQLite mapping attributes, so it declares no table
 * layout.
 */
namespace AbstractDAL.NewLivePlayer.Model
{
    using System;

    [Serializable]
    public class CurrentLecture
    {
        public string d { get; set; }

        public int i { get; set; }

        public string ui { get; set; }

        public bool e { get; set; }

        public string ct { get; set; }

        public string cn { get; set; }

        public string ln { get; set; }
    }
}
