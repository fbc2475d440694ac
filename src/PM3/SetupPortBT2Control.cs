namespace PM3
{
    /// <summary>
    /// Port BT2's layout is port A's: the title, the close and All Off buttons and the properties grid.
    /// </summary>
    public class SetupPortBT2Control : SetupPortAControl
    {
        public SetupPortBT2Control()
        {
            labelTitle.Text = "Setup - Port BT2";
        }
    }
}
