using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelnoTor;
using BelnoTor.LivePlayer;
using BelnoTor.LivePlayer.Model;
using BelnoTor.NorritorPlayer;
using MetroFramework.Controls;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests for login in each mode, registration, the update notice and the live course list.
    /// </summary>
    public class ProgramTests : FormTests
    {
        private static Dictionary<string, object> Course(string section, int startsInDays, string offered)
        {
            // Start dates are relative to now, so grouping into tabs does not change with the day
            // the tests run.
            return new Dictionary<string, object> { { "SectionName", section }, { "StartDate", DateTime.Now.AddDays(startsInDays).ToString("s") }, { "trainingOffered", offered }, { "IsLive", false } };
        }

        /// <summary>
        /// A Live user whose LoginCredentials name another current document (the code's type list)
        /// logs in; inspect sees the course list that opens.
        /// </summary>
        private void LogInLive(string otherId, Action<frmLiveCoursesList> inspect)
        {
            RegisterDevice();
            // Expiry a year ahead keeps every document current.
            string expiry = DateTime.Now.AddYears(1).ToString("s");
            Put("LoginCredentials/c1", new Dictionary<string, object>
            {
                { "UserName", "anna" }, { "Password", "pw" }, { "Login", "Live" }, { "useremail", "anna" }, { "ExpiryDateTime", expiry },
                { otherId, "x" }, { "UserId", "u1" }, { "Name", "Anna" }, { "EmailId", "anna@example.org" }, { "InstituteId", "i1" },
                { "PlayList", new List<object> { Course("S1", 2, "Offered"), Course("S2", -10, "Offered"), Course("S3", 20, "Offered"), Course("S4", 3, "NotOffered") } }
            });
            Put("LoginCredentials/" + otherId, new Dictionary<string, object> { { "useremail", "bo" }, { "ExpiryDateTime", expiry }, { "email", "bo@example.org" } });
            // A current document that the user's own does not name is left out.
            Put("LoginCredentials/c3", new Dictionary<string, object> { { "useremail", "cy" }, { "ExpiryDateTime", expiry }, { "email", "cy@example.org" } });
            var login = ShowLogin("anna", "pw");
            bool opened = false;
            Answering(DialogResult.OK, () => Call(login, "btnLogin_Click"), form =>
            {
                opened = true;
                inspect((frmLiveCoursesList)form);
            });
            // Guards that the course list actually opened, so the assertions in inspect were run.
            Assert.True(opened);
        }

        /// <summary>
        /// Polls for up to 200 × 50 ms = 10 s. Returns null if nothing is found by then.
        /// </summary>
        private static T WaitFor<T>(Func<T> find) where T : class
        {
            for (int i = 0; i < 200 && find() == null; i++)
            {
                System.Threading.Thread.Sleep(50);
            }
            return find();
        }

        [Fact]
        public void TheProgramStartsAtTheLoginAndEndsWhenThePlaylistCloses()
        {
            RegisterDevice();
            Put("LoginCredentials/c1", new Dictionary<string, object> { { "UserName", "anna" }, { "Password", "pw" }, { "Login", "Live" } });
            // WinForms needs an STA thread, and Main blocks in its message loop, so it runs on its
            // own thread.
            var program = new System.Threading.Thread(Program.Main);
            program.SetApartmentState(System.Threading.ApartmentState.STA);
            program.Start();
            frmLogin login = WaitFor(() => Application.OpenForms.OfType<frmLogin>().FirstOrDefault(f => f.Visible));
            // The form belongs to the program's thread, so it is changed there through
            // BeginInvoke.
            login.BeginInvoke(new Action(() =>
            {
                Field<MetroTextBox>(login, "txtUserName").Text = "anna";
                Field<MetroTextBox>(login, "txtPassword").Text = "pw";
                Call(login, "btnLogin_Click");
            }));
            frmPlaylist playlist = WaitFor(() => Open<frmPlaylist>());
            // Main keeps running while the playlist is open and returns within 10 s of it closing.
            Assert.False(program.Join(1000));
            Assert.True(playlist.Visible);
            playlist.BeginInvoke(new Action(playlist.Close));
            Assert.True(program.Join(10000));
        }

        [Fact]
        public void AnOldUserOnARegisteredDeviceLogsIn()
        {
            RegisterDevice();
            Put("LoginCredentials/c1", new Dictionary<string, object> { { "UserName", "anna" }, { "Password", "pw" }, { "Login", "Old" } });
            var login = ShowLogin("anna", "pw");
            Call(login, "btnLogin_Click");
            Assert.Equal("c1", Program.userId);
            Assert.Equal("anna", Program.userObj.UserName);
            Assert.False(login.Visible);
            Open<frmMain>().Close();
            // The hidden login window is disposed when the main window closes.
            Assert.True(login.IsDisposed);
        }

        [Fact]
        public void AnOldUserLogsInOnline()
        {
            RegisterDevice();
            Put("LoginCredentials/c1", new Dictionary<string, object> { { "UserName", "anna" }, { "Password", "pw" }, { "Login", "Old" } });
            Put("onlineLoginCredentials/o1", new Dictionary<string, object> { { "UserName", "anna" }, { "Password", "pw" }, { "Login", "Old" } });
            Assert.Empty(Answering(DialogResult.OK, () => Call(ShowLogin("anna", "pw"), "Loginform_Online_Click")));
            Assert.Equal("c1", Program.userId);
            Assert.NotNull(Open<frmMain>());
        }

        [Fact]
        public void TheKeyFilterStopsOnlyKeyMessagesWhileSuppressing()
        {
            var filter = new BelnoTor.KeyboardMouse.IgnoreKeyPressFilter();
            // A key-down message and a paint message, under Win32 message numbering.
            Message key = Message.Create(IntPtr.Zero, 0x0100, IntPtr.Zero, IntPtr.Zero);
            Message paint = Message.Create(IntPtr.Zero, 0x000F, IntPtr.Zero, IntPtr.Zero);
            // SuppressKeys is static. It is set back to false so later tests see keys again.
            BelnoTor.KeyboardMouse.IgnoreKeyPressFilter.SuppressKeys = true;
            Assert.True(filter.PreFilterMessage(ref key));
            Assert.False(filter.PreFilterMessage(ref paint));
            BelnoTor.KeyboardMouse.IgnoreKeyPressFilter.SuppressKeys = false;
            Assert.False(filter.PreFilterMessage(ref key));
        }

        [Fact]
        public void VerifyLoginNeedsTheModeAndBothFields()
        {
            Put("LoginCredentials/c1", new Dictionary<string, object> { { "UserName", "anna" }, { "Password", "pw" }, { "Login", "Live" } });
            Put("onlineLoginCredentials/o1", new Dictionary<string, object> { { "UserName", "bo" }, { "Password", "pw" }, { "Login", "online" } });
            Assert.True(NorritorAuthentication.VerifyLogin("anna", "pw", "Live"));
            // The mode must match the document's Login field.
            Assert.False(NorritorAuthentication.VerifyLogin("anna", "pw", "Old"));
            Assert.False(NorritorAuthentication.VerifyLogin("", "", "Live"));
            // The online mode is checked against onlineLoginCredentials.
            Assert.True(NorritorAuthentication.VerifyLogin("bo", "pw", "online"));
        }

        [Fact]
        public void LoginIsRefusedOnAnUnregisteredDeviceOrWithAWrongPassword()
        {
            Put("LoginCredentials/c1", new Dictionary<string, object> { { "UserName", "anna" }, { "Password", "pw" }, { "Login", "Live" } });
            var login = ShowLogin("anna", "pw");
            // Without a registered device both login buttons refuse, and no mode is recorded.
            Assert.Equal(new[] { "Invalid Login Attempt" }, Answering(DialogResult.OK, () => Call(login, "btnLogin_Click")));
            Assert.Equal(new[] { "Invalid Login Attempt" }, Answering(DialogResult.OK, () => Call(login, "Loginform_Online_Click")));
            Assert.Null(NorritorAuthentication.Login);

            RegisterDevice();
            Field<MetroTextBox>(login, "txtPassword").Text = "wrong";
            Assert.Equal(new[] { "Invalid Login Attempt" }, Answering(DialogResult.OK, () => Call(login, "btnLogin_Click")));
            // A wrong password clears the password box and leaves the login window open.
            Assert.Equal("", Field<MetroTextBox>(login, "txtPassword").Text);
            Assert.True(login.Visible);
        }

        [Fact]
        public void ANewerVersionOpensTheUpdateNoticeAndGoesNoFurther()
        {
            RegisterDevice("2.0");
            Put("LoginCredentials/c1", new Dictionary<string, object> { { "UserName", "anna" }, { "Password", "pw" }, { "Login", "Live" } });
            var login = ShowLogin("anna", "pw");
            string notice = null;
            Answering(DialogResult.OK, () => Call(login, "btnLogin_Click"), form =>
            {
                notice = Field<Label>(form, "lblVersion").Text;
                Call(form, "btnClose_Click");
            });
            Assert.Contains("2.0.0.0", notice);
            Assert.True(login.Visible);
            Assert.Null(Open<frmPlaylist>());
        }

        [Fact]
        public void ALiveUserSeesTheirCoursesByTab()
        {
            var tabs = new List<string>();
            LogInLive("Student", courses =>
            {
                var control = Field<TabControl>(courses, "tabCourses");
                tabs.AddRange(control.TabPages.Cast<TabPage>().Select(t => t.Text));
                // All Courses holds the three offered courses, latest start first: S3 (+20), S1
                // (+2), S2 (−10).
                Assert.Equal(new[] { "S3", "S1", "S2" }, ((List<PlayList>)Field<DataGridView>(courses, "dgvAllCourses").DataSource).Select(p => p.SectionName));
            });
            // Tabs are compared in a fixed order, since their order in the control is not checked.
            // Future holds S1 and S3, Past holds S2, and Not Offered holds S4.
            Assert.Equal(new[] { "Current Week (1)", "All Courses (3)", "Past Courses (1)", "Future Courses (2)", "Not Offered (1)" }, tabs.OrderBy(t => t.StartsWith("Current") ? 0 : t.StartsWith("All") ? 1 : t.StartsWith("Past") ? 2 : t.StartsWith("Future") ? 3 : 4));
        }

        [Fact]
        public void AUserWhoseTypesLackStudentIsToldSo()
        {
            string message = null;
            LogInLive("Teacher", courses =>
            {
                message = Field<Label>(courses, "lblMessage").Text;
                Assert.False(Field<TabControl>(courses, "tabCourses").Visible);
            });
            Assert.Equal("Selected User is Not a student.", message);
        }

        [Fact]
        public void TheCourseListFollowsLiveStatusJoinsAboutAndCloses()
        {
            // These variables direct the live-class listener to the LiveClasses collection. The
            // collection name is cleared in finally so later tests do not inherit it.
            Environment.SetEnvironmentVariable("FirebaseProjectID", "test");
            Environment.SetEnvironmentVariable("FirebaseCredentialPath", "file:///~/credentials.json");
            Environment.SetEnvironmentVariable("FirebaseCollectionName", "LiveClasses");
            // classDetail names S1, so this document's IsLive drives S1's entry.
            Put("LiveClasses/live-I1", new Dictionary<string, object> { { "IsLive", false }, { "classDetail", new Dictionary<string, object> { { "c", new Dictionary<string, object> { { "SectionName", "S1" } } } } } });
            try
            {
                LogInLive("Student", courses =>
                {
                    PlayList s1 = courses.liveUser.PlayList.Single(p => p.SectionName == "S1");
                    Assert.False(s1.IsLive);
                    db.Collection("LiveClasses").Document("live-I1").UpdateAsync(new Dictionary<string, object> { { "IsLive", true } }).Wait();
                    // The entry follows the document's change without being reloaded.
                    Assert.True(s1.IsLive);

                    // Join takes the row picked on the tab that shows: Current Week, S1 alone.
                    Field<DataGridView>(courses, "dgvAllCourses").Rows[0].Selected = true;
                    Field<DataGridView>(courses, "dgvCurrentWeek").Rows[0].Selected = true;
                    // Answering No to the warning leaves the course without the user.
                    Assert.Equal(new[] { "Once Participated you cannot continue again?" }, Answering(DialogResult.No, () => Call(courses, "btnJoin_Click")));
                    Assert.Null(s1.UserId);
                    Answering(DialogResult.Yes, () => Call(courses, "btnJoin_Click"));
                    // Joining copies the user's id, name and email onto the course.
                    Assert.Equal(new[] { "u1", "Anna", "anna@example.org" }, new[] { s1.UserId, s1.Name, s1.EmailId });

                    Assert.Contains("Version: 1.0.0.0", Answering(DialogResult.OK, () => Call(courses, "btnAbout_Click")).Single());
                    bool closed = false;
                    courses.FormClosed += (s, e) => closed = true;
                    Call(courses, "btnClose_Click");
                    Assert.True(closed);
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("FirebaseCollectionName", null);
            }
        }

        [Fact]
        public void OnlineLoginRemembersTheUserAndOpensThePlaylist()
        {
            RegisterDevice();
            // The space in the password is stored as "+" in the remembered text.
            Put("onlineLoginCredentials/o1", new Dictionary<string, object> { { "UserName", "bo" }, { "Password", "p w" }, { "Login", "online" }, { "UserId", "u2" } });
            var login = ShowLogin("bo", "p w");
            Field<CheckBox>(login, "chkRememberMe").Checked = true;
            Call(login, "LoginForm_Load");
            Call(login, "Loginform_Online_Click");
            // The remembered text is user name, encoded password and Live, separated by commas.
            Assert.Equal("bo,p+w,Live", Field<string>(login, "remPass"));
            Assert.Equal("online", NorritorAuthentication.Login);
            Assert.Equal("u2", NorritorAuthentication.User.UserId);
            Assert.NotNull(Open<frmPlaylist>());
            Assert.False(login.Visible);
        }

        [Fact]
        public void AnOnlineUserWithOtherCurrentUsersSeesTheCourseList()
        {
            RegisterDevice();
            string expiry = DateTime.Now.AddYears(1).ToString("s");
            // The Student key names another current document, so this online user gets the course
            // list, not the playlist.
            Put("onlineLoginCredentials/o1", new Dictionary<string, object> { { "UserName", "bo" }, { "Password", "pw" }, { "Login", "online" }, { "useremail", "bo" }, { "ExpiryDateTime", expiry }, { "Student", "x" } });
            Put("onlineLoginCredentials/Student", new Dictionary<string, object> { { "useremail", "cy" }, { "ExpiryDateTime", expiry }, { "email", "cy@example.org" } });
            var login = ShowLogin("bo", "pw");
            var opened = new List<Form>();
            Answering(DialogResult.OK, () => Call(login, "Loginform_Online_Click"), opened.Add);
            Assert.IsType<frmLiveCoursesList>(opened.Single());
            Assert.True(login.IsDisposed);
        }

        [Fact]
        public void ARegisteredUserCanLogIn()
        {
            RegisterDevice();
            var login = ShowLogin("", "");
            var refused = new List<string>();
            var messages = Answering(DialogResult.OK, () => Call(login, "linkLabel2_LinkClicked"), form =>
            {
                Field<TextBox>(form, "txtUserName").Text = "cai";
                Field<TextBox>(form, "txtPassword").Text = "secret";
                // Without an email the form refuses and stays open. The second attempt closes it
                // with no message.
                refused = Answering(DialogResult.OK, () => Call(form, "btnRegister_Click"));
                Assert.True(form.Visible);
                Field<TextBox>(form, "txtEmail").Text = "cai@example.org";
                Call(form, "btnRegister_Click");
            });
            Assert.Empty(messages);
            Assert.Equal(new[] { "Please fill in every field." }, refused);
            Assert.True(login.Visible);
            // A new registration is stored in the Live mode.
            Assert.True(NorritorAuthentication.VerifyLogin("cai", "secret", "Live"));
            Field<MetroTextBox>(login, "txtUserName").Text = "cai";
            Field<MetroTextBox>(login, "txtPassword").Text = "secret";
            Call(login, "btnLogin_Click");
            Assert.Equal("cai", NorritorAuthentication.User.UserName);
            Assert.NotNull(Open<frmPlaylist>());
        }

        [Fact]
        public void RegisteringATakenUserNameIsRefused()
        {
            Put("LoginCredentials/c1", new Dictionary<string, object> { { "UserName", "anna" }, { "Password", "pw" }, { "Login", "Old" } });
            var refused = new List<string>();
            Answering(DialogResult.OK, () => Call(ShowLogin("", ""), "linkLabel2_LinkClicked"), form =>
            {
                Field<TextBox>(form, "txtUserName").Text = "anna";
                Field<TextBox>(form, "txtPassword").Text = "other";
                Field<TextBox>(form, "txtEmail").Text = "x@example.org";
                refused = Answering(DialogResult.OK, () => Call(form, "btnRegister_Click"));
            });
            Assert.Equal(new[] { "This user name is already registered." }, refused);
            // The refused name gets no document of its own, and the original password still works.
            Assert.False(db.Collection("LoginCredentials").Document("anna").GetSnapshotAsync().Result.Exists);
            Assert.True(NorritorAuthentication.VerifyLogin("anna", "pw", "Old"));
        }

        [Fact]
        public void TheHelpLinkOpensItsOwnText()
        {
            string marker = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string script = marker + ".sh";
            File.WriteAllText(script, "#!/bin/sh\ntouch " + marker + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            var login = ShowLogin("", "");
            // The help link opens whatever its Text names. The script proves it ran by creating
            // the marker, which is polled for up to 5 s.
            Field<LinkLabel>(login, "linkLabel4").Text = script;
            Call(login, "linkLabel4_LinkClicked");
            for (int i = 0; i < 100 && !File.Exists(marker); i++)
            {
                System.Threading.Thread.Sleep(50);
            }
            Assert.True(File.Exists(marker));
        }
    }
}
