/*
 * Splash form whose constructor only builds its designer-defined controls.
 */
using System.Windows.Forms;

namespace DDNS_Update
{
    public partial class frmSplash : Form
    {
        public frmSplash()
        {
            InitializeComponent();
        }
    }
}
