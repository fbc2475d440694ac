/*
 * Shows a title bar with a close button above a properties list; the constructor only builds this
 * layout.
 */
using System.Windows.Forms;

namespace PM3
{
    public partial class HeadingSetupControl : UserControl
    {
        public HeadingSetupControl()
        {
            InitializeComponent();
        }
    }
}
