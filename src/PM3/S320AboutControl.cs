/*
 * Builds the About screen's controls through the designer-generated InitializeComponent.
 */
using System.Windows.Forms;

namespace PM3
{
    public partial class S320AboutControl : UserControl
    {
        public S320AboutControl()
        {
            InitializeComponent();
        }
    }
}
