using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelnoTor;
using BelnoTor.NorritorPlayer;
using Google.Cloud.Firestore;
using Xunit;

namespace Tests
{
    public class ProgramTests
    {
        private readonly FirestoreDb db;

        public ProgramTests()
        {
            // Each test gets an empty Firestore stand-in store.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            Environment.SetEnvironmentVariable("FIRESTORE_STUB_FILE", file);
            db = FirestoreDb.Create("test");
        }

        private static void Put(FirestoreDb db, string collection, string id, Dictionary<string, object> fields)
        {
            db.Collection(collection).Document(id).SetAsync(fields).Wait();
        }

        private static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Call(Form form, string method)
        {
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void TheProgramStartsAtTheLoginWindow()
        {
            using (var login = new frmLogin())
            {
                login.Show();
                Application.DoEvents();
                Assert.True(login.Visible);
                Assert.Equal("Login", Field<Button>(login, "btnLogin").Text);
                Assert.True(Field<TextBox>(login, "txtPassword").UseSystemPasswordChar);
                Assert.False(Field<Panel>(login, "pnlLoading").Visible);
            }
        }

        [Fact]
        public void AnOldUserOnARegisteredDeviceLogsIn()
        {
            Put(db, "MacIds", "m1", new Dictionary<string, object> { { "MAC_ID", DeviceIdentity.GetMacAddress() }, { "AppVersion", "1.0" } });
            Put(db, "LoginCredentials", "c1", new Dictionary<string, object> { { "UserName", "anna" }, { "Password", "pw" }, { "Login", "Old" } });
            var login = new frmLogin();
            login.Show();
            Field<TextBox>(login, "txtUserName").Text = "anna";
            Field<TextBox>(login, "txtPassword").Text = "pw";
            Call(login, "btnLogin_Click");
            Assert.Equal("c1", Program.userId);
            Assert.Equal("anna", Program.userObj.UserName);
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is frmMain);
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
        }

        [Fact]
        public void VerifyLoginNeedsTheModeAndBothFields()
        {
            Put(db, "LoginCredentials", "c1", new Dictionary<string, object> { { "UserName", "anna" }, { "Password", "pw" }, { "Login", "Live" } });
            Put(db, "onlineLoginCredentials", "o1", new Dictionary<string, object> { { "UserName", "bo" }, { "Password", "pw" }, { "Login", "online" } });
            Assert.True(NorritorAuthentication.VerifyLogin("anna", "pw", "Live"));
            Assert.False(NorritorAuthentication.VerifyLogin("anna", "pw", "Old"));
            Assert.False(NorritorAuthentication.VerifyLogin("anna", "wrong", "Live"));
            Assert.False(NorritorAuthentication.VerifyLogin("", "", "Live"));
            Assert.True(NorritorAuthentication.VerifyLogin("bo", "pw", "online"));
            Assert.False(NorritorAuthentication.VerifyLogin("anna", "pw", "online"));
        }
    }
}
