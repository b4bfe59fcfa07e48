using System;
using System.Windows.Forms;
namespace BelnoTor.NorritorPlayer
{
    partial class frmLogin
    {
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtUserName = new MetroFramework.Controls.MetroTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPassword = new MetroFramework.Controls.MetroTextBox();
            this.chkRememberMe = new System.Windows.Forms.CheckBox();
            this.btnLogin = new BelnoTor.RoundedButton();
            this.btnOnlineLogin = new BelnoTor.RoundedButton();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pnlLoading = new BelnoTor.CustomPanel();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 10);
            this.pictureBox1.Name = "pictureBox1";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 40);
            this.label1.Name = "label1";
            this.label1.Text = "User Name";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(12, 70);
            this.txtUserName.Name = "txtUserName";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 100);
            this.label2.Name = "label2";
            this.label2.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(12, 130);
            this.txtPassword.Name = "txtPassword";
            // 
            // chkRememberMe
            // 
            this.chkRememberMe.Location = new System.Drawing.Point(12, 160);
            this.chkRememberMe.Name = "chkRememberMe";
            this.chkRememberMe.Text = "Remember me";
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(12, 190);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Text = "Login";
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // btnOnlineLogin
            // 
            this.btnOnlineLogin.Location = new System.Drawing.Point(12, 220);
            this.btnOnlineLogin.Name = "btnOnlineLogin";
            this.btnOnlineLogin.Text = "Online Login";
            this.btnOnlineLogin.Click += new EventHandler(this.Loginform_Online_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(12, 250);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Text = "Forgot password?";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // linkLabel2
            // 
            this.linkLabel2.Location = new System.Drawing.Point(12, 280);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Text = "Register";
            this.linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // linkLabel4
            // 
            this.linkLabel4.Location = new System.Drawing.Point(12, 310);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Text = "https://www.example.org/help";
            this.linkLabel4.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(12, 340);
            this.pictureBox2.Name = "pictureBox2";
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtUserName.Size = new System.Drawing.Size(200, 23);
            this.txtPassword.Size = new System.Drawing.Size(200, 23);
            this.linkLabel4.AutoSize = true;
            // 
            // pnlLoading
            // 
            this.pnlLoading.Location = new System.Drawing.Point(12, 370);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Visible = false;
            // 
            // frmLogin
            // 
            this.ClientSize = new System.Drawing.Size(360, 420);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.chkRememberMe);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnOnlineLogin);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.linkLabel4);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pnlLoading);
            this.Name = "frmLogin";
            this.Text = "Login";
            this.Load += new EventHandler(this.LoginForm_Load);
            this.FormClosed += new FormClosedEventHandler(this.LoginForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
