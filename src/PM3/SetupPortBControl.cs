namespace PM3
{
    /// <summary>
    /// Port B's layout is port A's: the title, the close and All Off buttons and the properties grid.
    /// </summary>
    public class SetupPortBControl : SetupPortAControl
    {
        public SetupPortBControl()
        {
            labelTitle.Text = "Setup - Port B";
        }
    }
}
