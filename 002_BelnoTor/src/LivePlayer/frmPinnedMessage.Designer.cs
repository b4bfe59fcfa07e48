using System;
using System.Windows.Forms;
namespace BelnoTor.LivePlayer
{
    partial class frmPinnedMessage
    {
        private void InitializeComponent()
        {
            this.lstPinnedMessages = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lstPinnedMessages
            // 
            this.lstPinnedMessages.Location = new System.Drawing.Point(12, 10);
            this.lstPinnedMessages.Name = "lstPinnedMessages";
            this.lstPinnedMessages.Size = new System.Drawing.Size(330, 200);
            this.lstPinnedMessages.DoubleClick += new EventHandler(this.Ok_Click);
            // 
            // frmPinnedMessage
            // 
            this.ClientSize = new System.Drawing.Size(360, 240);
            this.Controls.Add(this.lstPinnedMessages);
            this.Name = "frmPinnedMessage";
            this.Text = "Pinned Messages";
            this.Load += new EventHandler(this.frmPinnedMessage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
