using System;
using System.Windows.Forms;

namespace BelnoTor.LivePlayer
{
    /// <summary>
    /// The live class window: holds the student's live settings and shows the class controls.
    /// </summary>
    public class frmVisioPlayerWithComments : Form
    {
        public class LiveSettings
        {
            public bool Mute { get; set; }
            public bool CaptureMic { get; set; }
        }

        public class LiveStudent
        {
            public LiveSettings settings { get; } = new LiveSettings();
        }

        public LiveStudent liveStudent { get; } = new LiveStudent();

        public frmLivePlayerControl playerControl;

        public frmVisioPlayerWithComments()
        {
            this.Name = "frmVisioPlayerWithComments";
            this.Text = "Live Class";
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.Shown += new EventHandler(this.frmVisioPlayerWithComments_Shown);
        }

        private void frmVisioPlayerWithComments_Shown(object sender, EventArgs e)
        {
            playerControl = new frmLivePlayerControl { frmVisioPlayerWithComments = this };
            playerControl.Show(this);
        }
    }
}
