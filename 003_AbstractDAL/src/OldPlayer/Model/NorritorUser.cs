using System;
using SQLite;

namespace AbstractDAL.OldPlayer.Model
{
    /// <summary>
    /// A row of tblNorritorUser, in the table's column order. EndDate and AvgWatchHoursPerMonth
    /// come from the user's NorritorUser document only.
    /// </summary>
    [Serializable]
    [Table("tblNorritorUser")]
    public class NorritorUser
    {
        public string UniqueId { get; set; }
        public string Name { get; set; }
        public string EmailId { get; set; }
        public string Institution { get; set; }
        public string ValidUpTo { get; set; }
        public int ClientId { get; set; }
        public string SubjectName { get; set; }
        public string CreateDate { get; set; }

        [Ignore]
        public string EndDate { get; set; }
        [Ignore]
        public double AvgWatchHoursPerMonth { get; set; }
    }
}
