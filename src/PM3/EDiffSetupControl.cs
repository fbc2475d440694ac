/*
 * Code-behind that builds the setup screen's controls on construction.
 */
using System.Windows.Forms;
  
namespace PM3
{
    public partial class EDiffSetupControl : UserControl
    {
        public EDiffSetupControl()
        {
            InitializeComponent();
        }
    }
}
