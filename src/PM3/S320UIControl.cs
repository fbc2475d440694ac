using System.Windows.Forms;

namespace PM3
{
    public partial class S320UIControl : UserControl
    {
        /// <summary>
        /// Builds the designer layout only; S320UIControlView wires the controls and raises the
        /// events.
        /// </summary>
        public S320UIControl()
        {
            InitializeComponent();
        }
    }
}
