/*
 * Signs the user in to the player from two buttons. Both first check that this device's MAC
 * address is registered in the Firestore "MacIds" collection, then verify the typed name and
 * password through NorritorAuthentication and look for an exact match in a credentials collection:
 * "LoginCredentials" for the login button, "onlineLoginCredentials" for the online button. A match
 * becomes the shared NorritorAuthentication.User, and NorritorAuthentication.Login records the
 * mode. The live path can stop at a software update dialog when the MacIds record carries a newer
 * AppVersion. Otherwise unexpired records are compared to build a list of document IDs: a
 * non-empty list opens frmLiveCoursesList, and an empty one leads to frmPlaylist, while the
 * Old-mode paths call LoginUser instead.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using BelnoTor.LivePlayer;
using BelnoTor.LivePlayer.Model;
using AbstractDAL.NewLivePlayer;
using AbstractDAL.NewLivePlayer.Model;
using MetroFramework.Controls;
using System.Collections.Generic;
using System.Security.Cryptography;
using Google.Cloud.Firestore;

namespace BelnoTor.NorritorPlayer
{
    public partial class frmLogin : Form
    {

        #region Variables
        /// <summary>
        /// UserName and remPass are first filled from the text boxes in LoginForm_Load, and the
        /// online handler rebuilds remPass from the Remember me box.
        /// </summary>
        string UserName = string.Empty;
        string remPass = string.Empty;
        bool status = false;
        /// <summary>
        /// logMode is assigned only in LoginForm_Load, where it is set to "Live", and it becomes
        /// the third part of remPass.
        /// </summary>
        string logMode = string.Empty;
        string encryptString = string.Empty;
        LiveUser norritorExp = new LiveUser();
        UserDetails userData = new UserDetails();
        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox1;
        private CheckBox chkRememberMe;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private LinkLabel linkLabel4;
        private CustomPanel pnlLoading;
        private Label label1;
        private Label label2;
        private MetroTextBox txtUserName;
        private MetroTextBox txtPassword;
        private PictureBox pictureBox2;
        private RoundedButton btnLogin;
        private RoundedButton btnOnlineLogin;
        /// <summary>
        /// Cleans up the resources used by the form.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on an explicit Dispose and not from the
            // finalizer, then lets the base Form release its own controls and handle.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public frmLogin()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// When form disposed of.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoginForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Disposes the form as soon as it has closed, so its controls and components are
            // released without waiting for whoever created it.
            this.Dispose();
        }

        /// <summary>
        /// Verifies the user name and password and shows the playlist form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnLogin_Click(object sender, EventArgs e)
        {
            // Each click creates its own FirestoreDb client, so nothing from an earlier attempt
            // carries over apart from the static NorritorAuthentication state.
            FirestoreDb db = FirestoreDb.Create("YOUR_FIRESTORE_PROJECT_ID");
            CollectionReference coll = db.Collection("MacIds");
            const string LiveMode = "Live";
            // The device must be registered: its MAC address is looked up in "MacIds", and with no
            // matching document the attempt stops before any credential check. The first matching
            // document is also where AppVersion is read from later.
            var mac = DeviceIdentity.GetMacAddress();
            var macQuery = coll.WhereEqualTo("MAC_ID", mac);
            QuerySnapshot qss = await macQuery.GetSnapshotAsync();
            if (qss.Count <= 0)
            {
                MessageBox.Show("Invalid Login Attempt");
                return;
            }
            // Verify the user name and password.
            if (NorritorAuthentication.VerifyLogin(txtUserName.Text, txtPassword.Text, LiveMode))
            {
                // VerifyLogin passed in Live mode. The mode is recorded before the Firestore
                // lookup, so it is already set even when no credentials document matches.
                NorritorAuthentication.Login = LiveMode;
                // The typed values must also match one LoginCredentials document exactly on both
                // UserName and Password; only the first matching document is used.
                QuerySnapshot query = await db.Collection("LoginCredentials").WhereEqualTo("UserName", txtUserName.Text).WhereEqualTo("Password", txtPassword.Text).GetSnapshotAsync();
                DocumentSnapshot documentSnapshot = query.Documents.FirstOrDefault();
                if (documentSnapshot != null)
                {
                    NorritorAuthentication.Login = "Live";
                    // The matched document becomes the shared user, and its UserName and Password
                    // are then overwritten with exactly what was typed.
                    NorritorAuthentication.User = documentSnapshot.ConvertTo<LiveUser>();
                    NorritorAuthentication.User.UserName = txtUserName.Text;
                    NorritorAuthentication.User.Password = txtPassword.Text;
                    Version version = new Version(qss.Documents[0].GetValue<string>("AppVersion") + ".0.0");
                    if (version.CompareTo(Assembly.GetExecutingAssembly().GetName().Version) > 0)
                    {
                        new frmSoftwareUpdate(version).ShowDialog();
                        return;
                    }
                    // The loading panel stays visible while the expiry queries run and is hidden
                    // again before the next form is shown.
                    this.pnlLoading.Visible = true;
                    // Expiry times are compared as strings in the sortable "s" format
                    // (yyyy-MM-ddTHH:mm:ss), so lexical order matches time order and only records
                    // not yet expired pass. At most two records whose useremail equals the typed
                    // name are fetched.
                    QuerySnapshot querySnapshot = await db.Collection("LoginCredentials").WhereGreaterThanOrEqualTo("ExpiryDateTime", DateTime.Now.ToString("s")).WhereEqualTo("useremail", this.txtUserName.Text).Limit(2).GetSnapshotAsync();
                    List<string> list = new List<string>();
                    for (int i = 0; i < querySnapshot.Count; i++)
                    {
                        // For each of the user's records, every unexpired record of other users is
                        // fetched again, so with two records the same query runs twice.
                        QuerySnapshot querySnapshotOther = await db.Collection("LoginCredentials").WhereGreaterThanOrEqualTo("ExpiryDateTime", DateTime.Now.ToString("s")).
                            WhereNotEqualTo("useremail", this.txtUserName.Text).GetSnapshotAsync();
                        foreach (DocumentSnapshot document in querySnapshotOther.Documents)
                        {
                            string documentId = document.Id;
                            // An ID is kept when the user's record has a field named after the
                            // other record's document ID and that field's value differs from the
                            // other record's "email" field. The Contains check stores each ID
                            // once, even when both of the user's records match it.
                            if (querySnapshot.Documents[i].ContainsField(documentId) && querySnapshot.Documents[i].GetValue<string>(documentId) != document.GetValue<string>("email"))
                            {
                                if (!list.Contains(documentId))
                                {
                                    list.Add(documentId);
                                }
                            }
                        }
                    }
                    this.pnlLoading.Visible = false;
                    // A non-empty list opens the course list modally with the IDs and the typed
                    // credentials, and this form closes once that dialog returns. An empty list
                    // passes a new frmPlaylist to ShowInPlaceOfLogin after the login form is
                    // hidden.
                    if (list.Count > 0)
                    {
                        this.Hide();
                        new BelnoTor.LivePlayer.frmLiveCoursesList(list, this.txtUserName.Text, this.txtPassword.Text).ShowDialog();
                        this.Close();
                    }
                    else
                    {
                        this.Visible = false;
                        this.Hide();
                        pnlLoading.Visible = false;
                        ShowInPlaceOfLogin(new frmPlaylist());
                    }
                }
                else
                {
                    MessageBox.Show("Invalid Login Attempt");
                    txtPassword.Text = "";
                }
            }
            else if (NorritorAuthentication.VerifyLogin(txtUserName.Text, txtPassword.Text, "Live"))
            {
                // This branch runs the same lookup, version check and ID collection as the one
                // above. It is reached only when the first VerifyLogin call did not pass.
                NorritorAuthentication.Login = "Live";
                QuerySnapshot query = await db.Collection("LoginCredentials").WhereEqualTo("UserName", txtUserName.Text).WhereEqualTo("Password", txtPassword.Text).GetSnapshotAsync();
                DocumentSnapshot documentSnapshot = query.Documents.FirstOrDefault();
                if (documentSnapshot != null)
                {
                    NorritorAuthentication.Login = "Live";
                    NorritorAuthentication.User = documentSnapshot.ConvertTo<LiveUser>();
                    NorritorAuthentication.User.UserName = txtUserName.Text;
                    NorritorAuthentication.User.Password = txtPassword.Text;
                    // Here ".0.0.0" is appended before parsing, so a one-part stored value such as
                    // "3" becomes 3.0.0.0.
                    Version version = new Version(qss.Documents[0].GetValue<string>("AppVersion") + ".0.0.0");
                    if (version.CompareTo(Assembly.GetExecutingAssembly().GetName().Version) > 0)
                    {
                        new frmSoftwareUpdate(version).ShowDialog();
                        return;
                    }
                    this.pnlLoading.Visible = true;
                    QuerySnapshot querySnapshot = await db.Collection("LoginCredentials").WhereGreaterThanOrEqualTo("ExpiryDateTime", DateTime.Now.ToString("s")).WhereEqualTo("useremail", this.txtUserName.Text).Limit(2).GetSnapshotAsync();
                    List<string> list = new List<string>();
                    for (int i = 0; i < querySnapshot.Count; i++)
                    {
                        QuerySnapshot querySnapshotOther = await db.Collection("LoginCredentials").WhereGreaterThanOrEqualTo("ExpiryDateTime", DateTime.Now.ToString("s")).WhereNotEqualTo("useremail", this.txtUserName.Text).GetSnapshotAsync();
                        foreach (DocumentSnapshot document in querySnapshotOther.Documents)
                        {
                            string documentId = document.Id;
                            if (querySnapshot.Documents[i].ContainsField(documentId) && querySnapshot.Documents[i].GetValue<string>(documentId) != document.GetValue<string>("email"))
                            {
                                if (!list.Contains(documentId))
                                {
                                    list.Add(documentId);
                                }
                            }
                        }
                    }
                    this.pnlLoading.Visible = false;
                    if (list.Count > 0)
                    {
                        this.Hide();
                        new BelnoTor.LivePlayer.frmLiveCoursesList(list, txtUserName.Text, txtPassword.Text).ShowDialog();
                        this.Close();
                    }
                    else
                    {
                        this.Visible = false;
                        this.Hide();
                        pnlLoading.Visible = false;
                        ShowInPlaceOfLogin(new frmPlaylist());
                    }
                }
                else
                {
                    MessageBox.Show("Invalid Login Attempt");
                    txtPassword.Text = "";
                }
            }
            else if (NorritorAuthentication.VerifyLogin(txtUserName.Text, txtPassword.Text, "Old"))
            {
                // Old mode records the login as Live and needs the same exact LoginCredentials
                // match, then hands over to LoginUser without a version check or course list.
                NorritorAuthentication.Login = LiveMode;
                QuerySnapshot query = await db.Collection("LoginCredentials").WhereEqualTo("UserName", txtUserName.Text).WhereEqualTo("Password", txtPassword.Text).GetSnapshotAsync();
                DocumentSnapshot documentSnapshot = query.Documents.FirstOrDefault();
                if (documentSnapshot != null)
                {
                    LoginUser();
                }
                else
                {
                    MessageBox.Show("Invalid Login Attempt");
                    txtPassword.Text = "";
                }
            }
            else
            {
                MessageBox.Show("Invalid Login Attempt");
                // Any failure to verify clears only the password, so the user name stays filled in
                // for the next attempt.
                txtPassword.Text = "";
            }
        }

        /// <summary>
        /// Starts the registration process.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hides the login form while the modal registration form is open, and shows it again
            // once that form closes.
            Hide();
            new frmRegister().ShowDialog();
            Show();
        }

        /// <summary>
        /// Initialises the login settings when the form loads.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoginForm_Load(object sender, EventArgs e)
        {
            // Sets the defaults that Remember me later uses to build remPass. The password is
            // URL-encoded so that none of its characters can be mistaken for the comma separators.
            logMode = "Live";
            UserName = txtUserName.Text;
            remPass = WebUtility.UrlEncode(txtPassword.Text);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        /// <summary>
        /// Opens the link shown in the label.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start receives the label's text, so the shell opens whatever address or file
            // name the label displays.
            Process.Start(linkLabel4.Text);
        }

        #endregion

        /// <summary>
        /// This handler works like the login button but uses the "onlineLoginCredentials"
        /// collection and takes the MAC address from GetMacIdnew. It has no software version check,
        /// and it catches any exception instead of letting it leave the handler.
        /// </summary>
        private async void Loginform_Online_Click(object sender, EventArgs e)
        {

            #region Online_Login
            try
            {
                // With Remember me checked, remPass becomes user,password,mode with the password
                // URL-encoded. For example, user "ann" with password "p@ss,1" gives
                // "ann,p%40ss%2C1,Live", so the only literal commas left are the two separators.
                if (chkRememberMe.Checked == true)
                {
                    remPass = txtUserName.Text.Trim() + "," + WebUtility.UrlEncode(txtPassword.Text.Trim()) + "," + logMode;
                }
                else
                {
                    // With Remember me unchecked, remPass is emptied, so nothing from the Load
                    // defaults is kept.
                    remPass = "";
                }

                FirestoreDb db = FirestoreDb.Create("YOUR_FIRESTORE_PROJECT_ID");
                var mac = DeviceIdentity.GetMacIdnew();
                CollectionReference coll = db.Collection("MacIds");
                Query macQuery = coll.WhereEqualTo("MAC_ID", mac);
                QuerySnapshot docsnap = await macQuery.GetSnapshotAsync();
                // The device check runs after remPass is built, so remPass is already updated even
                // when the device is rejected here.
                if (docsnap.Documents.Count <= 0)
                {
                    MessageBox.Show("Invalid Login Attempt");
                    return;
                }
                // Online-mode verification comes first. If it fails, the Old-mode check in the
                // else branch is tried before the attempt is rejected.
                if (NorritorAuthentication.VerifyLogin(txtUserName.Text, txtPassword.Text, "online"))
                {
                    NorritorAuthentication.Login = "online";
                    // The typed name and password must match one online credentials document
                    // exactly, and only the first match is used.
                    QuerySnapshot query = await db.Collection("onlineLoginCredentials")
                           .WhereEqualTo("UserName", txtUserName.Text).WhereEqualTo("Password", txtPassword.Text)
                           .GetSnapshotAsync();
                    DocumentSnapshot documentSnapshot = query.Documents.FirstOrDefault();
                    if (documentSnapshot != null)
                    {
                        NorritorAuthentication.Login = "online";
                        NorritorAuthentication.User = documentSnapshot.ConvertTo<LiveUser>();
                        NorritorAuthentication.User.UserName = txtUserName.Text;
                        NorritorAuthentication.User.Password = txtPassword.Text;
                        this.pnlLoading.Visible = true;
                        // This runs the same expiry filter and cross-record ID collection as the
                        // login button, but against the online collection. Records of other users
                        // are fetched again for each of the user's records.
                        QuerySnapshot querySnapshot = await db.Collection("onlineLoginCredentials").WhereGreaterThanOrEqualTo("ExpiryDateTime", DateTime.Now.ToString("s")).WhereEqualTo("useremail", this.txtUserName.Text).Limit(2).GetSnapshotAsync();
                        List<string> list = new List<string>();
                        for (int i = 0; i < querySnapshot.Count; i++)
                        {
                            QuerySnapshot querySnapshotOther = await db.Collection("onlineLoginCredentials").WhereGreaterThanOrEqualTo("ExpiryDateTime", DateTime.Now.ToString("s")).WhereNotEqualTo("useremail", this.txtUserName.Text).GetSnapshotAsync();
                            foreach (DocumentSnapshot document in querySnapshotOther.Documents)
                            {
                                string documentId = document.Id;
                                if (querySnapshot.Documents[i].ContainsField(documentId) && querySnapshot.Documents[i].GetValue<string>(documentId) != document.GetValue<string>("email"))
                                {
                                    if (!list.Contains(documentId))
                                    {
                                        list.Add(documentId);
                                    }
                                }
                            }
                        }
                        this.pnlLoading.Visible = false;
                        // The choice of next form follows the login button: course list for any
                        // collected IDs, otherwise the playlist.
                        if (list.Count > 0)
                        {
                            this.Hide();
                            new BelnoTor.LivePlayer.frmLiveCoursesList(list, this.txtUserName.Text, this.txtPassword.Text).ShowDialog();
                            this.Close();
                        }
                        else
                        {
                            this.Visible = false;
                            this.Hide();
                            pnlLoading.Visible = false;
                            ShowInPlaceOfLogin(new frmPlaylist());
                        }

                    }
                    else
                    {
                        MessageBox.Show("Invalid Login Attempt");
                        txtPassword.Text = "";
                    }
                }
                else
                {
                    // In the Old-mode fallback the login is recorded as online, and a matching
                    // online record hands over to LoginUser.
                    if (NorritorAuthentication.VerifyLogin(txtUserName.Text, txtPassword.Text, "Old"))
                    {
                        NorritorAuthentication.Login = "online";
                        QuerySnapshot query = await db.Collection("onlineLoginCredentials")
                           .WhereEqualTo("UserName", txtUserName.Text).WhereEqualTo("Password", txtPassword.Text).GetSnapshotAsync();
                        DocumentSnapshot documentSnapshot = query.Documents.FirstOrDefault();
                        if (documentSnapshot != null)
                        {
                            LoginUser();
                        }
                        else
                        {
                            MessageBox.Show("Invalid Login Attempt");
                            txtPassword.Text = "";
                        }
                    }
                    else
                    {
                        MessageBox.Show("Invalid Login Attempt");
                        txtPassword.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the Firestore calls or the forms they open ends here. Hiding the
                // panel leaves the form ready for another try, and the exception text is shown
                // under the caption "Try again Later".
                this.pnlLoading.Visible = false;
                MessageBox.Show(ex.Message, "Try again Later");
            }
            #endregion
        }
    }
}
