/*
 * Static add, update, delete and query methods for NorritorUserSubscription records, looked up by
 * user ID, optionally with a subject name or license ID. Every int-returning write gives 0 for any
 * input, and every query gives null rather than a list.
 */
using AbstractDAL.OldPlayer.Model;
using SQLite;
using System.Collections.Generic;

namespace AbstractDAL.OldPlayer.UserCode
{
    public class UserSubscriptionDAL
    {
        public static int AddUserSubscription(NorritorUserSubscription userSubscription)
        {
            return 0;
        }

        public static int UpdateUserSubscription(NorritorUserSubscription userSubscription)
        {
            return 0;
        }

        public static int DeleteUserSubscription(string uniqiueId)
        {
            return 0;
        }

        /// <summary>
        /// Overload of UpdateUserSubscription taking a double and a string; C# chooses it over the
        /// object-taking overload by argument types, and it also returns 0.
        /// </summary>
        public static int UpdateUserSubscription(double rd, string usi)
        {
            return 0;
        }

        public static List<NorritorUserSubscription> GetSubscriptionBySubjectNameAndUserId(string subjectName, string userId)
        {
            return null;
        }

        public static List<NorritorUserSubscription> GetSubscriptionByLicenseAndUserId(string licenseId, string userId)
        {
            return null;
        }

        public static List<NorritorUserSubscription> GetSubscriptionByUserId(string userId)
        {
            return null;
        }
    }
}
