namespace BelnoTor.KeyboardMouse
{
    using System.Windows.Forms;

    public class IgnoreKeyPressFilter : IMessageFilter
    {
        public static bool SuppressKeys;

        /// <summary>
        /// Returning true stops a keyboard message (WM_KEYFIRST to WM_KEYLAST) from being dispatched
        /// while SuppressKeys is set.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            return SuppressKeys && m.Msg >= 0x0100 && m.Msg <= 0x0109;
        }
    }
}
