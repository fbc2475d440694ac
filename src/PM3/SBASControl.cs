/*
 * Empty user control whose layout comes entirely from the designer code.
 */
using System.Windows.Forms;

namespace PM3
{
    public partial class SBASControl : UserControl
    {
        public SBASControl()
        {
            // Child control fields stay null until this call creates them.
            InitializeComponent();
        }
    }
}
