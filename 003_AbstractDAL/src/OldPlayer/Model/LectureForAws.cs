/*
 * Serializable subset of Lecture's members in which ld is an int, so copying a Lecture's double ld
 * into it needs an explicit, truncating cast.
 */
using System;

namespace AbstractDAL.OldPlayer.Model
{
    [Serializable]
    public class LectureForAws
    {
        public string ln { get; set; }
        public string pn { get; set; }
        public string lu { get; set; }
        public string ui { get; set; }
        public string lan { get; set; }
        public string rlu { get; set; }
        public int ld { get; set; }
        public int sr { get; set; }
    }
}
