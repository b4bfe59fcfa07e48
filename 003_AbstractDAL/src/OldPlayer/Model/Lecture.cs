/*
 * Serializable data holder for a lecture with only auto-properties, mostly strings, plus ld and ls
 * as doubles, sr as an int and isOnTrial as a flag.
 */
using System;

namespace AbstractDAL.OldPlayer.Model
{
    /// <summary>
    /// [Serializable] lets serializers that honour the attribute, such as BinaryFormatter, write
    /// out the compiler-generated backing field of every property.
    /// </summary>
    [Serializable]
    public class Lecture
    {
        public string ln { get; set; }
        public string pn { get; set; }
        public string lu { get; set; }
        public string ui { get; set; }
        public string lan { get; set; }
        public string rlu { get; set; }
        public string dlu { get; set; }
        public double ld { get; set; }
        public int sr { get; set; }
        public double ls { get; set; }
        public string ldit { get; set; }
        public string lsit { get; set; }
        public string Module_ID { get; set; }
        public string SubscriptionId { get; set; }
        public bool isOnTrial { get; set; }
    }
}
