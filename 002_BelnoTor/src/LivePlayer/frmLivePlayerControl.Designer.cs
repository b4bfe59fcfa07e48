namespace BelnoTor.LivePlayer
{
    partial class frmLivePlayerControl
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.pnlControls.SuspendLayout();
            this.pnlActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnPlay);
            this.pnlControls.Controls.Add(this.lblVolume);
            this.pnlControls.Controls.Add(this.lblQuality);
            this.pnlControls.Controls.Add(this.cmbQuality);
            this.pnlControls.Controls.Add(this.btnMuteUnmute);
            this.pnlControls.Controls.Add(this.btnCaptureMic);
            this.pnlControls.Location = new System.Drawing.Point(12, 12);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(412, 72);
            this.pnlControls.TabIndex = 0;
            // 
            // btnPlay
            // 
            this.btnPlay.Location = new System.Drawing.Point(0, 4);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(90, 28);
            this.btnPlay.TabIndex = 0;
            this.btnPlay.Text = "Play";
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // lblVolume
            // 
            this.lblVolume.AutoSize = true;
            this.lblVolume.Location = new System.Drawing.Point(100, 12);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.TabIndex = 1;
            this.lblVolume.Text = "Volume";
            // 
            // lblQuality
            // 
            this.lblQuality.AutoSize = true;
            this.lblQuality.Location = new System.Drawing.Point(220, 12);
            this.lblQuality.Name = "lblQuality";
            this.lblQuality.TabIndex = 2;
            this.lblQuality.Text = "Quality";
            // 
            // cmbQuality
            // 
            this.cmbQuality.Location = new System.Drawing.Point(280, 8);
            this.cmbQuality.Name = "cmbQuality";
            this.cmbQuality.Size = new System.Drawing.Size(132, 21);
            this.cmbQuality.TabIndex = 3;
            // 
            // btnMuteUnmute
            // 
            this.btnMuteUnmute.Location = new System.Drawing.Point(0, 40);
            this.btnMuteUnmute.Name = "btnMuteUnmute";
            this.btnMuteUnmute.Size = new System.Drawing.Size(90, 28);
            this.btnMuteUnmute.TabIndex = 4;
            this.btnMuteUnmute.Text = "Mute";
            this.btnMuteUnmute.Click += new System.EventHandler(this.btnMuteUnmute_Click);
            // 
            // btnCaptureMic
            // 
            this.btnCaptureMic.Location = new System.Drawing.Point(98, 40);
            this.btnCaptureMic.Name = "btnCaptureMic";
            this.btnCaptureMic.Size = new System.Drawing.Size(110, 28);
            this.btnCaptureMic.TabIndex = 5;
            this.btnCaptureMic.Text = "Capture Mic";
            this.btnCaptureMic.Click += new System.EventHandler(this.btnCaptureMic_Click);
            // 
            // btnAskAQuestion
            // 
            this.btnAskAQuestion.Location = new System.Drawing.Point(12, 94);
            this.btnAskAQuestion.Name = "btnAskAQuestion";
            this.btnAskAQuestion.Size = new System.Drawing.Size(130, 28);
            this.btnAskAQuestion.TabIndex = 1;
            this.btnAskAQuestion.Text = "Ask a Question";
            this.btnAskAQuestion.Click += new System.EventHandler(this.btnAskAQuestion_Click);
            // 
            // btnInappropriateRules
            // 
            this.btnInappropriateRules.Location = new System.Drawing.Point(153, 94);
            this.btnInappropriateRules.Name = "btnInappropriateRules";
            this.btnInappropriateRules.Size = new System.Drawing.Size(130, 28);
            this.btnInappropriateRules.TabIndex = 2;
            this.btnInappropriateRules.Text = "Inappropriate Rules";
            this.btnInappropriateRules.Click += new System.EventHandler(this.btnInappropriateRules_Click);
            // 
            // btnPinMessage
            // 
            this.btnPinMessage.Location = new System.Drawing.Point(294, 94);
            this.btnPinMessage.Name = "btnPinMessage";
            this.btnPinMessage.Size = new System.Drawing.Size(130, 28);
            this.btnPinMessage.TabIndex = 3;
            this.btnPinMessage.Text = "Pinned Messages";
            // 
            // chkScreenRecorder
            // 
            this.chkScreenRecorder.AutoSize = true;
            this.chkScreenRecorder.Location = new System.Drawing.Point(12, 136);
            this.chkScreenRecorder.Name = "chkScreenRecorder";
            this.chkScreenRecorder.TabIndex = 4;
            this.chkScreenRecorder.Text = "Screen recorder";
            // 
            // btnScreenRecorder
            // 
            this.btnScreenRecorder.Location = new System.Drawing.Point(153, 130);
            this.btnScreenRecorder.Name = "btnScreenRecorder";
            this.btnScreenRecorder.Size = new System.Drawing.Size(130, 28);
            this.btnScreenRecorder.TabIndex = 5;
            this.btnScreenRecorder.Text = "Screen Recorder";
            this.btnScreenRecorder.Click += new System.EventHandler(this.btnScreenRecorder_Click);
            // 
            // pnlActions
            // 
            this.pnlActions.Controls.Add(this.btnResetAgora);
            this.pnlActions.Controls.Add(this.btnLogClose);
            this.pnlActions.Location = new System.Drawing.Point(12, 170);
            this.pnlActions.Name = "pnlActions";
            this.pnlActions.Size = new System.Drawing.Size(412, 36);
            this.pnlActions.TabIndex = 6;
            // 
            // btnResetAgora
            // 
            this.btnResetAgora.Location = new System.Drawing.Point(224, 4);
            this.btnResetAgora.Name = "btnResetAgora";
            this.btnResetAgora.Size = new System.Drawing.Size(90, 28);
            this.btnResetAgora.TabIndex = 0;
            this.btnResetAgora.Text = "Reset";
            this.btnResetAgora.Click += new System.EventHandler(this.btnResetAgora_Click);
            // 
            // btnLogClose
            // 
            this.btnLogClose.Location = new System.Drawing.Point(322, 4);
            this.btnLogClose.Name = "btnLogClose";
            this.btnLogClose.Size = new System.Drawing.Size(90, 28);
            this.btnLogClose.TabIndex = 1;
            this.btnLogClose.Text = "Close";
            this.btnLogClose.Click += new System.EventHandler(this.btnLogClose_Click);
            // 
            // frmLivePlayerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(436, 218);
            this.Controls.Add(this.pnlControls);
            this.Controls.Add(this.btnAskAQuestion);
            this.Controls.Add(this.btnInappropriateRules);
            this.Controls.Add(this.btnPinMessage);
            this.Controls.Add(this.chkScreenRecorder);
            this.Controls.Add(this.btnScreenRecorder);
            this.Controls.Add(this.pnlActions);
            this.Name = "frmLivePlayerControl";
            this.Text = "Live Class Controls";
            this.Load += new System.EventHandler(this.frmLivePlayerForm_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.pnlActions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
