using System;
using System.Windows.Forms;
namespace BelnoTor.LivePlayer
{
    partial class frmLivePlayerControl
    {
        private void InitializeComponent()
        {
            this.pnlControls = new System.Windows.Forms.Panel();
            this.btnPlay = new System.Windows.Forms.Button();
            this.lblVolume = new System.Windows.Forms.Label();
            this.lblQuality = new System.Windows.Forms.Label();
            this.cmbQuality = new System.Windows.Forms.ComboBox();
            this.btnMuteUnmute = new System.Windows.Forms.Button();
            this.btnCaptureMic = new System.Windows.Forms.Button();
            this.btnAskAQuestion = new System.Windows.Forms.Button();
            this.btnInappropriateRules = new System.Windows.Forms.Button();
            this.btnPinMessage = new System.Windows.Forms.Button();
            this.chkScreenRecorder = new System.Windows.Forms.CheckBox();
            this.btnScreenRecorder = new System.Windows.Forms.Button();
            this.pnlActions = new System.Windows.Forms.Panel();
            this.btnResetAgora = new System.Windows.Forms.Button();
            this.btnLogClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Location = new System.Drawing.Point(12, 10);
            this.pnlControls.Name = "pnlControls";
            // 
            // btnPlay
            // 
            this.btnPlay.Location = new System.Drawing.Point(12, 40);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Text = "Play";
            this.btnPlay.Click += new EventHandler(this.btnPlay_Click);
            // 
            // lblVolume
            // 
            this.lblVolume.Location = new System.Drawing.Point(12, 70);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Text = "Volume";
            // 
            // lblQuality
            // 
            this.lblQuality.Location = new System.Drawing.Point(12, 100);
            this.lblQuality.Name = "lblQuality";
            this.lblQuality.Text = "Quality";
            // 
            // cmbQuality
            // 
            this.cmbQuality.Location = new System.Drawing.Point(12, 130);
            this.cmbQuality.Name = "cmbQuality";
            // 
            // btnMuteUnmute
            // 
            this.btnMuteUnmute.Location = new System.Drawing.Point(12, 160);
            this.btnMuteUnmute.Name = "btnMuteUnmute";
            this.btnMuteUnmute.Text = "Mute";
            this.btnMuteUnmute.Click += new EventHandler(this.btnMuteUnmute_Click);
            // 
            // btnCaptureMic
            // 
            this.btnCaptureMic.Location = new System.Drawing.Point(12, 190);
            this.btnCaptureMic.Name = "btnCaptureMic";
            this.btnCaptureMic.Text = "Capture Mic";
            this.btnCaptureMic.Click += new EventHandler(this.btnCaptureMic_Click);
            // 
            // btnAskAQuestion
            // 
            this.btnAskAQuestion.Location = new System.Drawing.Point(12, 220);
            this.btnAskAQuestion.Name = "btnAskAQuestion";
            this.btnAskAQuestion.Text = "Ask a Question";
            this.btnAskAQuestion.Click += new EventHandler(this.btnAskAQuestion_Click);
            // 
            // btnInappropriateRules
            // 
            this.btnInappropriateRules.Location = new System.Drawing.Point(12, 250);
            this.btnInappropriateRules.Name = "btnInappropriateRules";
            this.btnInappropriateRules.Text = "Inappropriate Rules";
            this.btnInappropriateRules.Click += new EventHandler(this.btnInappropriateRules_Click);
            // 
            // btnPinMessage
            // 
            this.btnPinMessage.Location = new System.Drawing.Point(12, 280);
            this.btnPinMessage.Name = "btnPinMessage";
            this.btnPinMessage.Text = "Pinned Messages";
            // 
            // chkScreenRecorder
            // 
            this.chkScreenRecorder.Location = new System.Drawing.Point(12, 310);
            this.chkScreenRecorder.Name = "chkScreenRecorder";
            this.chkScreenRecorder.Text = "Screen recorder";
            // 
            // btnScreenRecorder
            // 
            this.btnScreenRecorder.Location = new System.Drawing.Point(12, 340);
            this.btnScreenRecorder.Name = "btnScreenRecorder";
            this.btnScreenRecorder.Text = "Screen Recorder";
            this.btnScreenRecorder.Click += new EventHandler(this.btnScreenRecorder_Click);
            // 
            // pnlActions
            // 
            this.pnlActions.Location = new System.Drawing.Point(12, 370);
            this.pnlActions.Name = "pnlActions";
            // 
            // btnResetAgora
            // 
            this.btnResetAgora.Location = new System.Drawing.Point(12, 400);
            this.btnResetAgora.Name = "btnResetAgora";
            this.btnResetAgora.Text = "Reset";
            this.btnResetAgora.Click += new EventHandler(this.btnResetAgora_Click);
            // 
            // btnLogClose
            // 
            this.btnLogClose.Location = new System.Drawing.Point(12, 430);
            this.btnLogClose.Name = "btnLogClose";
            this.btnLogClose.Text = "Close";
            this.btnLogClose.Click += new EventHandler(this.btnLogClose_Click);
            // 
            // frmLivePlayerControl
            // 
            this.ClientSize = new System.Drawing.Size(480, 480);
            this.Controls.Add(this.pnlControls);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.lblVolume);
            this.Controls.Add(this.lblQuality);
            this.Controls.Add(this.cmbQuality);
            this.Controls.Add(this.btnMuteUnmute);
            this.Controls.Add(this.btnCaptureMic);
            this.Controls.Add(this.btnAskAQuestion);
            this.Controls.Add(this.btnInappropriateRules);
            this.Controls.Add(this.btnPinMessage);
            this.Controls.Add(this.chkScreenRecorder);
            this.Controls.Add(this.btnScreenRecorder);
            this.Controls.Add(this.pnlActions);
            this.Controls.Add(this.btnResetAgora);
            this.Controls.Add(this.btnLogClose);
            this.Name = "frmLivePlayerControl";
            this.Text = "Live Class Controls";
            this.Load += new EventHandler(this.frmLivePlayerForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
