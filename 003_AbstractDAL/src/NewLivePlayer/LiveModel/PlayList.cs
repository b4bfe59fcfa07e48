/*
 * Flat record for one lecture entry in a playlist, with the viewer's contact fields and the
 * subject's id, code and name alongside. Newtonsoft serializes every property under its name as
 * written, in mixed camel and Pascal case, so renaming any of them changes the JSON keys.
 * lectureTime is kept as text while StartDate is a DateTime.
 */
using System;
using Newtonsoft.Json;

namespace BelnoTor.LivePlayer.Model
{
    public class PlayList
    {
        public string title { get; set; }
        public string lectureUrl { get; set; }
        public string lectureTime { get; set; }
        public string lectureToken { get; set; }
        public string lectureType { get; set; }
        public int lectureId { get; set; }

        public string thumbnail { get; set; }
        public int srNo { get; set; }
        public string categoryName { get; set; }
        public string dayName { get; set; }

        /// <summary>
        /// Skipped by Newtonsoft in both directions, so the value never appears in JSON output, is
        /// never filled when reading, and must be set in code.
        /// </summary>
        [JsonIgnore]
        public string fullName { get; set; }

        public string Name { get; set; }
        public string UserId { get; set; }
        public string EmailId { get; set; }
        public string MobileNo { get; set; }
        public string LectureName { get; set; }
        public string SubjectId { get; set; }
        public string SubjectCode { get; set; }
        public string SubjectName { get; set; }
        public string filePath { get; set; }
        public string lectureHistoryId { get; set; }
        public int OpenCount { get; set; }
        public DateTime StartDate { get; set; }
        public string SectionName { get; set; }
        public string trainingOffered { get; set; }
        public bool IsLive { get; set; }
    }
}
