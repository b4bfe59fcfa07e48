namespace BelnoTor.LivePlayer
{
    partial class frmPinnedMessage
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.lstPinnedMessages.TabIndex = 0;
            this.lstPinnedMessages.DoubleClick += new System.EventHandler(this.Ok_Click);
            // 
            // frmPinnedMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 222);
            this.Controls.Add(this.lstPinnedMessages);
            this.Name = "frmPinnedMessage";
            this.Text = "Pinned Messages";
            this.Load += new System.EventHandler(this.frmPinnedMessage_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
