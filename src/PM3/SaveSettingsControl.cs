namespace PM3
{
    public partial class SaveSettingsControl : System.Windows.Forms.Form
    {
        /// <summary>
        /// Layout only; behaviour is added by SaveSettingsControlView.
        /// </summary>
        public SaveSettingsControl()
        {
            InitializeComponent();
        }
    }
}
