using System.Linq;
using AbstractDAL.NewLivePlayer.Model;
using Google.Cloud.Firestore;

namespace BelnoTor
{
    /// <summary>
    /// The signed-in user and the mode of the login ("Live", "Old" or "online").
    /// </summary>
    public static class NorritorAuthentication
    {
        public static string Login { get; set; }

        public static LiveUser User { get; set; }

        /// <summary>
        /// True when a LoginCredentials document (onlineLoginCredentials for "online") holds the user
        /// name and password and its field "Login" names the mode.
        /// </summary>
        public static bool VerifyLogin(string userName, string password, string mode)
        {
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
            {
                return false;
            }
            FirestoreDb db = FirestoreDb.Create("YOUR_FIRESTORE_PROJECT_ID");
            string collection = mode == "online" ? "onlineLoginCredentials" : "LoginCredentials";
            QuerySnapshot snapshot = db.Collection(collection).WhereEqualTo("UserName", userName).WhereEqualTo("Password", password).WhereEqualTo("Login", mode).GetSnapshotAsync().Result;
            return snapshot.Count > 0;
        }
    }
}
