using System;

namespace AbstractDAL.License
{
    /// <summary>
    /// The short names match the SQL columns listed beside them. SR and CC are ints, so they read
    /// as 0 when unset. AD holds the date as a string, not as a DateTime.
    /// </summary>
    [Serializable]
    public class AuditHistory
    {
        public string UN { get; set; } //	[Username] [varchar](50) NULL,
        public string AN { get; set; } //	[ActivityName] [varchar](100) NULL,
        public string AD { get; set; } //	[ActivityDate] [datetime] NULL,
        public string AF { get; set; } //	[AffectedField] [varchar](50) NULL,
        public string DESCV { get; set; } //	[Description] [varchar](max) NULL,
        public string ADID { get; set; } //	[ActivityDeviceId] [varchar](300) NULL,
        public int SR { get; set; } //	[status] [int] NULL,
        public int CC { get; set; } //	[ClinetId] [int] NULL

        public string CheckpointTime { get; set; }
        public string IpAddress { get; set; }
        public string AuditResult { get; set; }
        public string AccessTime { get; set; }
        public string HardwareId { get; set; }
        public string CurrentCount { get; set; }
        public string MaxAllowedLogins { get; set; }
        public string Uid { get; set; }
        public string Name { get; set; }
        public string EmailId { get; set; }
        public string Status { get; set; }
        public int ClientCode { get; set; }
    }
}
