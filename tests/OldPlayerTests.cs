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
using PresentationControls;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests for the windows an "Old" login reaches: main, account, activation, play history, media
    /// player and bookmarks. Each test stores its documents with Put before logging in, and any
    /// form the code opens afterwards is found with Open.
    /// </summary>
    public class OldPlayerTests : FormTests
    {
        /// <summary>
        /// An "Old" user logs in on a registered device and uses the main window.
        /// </summary>
        private void LogIn(Action<frmMain> use, Dictionary<string, object> fields = null)
        {
            // The device is registered first because a login on an unregistered device is refused
            // with "Invalid Login Attempt".
            RegisterDevice();
            var user = new Dictionary<string, object>
            {
                { "UserName", "anna" }, { "Password", "pw" }, { "Login", "Old" }, { "MembershipNo", "M1" }, { "userPhoneNo", "555" },
                { "f", "Anna" }, { "e", "anna@example.org" }, { "ut", "Student" }, { "SubjectNameList", new List<object> { "Physics" } }
            };
            // A null fields keeps the default user. A key given here replaces the default of the
            // same name, and a new key is added to the document.
            foreach (var field in fields ?? new Dictionary<string, object>())
            {
                user[field.Key] = field.Value;
            }
            // The document id c1 becomes Program.userId after login, and other tests match on it
            // (UserSubscription userId c1).
            Put("LoginCredentials/c1", user);
            Call(ShowLogin("anna", "pw"), "btnLogin_Click");
            use(Open<frmMain>());
        }

        /// <summary>
        /// The account link opens the account window. DoEvents runs its pending messages so the
        /// subscription text is filled before the test reads it.
        /// </summary>
        private frmAccount OpenAccount(frmMain main)
        {
            Call(main, "btnAccount_Click");
            Application.DoEvents();
            return Open<frmAccount>();
        }

        /// <summary>
        /// Link handlers all end in _LinkClicked, so callers pass only the control name.
        /// </summary>
        private static void Click(Form form, string link)
        {
            Call(form, link + "_LinkClicked");
        }

        [Fact]
        public void TheMainWindowOpensAccountPlayHistoryAndFaq()
        {
            LogIn(main =>
            {
                frmAccount account = OpenAccount(main);
                // acctOpen stays true while an account window is open, and exiting the window
                // clears it.
                Assert.True(frmMain.acctOpen);
                Assert.Same(Program.userObj, account.norritorUser);

                Call(main, "btnPlayHistory_Click");
                frmPlayHistory history = Open<frmPlayHistory>();
                Assert.Same(Program.userObj, history.userObj);
                // The history gets the subject from SubjectNameList and the user type from the ut
                // field of the user document.
                Assert.Equal("Physics", history.subjectName);
                Assert.Equal("Student", history.userType);

                Call(main, "btnFaq_Click");
                Assert.Same(main, Open<frmFaq>().Owner);
            });
        }

        [Fact]
        public void TheAccountShowsTheActiveSubscription()
        {
            // s0 is inactive, so only s1, the active subscription, is described.
            Put("UserSubscriptions/s0", new Dictionary<string, object> { { "Username", "anna" }, { "Subscription_ID", "s0" }, { "Type", "Trial" }, { "IsActive", false } });
            Put("UserSubscriptions/s1", new Dictionary<string, object> { { "Username", "anna" }, { "Subscription_ID", "s1" }, { "Type", "Full" }, { "IsActive", true }, { "MaxStreamCount", 2 }, { "StorageSizeLimit", 500 } });
            // This document is matched to the user by MembershipNo M1. It supplies the end date
            // and the monthly watch hours.
            Put("NorritorUser/n1", new Dictionary<string, object> { { "MembershipNo", "M1" }, { "EndDate", "2027-03-31" }, { "AvgWatchHoursPerMonth", 12.5 } });
            LogIn(main =>
            {
                frmAccount account = OpenAccount(main);
                // Streams come from MaxStreamCount and the megabyte limit from StorageSizeLimit.
                // The end date is printed as day, short month name and year.
                Assert.Equal("Subscription ID: s1\nAccess Type: Full\nValid Till: 31-Mar-2027\nUsage Hrs: 12.5\nStorage Limit: 500 MB\nStreams*: 2", Field<RichTextBox>(account, "rtbSubscriptionDetails").Text);

                // A fresh window is shown because the details are written when the window opens.
                // The old one keeps the text it already has.
                Program.userObj.UserType = "Admin";
                account = new frmAccount { norritorUser = Program.userObj };
                account.Show();
                Application.DoEvents();
                // For an Admin, usage and storage read Unlimited, but the stream count still comes
                // from the subscription.
                Assert.Contains("Usage Hrs: Unlimited\nStorage Limit: Unlimited\nStreams*: 2", Field<RichTextBox>(account, "rtbSubscriptionDetails").Text);

                Click(account, "lnkExit");
                Assert.False(frmMain.acctOpen);
                Assert.True(account.IsDisposed);
            });
        }

        [Fact]
        public void GetSubscriptionsAndSwitchToOttOpenActivation()
        {
            // Getting subscriptions deactivates this MemberManager entry. Switching to OTT
            // deactivates the UserSubscriptions entry.
            Put("MemberManager/mm1", new Dictionary<string, object> { { "Username", "anna" }, { "Subscription_ID", "mm1" }, { "IsActive", true } });
            Put("UserSubscriptions/s1", new Dictionary<string, object> { { "Username", "anna" }, { "Subscription_ID", "s1" }, { "IsActive", true } });
            // Only an active All-access subscription with a free seat takes the user. full is at
            // its limit of 2 and other is Exclusive, so only open goes from 1 to 2.
            Put("OttSubscriptions/full", new Dictionary<string, object> { { "_id", "full" }, { "IsActive", true }, { "ModuleAccess", "All" }, { "Filled", 2 }, { "Limit", 2 } });
            Put("OttSubscriptions/other", new Dictionary<string, object> { { "_id", "other" }, { "IsActive", true }, { "ModuleAccess", "Exclusive" }, { "Filled", 0 }, { "Limit", 5 } });
            Put("OttSubscriptions/open", new Dictionary<string, object> { { "_id", "open" }, { "IsActive", true }, { "ModuleAccess", "All" }, { "Filled", 1 }, { "Limit", 3 } });
            LogIn(main =>
            {
                frmAccount account = OpenAccount(main);
                var opened = new List<Form>();
                // Each link closes the account window and opens activation. The opened list
                // collects every form shown, so opened[1] is the second activation.
                Answering(DialogResult.OK, () => Click(account, "lnkGetSubscriptions"), opened.Add);
                Assert.IsType<frmActivation>(opened.Single());
                Assert.False(db.Collection("MemberManager").Document("mm1").GetSnapshotAsync().Result.GetValue<bool>("IsActive"));
                Assert.True(account.IsDisposed);

                // The account window was disposed by the first link, so a new one is opened.
                account = OpenAccount(main);
                Answering(DialogResult.OK, () => Click(account, "lnkSwitchToOtt"), opened.Add);
                Assert.IsType<frmActivation>(opened[1]);
                Assert.False(db.Collection("UserSubscriptions").Document("s1").GetSnapshotAsync().Result.GetValue<bool>("IsActive"));
                var ott = db.Collection("OttSubscriptions");
                // Expected seat counts are full 2 (unchanged), other 0 (unchanged) and open 2 (was
                // 1).
                Assert.Equal(new[] { 2L, 0L, 2L }, new[] { "full", "other", "open" }.Select(id => ott.Document(id).GetSnapshotAsync().Result.GetValue<long>("Filled")));
            });
        }

        [Fact]
        public void TheProfileIsShownSavedAndReadAtTheNextLogin()
        {
            LogIn(main =>
            {
                frmAccount account = OpenAccount(main);
                var shown = new List<string>();
                // The program then restarts itself; Mono refuses in a test's AppDomain (no entry assembly).
                var error = Assert.Throws<TargetInvocationException>(() => Answering(DialogResult.OK, () => Click(account, "lnkEditProfile"), profile =>
                {
                    // The profile is filled from the f, e and userPhoneNo fields of the user
                    // document.
                    shown.AddRange(new[] { "txtFirstName", "txtEmail", "txtPhone" }.Select(name => Field<TextBox>(profile, name).Text));
                    Field<TextBox>(profile, "txtFirstName").Text = "Annie";
                    Field<TextBox>(profile, "txtPhone").Text = "777";
                    Call(profile, "btnSave_Click");
                }));
                // The inner NotSupportedException is the refused restart. Save has already written
                // the profile by then.
                Assert.IsType<NotSupportedException>(error.InnerException);
                Assert.Equal(new[] { "Anna", "anna@example.org", "555" }, shown);
            });

            // Clearing userObj makes the next login read the user again from the store. The saved
            // first name and phone come back, and the email is unchanged.
            Program.userObj = null;
            Call(ShowLogin("anna", "pw"), "btnLogin_Click");
            Assert.Equal(new[] { "Annie", "anna@example.org", "777" }, new[] { Program.userObj.FirstName, Program.userObj.Email, Program.userObj.userPhoneNo });
        }

        [Fact]
        public void LaunchPlayerStartsTheProductAndEndsItsRunningCopies()
        {
            // A random name means matching processes by the product name can reach only the copies
            // this test starts.
            string name = "plr" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string copy = Path.Combine(Path.GetTempPath(), name);
            // A copy of sleep gives a process that runs under the product's OriginalName.
            File.Copy("/bin/sleep", copy, true);
            string marker = copy + ".started";
            // The launched player runs under a shell whose name holds the product's name too: it
            // must outlive the launch.
            File.Copy("/bin/sh", copy + "-sh", true);
            string script = Path.Combine(Directory.CreateDirectory(copy + ".d").FullName, "go.sh");
            // The script waits a second before touching the marker. The marker therefore appears
            // only if the launched player survives past the launch.
            File.WriteAllText(script, "#!" + copy + "-sh\nsleep 1\ntouch " + marker + "\n");
            // Process.Start runs only files with execute permission.
            Process.Start("chmod", "+x " + copy + " " + copy + "-sh " + script).WaitForExit();
            // The product is found by ModuleName Player. FilePath is what gets launched, and
            // OriginalName is the process name whose copies are ended.
            Put("Product/p1", new Dictionary<string, object> { { "ModuleName", "Player" }, { "FilePath", script }, { "OriginalName", name } });
            LogIn(main =>
            {
                frmAccount account = OpenAccount(main);

                // The copy would sleep 60 s. Exiting within 5 s shows the launch link ended it.
                Process running = Process.Start(copy, "60");
                Click(account, "lnkLaunchPlayer");
                Assert.True(running.WaitForExit(5000));
                // Polls for up to 100 × 50 ms = 5 s.
                for (int i = 0; i < 100 && !File.Exists(marker); i++)
                {
                    System.Threading.Thread.Sleep(50);
                }
                Assert.True(File.Exists(marker));

                running = Process.Start(copy, "60");
                Click(account, "lnkVersion");
                Assert.True(running.WaitForExit(5000));
                // Single also shows that launching wrote nothing to Analytics; only the version
                // link logs "Exit:" followed by the user name.
                Assert.Equal("Exit: anna", db.Collection("Analytics").GetSnapshotAsync().Result.Documents.Single().GetValue<string>("Message"));
            });
        }

        [Fact]
        public void ActivationListsTheModulesAndRequestsTheCheckedOnes()
        {
            // The trial module is not listed, but its Module_ID ends up in the user's Module list.
            Put("Module/t1", new Dictionary<string, object> { { "ModuleName", "Model Presentation Communication" }, { "Module_ID", "t1" }, { "isOnTrial", true } });
            Put("Module/s1", new Dictionary<string, object> { { "_id", "s1" }, { "Module_ID", "s1" }, { "Module_Name", "Optics" } });
            Put("Module/s2", new Dictionary<string, object> { { "_id", "s2" }, { "Module_ID", "m2" }, { "Module_Name", "Mechanics" }, { "Module_Type", "Active" } });
            Put("Module/s3", new Dictionary<string, object> { { "_id", "s3" }, { "Module_ID", "m3" }, { "Module_Name", "Waves" }, { "TotalPrice", 90.0 } });
            Put("MemberManager/mm1", new Dictionary<string, object> { { "Username", "anna" }, { "Subscription_ID", "mm1" }, { "IsActive", true } });
            Put("MemberManager/mm2", new Dictionary<string, object> { { "Username", "anna" }, { "Subscription_ID", "mm2" }, { "IsActive", false } });
            // Request documents are named Module_ID + MembershipNo, e.g. m2 + M1. Mechanics
            // already has an active one, so activating it becomes an upgrade.
            Put("MemberManager/m2M1(ACTIVE)", new Dictionary<string, object> { { "Status", "Active" } });
            var subjects = new List<object>
            {
                new Dictionary<string, object> { { "_id", "s1" }, { "ToDate", "2027-01-01" } },
                new Dictionary<string, object> { { "_id", "s2" }, { "ToDate", "2027-06-01" } },
                new Dictionary<string, object> { { "_id", "s3" }, { "ToDate", "2026-12-31" } }
            };
            // The user holds m2 under another subscription.
            var userModules = new List<object> { new Dictionary<string, object> { { "_id", "m2" }, { "Subscription_ID", "other" } } };
            LogIn(main =>
            {
                frmAccount account = OpenAccount(main);
                // Mail lands in the pickup folder that the config names, beside the program.
                string mail = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mail");
                // The folder is emptied so only mail from this activation is counted.
                if (Directory.Exists(mail))
                {
                    Directory.Delete(mail, true);
                }

                var listed = new List<string>();
                Answering(DialogResult.OK, () => Click(account, "lnkSwitchToOtt"), activation =>
                {
                    var list = Field<CheckBoxComboBox>(activation, "cmbStatusList");
                    // A trailing "+" marks an item that is already checked when the window opens.
                    listed.AddRange(list.Items.Cast<object>().Select((item, i) => item + (list.GetItemChecked(i) ? "+" : "")));
                    // Index 2 is Waves, since items are listed by name: Mechanics, Optics, Waves.
                    list.SetItemChecked(2, true);
                    Call(activation, "btnActivate_Click");
                });
                // The list is sorted by name, not by storage order (Optics, Mechanics, Waves).
                Assert.Equal(new[] { "Mechanics+", "Optics+", "Waves" }, listed);
                Assert.Contains("t1", Program.userObj.Module);

                var members = db.Collection("MemberManager");
                var upgrade = members.Document("m2M1(ACTIVE)").GetSnapshotAsync().Result.ToDictionary();
                Assert.Equal(new object[] { "Pending", "Upgrade" }, new[] { upgrade["Status"], upgrade["SubscriptionType"] });
                // The new request for Waves is m3 + M1. Its Price comes from TotalPrice 90.
                var added = members.Document("m3M1").GetSnapshotAsync().Result.ToDictionary();
                Assert.Equal(new object[] { "Pending", "New", "M1", 90.0, "Waves" }, new[] { added["Status"], added["SubscriptionType"], added["UserID"], added["Price"], added["Module_Added"] });
                // Optics was checked but has no request document, unlike Mechanics (upgraded) and
                // Waves (new).
                Assert.False(members.Document("s1M1").GetSnapshotAsync().Result.Exists);

                string[] sent = Directory.GetFiles(mail).Select(File.ReadAllText).ToArray();
                Assert.Equal(2, sent.Length);
                Assert.All(sent, m => Assert.Contains("To: anna@example.org", m));
                Assert.All(sent, m => Assert.Contains("Subject: Activation request received", m));
                Assert.All(sent, m => Assert.Contains("Dear Anna,", m));
                // Each mail is addressed from the e and f fields of the user document.
                Assert.All(sent, m => Assert.Contains("-Wavesnot available in current subscription", m));
            }, fields: new Dictionary<string, object> { { "Subject", subjects }, { "UserModules", userModules } });
        }

        /// <summary>
        /// The user's play history holds L1 (not purchased) and L2 (purchased, stopped at 30 s).
        /// </summary>
        private void OpenPlayHistory(Action<frmPlayHistory> use, Dictionary<string, object> fields = null)
        {
            // h1 (L2) carries the 30 s position and subscription S9, which the user holds through
            // UserSubscription u1. h3 belongs to another phone number and is never listed.
            Put("PlayHistory/h1", new Dictionary<string, object> { { "userPhoneNo", "555" }, { "lectureNo", "L2" }, { "lectureId", "x|lec2" }, { "lastPlayedDate", new DateTime(2026, 12, 10) }, { "lastPosition", 30.0 }, { "subscrominId", "S9" } });
            Put("PlayHistory/h2", new Dictionary<string, object> { { "userPhoneNo", "555" }, { "lectureNo", "L1" }, { "lectureId", "x|lec1" }, { "lastPlayedDate", new DateTime(2026, 12, 1) } });
            Put("PlayHistory/h3", new Dictionary<string, object> { { "userPhoneNo", "999" }, { "lectureNo", "L9" }, { "lectureId", "x|lec2" }, { "lastPlayedDate", new DateTime(2026, 12, 5) } });
            // lec1 is under S8, which the user does not hold, so L1 is refused as not purchased.
            Put("Lectures/lec1", new Dictionary<string, object> { { "ln", "Optics 1" }, { "SubscriptionId", "S8" } });
            // ld is the duration in seconds. pn is read as the lecture's subject name.
            Put("Lectures/lec2", new Dictionary<string, object> { { "ln", "Optics 2" }, { "pn", "Physics" }, { "lu", "/lectures/optics2.mp4" }, { "ld", 600.0 }, { "SubscriptionId", "S9" } });
            Put("UserSubscription/u1", new Dictionary<string, object> { { "userId", "c1" }, { "subscriptionId", "S9" } });
            LogIn(main =>
            {
                Call(main, "btnPlayHistory_Click");
                Application.DoEvents();
                use(Open<frmPlayHistory>());
            }, fields);
        }

        private frmMediaPlayer Play(frmPlayHistory history, string lectureNo)
        {
            var lectures = Field<ListBox>(history, "lstPlayHistory");
            // FindIndex gives -1 for an unknown lectureNo, which clears the selection.
            lectures.SelectedIndex = lectures.Items.Cast<PlayHistory>().ToList().FindIndex(h => h.lectureNo == lectureNo);
            Call(history, "btnOk_Click");
            // DoEvents lets the media player open before Open looks for it.
            Application.DoEvents();
            return Open<frmMediaPlayer>();
        }

        [Fact]
        public void PlayHistoryResumesPurchasedLecturesInTheMediaPlayer()
        {
            OpenPlayHistory(history =>
            {
                var lectures = Field<ListBox>(history, "lstPlayHistory");
                Assert.Equal(new[] { "L1", "L2" }, lectures.Items.Cast<object>().Select(lectures.GetItemText));
                // Both entries show Physics, although only lec2 has a pn.
                Assert.All(lectures.Items.Cast<PlayHistory>(), h => Assert.Equal("Physics", h.subscriptionName));

                // Answering No keeps the history window open.
                Assert.Equal(new[] { "Really Want to Close this Application ?" }, Answering(DialogResult.No, () => Call(history, "btnCancel_Click")));
                Assert.False(history.IsDisposed);
                lectures.SelectedIndex = -1;
                Assert.Equal(new[] { "Please Select Lecture" }, Answering(DialogResult.OK, () => Call(history, "btnOk_Click")));
                Assert.Equal(new[] { "Not Purchased Yet Please Contact Admin" }, Answering(DialogResult.OK, () => Play(history, "L1")));
                Assert.Null(Open<frmMediaPlayer>());
                // A lectureId without the "x|" prefix still gives exactly one message.
                lectures.Items.Cast<PlayHistory>().Single(h => h.lectureNo == "L1").lectureId = "lec1";
                Assert.Single(Answering(DialogResult.OK, () => Play(history, "L1")));

                // Playing hides the history and opens the media player owned by a frmPlayer.
                frmMediaPlayer player = Play(history, "L2");
                Assert.IsType<frmPlayer>(player.Owner);
                Assert.False(history.Visible);
                Assert.Equal("Optics 2", player.Text);
                Assert.Equal(30.0, player._model.StreamSource.Position);
                // Of 600 s, 30 s have elapsed and 600 − 30 = 570 remain.
                Assert.Equal(new[] { "30", "570" }, new[] { player.pictorLayout.mediaBarTimeElapsed.Text, player.pictorLayout.mediaBarTimeRemaining.Text });
                Assert.True(player.isVideoPlaying);
                Assert.Equal(600.0, player.Duration);
            });
        }

        [Fact]
        public void BookmarksAreListedAddedRefusedAndDeleted()
        {
            // Only bookmarks of the lecture's subject are listed. The lowercase "physics" still
            // matches Physics, and Atoms (Chemistry) is hidden.
            var bookmarks = new List<object>
            {
                new Dictionary<string, object> { { "Bookmark_Name", "Intro" }, { "Subject_Name", "physics" } },
                new Dictionary<string, object> { { "Bookmark_Name", "Atoms" }, { "Subject_Name", "Chemistry" } }
            };
            OpenPlayHistory(history =>
            {
                frmMediaPlayer player = Play(history, "L2");
                Call(player, "btnBookmark_Click");
                frmBookmark bookmark = Open<frmBookmark>();
                Assert.Same(player, bookmark.mainForm);
                var list = Field<ListBox>(bookmark, "lstBookmarks");
                var name = Field<TextBox>(bookmark, "txtBookmarkName");
                Assert.Equal(new[] { "Intro" }, list.Items.Cast<string>());

                // OnKeyDown is protected, so Enter is delivered through reflection.
                Action enter = () => typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(name, new object[] { new KeyEventArgs(Keys.Enter) });
                name.Text = "Mirror";
                enter();
                Bookmark added = Program.userObj.Bookmark.Last();
                // Date holds the playback position in seconds. The subject, membership number and
                // user name are copied from the lecture and the user.
                Assert.Equal(new object[] { "Mirror", 30.0, "Physics", "M1", "anna" }, new object[] { added.Bookmark_Name, added.Date, added.Subject_Name, added.Membership_No, added.Username });
                Assert.Equal(new[] { "Intro", "Mirror" }, list.Items.Cast<string>());
                // The name check ignores case, so "mirror" clashes with "Mirror".
                name.Text = "mirror";
                Assert.Equal(new[] { "Bookmark name already present!" }, Answering(DialogResult.OK, enter));
                // The refused name was cleared, so the next Enter finds an empty box.
                Assert.Equal(new[] { "Please enter a bookmark name!" }, Answering(DialogResult.OK, enter));
                // The count is 3: Intro, Atoms and Mirror. Atoms stays in the user's list though
                // it is not shown.
                Assert.Equal(3, Program.userObj.Bookmark.Count);
                // Paused, the bookmark keeps the elapsed time as well.
                Field<Vlc.DotNet.Forms.VlcControl>(player, "vlcControl").Pause();
                name.Text = "Paused";
                enter();
                Assert.Equal(30.0, Program.userObj.Bookmark.Last().Date);

                // Deleting the selected Intro removes it from the window and from the user's
                // bookmarks.
                list.SelectedIndex = 0;
                Call(bookmark, "picDeleteBookmark_Click");
                Assert.Equal(new[] { "Mirror", "Paused" }, list.Items.Cast<string>());
                Assert.DoesNotContain(Program.userObj.Bookmark, b => b.Bookmark_Name == "Intro");

                Program.userObj.UserType = "Admin";
                Call(player, "btnBookmark_Click");
                // For an Admin the list holds names instead of bookmarks. Optics comes from
                // ModuleNameList.
                Assert.Equal(new[] { "Optics", "Physics" }, Field<ListBox>(Open<frmBookmark>(), "lstBookmarks").Items.Cast<string>());
            }, new Dictionary<string, object> { { "Bookmark", bookmarks }, { "ModuleNameList", new List<object> { "Optics" } } });
        }
    }
}
