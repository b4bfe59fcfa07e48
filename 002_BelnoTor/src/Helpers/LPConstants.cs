namespace BelnoTor.Constants
{
    /// <summary>
    /// Names of the environment variables that point the live course list at its Firestore project
    /// and live-status collection, and the live player's fixed values.
    /// </summary>
    public static class LPConstants
    {
        public const string FirebaseProjectID = "FirebaseProjectID";
        public const string FirebaseCredentialPath = "FirebaseCredentialPath";
        public const string FirebaseCollectionName = "FirebaseCollectionName";
        public const string GOOGLE_APPLICATION_CREDENTIALS = "GOOGLE_APPLICATION_CREDENTIALS";
        public const string Live = "Live";
        public const string UserID = "Student";
    }
}
