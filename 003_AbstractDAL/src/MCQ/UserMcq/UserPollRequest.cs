/*
 * Serializable holder for three string values: ui, li and qad.
 */
using System;

namespace AbstractDAL.MCQ.UserMcq
{
    [Serializable]
    public class UserPollRequest
    {
        public string ui { get; set; }
        public string li { get; set; }
        public string qad { get; set; }
    }
}
