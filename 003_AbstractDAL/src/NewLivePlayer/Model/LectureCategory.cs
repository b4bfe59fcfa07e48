namespace AbstractDAL.NewLivePlayer.Model
{
    /// <summary>
    /// Property names are exchange keys; absent ints read as zero.
    /// </summary>
    public class LectureCategory
    {

        public int i { get; set; }

        public string ui { get; set; }

        public string n { get; set; }

        public int cc { get; set; }
    }
}
