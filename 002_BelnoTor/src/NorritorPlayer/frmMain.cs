using System;
using System.Windows.Forms;

namespace BelnoTor.NorritorPlayer
{
    /// <summary>
    /// The main window of an "Old" user: account, play history and FAQ.
    /// </summary>
    public class frmMain : Form
    {
        /// <summary>
        /// Static, so it is shared by every frmMain. It is set when Account is opened, and nothing
        /// here resets it.
        /// </summary>
        public static bool acctOpen;

        public frmMain()
        {
            InitializeComponent();
        }

        private void btnAccount_Click(object sender, EventArgs e)
        {
            acctOpen = true;
            // frmAccount receives Program.userObj itself, so its changes apply to the signed-in
            // user object.
            new frmAccount { norritorUser = Program.userObj }.Show(this);
        }

        private void btnPlayHistory_Click(object sender, EventArgs e)
        {
            // Subjects are joined with ", ". For example, ["Math", "Physics"] gives "Math,
            // Physics", and an empty list gives "". A null SubjectNameList makes string.Join throw
            // ArgumentNullException.
            new frmPlayHistory { userObj = Program.userObj, subjectName = string.Join(", ", Program.userObj.SubjectNameList), userType = Program.userObj.UserType }.Show(this);
        }

        private void btnFaq_Click(object sender, EventArgs e)
        {
            new frmFaq().Show(this);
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
            this.btnAccount = new System.Windows.Forms.Button();
            this.btnPlayHistory = new System.Windows.Forms.Button();
            this.btnFaq = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnAccount
            // 
            this.btnAccount.Location = new System.Drawing.Point(24, 20);
            this.btnAccount.Name = "btnAccount";
            this.btnAccount.Size = new System.Drawing.Size(140, 28);
            this.btnAccount.TabIndex = 0;
            this.btnAccount.Text = "Account";
            this.btnAccount.Click += new System.EventHandler(this.btnAccount_Click);
            // 
            // btnPlayHistory
            // 
            this.btnPlayHistory.Location = new System.Drawing.Point(24, 56);
            this.btnPlayHistory.Name = "btnPlayHistory";
            this.btnPlayHistory.Size = new System.Drawing.Size(140, 28);
            this.btnPlayHistory.TabIndex = 1;
            this.btnPlayHistory.Text = "Play History";
            this.btnPlayHistory.Click += new System.EventHandler(this.btnPlayHistory_Click);
            // 
            // btnFaq
            // 
            this.btnFaq.Location = new System.Drawing.Point(24, 92);
            this.btnFaq.Name = "btnFaq";
            this.btnFaq.Size = new System.Drawing.Size(140, 28);
            this.btnFaq.TabIndex = 2;
            this.btnFaq.Text = "FAQ";
            this.btnFaq.Click += new System.EventHandler(this.btnFaq_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(188, 140);
            this.Controls.Add(this.btnAccount);
            this.Controls.Add(this.btnPlayHistory);
            this.Controls.Add(this.btnFaq);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Player";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnAccount;
        private System.Windows.Forms.Button btnPlayHistory;
        private System.Windows.Forms.Button btnFaq;
    }
}
