using System;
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
        public frmPlaylist()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read from NorritorAuthentication on every access. It must be set before this form loads,
        /// because Load dereferences it at once.
        /// </summary>
        private LiveUser User
        {
            get { return NorritorAuthentication.User; }
        }

        private UserDetails Details
        {
            // A new UserDetails is built on each read from the current User, so changes made to a
            // returned instance are not kept.
            get { return new UserDetails { UniqueId = User.UserId, UserName = User.UserName, InstituteId = User.InstituteId, Id = User.Id, User = User }; }
        }

        private async void frmPlaylist_Load(object sender, EventArgs e)
        {
            // With no playlist the list stays empty. Cast<object> is needed because AddRange takes
            // object[]. The list shows each item's LectureName.
            if (User.PlayList != null)
            {
                lstLectures.Items.AddRange(User.PlayList.Cast<object>().ToArray());
            }
            FirestoreDb db = FirestoreDb.Create("YOUR_FIRESTORE_PROJECT_ID");
            UserProduct product = await new PlayerFunctions().getProductionDuration(db, User.Id, User.UserId, BelnoTor.Constants.LPConstants.UserID);
            // With no product found, the label is cleared rather than left at its previous text.
            lblProduct.Text = product == null ? string.Empty : product.ProductName;
        }

        private async void btnPlay_Click(object sender, EventArgs e)
        {
            // "as" yields null both when nothing is selected and when the item is not a PlayList.
            var lecture = lstLectures.SelectedItem as PlayList;
            if (lecture == null)
            {
                MessageBox.Show("Please Select Lecture");
                return;
            }
            // The subscription is checked on each click, not once at load, before any player
            // window opens.
            if (!await IsValid())
            {
                return;
            }
            // Shown modeless and owned by this form, so the playlist stays usable.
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

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProduct = new System.Windows.Forms.Label();
            this.lstLectures = new System.Windows.Forms.ListBox();
            this.btnPlay = new System.Windows.Forms.Button();
            this.btnLiveClass = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(12, 12);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.TabIndex = 0;
            // 
            // lstLectures
            // 
            this.lstLectures.DisplayMember = "LectureName";
            this.lstLectures.Location = new System.Drawing.Point(12, 40);
            this.lstLectures.Name = "lstLectures";
            this.lstLectures.Size = new System.Drawing.Size(360, 238);
            this.lstLectures.TabIndex = 1;
            // 
            // btnPlay
            // 
            this.btnPlay.Location = new System.Drawing.Point(12, 290);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(80, 28);
            this.btnPlay.TabIndex = 2;
            this.btnPlay.Text = "Play";
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnLiveClass
            // 
            this.btnLiveClass.Location = new System.Drawing.Point(100, 290);
            this.btnLiveClass.Name = "btnLiveClass";
            this.btnLiveClass.Size = new System.Drawing.Size(100, 28);
            this.btnLiveClass.TabIndex = 3;
            this.btnLiveClass.Text = "Live Class";
            this.btnLiveClass.Click += new System.EventHandler(this.btnLiveClass_Click);
            // 
            // frmPlaylist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 330);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lstLectures);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.btnLiveClass);
            this.Name = "frmPlaylist";
            this.Text = "Playlist";
            this.Load += new System.EventHandler(this.frmPlaylist_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.ListBox lstLectures;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Button btnLiveClass;
    }
}
