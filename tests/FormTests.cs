using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Google.Cloud.Firestore;

namespace Tests
{
    /// <summary>
    /// Form tests run under Xvfb on an empty Firestore stand-in store each, signed out; the windows
    /// left open are closed after each test.
    /// </summary>
    public abstract class FormTests : IDisposable
    {
        protected readonly FirestoreDb db;

        protected FormTests()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            Environment.SetEnvironmentVariable("FIRESTORE_STUB_FILE", file);
            db = FirestoreDb.Create("test");
            BelnoTor.NorritorAuthentication.Login = null;
            BelnoTor.NorritorAuthentication.User = null;
            BelnoTor.Program.userObj = null;
            BelnoTor.Program.userId = null;
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
        }

        protected void Put(string path, Dictionary<string, object> fields)
        {
            string[] parts = path.Split('/');
            DocumentReference document = db.Collection(parts[0]).Document(parts[1]);
            for (int i = 2; i < parts.Length; i += 2)
            {
                document = document.Collection(parts[i]).Document(parts[i + 1]);
            }
            document.SetAsync(fields).Wait();
        }

        /// <summary>
        /// This machine as a registered device: its MAC address and device id in MacIds.
        /// </summary>
        protected void RegisterDevice(string appVersion = "1.0")
        {
            Put("MacIds/m1", new Dictionary<string, object> { { "MAC_ID", BelnoTor.DeviceIdentity.GetMacAddress() }, { "AppVersion", appVersion } });
            Put("MacIds/m2", new Dictionary<string, object> { { "MAC_ID", BelnoTor.DeviceIdentity.GetMacIdnew() }, { "AppVersion", appVersion } });
        }

        /// <summary>
        /// The login window, shown with the user name and password typed in.
        /// </summary>
        protected static BelnoTor.NorritorPlayer.frmLogin ShowLogin(string userName, string password)
        {
            var login = new BelnoTor.NorritorPlayer.frmLogin();
            login.Show();
            Field<MetroFramework.Controls.MetroTextBox>(login, "txtUserName").Text = userName;
            Field<MetroFramework.Controls.MetroTextBox>(login, "txtPassword").Text = password;
            return login;
        }

        protected static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        protected static void Call(object owner, string method, EventArgs e = null)
        {
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, e });
        }

        protected static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        /// <summary>
        /// Runs action while each modal window that it opens is answered: a message box's text is
        /// recorded, any other window is handed to inspect (which may answer windows of its own);
        /// then it closes with answer. A failure in inspect fails the call.
        /// </summary>
        protected static List<string> Answering(DialogResult answer, Action action, Action<Form> inspect = null)
        {
            var messages = new List<string>();
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>().Where(f => f.Modal));
            Exception failure = null;
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && seen.Add(f)).ToList())
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        messages.Add((string)text.GetValue(form));
                    }
                    else if (inspect != null)
                    {
                        timer.Stop();
                        try
                        {
                            inspect(form);
                        }
                        catch (Exception error)
                        {
                            failure = failure ?? error;
                        }
                        timer.Start();
                    }
                    form.DialogResult = answer;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            if (failure != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
            }
            return messages;
        }
    }
}
