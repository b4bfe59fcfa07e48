// Stand-in for EConTech.Windows.MACUI.MACTrackBar: a plain TrackBar.
using System.Windows.Forms;

namespace EConTech.Windows.MACUI
{
    public class MACTrackBar : TrackBar
    {
    }
}
