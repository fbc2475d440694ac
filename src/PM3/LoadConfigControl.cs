/*
 * Creates the load-configuration dialog form and builds its designer controls.
 */
namespace PM3
{
	public partial class LoadConfigControl : System.Windows.Forms.Form
	{
		public LoadConfigControl()
		{
			InitializeComponent();
		}
	}
}
