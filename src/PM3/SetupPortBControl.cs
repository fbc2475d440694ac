using System.Windows.Forms;

namespace PM3
{
    public partial class SetupPortBControl : UserControl
    {
        public SetupPortBControl()
        {
            // Every designer-created control field stays null until this runs.
            InitializeComponent();
        }
    }
}
