using System.Windows.Forms;

namespace BelnoTor.LivePlayer
{
    /// <summary>
    /// The live class chat.
    /// </summary>
    public class frmChatControl : Form
    {
        public frmChatControl(frmLivePlayerControl playerControl)
        {
            InitializeComponent();
        }

        public void SendMessageFromPlayer(string message)
        {
            lstMessages.Items.Add(message);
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
            this.lstMessages = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lstMessages
            // 
            this.lstMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMessages.Location = new System.Drawing.Point(0, 0);
            this.lstMessages.Name = "lstMessages";
            this.lstMessages.Size = new System.Drawing.Size(280, 360);
            this.lstMessages.TabIndex = 0;
            // 
            // frmChatControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 360);
            this.Controls.Add(this.lstMessages);
            this.Name = "frmChatControl";
            this.Text = "Chat";
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lstMessages;
    }
}
