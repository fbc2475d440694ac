namespace PM3
{
    /// <summary>
    /// Port C's layout is port A's: the title, the close and All Off buttons and the properties grid.
    /// </summary>
    public class SetupPortCControl : SetupPortAControl
    {
        public SetupPortCControl()
        {
            labelTitle.Text = "Setup - Port C";
        }
    }
}
