using System.Windows.Forms;

namespace PM3
{
    public partial class SetupPortBT2Control : UserControl
    {
        public SetupPortBT2Control()
        {
            // Every designer-created control field stays null until this runs.
            InitializeComponent();
        }
    }
}
