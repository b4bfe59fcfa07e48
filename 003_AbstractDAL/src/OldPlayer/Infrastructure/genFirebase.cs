using Google.Cloud.Firestore;

namespace AbstractDAL.OldPlayer.Infrastructure
{
    /// <summary>
    /// The Firestore client of the old player.
    /// </summary>
    public class genFirebase
    {
        public static FirestoreDb getClientApp()
        {
            return FirestoreDb.Create("YOUR_FIRESTORE_PROJECT_ID");
        }
    }
}
