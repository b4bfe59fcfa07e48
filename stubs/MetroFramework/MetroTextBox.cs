// Stand-in for MetroFramework.Controls.MetroTextBox (MetroModernUI): a plain TextBox.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroTextBox : TextBox
    {
    }
}
