using System.Windows.Forms;

namespace BelnoTor
{
    public static class WfConnectionCheck
    {
        public enum PopupButtons
        {
            OK,
            OKCancel
        }

        public static DialogResult ShowMessage(string text, string caption, PopupButtons buttons)
        {
            // Any value other than OK shows OK and Cancel.
            return MessageBox.Show(text, caption, buttons == PopupButtons.OK ? MessageBoxButtons.OK : MessageBoxButtons.OKCancel);
        }
    }
}
