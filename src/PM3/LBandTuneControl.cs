using System.Windows.Forms;

namespace PM3
{
    public partial class LBandTuneControl : UserControl
    {
        /// <summary>
        /// Builds the designer layout only; LBandTuneControlView wires the controls and raises
        /// the events.
        /// </summary>
        public LBandTuneControl()
        {
            InitializeComponent();
        }
    }
}
