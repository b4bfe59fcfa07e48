using System;

namespace AbstractDAL.OldPlayer.Model
{
    [Serializable]
    public class NorritorUserSubscription
    {
        public string Subscription_ID { get; set; }
        public string Type { get; set; }
        public bool IsActive { get; set; }
        public int MaxStreamCount { get; set; }
        public int StorageSizeLimit { get; set; }
    }
}
