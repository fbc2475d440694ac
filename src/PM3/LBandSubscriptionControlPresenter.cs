/*
 * Shows the receiver's OmniSTAR subscription details and refreshes them every four seconds. A
 * Forms timer started on load queries the receiver and copies the latest values from the shared
 * database into the view; disposal stops the refresh.
 */
using System;
using System.Windows.Forms;
using CommonCode;
using CustomControls;
using PM3.Properties;

namespace PM3
{
	public class LBandSubscriptionControlPresenter
	{
		private ILBandSubscriptionControlView view;
		private GPSDatabase db = GPSDatabase.Instance;
        System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        private bool TimerEnabled;

		public LBandSubscriptionControlPresenter(ILBandSubscriptionControlView View)
		{
			view = View;
			view.ControlLoaded += new System.EventHandler (view_ControlLoaded);
			view.ControlDisposed += new System.EventHandler(view_ControlDisposed);
		}
			
		private void view_ControlLoaded(object sender, System.EventArgs e)
		{
            timer1.Interval = 4000;
            timer1.Enabled = true;
            TimerEnabled = true;
            timer1.Tick += new EventHandler(timer1_Tick);
            // Called once directly so the fields fill at once instead of after the first
            // four-second wait.
            timer1_Tick(null, null);
        }

		private void view_ControlDisposed(object sender, System.EventArgs e)
		{
            // The timer is released with the control; this flag makes a pending tick do nothing.
            TimerEnabled = false;
            timer1.Dispose();
		}

        void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                // The $JOMS query is sent only while NTRIP is not active, and the database flag is
                // set after each send.
                if (!db.bNTRIPActive)
                {
                    OnWriteLine("$JOMS");
                    db.bSupressNextJOMS = true;
                }

                view.textBoxBeginDate_Text = db.OmnistarSubscriptionStart;
                view.textBoxEndDate_Text = db.OmnistarSubscriptionEnd;
                view.textBoxLibraryVersion_Text = db.OmnistarLibraryVersion;
                view.textBoxOmnistarType_Text = db.OmnistarType;
                // Serial numbers starting with 18 get -0 inserted after the first two digits, so
                // 1812345 is shown as 18-012345.
                if (db.SerialNumber.ToString().StartsWith("18"))
                {
                    view.textBoxSerialNumber_Text = db.SerialNumber.ToString().Insert(2, "-0");
                }
                else
                {
                    view.textBoxSerialNumber_Text = db.SerialNumber.ToString();
                }
            }
        }

        /// <summary>
        /// Needs the view's SerialConnection to be set; it writes through that stream.
        /// </summary>
        void OnWriteLine(string str)
        {            
            view.SerialConnection.Stream.WriteLine(str);
        }
    }
}
