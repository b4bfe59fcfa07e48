using System;
using System.Linq;
using AbstractDAL.OldPlayer.Model;
using Google.Cloud.Firestore;

namespace BelnoTor.NorritorPlayer
{
    public partial class frmLogin
    {
        /// <summary>
        /// Signs in an "Old" user: their LoginCredentials document becomes Program.userObj (its id
        /// Program.userId), and the main window opens; closing it ends the program.
        /// </summary>
        private void LoginUser()
        {
            FirestoreDb db = FirestoreDb.Create("YOUR_FIRESTORE_PROJECT_ID");
            DocumentSnapshot document = db.Collection("LoginCredentials").WhereEqualTo("UserName", txtUserName.Text).WhereEqualTo("Password", txtPassword.Text).GetSnapshotAsync().Result.Documents.First();
            Program.userObj = document.ConvertTo<NorritorLogin>();
            Program.userObj.UserName = txtUserName.Text;
            Program.userId = document.Id;
            this.Hide();
            new frmMain().ShowDialog();
            if (IsDisposed)
            {
                // The main window's Application.Exit or Restart has closed every window, and Mono's
                // modal loop has taken its quit: the program ends here.
                Environment.Exit(0);
            }
            this.Close();
        }
    }
}
