using System;
using System.Text;
using System.Threading.Tasks;
using AbstractDAL.NewLivePlayer.Model;
using Google.Cloud.Firestore;

namespace BelnoTor
{
    public static class CommonUtility
    {
        public enum UserType
        {
            Add,
            Remove
        }

        public const string InfoImageText = "i";

        /// <summary>
        /// Alternates the background of the comment rows.
        /// </summary>
        public static bool bgColor;

        /// <summary>
        /// Breaks the text into lines of at most width characters.
        /// </summary>
        public static string WrapString(string text, int width)
        {
            var result = new StringBuilder();
            for (int start = 0; start < text.Length; start += width)
            {
                if (start > 0)
                {
                    result.Append(Environment.NewLine);
                }
                result.Append(text.Substring(start, Math.Min(width, text.Length - start)));
            }
            return result.ToString();
        }

        /// <summary>
        /// A media duration in ticks as seconds.
        /// </summary>
        public static double ConvertTrackToDouble(long ticks)
        {
            return TimeSpan.FromTicks(ticks).TotalSeconds;
        }

        public static void StopWakeOnLan()
        {
        }

        public static bool IsValidSecondDevice(string deviceId)
        {
            return !string.IsNullOrEmpty(deviceId);
        }

        /// <summary>
        /// Adds the user to, or removes them from, the subject's users in Firestore.
        /// </summary>
        public static async Task<bool> AddUserToSubject(string subjectId, LiveUser user, UserType type)
        {
            DocumentReference subject = FirestoreDb.Create("YOUR_FIRESTORE_PROJECT_ID").Collection("Subjects").Document(subjectId);
            await subject.SetAsync(new System.Collections.Generic.Dictionary<string, object> { { user.Id, type == UserType.Add } }, SetOptions.MergeAll);
            return true;
        }
    }
}
