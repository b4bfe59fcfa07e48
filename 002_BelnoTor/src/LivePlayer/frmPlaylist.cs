using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AbstractDAL.NewLivePlayer.Model;
using BelnoTor.LivePlayer.Model;
using Google.Cloud.Firestore;
using UserProduct = BelnoTor.LivePlayer.Model.UserProduct;
using UserDetails = BelnoTor.LivePlayer.Model.UserDetails;

namespace BelnoTor.LivePlayer
{
    /// <summary>
    /// The signed-in user's lectures; a lecture plays only while the user's subscription is valid.
    /// </summary>
    public class frmPlaylist : Form
    {
        private ListBox lstLectures;
        private Label lblProduct;
        private Button btnPlay;
        private Button btnLiveClass;

        public frmPlaylist()
        {
            this.lstLectures = new ListBox { Name = "lstLectures", Location = new Point(12, 40), Size = new Size(360, 240), DisplayMember = "LectureName" };
            this.lblProduct = new Label { Name = "lblProduct", Location = new Point(12, 12), AutoSize = true };
            this.btnPlay = new Button { Name = "btnPlay", Location = new Point(12, 290), Text = "Play" };
            this.btnLiveClass = new Button { Name = "btnLiveClass", Location = new Point(100, 290), Text = "Live Class", Width = 100 };
            this.btnPlay.Click += new EventHandler(this.btnPlay_Click);
            this.btnLiveClass.Click += new EventHandler(this.btnLiveClass_Click);
            this.Load += new EventHandler(this.frmPlaylist_Load);
            this.ClientSize = new Size(390, 330);
            this.Controls.AddRange(new Control[] { lblProduct, lstLectures, btnPlay, btnLiveClass });
            this.Name = "frmPlaylist";
            this.Text = "Playlist";
        }

        private LiveUser User
        {
            get { return NorritorAuthentication.User; }
        }

        private UserDetails Details
        {
            get { return new UserDetails { UniqueId = User.UserId, UserName = User.UserName, InstituteId = User.InstituteId, Id = User.Id, User = User }; }
        }

        private async void frmPlaylist_Load(object sender, EventArgs e)
        {
            if (User.PlayList != null)
            {
                lstLectures.Items.AddRange(User.PlayList.Cast<object>().ToArray());
            }
            FirestoreDb db = FirestoreDb.Create("YOUR_FIRESTORE_PROJECT_ID");
            UserProduct product = await new PlayerFunctions().getProductionDuration(db, User.Id, User.UserId, BelnoTor.Constants.LPConstants.UserID);
            lblProduct.Text = product == null ? string.Empty : product.ProductName;
        }

        private async void btnPlay_Click(object sender, EventArgs e)
        {
            var lecture = lstLectures.SelectedItem as PlayList;
            if (lecture == null)
            {
                MessageBox.Show("Please Select Lecture");
                return;
            }
            if (!await IsValid())
            {
                return;
            }
            new frmPlayerWithComments { playList = lecture, userObj = Details, liveUser = User, userId = User.UserId, liveLectureHistoryId = lecture.lectureHistoryId }.Show(this);
        }

        private async void btnLiveClass_Click(object sender, EventArgs e)
        {
            if (await IsValid())
            {
                new frmVisioPlayerWithComments().Show(this);
            }
        }

        /// <summary>
        /// The user's subscription check; tells the user when it is not valid.
        /// </summary>
        private async Task<bool> IsValid()
        {
            FirestoreDb db = FirestoreDb.Create("YOUR_FIRESTORE_PROJECT_ID");
            if (!await new PlayerFunctions().userValidityCheck(db, User, BelnoTor.Constants.LPConstants.UserID, Details, null))
            {
                MessageBox.Show("Your subscription is not valid.");
                return false;
            }
            return true;
        }
    }
}
