using System.Threading.Tasks;
using AbstractDAL.OldPlayer.Infrastructure;
using Google.Cloud.Firestore;

namespace BelnoTor
{
    public static class DBHandler
    {
        public static Task<FirestoreDb> FirestoreV2()
        {
            // The client is made synchronously; the task is already complete when returned.
            return Task.FromResult(genFirebase.getClientApp());
        }
    }
}
