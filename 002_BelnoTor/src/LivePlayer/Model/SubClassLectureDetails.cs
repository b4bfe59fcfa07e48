/*
 * Holds a lecture's id, name, content type and title, as Newtonsoft maps them from the short JSON
 * keys "i", "n", "ct" and "t".
 */
using Newtonsoft.Json;

namespace BelnoTor.LivePlayer.Model
{
    public class SubClassLectureDetails
    {
        [JsonProperty("i")]
        public int Id { get; set; }
        [JsonProperty("n")]
        public string Name { get; set; }
        [JsonProperty("ct")]
        public string ContentType { get; set; }
        [JsonProperty("t")]
        public string Title { get; set; }
    }
}
