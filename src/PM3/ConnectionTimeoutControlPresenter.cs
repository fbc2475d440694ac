using System;
using System.Windows.Forms;

namespace PM3
{
    /// <summary>
    /// Drives the timeout dialog: it watches the serial stream and picks Close or Disconnect.
    /// </summary>
    public class ConnectionTimeoutControlPresenter
    {
        IConnectionTimeoutControlView view;
        private CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;
        private Timer timer1 = new Timer();
        private int SecondsUntilReset = 120;

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="View">The live link to the ConnectionTimeoutControl</param>
        public ConnectionTimeoutControlPresenter(IConnectionTimeoutControlView View)
        {
            this.view = View;

            view.buttonIgnoreClick   += new EventHandler(view_buttonIgnoreClick);
            view.buttonReConnectClick += new EventHandler(view_buttonReConnectClick);

            timer1.Interval = 500;//half second intervals
            // The timer starts as soon as the presenter is built, so the view must already have a
            // live SerialConnection.
            timer1.Enabled = true;
            timer1.Tick += new EventHandler(timer1_Tick);
        }

        /// <summary>
        /// Main Timer tick.  Updates the connection status
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void timer1_Tick(object sender, EventArgs e)
        {
            // Casting truncates to whole seconds, so 1.9 seconds reads as 1.
            int SecondsSinceRx = (int)view.SerialConnection.Stream.TimeSinceDataReceived.TotalSeconds;
            view.labelDataRx_Text = "No data received for " + SecondsSinceRx.ToString() + " seconds";
            // Example: after 45 seconds of silence this shows "Resetting in: 75 seconds" (120 -
            // 45).
            view.labelReset_Text = "Resetting in: " + (SecondsUntilReset - SecondsSinceRx).ToString() + " seconds";

            // Under two seconds of silence counts as data flowing again, so the dialog closes
            // itself. With the 500 ms tick this is noticed within about half a second.
            if (SecondsSinceRx < 2)
            {//Good connection again so just close and continue                
                // Stop the timer before closing so a later tick cannot set a second result.
                timer1.Enabled = false;
                view.FormDialogResult = FormDialogResult.Close;
                view.DialogResult = DialogResult.Cancel; //Cancel is odd, but needed because the calling code is looking for it to close this dialog
                return;
            }
            // Strictly greater, so the disconnect fires once more than 120 whole seconds have
            // passed. The reset label can then briefly read 0 or -1 before it closes.
            if (SecondsSinceRx > SecondsUntilReset)
            {//disconnect  

                timer1.Enabled = false;
                view.SerialConnection.Stream.Close();
                view.FormDialogResult = FormDialogResult.Disconnect;
                view.DialogResult = DialogResult.Cancel; //Cancel is odd, but needed because the calling code is looking for it to close this dialog
            }
        }


        /// <summary>
        /// Helper function to set ignore timeout and close the control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void view_buttonIgnoreClick(object sender, EventArgs e)
        {
            // This lets the stream go on without data while the dialog is closed.
            view.SerialConnection.Stream.IgnoreTimeout = true;
            timer1.Enabled = false;

            view.FormDialogResult = FormDialogResult.Close;
            view.DialogResult = DialogResult.Cancel; //Cancel is odd, but needed because the calling code is looking for it to close this dialog
        }

        /// <summary>
        /// Helper function to close the control and disconnect the serial connection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void view_buttonReConnectClick(object sender, EventArgs e)
        {

            // Clear any earlier ignore so a fresh connection times out normally.
            view.SerialConnection.Stream.IgnoreTimeout = false;
            timer1.Enabled = false;
            view.SerialConnection.Stream.Close();
            view.FormDialogResult = FormDialogResult.Disconnect;

            view.DialogResult = DialogResult.Cancel; //Cancel is odd, but needed because the calling code is looking for it to close this dialog
        }
        
    } 
}
