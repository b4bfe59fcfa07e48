/*
 * Carries a comment's id and message under the JSON keys "i" and "m"; index keeps its own name as
 * key.
 */
using Newtonsoft.Json;

namespace BelnoTor.LivePlayer.Model
{
    public class AttachmentComment
    {
        [JsonProperty("i")]
        public string Id { get; set; }
        public int index { get; set; }
        [JsonProperty("m")]
        public string Message { get; set; }
    }
}
