/*
 * Holds a broadcast stream's details as plain strings, with no validation.
 */
using System;

namespace AbstractDAL.NewLivePlayer.Model
{
    [Serializable]
    public class Broadcast
    {
        public string streamId { get; set; }

        public string name { get; set; }

        public string description { get; set; }

        public string rtmpURL { get; set; }

        public string type { get; set; }

        /// <summary>
        /// Free text; allowed values aren't enforced.
        /// </summary>
        public string status { get; set; }
    }
}
