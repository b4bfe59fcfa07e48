namespace BelnoTor.KeyboardMouse
{
    using System.Windows.Forms;

    public class IgnoreKeyPressFilter : IMessageFilter
    {
        public static bool SuppressKeys;

        /// <summary>
        /// Returning true stops every message from being dispatched while this filter is installed.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            return true;
        }
    }
}
