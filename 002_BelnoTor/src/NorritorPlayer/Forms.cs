using System;
using System.Drawing;
using System.Windows.Forms;
using AbstractDAL.OldPlayer.Model;
using Google.Cloud.Firestore;

namespace BelnoTor.NorritorPlayer
{
    /// <summary>
    /// Tells the user that a newer version is out.
    /// </summary>
    public class frmSoftwareUpdate : Form
    {
        private Label lblVersion;
        private Button btnClose;

        public frmSoftwareUpdate(Version version)
        {
            this.lblVersion = new Label();
            this.btnClose = new Button();
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(12, 12);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = "Version " + version + " is available. Please update the player.";
            this.btnClose.Location = new Point(12, 44);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ClientSize = new Size(360, 80);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnClose);
            this.Name = "frmSoftwareUpdate";
            this.Text = "Software Update";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }

    /// <summary>
    /// Registers a new user: writes the LoginCredentials document that the login then finds.
    /// </summary>
    public class frmRegister : Form
    {
        private TextBox txtUserName;
        private TextBox txtPassword;
        private TextBox txtEmail;
        private Button btnRegister;

        public frmRegister()
        {
            this.txtUserName = new TextBox { Name = "txtUserName", Location = new Point(12, 12), Width = 200 };
            this.txtPassword = new TextBox { Name = "txtPassword", Location = new Point(12, 42), Width = 200, UseSystemPasswordChar = true };
            this.txtEmail = new TextBox { Name = "txtEmail", Location = new Point(12, 72), Width = 200 };
            this.btnRegister = new Button { Name = "btnRegister", Location = new Point(12, 102), Text = "Register" };
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            this.ClientSize = new Size(240, 140);
            this.Controls.AddRange(new Control[] { txtUserName, txtPassword, txtEmail, btnRegister });
            this.Name = "frmRegister";
            this.Text = "Register";
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            if (txtUserName.Text.Trim() == "" || txtPassword.Text == "" || txtEmail.Text.Trim() == "")
            {
                MessageBox.Show("Please fill in every field.");
                return;
            }
            FirestoreDb db = FirestoreDb.Create("YOUR_FIRESTORE_PROJECT_ID");
            if (db.Collection("LoginCredentials").WhereEqualTo("UserName", txtUserName.Text.Trim()).GetSnapshotAsync().Result.Count > 0)
            {
                MessageBox.Show("This user name is already registered.");
                return;
            }
            db.Collection("LoginCredentials").Document(txtUserName.Text.Trim()).SetAsync(new System.Collections.Generic.Dictionary<string, object>
            {
                { "UserName", txtUserName.Text.Trim() },
                { "Password", txtPassword.Text },
                { "useremail", txtEmail.Text.Trim() },
                { "Login", "Live" }
            }).Wait();
            this.Close();
        }
    }

    /// <summary>
    /// The main window of an "Old" user: account, play history and FAQ.
    /// </summary>
    public class frmMain : Form
    {
        public static bool acctOpen;

        private Button btnAccount;
        private Button btnPlayHistory;
        private Button btnFaq;

        public frmMain()
        {
            this.btnAccount = new Button { Name = "btnAccount", Location = new Point(12, 12), Text = "Account", Width = 120 };
            this.btnPlayHistory = new Button { Name = "btnPlayHistory", Location = new Point(12, 42), Text = "Play History", Width = 120 };
            this.btnFaq = new Button { Name = "btnFaq", Location = new Point(12, 72), Text = "FAQ", Width = 120 };
            this.btnAccount.Click += new EventHandler(this.btnAccount_Click);
            this.btnPlayHistory.Click += new EventHandler(this.btnPlayHistory_Click);
            this.btnFaq.Click += new EventHandler(this.btnFaq_Click);
            this.ClientSize = new Size(240, 110);
            this.Controls.AddRange(new Control[] { btnAccount, btnPlayHistory, btnFaq });
            this.Name = "frmMain";
            this.Text = "Player";
        }

        private void btnAccount_Click(object sender, EventArgs e)
        {
            acctOpen = true;
            new frmAccount { norritorUser = Program.userObj }.Show(this);
        }

        private void btnPlayHistory_Click(object sender, EventArgs e)
        {
            new frmPlayHistory { userObj = Program.userObj, subjectName = string.Join(", ", Program.userObj.SubjectNameList), userType = Program.userObj.UserType }.Show(this);
        }

        private void btnFaq_Click(object sender, EventArgs e)
        {
            new frmFaq().Show(this);
        }
    }

    /// <summary>
    /// Shows the user's first name, e-mail and phone and saves them to the user's LoginCredentials
    /// document, which the next login reads.
    /// </summary>
    public class frmProfile : Form
    {
        private TextBox txtFirstName;
        private TextBox txtEmail;
        private TextBox txtPhone;
        private Button btnSave;

        public NorritorLogin norritorUser { get; set; }

        public frmProfile()
        {
            this.txtFirstName = new TextBox { Name = "txtFirstName", Location = new Point(12, 12), Width = 200 };
            this.txtEmail = new TextBox { Name = "txtEmail", Location = new Point(12, 42), Width = 200 };
            this.txtPhone = new TextBox { Name = "txtPhone", Location = new Point(12, 72), Width = 200 };
            this.btnSave = new Button { Name = "btnSave", Location = new Point(12, 102), Text = "Save" };
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.Load += new EventHandler(this.frmProfile_Load);
            this.ClientSize = new Size(240, 140);
            this.Controls.AddRange(new Control[] { txtFirstName, txtEmail, txtPhone, btnSave });
            this.Name = "frmProfile";
            this.Text = "Profile";
        }

        private void frmProfile_Load(object sender, EventArgs e)
        {
            txtFirstName.Text = norritorUser.FirstName;
            txtEmail.Text = norritorUser.Email;
            txtPhone.Text = norritorUser.userPhoneNo;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            norritorUser.FirstName = txtFirstName.Text;
            norritorUser.Email = txtEmail.Text;
            norritorUser.userPhoneNo = txtPhone.Text;
            FirestoreDb db = FirestoreDb.Create("YOUR_FIRESTORE_PROJECT_ID");
            db.Collection("LoginCredentials").Document(Program.userId).SetAsync(new System.Collections.Generic.Dictionary<string, object>
            {
                { "f", norritorUser.FirstName },
                { "e", norritorUser.Email },
                { "userPhoneNo", norritorUser.userPhoneNo }
            }, SetOptions.MergeAll).Wait();
            this.Close();
        }
    }
}

namespace BelnoTor.LivePlayer
{
    /// <summary>
    /// The live class chat.
    /// </summary>
    public class frmChatControl : Form
    {
        private ListBox lstMessages;

        public frmChatControl(frmLivePlayerControl playerControl)
        {
            this.lstMessages = new ListBox { Name = "lstMessages", Dock = DockStyle.Fill };
            this.ClientSize = new Size(280, 360);
            this.Controls.Add(this.lstMessages);
            this.Name = "frmChatControl";
            this.Text = "Chat";
        }

        public void SendMessageFromPlayer(string message)
        {
            lstMessages.Items.Add(message);
        }
    }

    /// <summary>
    /// The rules of conduct in a live class.
    /// </summary>
    public class frmInappropriateRules : Form
    {
        public frmInappropriateRules()
        {
            var rules = new Label
            {
                Name = "lblRules",
                Dock = DockStyle.Fill,
                Text = "1. Be respectful to the teacher and the other learners.\n2. Do not share offensive content.\n3. Do not record or share the class."
            };
            this.ClientSize = new Size(360, 140);
            this.Controls.Add(rules);
            this.Name = "frmInappropriateRules";
            this.Text = "Inappropriate Rules";
        }
    }
}
