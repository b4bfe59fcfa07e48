/*
 * Serializable wrapper holding a list of McqUserAnswer items under data.
 */
using System;
using System.Collections.Generic;

namespace AbstractDAL.MCQ.UserMcq
{
    [Serializable]
    public class UserPollRoot
    {
        public List<McqUserAnswer> data { get; set; }
    }
}
