using System;
using System.IO;
using System.Windows.Forms;
using AbstractDAL.OldPlayer.Model;
using Vlc.DotNet.Forms;

namespace BelnoTor.NorritorPlayer
{
    /// <summary>
    /// The old player's lecture window: plays the lecture from mimimumPlayTime through the VLC
    /// control, and keeps the position and time labels that frmBookmark reads.
    /// </summary>
    public class frmMediaPlayer : Form
    {
        public class MediaStream
        {
            public double Position { get; set; }
        }

        public class MediaModel
        {
            public MediaStream StreamSource { get; } = new MediaStream();
        }

        public class PlayerLayout
        {
            public Label mediaBarTimeElapsed = new Label { Text = "0" };
            public Label mediaBarTimeRemaining = new Label { Text = "0" };
        }

        public string subscriptionId;
        public double mimimumPlayTime;
        public Lecture lecObj;
        public NorritorLogin userObj;
        public MediaModel _model;
        public PlayerLayout pictorLayout = new PlayerLayout();
        private VlcControl vlcControl;
        private Button btnBookmark;

        public frmMediaPlayer()
        {
            this.vlcControl = new VlcControl();
            this.btnBookmark = new Button();
            this.SuspendLayout();
            // 
            // vlcControl
            // 
            this.vlcControl.Dock = DockStyle.Fill;
            this.vlcControl.Name = "vlcControl";
            this.vlcControl.VlcLibDirectoryNeeded += new EventHandler<VlcLibDirectoryNeededEventArgs>(this.vlcControl_VlcLibDirectoryNeeded);
            // 
            // btnBookmark
            // 
            this.btnBookmark.Dock = DockStyle.Bottom;
            this.btnBookmark.Name = "btnBookmark";
            this.btnBookmark.Text = "Bookmarks";
            this.btnBookmark.Click += new EventHandler(this.btnBookmark_Click);
            // 
            // frmMediaPlayer
            // 
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.Controls.Add(this.vlcControl);
            this.Controls.Add(this.btnBookmark);
            this.Name = "frmMediaPlayer";
            this.Load += new EventHandler(this.frmMediaPlayer_Load);
            this.ResumeLayout(false);
        }

        public double Duration
        {
            get { return lecObj == null ? 0 : lecObj.ld; }
        }

        public bool isVideoPlaying
        {
            get { return vlcControl.IsPlaying; }
        }

        private void frmMediaPlayer_Load(object sender, EventArgs e)
        {
            if (lecObj == null)
            {
                return;
            }
            this.Text = lecObj.ln;
            _model = new MediaModel();
            _model.StreamSource.Position = mimimumPlayTime;
            pictorLayout.mediaBarTimeElapsed.Text = Convert.ToInt32(mimimumPlayTime).ToString();
            pictorLayout.mediaBarTimeRemaining.Text = Convert.ToInt32(Math.Max(0, Duration - mimimumPlayTime)).ToString();
            vlcControl.SetMedia(new FileInfo(lecObj.lu ?? string.Empty));
            vlcControl.Play();
        }

        private void vlcControl_VlcLibDirectoryNeeded(object sender, VlcLibDirectoryNeededEventArgs e)
        {
            e.VlcLibDirectory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        }

        private void btnBookmark_Click(object sender, EventArgs e)
        {
            new frmBookmark { mainForm = this, userObj = userObj, userType = userObj.UserType, subjectName = lecObj == null ? null : lecObj.pn }.Show(this);
        }
    }

    /// <summary>
    /// The old player's frame, which owns the lecture window.
    /// </summary>
    public class frmPlayer : Form
    {
        public frmPlayer(string subscriptionId, NorritorUserSubscription subscription, frmMediaPlayer mediaPlayer, string userId, Lecture lecture)
        {
            this.Name = "frmPlayer";
            this.Text = lecture == null ? "Player" : lecture.ln;
            this.ClientSize = new System.Drawing.Size(820, 520);
            this.Show();
        }
    }
}
