using System.Windows.Forms;

namespace PM3
{
    /// <summary>
    /// Layout only: the derived view wires up the controls.
    /// </summary>
    public partial class RTKControl : UserControl
    {
        public RTKControl()
        {
            InitializeComponent();
        }
    }
}
