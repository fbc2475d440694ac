/*
 * Creates a user control whose children and layout InitializeComponent builds at construction.
 */
using System.Resources;
using System.Windows.Forms;
using CommonCode;
namespace PM3
{
    public partial class SetupPortAControl : UserControl
    {
        public SetupPortAControl()
        {
            InitializeComponent();
        }
    }
}
