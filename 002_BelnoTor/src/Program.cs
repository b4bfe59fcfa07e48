using System;
using System.Windows.Forms;
using AbstractDAL.OldPlayer.Model;
using BelnoTor.NorritorPlayer;

namespace BelnoTor
{
    public static class Program
    {
        /// <summary>
        /// The signed-in "Old" user, set by frmLogin.LoginUser.
        /// </summary>
        public static NorritorLogin userObj;

        public static string userId;

        /// <summary>
        /// Windows Forms needs a single-threaded apartment for the clipboard, drag-and-drop and
        /// common dialogs.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmLogin());
        }
    }
}
