using System;
using System.Windows.Forms;
namespace BelnoTor.LivePlayer
{
    partial class frmPlayerWithComments
    {
        private void InitializeComponent()
        {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.pnlVideo = new System.Windows.Forms.Panel();
            this.vlcControl = new Vlc.DotNet.Forms.VlcControl();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.btnPlayPause = new System.Windows.Forms.Button();
            this.btnBackward = new System.Windows.Forms.Button();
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
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Location = new System.Drawing.Point(12, 10);
            this.splitContainer.Name = "splitContainer";
            // 
            // pnlVideo
            // 
            this.pnlVideo.Location = new System.Drawing.Point(12, 40);
            this.pnlVideo.Name = "pnlVideo";
            // 
            // vlcControl
            // 
            this.vlcControl.Location = new System.Drawing.Point(12, 70);
            this.vlcControl.Name = "vlcControl";
            // 
            // pnlControls
            // 
            this.pnlControls.Location = new System.Drawing.Point(12, 100);
            this.pnlControls.Name = "pnlControls";
            // 
            // picLogo
            // 
            this.picLogo.Location = new System.Drawing.Point(12, 130);
            this.picLogo.Name = "picLogo";
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(12, 160);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "";
            // 
            // lblSubject
            // 
            this.lblSubject.Location = new System.Drawing.Point(12, 190);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Text = "";
            // 
            // btnPlayPause
            // 
            this.btnPlayPause.Location = new System.Drawing.Point(12, 220);
            this.btnPlayPause.Name = "btnPlayPause";
            this.btnPlayPause.Text = "Pause";
            this.btnPlayPause.Click += new EventHandler(this.btnPlayPause_Click);
            // 
            // btnBackward
            // 
            this.btnBackward.Location = new System.Drawing.Point(12, 250);
            this.btnBackward.Name = "btnBackward";
            this.btnBackward.Text = "<<";
            // 
            // btnForward
            // 
            this.btnForward.Location = new System.Drawing.Point(12, 280);
            this.btnForward.Name = "btnForward";
            this.btnForward.Text = ">>";
            // 
            // btnInfo
            // 
            this.btnInfo.Location = new System.Drawing.Point(12, 310);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Text = "i";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(12, 340);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.CloseButton_Click);
            // 
            // lblComments
            // 
            this.lblComments.Location = new System.Drawing.Point(12, 370);
            this.lblComments.Name = "lblComments";
            this.lblComments.Text = "Comments";
            // 
            // cmbUsers
            // 
            this.cmbUsers.Location = new System.Drawing.Point(12, 400);
            this.cmbUsers.Name = "cmbUsers";
            // 
            // lstComments
            // 
            this.lstComments.Location = new System.Drawing.Point(12, 430);
            this.lstComments.Name = "lstComments";
            this.lstComments.MeasureItem += new MeasureItemEventHandler(this.lstComments_MeasureItem);
            this.lstComments.DrawItem += new DrawItemEventHandler(this.lstComments_DrawItem);
            // 
            // chkAutoScroll
            // 
            this.chkAutoScroll.Location = new System.Drawing.Point(12, 460);
            this.chkAutoScroll.Name = "chkAutoScroll";
            this.chkAutoScroll.Text = "Auto scroll";
            // 
            // txtComment
            // 
            this.txtComment.Location = new System.Drawing.Point(12, 490);
            this.txtComment.Name = "txtComment";
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(12, 520);
            this.btnSend.Name = "btnSend";
            this.btnSend.Text = "Send";
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(12, 550);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new EventHandler(this.OnConnectionLost);
            this.vlcControl.Size = new System.Drawing.Size(560, 315);
            this.lstComments.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lstComments.Size = new System.Drawing.Size(300, 200);
            this.KeyPreview = true;
            // 
            // frmPlayerWithComments
            // 
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.pnlVideo);
            this.Controls.Add(this.vlcControl);
            this.Controls.Add(this.pnlControls);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.btnPlayPause);
            this.Controls.Add(this.btnBackward);
            this.Controls.Add(this.btnForward);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.cmbUsers);
            this.Controls.Add(this.lstComments);
            this.Controls.Add(this.chkAutoScroll);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnRefresh);
            this.Name = "frmPlayerWithComments";
            this.Text = "Player";
            this.Shown += new EventHandler(this.FrmPlayerWithComments_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
