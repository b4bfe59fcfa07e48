/*
 * Holds one user comment as Newtonsoft maps it from short JSON keys: who wrote it, the text,
 * rating, reply and like counts, the ids of users who liked it, origin and a read flag. The class
 * is also marked for .NET runtime serialization. Message ("m") and Content ("cmt") are separate
 * fields. The time is kept twice, as a long under "mt" and as a DateTime under "t", and nothing
 * here keeps the two in step.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BelnoTor.LivePlayer.Model
{
    [Serializable]
    public class Comment
    {
        [JsonProperty("i")]
        public string Id { get; set; }
        [JsonProperty("l")]
        public int Rating { get; set; }
        [JsonProperty("ui")]
        public string UserId { get; set; }
        [JsonProperty("un")]
        public string UserName { get; set; }
        [JsonProperty("m")]
        public string Message { get; set; }
        [JsonProperty("mt")]
        public long Timestamp { get; set; }
        [JsonProperty("t")]
        public DateTime CreatedAt { get; set; }
        [JsonProperty("cc")]
        public int ReplyCount { get; set; }
        [JsonProperty("lc")]
        public int LikeCount { get; set; }
        [JsonProperty("ul")]
        public List<string> UserLikes { get; set; }
        [JsonProperty("o")]
        public string Origin { get; set; }
        [JsonProperty("ur")]
        public bool IsRead { get; set; }
        [JsonProperty("cmt")]
        public string Content { get; set; }
    }
}
