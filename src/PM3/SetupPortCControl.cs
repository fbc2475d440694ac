using System.Windows.Forms;

namespace PM3
{
    public partial class SetupPortCControl : UserControl
    {
        public SetupPortCControl()
        {
            // Every designer-created control field stays null until this runs.
            InitializeComponent();
        }
    }
}
