using System.Windows.Forms;
using AbstractDAL.OldPlayer.Model;

namespace BelnoTor.NorritorPlayer
{
    /// <summary>
    /// The old player's frame, which owns the lecture window.
    /// </summary>
    public class frmPlayer : Form
    {
        public frmPlayer(string subscriptionId, NorritorUserSubscription subscription, frmMediaPlayer mediaPlayer, string userId, Lecture lecture)
        {
            InitializeComponent();
            this.Text = lecture == null ? "Player" : lecture.ln;
            this.Show();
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
            // frmPlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 520);
            this.Name = "frmPlayer";
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
    }
}
