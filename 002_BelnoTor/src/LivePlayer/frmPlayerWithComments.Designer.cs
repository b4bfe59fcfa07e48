namespace BelnoTor.LivePlayer
{
    partial class frmPlayerWithComments
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.pnlVideo = new System.Windows.Forms.Panel();
            this.vlcControl = new Vlc.DotNet.Forms.VlcControl();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.btnBackward = new System.Windows.Forms.Button();
            this.btnPlayPause = new System.Windows.Forms.Button();
            this.btnForward = new System.Windows.Forms.Button();
            this.btnInfo = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblComments = new System.Windows.Forms.Label();
            this.cmbUsers = new System.Windows.Forms.ComboBox();
            this.lstComments = new System.Windows.Forms.ListBox();
            this.chkAutoScroll = new System.Windows.Forms.CheckBox();
            this.txtComment = new System.Windows.Forms.RichTextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.pnlVideo.SuspendLayout();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.pnlVideo);
            this.splitContainer.Panel1.Controls.Add(this.pnlControls);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.lblComments);
            this.splitContainer.Panel2.Controls.Add(this.cmbUsers);
            this.splitContainer.Panel2.Controls.Add(this.lstComments);
            this.splitContainer.Panel2.Controls.Add(this.chkAutoScroll);
            this.splitContainer.Panel2.Controls.Add(this.txtComment);
            this.splitContainer.Panel2.Controls.Add(this.btnSend);
            this.splitContainer.Panel2.Controls.Add(this.btnRefresh);
            this.splitContainer.Size = new System.Drawing.Size(900, 560);
            this.splitContainer.SplitterDistance = 596;
            this.splitContainer.TabIndex = 0;
            // 
            // pnlVideo
            // 
            this.pnlVideo.Controls.Add(this.vlcControl);
            this.pnlVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVideo.Location = new System.Drawing.Point(0, 0);
            this.pnlVideo.Name = "pnlVideo";
            this.pnlVideo.Size = new System.Drawing.Size(596, 496);
            this.pnlVideo.TabIndex = 0;
            // 
            // vlcControl
            // 
            this.vlcControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vlcControl.Location = new System.Drawing.Point(0, 0);
            this.vlcControl.Name = "vlcControl";
            this.vlcControl.Size = new System.Drawing.Size(596, 496);
            this.vlcControl.TabIndex = 0;
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.picLogo);
            this.pnlControls.Controls.Add(this.lblTitle);
            this.pnlControls.Controls.Add(this.lblSubject);
            this.pnlControls.Controls.Add(this.btnBackward);
            this.pnlControls.Controls.Add(this.btnPlayPause);
            this.pnlControls.Controls.Add(this.btnForward);
            this.pnlControls.Controls.Add(this.btnInfo);
            this.pnlControls.Controls.Add(this.btnClose);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlControls.Location = new System.Drawing.Point(0, 496);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(596, 64);
            this.pnlControls.TabIndex = 1;
            // 
            // picLogo
            // 
            this.picLogo.Location = new System.Drawing.Point(8, 8);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(48, 48);
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(64, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 1;
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(64, 36);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.TabIndex = 2;
            // 
            // btnBackward
            // 
            this.btnBackward.Location = new System.Drawing.Point(300, 18);
            this.btnBackward.Name = "btnBackward";
            this.btnBackward.Size = new System.Drawing.Size(40, 28);
            this.btnBackward.TabIndex = 3;
            this.btnBackward.Text = "<<";
            // 
            // btnPlayPause
            // 
            this.btnPlayPause.Location = new System.Drawing.Point(346, 18);
            this.btnPlayPause.Name = "btnPlayPause";
            this.btnPlayPause.Size = new System.Drawing.Size(70, 28);
            this.btnPlayPause.TabIndex = 4;
            this.btnPlayPause.Text = "Pause";
            this.btnPlayPause.Click += new System.EventHandler(this.btnPlayPause_Click);
            // 
            // btnForward
            // 
            this.btnForward.Location = new System.Drawing.Point(422, 18);
            this.btnForward.Name = "btnForward";
            this.btnForward.Size = new System.Drawing.Size(40, 28);
            this.btnForward.TabIndex = 5;
            this.btnForward.Text = ">>";
            // 
            // btnInfo
            // 
            this.btnInfo.Location = new System.Drawing.Point(468, 18);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(40, 28);
            this.btnInfo.TabIndex = 6;
            this.btnInfo.Text = "i";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(514, 18);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 28);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Location = new System.Drawing.Point(8, 10);
            this.lblComments.Name = "lblComments";
            this.lblComments.TabIndex = 0;
            this.lblComments.Text = "Comments";
            // 
            // cmbUsers
            // 
            this.cmbUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbUsers.Location = new System.Drawing.Point(8, 30);
            this.cmbUsers.Name = "cmbUsers";
            this.cmbUsers.Size = new System.Drawing.Size(284, 21);
            this.cmbUsers.TabIndex = 1;
            // 
            // lstComments
            // 
            this.lstComments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstComments.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lstComments.Location = new System.Drawing.Point(8, 58);
            this.lstComments.Name = "lstComments";
            this.lstComments.Size = new System.Drawing.Size(284, 366);
            this.lstComments.TabIndex = 2;
            this.lstComments.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstComments_DrawItem);
            this.lstComments.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.lstComments_MeasureItem);
            // 
            // chkAutoScroll
            // 
            this.chkAutoScroll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAutoScroll.AutoSize = true;
            this.chkAutoScroll.Location = new System.Drawing.Point(8, 430);
            this.chkAutoScroll.Name = "chkAutoScroll";
            this.chkAutoScroll.TabIndex = 3;
            this.chkAutoScroll.Text = "Auto scroll";
            // 
            // txtComment
            // 
            this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtComment.Location = new System.Drawing.Point(8, 456);
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(284, 60);
            this.txtComment.TabIndex = 4;
            this.txtComment.Text = "";
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSend.Location = new System.Drawing.Point(8, 524);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(80, 28);
            this.btnSend.TabIndex = 5;
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRefresh.Location = new System.Drawing.Point(94, 524);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 28);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.OnConnectionLost);
            // 
            // frmPlayerWithComments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.splitContainer);
            this.KeyPreview = true;
            this.Name = "frmPlayerWithComments";
            this.Text = "Player";
            this.Shown += new System.EventHandler(this.FrmPlayerWithComments_Shown);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            this.pnlVideo.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
