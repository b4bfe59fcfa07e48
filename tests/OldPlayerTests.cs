using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AbstractDAL.OldPlayer.Model;
using BelnoTor;
using BelnoTor.NorritorPlayer;
using MetroFramework.Controls;
using PresentationControls;
using Xunit;

namespace Tests
{
    public class OldPlayerTests : FormTests
    {
        /// <summary>
        /// An "Old" user logs in on a registered device and reaches the main window.
        /// </summary>
        private frmMain LogIn(string userType = "Student", Dictionary<string, object> fields = null)
        {
            Put("MacIds/m1", new Dictionary<string, object> { { "MAC_ID", DeviceIdentity.GetMacAddress() }, { "AppVersion", "1.0" } });
            var user = new Dictionary<string, object>
            {
                { "UserName", "anna" }, { "Password", "pw" }, { "Login", "Old" }, { "MembershipNo", "M1" }, { "userPhoneNo", "555" },
                { "f", "Anna" }, { "e", "anna@example.org" }, { "ut", userType }, { "SubjectNameList", new List<object> { "Physics" } }
            };
            foreach (var field in fields ?? new Dictionary<string, object>())
            {
                user[field.Key] = field.Value;
            }
            Put("LoginCredentials/c1", user);
            var login = new frmLogin();
            login.Show();
            Field<MetroTextBox>(login, "txtUserName").Text = "anna";
            Field<MetroTextBox>(login, "txtPassword").Text = "pw";
            Call(login, "btnLogin_Click");
            return Open<frmMain>();
        }

        private frmAccount OpenAccount(frmMain main)
        {
            Call(main, "btnAccount_Click");
            Application.DoEvents();
            return Open<frmAccount>();
        }

        private static void Click(Form form, string link)
        {
            Call(form, link + "_LinkClicked");
        }

        [Fact]
        public void TheMainWindowOpensAccountPlayHistoryAndFaq()
        {
            frmMain main = LogIn();
            frmAccount account = OpenAccount(main);
            Assert.True(frmMain.acctOpen);
            Assert.Same(Program.userObj, account.norritorUser);

            Call(main, "btnPlayHistory_Click");
            frmPlayHistory history = Open<frmPlayHistory>();
            Assert.Same(Program.userObj, history.userObj);
            Assert.Equal("Physics", history.subjectName);
            Assert.Equal("Student", history.userType);

            Call(main, "btnFaq_Click");
            Assert.Same(main, Open<frmFaq>().Owner);
        }

        [Fact]
        public void TheAccountShowsTheActiveSubscription()
        {
            Put("UserSubscriptions/s0", new Dictionary<string, object> { { "Username", "anna" }, { "Subscription_ID", "s0" }, { "Type", "Trial" }, { "IsActive", false } });
            Put("UserSubscriptions/s1", new Dictionary<string, object> { { "Username", "anna" }, { "Subscription_ID", "s1" }, { "Type", "Full" }, { "IsActive", true }, { "MaxStreamCount", 2 }, { "StorageSizeLimit", 500 } });
            Put("NorritorUser/n1", new Dictionary<string, object> { { "MembershipNo", "M1" }, { "EndDate", "2027-03-31" }, { "AvgWatchHoursPerMonth", 12.5 } });
            frmAccount account = OpenAccount(LogIn());
            Assert.Equal("Subscription ID: s1\nAccess Type: Full\nValid Till: 31-Mar-2027\nUsage Hrs: 12.5\nStorage Limit: 500 MB\nStreams*: 2", Field<RichTextBox>(account, "rtbSubscriptionDetails").Text);

            Program.userObj.UserType = "Admin";
            account = new frmAccount { norritorUser = Program.userObj };
            account.Show();
            Application.DoEvents();
            Assert.Contains("Usage Hrs: Unlimited\nStorage Limit: Unlimited\nStreams*: 2", Field<RichTextBox>(account, "rtbSubscriptionDetails").Text);

            Click(account, "lnkExit");
            Assert.False(frmMain.acctOpen);
            Assert.True(account.IsDisposed);
        }

        [Fact]
        public void GetSubscriptionsAndSwitchToOttOpenActivation()
        {
            Put("MemberManager/mm1", new Dictionary<string, object> { { "Username", "anna" }, { "Subscription_ID", "mm1" }, { "IsActive", true } });
            Put("UserSubscriptions/s1", new Dictionary<string, object> { { "Username", "anna" }, { "Subscription_ID", "s1" }, { "IsActive", true } });
            Put("OttSubscriptions/full", new Dictionary<string, object> { { "_id", "full" }, { "IsActive", true }, { "ModuleAccess", "All" }, { "Filled", 2 }, { "Limit", 2 } });
            Put("OttSubscriptions/other", new Dictionary<string, object> { { "_id", "other" }, { "IsActive", true }, { "ModuleAccess", "Exclusive" }, { "Filled", 0 }, { "Limit", 5 } });
            Put("OttSubscriptions/open", new Dictionary<string, object> { { "_id", "open" }, { "IsActive", true }, { "ModuleAccess", "All" }, { "Filled", 1 }, { "Limit", 3 } });
            frmMain main = LogIn();
            frmAccount account = OpenAccount(main);
            var opened = new List<Form>();
            Answering(DialogResult.OK, () => Click(account, "lnkGetSubscriptions"), opened.Add);
            Assert.IsType<frmActivation>(opened.Single());
            Assert.False(db.Collection("MemberManager").Document("mm1").GetSnapshotAsync().Result.GetValue<bool>("IsActive"));
            Assert.True(account.IsDisposed);

            account = OpenAccount(main);
            Answering(DialogResult.OK, () => Click(account, "lnkSwitchToOtt"), opened.Add);
            Assert.IsType<frmActivation>(opened[1]);
            Assert.False(db.Collection("UserSubscriptions").Document("s1").GetSnapshotAsync().Result.GetValue<bool>("IsActive"));
            var ott = db.Collection("OttSubscriptions");
            Assert.Equal(new[] { 2L, 0L, 2L }, new[] { "full", "other", "open" }.Select(id => ott.Document(id).GetSnapshotAsync().Result.GetValue<long>("Filled")));
        }

        [Fact]
        public void TheProfileIsShownSavedAndReadAtTheNextLogin()
        {
            frmAccount account = OpenAccount(LogIn());
            var shown = new List<string>();
            // The program then restarts itself; Mono refuses in a test's AppDomain (no entry assembly).
            var error = Assert.Throws<TargetInvocationException>(() => Answering(DialogResult.OK, () => Click(account, "lnkEditProfile"), profile =>
            {
                shown.AddRange(new[] { "txtFirstName", "txtEmail", "txtPhone" }.Select(name => Field<TextBox>(profile, name).Text));
                Field<TextBox>(profile, "txtFirstName").Text = "Annie";
                Field<TextBox>(profile, "txtPhone").Text = "777";
                Call(profile, "btnSave_Click");
            }));
            Assert.IsType<NotSupportedException>(error.InnerException);
            Assert.Equal(new[] { "Anna", "anna@example.org", "555" }, shown);

            Program.userObj = null;
            var login = new frmLogin();
            login.Show();
            Field<MetroTextBox>(login, "txtUserName").Text = "anna";
            Field<MetroTextBox>(login, "txtPassword").Text = "pw";
            Call(login, "btnLogin_Click");
            Assert.Equal(new[] { "Annie", "anna@example.org", "777" }, new[] { Program.userObj.FirstName, Program.userObj.Email, Program.userObj.userPhoneNo });
        }

        [Fact]
        public void LaunchPlayerStartsTheProductAndEndsItsRunningCopies()
        {
            string name = "plr" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string copy = Path.Combine(Path.GetTempPath(), name);
            File.Copy("/bin/sleep", copy, true);
            string marker = copy + ".started";
            string script = Path.Combine(Directory.CreateDirectory(copy + ".d").FullName, "go.sh");
            File.WriteAllText(script, "#!/bin/sh\ntouch " + marker + "\nsleep 2\n");
            Process.Start("chmod", "+x " + copy + " " + script).WaitForExit();
            Put("Product/p1", new Dictionary<string, object> { { "ModuleName", "Player" }, { "FilePath", script }, { "OriginalName", name } });
            frmAccount account = OpenAccount(LogIn());

            Process running = Process.Start(copy, "60");
            Click(account, "lnkLaunchPlayer");
            Assert.True(running.WaitForExit(5000));
            for (int i = 0; i < 100 && !File.Exists(marker); i++)
            {
                System.Threading.Thread.Sleep(50);
            }
            Assert.True(File.Exists(marker));

            running = Process.Start(copy, "60");
            Click(account, "lnkVersion");
            Assert.True(running.WaitForExit(5000));
            Assert.Equal("Exit: anna", db.Collection("Analytics").GetSnapshotAsync().Result.Documents.Single().GetValue<string>("Message"));
        }

        [Fact]
        public void ActivationListsTheModulesAndRequestsTheCheckedOnes()
        {
            Put("Module/t1", new Dictionary<string, object> { { "ModuleName", "Model Presentation Communication" }, { "Module_ID", "t1" }, { "isOnTrial", true } });
            Put("Module/s1", new Dictionary<string, object> { { "_id", "s1" }, { "Module_ID", "s1" }, { "Module_Name", "Optics" } });
            Put("Module/s2", new Dictionary<string, object> { { "_id", "s2" }, { "Module_ID", "m2" }, { "Module_Name", "Mechanics" }, { "Module_Type", "Active" } });
            Put("Module/s3", new Dictionary<string, object> { { "_id", "s3" }, { "Module_ID", "m3" }, { "Module_Name", "Waves" }, { "TotalPrice", 90.0 } });
            Put("MemberManager/mm1", new Dictionary<string, object> { { "Username", "anna" }, { "Subscription_ID", "mm1" }, { "IsActive", true } });
            Put("MemberManager/mm2", new Dictionary<string, object> { { "Username", "anna" }, { "Subscription_ID", "mm2" }, { "IsActive", false } });
            Put("MemberManager/m2M1(ACTIVE)", new Dictionary<string, object> { { "Status", "Active" } });
            var subjects = new List<object>
            {
                new Dictionary<string, object> { { "_id", "s1" }, { "ToDate", "2027-01-01" } },
                new Dictionary<string, object> { { "_id", "s2" }, { "ToDate", "2027-06-01" } },
                new Dictionary<string, object> { { "_id", "s3" }, { "ToDate", "2026-12-31" } }
            };
            var userModules = new List<object> { new Dictionary<string, object> { { "_id", "m2" }, { "Subscription_ID", "other" } } };
            frmAccount account = OpenAccount(LogIn(fields: new Dictionary<string, object> { { "Subject", subjects }, { "UserModules", userModules } }));
            // Mail lands in the pickup folder that the config names, beside the program.
            string mail = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mail");
            if (Directory.Exists(mail))
            {
                Directory.Delete(mail, true);
            }

            var listed = new List<string>();
            Answering(DialogResult.OK, () => Click(account, "lnkSwitchToOtt"), activation =>
            {
                var list = Field<CheckBoxComboBox>(activation, "cmbStatusList");
                listed.AddRange(list.Items.Cast<object>().Select((item, i) => item + (list.GetItemChecked(i) ? "+" : "")));
                list.SetItemChecked(2, true);
                Call(activation, "btnActivate_Click");
            });
            Assert.Equal(new[] { "Mechanics+", "Optics+", "Waves" }, listed);
            Assert.Contains("t1", Program.userObj.Module);

            var members = db.Collection("MemberManager");
            DocumentFields(members.Document("m2M1(ACTIVE)"), out var upgrade);
            Assert.Equal(new object[] { "Pending", "Upgrade" }, new[] { upgrade["Status"], upgrade["SubscriptionType"] });
            DocumentFields(members.Document("m3M1"), out var added);
            Assert.Equal(new object[] { "Pending", "New", "M1", 90.0, "Waves" }, new[] { added["Status"], added["SubscriptionType"], added["UserID"], added["Price"], added["Module_Added"] });
            Assert.False(members.Document("s1M1").GetSnapshotAsync().Result.Exists);

            string[] sent = Directory.GetFiles(mail).Select(File.ReadAllText).ToArray();
            Assert.Equal(2, sent.Length);
            Assert.All(sent, m => Assert.Contains("To: anna@example.org", m));
            Assert.All(sent, m => Assert.Contains("Subject: Activation request received", m));
            Assert.All(sent, m => Assert.Contains("Dear Anna,", m));
            Assert.All(sent, m => Assert.Contains("-Wavesnot available in current subscription", m));
        }

        private static void DocumentFields(Google.Cloud.Firestore.DocumentReference document, out Dictionary<string, object> fields)
        {
            fields = document.GetSnapshotAsync().Result.ToDictionary();
        }
    }
}
