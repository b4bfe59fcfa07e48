using System.Linq;
using System.Windows.Forms;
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
            ShowInPlaceOfLogin(new frmMain());
        }

        /// <summary>
        /// Hides the login and shows the window that a login opens; closing that window closes the
        /// login, which ends the program. Not ShowDialog: under Mono, a window opened from a modal
        /// one cannot be closed any more once a dialog has been shown.
        /// </summary>
        private void ShowInPlaceOfLogin(Form form)
        {
            this.Hide();
            form.FormClosed += new FormClosedEventHandler(delegate { this.Close(); });
            form.Show();
        }
    }
}
