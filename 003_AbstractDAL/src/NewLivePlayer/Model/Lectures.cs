using SQLite;

namespace AbstractDAL.NewLivePlayer.Model
{
    /// <summary>
    /// A row of the Lectures table, scoped to a client by ClientCode.
    /// </summary>
    public class Lectures
    {
        [PrimaryKey, AutoIncrement]
        public int LectureId { get; set; }
        public string UniqueId { get; set; }
        public string LectureType { get; set; }
        public string ClassName { get; set; }
        public string SubClassName { get; set; }
        public int ClientCode { get; set; }
    }
}
