/*
 * Shows a form holding a single rich text box, built entirely by InitializeComponent.
 */
using System.Windows.Forms;

namespace BelnoTor.NorritorPlayer
{
    public partial class frmFaq : Form
    {
        public frmFaq()
        {
            InitializeComponent();
        }
    }
}
