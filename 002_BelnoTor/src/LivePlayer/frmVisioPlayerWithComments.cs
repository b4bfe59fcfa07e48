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
            InitializeComponent();
        }

        private void frmVisioPlayerWithComments_Shown(object sender, EventArgs e)
        {
            playerControl = new frmLivePlayerControl { frmVisioPlayerWithComments = this };
            playerControl.btnPinMessage.Click += new EventHandler(this.btnPinMessage_Click);
            playerControl.Show(this);
        }

        private void btnPinMessage_Click(object sender, EventArgs e)
        {
            new frmPinnedMessage { pinnedMessages = pinnedMessages }.ShowDialog(playerControl);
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
            this.SuspendLayout();
            // 
            // frmVisioPlayerWithComments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Name = "frmVisioPlayerWithComments";
            this.Text = "Live Class";
            this.Shown += new System.EventHandler(this.frmVisioPlayerWithComments_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
    }
}
