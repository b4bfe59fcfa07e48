using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelnoTor.LivePlayer.Model;

namespace BelnoTor.LivePlayer
{
    /// <summary>
    /// The live class window: holds the student's live settings and the class's pinned messages,
    /// and shows the class controls.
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

        public List<AttachmentComment> pinnedMessages { get; } = new List<AttachmentComment>();

        private frmLivePlayerControl playerControl;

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
            playerControl.btnPinMessage.Click += (s, a) => new frmPinnedMessage { pinnedMessages = pinnedMessages }.ShowDialog(playerControl);
            playerControl.Show(this);
        }
    }
}
