using System;
using System.Collections.Generic;

namespace AbstractDAL.OldPlayer.Model
{
    /// <summary>
    /// A subject (module) that a user holds.
    /// </summary>
    [Serializable]
    public class Subject
    {
        public string _id { get; set; }
        public string Subscription_ID { get; set; }
        public string SubscriptionType { get; set; }
        public DateTime ToDate { get; set; }
        public DateTime UpdateDate { get; set; }

        /// <summary>
        /// Matches _id exactly and case-sensitively. The first match wins, and no match gives null.
        /// </summary>
        public static Subject Find(List<Subject> subjects, string id)
        {
            return subjects.Find(s => s._id == id);
        }
    }

    /// <summary>
    /// A module as the activation list shows it; it stands for the user's subject of the same id.
    /// </summary>
    [Serializable]
    public class Status
    {
        public string Module_ID { get; set; }
        public string Module_Name { get; set; }
        public string Module_Type { get; set; }
        public double TotalPrice { get; set; }
        public double Discount { get; set; }
        public double TaxAmt { get; set; }
        public double TotalTaxAmt { get; set; }
        public double SGST { get; set; }
        public double CGST { get; set; }
        public DateTime ToDate { get; set; }
        public string SubscriptionType { get; set; }
        public DateTime UpdateDate { get; set; }

        /// <summary>
        /// A Status equals a Subject whose _id is its Module_ID. Subject keeps reference equality,
        /// so the match holds only in this direction. Two Status objects are equal only when they
        /// are the same instance.
        /// </summary>
        public override bool Equals(object obj)
        {
            var subject = obj as Subject;
            return subject != null ? subject._id == Module_ID : base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // A null Module_ID hashes like an empty one instead of throwing.
            return (Module_ID ?? string.Empty).GetHashCode();
        }

        public override string ToString()
        {
            return Module_Name;
        }
    }

    public class StatusList : List<Status>
    {
    }

    /// <summary>
    /// A named position in a lecture.
    /// </summary>
    [Serializable]
    public class Bookmark
    {
        public double Date { get; set; }
        public string Username { get; set; }
        public string Bookmark_Name { get; set; }
        public string Subject_Name { get; set; }
        public string Type { get; set; }
        public string userType { get; set; }
        public string Membership_No { get; set; }
    }
}
