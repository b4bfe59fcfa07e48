using System;
using System.IO;
using System.Windows.Forms;
using AbstractDAL.OldPlayer.Model;
using Vlc.DotNet.Forms;

namespace BelnoTor.NorritorPlayer
{
    /// <summary>
    /// The old player's lecture window: plays the lecture from minimumPlayTime through the VLC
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
        /// <summary>
        /// Start position, in the same unit as lecObj.ld. Load copies it into the stream position
        /// and the time labels.
        /// </summary>
        public double minimumPlayTime;
        public Lecture lecObj;
        public NorritorLogin userObj;
        public MediaModel _model;
        /// <summary>
        /// These labels are not added to this form's Controls. Only their Text is kept up to date.
        /// </summary>
        public PlayerLayout pictorLayout = new PlayerLayout();

        public frmMediaPlayer()
        {
            InitializeComponent();
        }

        public double Duration
        {
            // 0 when no lecture is set, so the remaining-time label never goes below 0 in that
            // case.
            get { return lecObj == null ? 0 : lecObj.ld; }
        }

        public bool isVideoPlaying
        {
            get { return vlcControl.IsPlaying; }
        }

        private void frmMediaPlayer_Load(object sender, EventArgs e)
        {
            // Without a lecture, _model stays null and nothing is played.
            if (lecObj == null)
            {
                return;
            }
            this.Text = lecObj.ln;
            _model = new MediaModel();
            _model.StreamSource.Position = minimumPlayTime;
            // Convert.ToInt32 rounds halves to even: 12.5 gives "12" and 13.5 gives "14".
            pictorLayout.mediaBarTimeElapsed.Text = Convert.ToInt32(minimumPlayTime).ToString();
            // Clamped at 0 when the start lies past the end. Duration 100 with start 130 gives
            // "0", not "-30". Duration 600 with start 90.4 gives "510".
            pictorLayout.mediaBarTimeRemaining.Text = Convert.ToInt32(Math.Max(0, Duration - minimumPlayTime)).ToString();
            vlcControl.SetMedia(new FileInfo(lecObj.lu ?? string.Empty));
            vlcControl.Play();
        }

        private void vlcControl_VlcLibDirectoryNeeded(object sender, VlcLibDirectoryNeededEventArgs e)
        {
            // libVLC is looked up in the application's own directory, so its native files must sit
            // beside the executable.
            e.VlcLibDirectory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        }

        private void btnBookmark_Click(object sender, EventArgs e)
        {
            // A null lecObj passes a null subjectName. userObj must be set, since its UserType is
            // read here.
            new frmBookmark { mainForm = this, userObj = userObj, userType = userObj.UserType, subjectName = lecObj == null ? null : lecObj.pn }.Show(this);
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
            this.vlcControl = new Vlc.DotNet.Forms.VlcControl();
            this.btnBookmark = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // vlcControl
            // 
            this.vlcControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vlcControl.Location = new System.Drawing.Point(0, 0);
            this.vlcControl.Name = "vlcControl";
            this.vlcControl.Size = new System.Drawing.Size(800, 452);
            this.vlcControl.TabIndex = 0;
            this.vlcControl.VlcLibDirectoryNeeded += new System.EventHandler<Vlc.DotNet.Forms.VlcLibDirectoryNeededEventArgs>(this.vlcControl_VlcLibDirectoryNeeded);
            // 
            // btnBookmark
            // 
            this.btnBookmark.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnBookmark.Location = new System.Drawing.Point(0, 452);
            this.btnBookmark.Name = "btnBookmark";
            this.btnBookmark.Size = new System.Drawing.Size(800, 28);
            this.btnBookmark.TabIndex = 1;
            this.btnBookmark.Text = "Bookmarks";
            this.btnBookmark.Click += new System.EventHandler(this.btnBookmark_Click);
            // 
            // frmMediaPlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.Controls.Add(this.vlcControl);
            this.Controls.Add(this.btnBookmark);
            this.Name = "frmMediaPlayer";
            this.Load += new System.EventHandler(this.frmMediaPlayer_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Vlc.DotNet.Forms.VlcControl vlcControl;
        private System.Windows.Forms.Button btnBookmark;
    }
}
