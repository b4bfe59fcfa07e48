/*
 * Shows the signed-in user's subscription summary and offers links to other account actions. Load
 * opens a Firestore handle through DBHandler, reads the user's UserSubscriptions documents and the
 * NorritorUser record with the same membership number, and writes the details of an active
 * subscription into the read-only rich text box. The link handlers reuse that db handle, so they
 * rely on Load having assigned it. They relaunch or kill player processes, open the profile or
 * activation dialogs, and switch IsActive flags in Firestore before handing over. The loaded flag
 * records whether the summary step finished, and the Exit link checks it before stopping
 * processes.
 */
using AbstractDAL.License;
using AbstractDAL.OldPlayer.Model;
using DeviceId;
using Google.Cloud.Firestore;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BelnoTor.NorritorPlayer
{
    public class frmAccount : Form
    {
        /// <summary>
        /// Assigned in frmAccount_Load once DBHandler.FirestoreV2 completes; every link handler
        /// queries through it.
        /// </summary>
        private FirestoreDb db;
        /// <summary>
        /// Becomes true only after Load has run its queries for a non-null user;
        /// lnkExit_LinkClicked kills same-named processes only while it is still false.
        /// </summary>
        private bool loaded;
        /// <summary>
        /// Product version taken from the file version info of the executing assembly. It is "X.x"
        /// when that lookup throws or a debugger is attached, and it is shown as "Ver " plus this
        /// value.
        /// </summary>
        private string programVersion;

        /// <summary>
        /// Builds the designer controls, resolves the version string and centers the window; all
        /// Firestore work waits for the Load event.
        /// </summary>
        public frmAccount()
        {
            InitializeComponent();
            try
            {
                // Reads ProductVersion from the file that holds this assembly; any exception falls
                // through to the "X.x" placeholder below.
                Assembly _assembly = Assembly.GetExecutingAssembly();
                System.Diagnostics.FileVersionInfo _fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(_assembly.Location);
                programVersion = _fileVersionInfo.ProductVersion;
            }
            catch(Exception ex)
            {
                programVersion = "X.x";
            }
            CenterToParent();
            loaded = false;
        }
        /// <summary>
        /// Backing store for norritorUser, set by the caller before showing the form. Load skips
        /// its queries when it is null, while the link handlers read UserName from it directly.
        /// </summary>
        private NorritorLogin _norritorUser;
        public NorritorLogin norritorUser
        {
            get { return _norritorUser; }
            set { _norritorUser = value; }

        }

        /// <summary>
        /// The Firestore handle is awaited before anything else, and then the wait cursor stays up
        /// while the two queries run. The cursor is restored at the end on both the null-user path
        /// and the normal path. Subscriptions are matched by Username, and the user record by
        /// MembershipNo.
        /// </summary>
        private async void frmAccount_Load(object sender, EventArgs e)
        {
            db = await DBHandler.FirestoreV2();
            Application.UseWaitCursor = true;
            this.Cursor = Cursors.WaitCursor;
            // Under a debugger the label always shows "X.x", replacing whatever the constructor
            // read.
            if (System.Diagnostics.Debugger.IsAttached == true)
            {
                programVersion = "X.x";
            }
            lnkVersion.Text = "Ver " + programVersion;
            if ((norritorUser == null) == false)
            {
                // Collects every subscription document for this login name, active or not;
                // filtering on IsActive happens later, inside the loop over user records.
                Query tmRef1 = db.Collection("UserSubscriptions").WhereEqualTo("Username", norritorUser.UserName);
                QuerySnapshot tmSnapshot1 = await tmRef1.GetSnapshotAsync();
                List<NorritorUserSubscription> userSubs = new List<NorritorUserSubscription>();
                foreach (DocumentSnapshot doc in tmSnapshot1.Documents)
                {
                    NorritorUserSubscription temp = doc.ConvertTo<NorritorUserSubscription>();
                    userSubs.Add(temp);
                }

                string membershipNo1 = _norritorUser.MembershipNo;
                string endDate;
                Double avgWatchHrsPerMonth;
                // The loop below runs once per matching user record, and each pass rewrites the
                // text box from scratch.
                Query tmRef2 = db.Collection("NorritorUser").WhereEqualTo("MembershipNo", membershipNo1);
                QuerySnapshot tmSnapshot2 = await tmRef2.GetSnapshotAsync();
                foreach (DocumentSnapshot doc in tmSnapshot2.Documents)
                {
                    NorritorUser tmpu = doc.ConvertTo<NorritorUser>();
                    // EndDate goes through Convert.ToDateTime and is reformatted as two-digit day,
                    // three-letter month and four-digit year joined by hyphens.
                    endDate = Convert.ToDateTime(tmpu.EndDate).ToString("dd-MMM-yyyy");
                    avgWatchHrsPerMonth = tmpu.AvgWatchHoursPerMonth;
                    foreach(NorritorUserSubscription userSub in userSubs)
                    {
                        // Only active subscriptions are shown. The first line assigns Text rather
                        // than appending, so with two active subscriptions the second one's block
                        // replaces the first.
                        if(userSub.IsActive)
                        {
                            rtbSubscriptionDetails.Text = "Subscription ID: " + userSub.Subscription_ID + "\n" + "Access Type: " + userSub.Type + "\n" + "Valid Till: " + endDate;
                            // Admin users see Unlimited for usage and storage. Everyone else sees
                            // the record's average monthly watch hours and the subscription's
                            // StorageSizeLimit in MB. Both branches append MaxStreamCount.
                            if (norritorUser.UserType == "Admin")
                            {
                                rtbSubscriptionDetails.Text += "\n" + "Usage Hrs: Unlimited";
                                rtbSubscriptionDetails.Text += "\n" + "Storage Limit: Unlimited";
                                rtbSubscriptionDetails.Text += "\n" + "Streams*: " + userSub.MaxStreamCount.ToString();
                            }
                            else
                            {
                                rtbSubscriptionDetails.Text += "\n" + "Usage Hrs: " + avgWatchHrsPerMonth.ToString();
                                rtbSubscriptionDetails.Text += "\n" + "Storage Limit: " + userSub.StorageSizeLimit.ToString() + " MB";
                                rtbSubscriptionDetails.Text += "\n" + "Streams*: " + userSub.MaxStreamCount.ToString();
                            }
                        }
                    }
                    
                }
                // Set whenever a user was supplied, even if no document matched and the text box
                // stayed empty.
                loaded = true;
            }
            this.Cursor = Cursors.Default;
            Application.UseWaitCursor = false;
        }

        /// <summary>
        /// Reads the Product document whose ModuleName is "Player" to get the executable path and
        /// process name. With several matches, the last document's values are used. Matching
        /// processes are killed first and then the path is started, so the new instance is not
        /// caught by the kill.
        /// </summary>
        private async void lnkLaunchPlayer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Query tmpref = db.Collection("Product").WhereEqualTo("ModuleName", "Player");
            QuerySnapshot tmpsnap = await tmpref.GetSnapshotAsync();
            String URL = null;
            String AppName = null;

            foreach (DocumentSnapshot document in tmpsnap.Documents)
            {
                Product product = document.ConvertTo<Product>();
                URL = product.FilePath;
                AppName = product.OriginalName;
            }
            Process[] processes = Process.GetProcesses();

            // Contains is a substring match, so any process whose name includes AppName is
            // selected. GroupBy then keeps one process per distinct name, so only the first
            // process of each name is killed.
            var matchingProcesses = from p in processes
                                    where p.ProcessName.Contains(AppName)
                                    select p;
            //Distinct processes
            var distinctProcesses = matchingProcesses.GroupBy(
                                        p => p.ProcessName,
                                        (key, group) => group.First());
            //Kill processes
            foreach (var process in distinctProcesses)
            {
                process.Kill();
            }
            System.Diagnostics.Process.Start(URL);
        }

        /// <summary>
        /// Passes the same NorritorLogin object to frmProfile and hides this form while the modal
        /// dialog runs. The whole application restarts once that dialog closes.
        /// </summary>
        private void lnkEditProfile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmProfile frm = new frmProfile();
            frm.norritorUser = norritorUser;
            this.Hide();
            frm.ShowDialog();
            Application.Restart();
        }

        /// <summary>
        /// Releases the form and its controls as soon as it closes; lnkExit_LinkClicked reaches
        /// this through Close.
        /// </summary>
        private void frmAccount_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Dispose();
        }
        /// <summary>
        /// Sets IsActive to false on every MemberManager document for this username. It then opens
        /// frmActivation modally for the same user and disposes this form when that dialog returns.
        /// </summary>
        private async void lnkGetSubscriptions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CollectionReference tmpref = db.Collection("MemberManager");
            Query tmpquery = tmpref.WhereEqualTo("Username", norritorUser.UserName);
            QuerySnapshot querySnap = await tmpquery.GetSnapshotAsync();
            List<NorritorUserSubscription> userSubProfile = new List<NorritorUserSubscription>();
            NorritorUserSubscription sup;
            foreach (DocumentSnapshot docProfile in querySnap.Documents)
            {
                sup = docProfile.ConvertTo<NorritorUserSubscription>();
                sup.IsActive = true;
                userSubProfile.Add(sup);
            }
            foreach (NorritorUserSubscription subs in userSubProfile)
            {
                // Each document is addressed by its Subscription_ID field. That value must equal
                // the Firestore document ID, because UpdateAsync fails when the document does not
                // exist.
                DocumentReference docRef = db.Collection("MemberManager").Document(subs.Subscription_ID);
                Dictionary<string, object> updSub = new Dictionary<string, object>
            {
                { "IsActive", false },
            };
                await docRef.UpdateAsync(updSub);
            }
            frmActivation frmact = new frmActivation();
            frmact.userObj = norritorUser;
            this.Hide();
            frmact.ShowDialog();
            this.Dispose();
        }
        /// <summary>
        /// Deactivates each active UserSubscriptions document for the user and claims one seat in
        /// an open OttSubscriptions pool whose ModuleAccess is "All". It then shows frmActivation
        /// and restarts the application when that dialog closes.
        /// </summary>
        private async void lnkSwitchToOtt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CollectionReference usRef = db.Collection("UserSubscriptions");
            Query usQRef = usRef.WhereEqualTo("Username", norritorUser.UserName);
            QuerySnapshot usQSnap = await usQRef.GetSnapshotAsync();
            List<NorritorUserSubscription> userSubs = new List<NorritorUserSubscription>();
            foreach (DocumentSnapshot doc in usQSnap.Documents)
            {
                NorritorUserSubscription tmpu = doc.ConvertTo<NorritorUserSubscription>();
                if (tmpu.IsActive)
                {
                    // Document addressed by the Subscription_ID field, so that field must equal
                    // the document ID.
                    DocumentReference docRef = db.Collection("UserSubscriptions").Document(tmpu.Subscription_ID);
                    Dictionary<string, object> updSub = new Dictionary<string, object>
                {
                    { "IsActive", false },
                };
                    await docRef.UpdateAsync(updSub);
                }
            }
            CollectionReference ottRef = db.Collection("OttSubscriptions");
            Query openref = ottRef.WhereEqualTo("IsActive", true);
            QuerySnapshot openSnap = await openref.GetSnapshotAsync();
            foreach (DocumentSnapshot document in openSnap.Documents)
            {
                OttSubClass tmpott = document.ConvertTo<OttSubClass>();
                // Filled is raised locally first and written back only if the new count is still
                // within Limit. For example, Filled 4 with Limit 5 becomes 5 and is saved, while
                // Filled 5 becomes 6 and that pool is skipped. The break ends the search after the
                // first saved claim.
                if (tmpott.ModuleAccess == "All")
                {
                    tmpott.Filled += 1;
                    if (tmpott.Filled <= tmpott.Limit)
                    {
                        // The _id field doubles as the OttSubscriptions document ID.
                        String tmpid = tmpott._id;
                        DocumentReference docRef = db.Collection("OttSubscriptions").Document(tmpid);
                        Dictionary<string, object> updatesub = new Dictionary<string, object>
                    {
                        { "Filled", tmpott.Filled },
                    };
                        await docRef.UpdateAsync(updatesub);
                        break;
                    }
                }
            }
            frmActivation frm = new frmActivation();
            frm.userObj = norritorUser;
            this.Hide();
            frm.ShowDialog();
            Application.Restart();
        }

        /// <summary>
        /// Logs an exit entry with the username and local time, kills every process named exactly
        /// as the Product's OriginalName, and restarts the application. GetProcessesByName matches
        /// whole names, unlike the substring match in lnkLaunchPlayer_LinkClicked. The designer
        /// creates this link disabled.
        /// </summary>
        private async void lnkVersion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            await AnalyticsSystem.LogAnalytics("Exit: " + norritorUser.UserName, DateTime.Now);

            Query tmpref = db.Collection("Product").WhereEqualTo("ModuleName", "Player");
            QuerySnapshot tmpsnap = await tmpref.GetSnapshotAsync();
            String URL = null;
            String AppName = null;

            foreach (DocumentSnapshot document in tmpsnap.Documents)
            {
                Product product = document.ConvertTo<Product>();
                URL = product.FilePath;
                AppName = product.OriginalName;
            }
            Process[] runningPlayerProcesses = Process.GetProcessesByName(AppName);
            if (runningPlayerProcesses != null)
            {
                foreach (var process in runningPlayerProcesses)
                {
                    if (process.HasExited)
                    {
                        process.Kill();
                    }
                    else
                    {
                        process.Kill();
                        if (Process.GetProcessesByName(process.ProcessName) == null)
                        {
                            process.Kill();
                        }
                    }
                }

            }
            Application.Restart();
        }
        /// <summary>
        /// Clears frmMain.acctOpen first. If the summary never finished loading, it kills every
        /// process whose name equals this assembly's name, then closes, and the FormClosed handler
        /// disposes the form.
        /// </summary>
        private void lnkExit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmMain.acctOpen = false;
            if (loaded == false)
            {
                Process[] allOpenPlayers = Process.GetProcessesByName(Assembly.GetExecutingAssembly().GetName().Name);
                foreach (Process process in allOpenPlayers)
                {
                    if (process.HasExited)
                    {
                        process.Kill();
                    }
                    else
                    {
                        process.Kill();
                        if (Process.GetProcessesByName(process.ProcessName) == null)
                        {
                            process.Kill();
                        }
                    }
                }
            }
            this.Close();
        }
        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is declared null and InitializeComponent never assigns it, so only
            // base.Dispose does work here.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccount));
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSubscriptions = new System.Windows.Forms.Label();
            this.lblOtherActions = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.rtbSubscriptionDetails = new System.Windows.Forms.RichTextBox();
            this.picMinimize = new System.Windows.Forms.PictureBox();
            this.lnkEditProfile = new System.Windows.Forms.LinkLabel();
            this.lnkLaunchPlayer = new System.Windows.Forms.LinkLabel();
            this.lnkVersion = new System.Windows.Forms.LinkLabel();
            this.lnkGetSubscriptions = new System.Windows.Forms.LinkLabel();
            this.lnkSwitchToOtt = new System.Windows.Forms.LinkLabel();
            this.lnkExit = new System.Windows.Forms.LinkLabel();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMinimize)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(15, 67);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(164, 31);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TabStop = true;
            this.lblTitle.Text = "Ott Player";
            // 
            // lblSubscriptions
            // 
            this.lblSubscriptions.AutoSize = true;
            this.lblSubscriptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubscriptions.Location = new System.Drawing.Point(15, 118);
            this.lblSubscriptions.Name = "lblSubscriptions";
            this.lblSubscriptions.Size = new System.Drawing.Size(120, 18);
            this.lblSubscriptions.TabIndex = 1;
            this.lblSubscriptions.Text = "Subscriptions";
            // 
            // lblOtherActions
            // 
            this.lblOtherActions.AutoSize = true;
            this.lblOtherActions.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOtherActions.Location = new System.Drawing.Point(15, 303);
            this.lblOtherActions.Name = "lblOtherActions";
            this.lblOtherActions.Size = new System.Drawing.Size(61, 36);
            this.lblOtherActions.TabIndex = 1;
            this.lblOtherActions.Text = "Other\r\nActions";
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.Silver;
            this.pnlMain.Controls.Add(this.rtbSubscriptionDetails);
            this.pnlMain.Controls.Add(this.picMinimize);
            this.pnlMain.Controls.Add(this.lnkEditProfile);
            this.pnlMain.Controls.Add(this.lnkLaunchPlayer);
            this.pnlMain.Controls.Add(this.lnkVersion);
            this.pnlMain.Controls.Add(this.lnkGetSubscriptions);
            this.pnlMain.Controls.Add(this.lnkSwitchToOtt);
            this.pnlMain.Controls.Add(this.lnkExit);
            this.pnlMain.Controls.Add(this.lblOtherActions);
            this.pnlMain.Controls.Add(this.lblSubscriptions);
            this.pnlMain.Controls.Add(this.lblTitle);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(401, 446);
            this.pnlMain.TabIndex = 2;
            // 
            // rtbSubscriptionDetails
            // 
            this.rtbSubscriptionDetails.BackColor = System.Drawing.Color.Silver;
            this.rtbSubscriptionDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbSubscriptionDetails.Cursor = System.Windows.Forms.Cursors.Default;
            this.rtbSubscriptionDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.rtbSubscriptionDetails.Location = new System.Drawing.Point(15, 130);
            this.rtbSubscriptionDetails.Name = "rtbSubscriptionDetails";
            this.rtbSubscriptionDetails.ReadOnly = true;
            this.rtbSubscriptionDetails.Size = new System.Drawing.Size(377, 166);
            this.rtbSubscriptionDetails.TabIndex = 15;
            this.rtbSubscriptionDetails.Text = "";
            // 
            // picMinimize
            // 
            this.picMinimize.BackgroundImage = global::BelnoTor.Properties.Resources.Minimize;
            this.picMinimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picMinimize.Location = new System.Drawing.Point(352, 2);
            this.picMinimize.Name = "picMinimize";
            this.picMinimize.Size = new System.Drawing.Size(44, 35);
            this.picMinimize.TabIndex = 11;
            this.picMinimize.TabStop = false;
            // 
            // lnkEditProfile
            // 
            this.lnkEditProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkEditProfile.Location = new System.Drawing.Point(36, 337);
            this.lnkEditProfile.Name = "lnkEditProfile";
            this.lnkEditProfile.Size = new System.Drawing.Size(355, 32);
            this.lnkEditProfile.TabIndex = 3;
            this.lnkEditProfile.TabStop = true;
            this.lnkEditProfile.Text = "Edit Profile";
            this.lnkEditProfile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkEditProfile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkEditProfile_LinkClicked);
            // 
            // lnkLaunchPlayer
            // 
            this.lnkLaunchPlayer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkLaunchPlayer.Location = new System.Drawing.Point(36, 369);
            this.lnkLaunchPlayer.Name = "lnkLaunchPlayer";
            this.lnkLaunchPlayer.Size = new System.Drawing.Size(355, 32);
            this.lnkLaunchPlayer.TabIndex = 3;
            this.lnkLaunchPlayer.TabStop = true;
            this.lnkLaunchPlayer.Text = "Launch Player";
            this.lnkLaunchPlayer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkLaunchPlayer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLaunchPlayer_LinkClicked);
            // 
            // lnkVersion
            // 
            this.lnkVersion.Enabled = false;
            this.lnkVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkVersion.Location = new System.Drawing.Point(16, 401);
            this.lnkVersion.Name = "lnkVersion";
            this.lnkVersion.Size = new System.Drawing.Size(359, 26);
            this.lnkVersion.TabIndex = 3;
            this.lnkVersion.TabStop = true;
            this.lnkVersion.Text = "Ver {0}";
            this.lnkVersion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkVersion_LinkClicked);
            // 
            // lnkGetSubscriptions
            // 
            this.lnkGetSubscriptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkGetSubscriptions.Location = new System.Drawing.Point(35, 140);
            this.lnkGetSubscriptions.Name = "lnkGetSubscriptions";
            this.lnkGetSubscriptions.Size = new System.Drawing.Size(355, 32);
            this.lnkGetSubscriptions.TabIndex = 3;
            this.lnkGetSubscriptions.TabStop = true;
            this.lnkGetSubscriptions.Tag = "";
            this.lnkGetSubscriptions.Text = "Get Subscriptions";
            this.lnkGetSubscriptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkGetSubscriptions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkGetSubscriptions_LinkClicked);
            // 
            // lnkSwitchToOtt
            // 
            this.lnkSwitchToOtt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkSwitchToOtt.Location = new System.Drawing.Point(35, 303);
            this.lnkSwitchToOtt.Name = "lnkSwitchToOtt";
            this.lnkSwitchToOtt.Size = new System.Drawing.Size(355, 32);
            this.lnkSwitchToOtt.TabIndex = 3;
            this.lnkSwitchToOtt.TabStop = true;
            this.lnkSwitchToOtt.Text = "Switch to OTT Account";
            this.lnkSwitchToOtt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkSwitchToOtt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSwitchToOtt_LinkClicked);
            // 
            // lnkExit
            // 
            this.lnkExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkExit.Location = new System.Drawing.Point(35, 369);
            this.lnkExit.Name = "lnkExit";
            this.lnkExit.Size = new System.Drawing.Size(358, 32);
            this.lnkExit.TabIndex = 3;
            this.lnkExit.TabStop = true;
            this.lnkExit.Text = "Exit";
            this.lnkExit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkExit_LinkClicked);
            // 
            // frmAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 446);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAccount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAccount_FormClosed);
            this.Load += new System.EventHandler(this.frmAccount_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMinimize)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSubscriptions;
        private System.Windows.Forms.Label lblOtherActions;
        private System.Windows.Forms.Panel pnlMain;
        /// <summary>
        /// The only control Load writes into; it is read-only and borderless, blending with the
        /// panel.
        /// </summary>
        private System.Windows.Forms.RichTextBox rtbSubscriptionDetails;
        private System.Windows.Forms.PictureBox picMinimize;
        private System.Windows.Forms.LinkLabel lnkEditProfile;
        private System.Windows.Forms.LinkLabel lnkLaunchPlayer;
        /// <summary>
        /// Its text starts as "Ver {0}" and is overwritten in Load with the resolved version
        /// string.
        /// </summary>
        private System.Windows.Forms.LinkLabel lnkVersion;
        private System.Windows.Forms.LinkLabel lnkGetSubscriptions;
        private System.Windows.Forms.LinkLabel lnkSwitchToOtt;
        private System.Windows.Forms.LinkLabel lnkExit;
    }
}
