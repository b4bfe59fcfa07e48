/*
 * Holds a class's id, name and content type, read from the short JSON keys "i", "n" and "ct";
 * SectionName has no attribute, so Newtonsoft maps it under its own name.
 */
using Newtonsoft.Json;

namespace BelnoTor.LivePlayer.Model
{
    public class ClassDetails
    {
        [JsonProperty("i")]
        public int Id { get; set; }
        [JsonProperty("n")]
        public string Name { get; set; }
        [JsonProperty("ct")]
        public string ContentType { get; set; }
        public string SectionName { get; set; }
    }
}
