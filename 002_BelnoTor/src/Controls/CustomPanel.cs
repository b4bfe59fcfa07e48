using System.Windows.Forms;

namespace BelnoTor
{
    /// <summary>
    /// A double-buffered panel, drawn over the form while it is loading.
    /// </summary>
    public class CustomPanel : Panel
    {
        public CustomPanel()
        {
            DoubleBuffered = true;
        }
    }
}
