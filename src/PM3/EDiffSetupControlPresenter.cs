/*
 * Keeps a differential setup screen in step with the receiver: the constructor hooks the view's
 * load, dispose and five button events, and every command goes out through the view's serial
 * stream. On load the stored latitude, longitude and height are copied into the view, and a 5000
 * ms timer starts that resends the "$JRAD,1" query and copies db.edifStatus and db.ImageeDifStatus
 * into the view. Each button handler sends its command, clears db.edifOK, stores a pending status
 * text, then calls timer1_Tick at once so the view shows that text without waiting for the next
 * tick.
 */
using System;
using System.Windows.Forms;

using CommonCode;

namespace PM3
{
	public class EDiffSetupControlPresenter
	{
		private IEDiffSetupControlView view;

        /// <summary>
        /// Shared singleton that the button handlers write status into and that timer1_Tick reads
        /// from.
        /// </summary>
        private GPSDatabase db = GPSDatabase.Instance;
        private Timer timer1 = new Timer();
        /// <summary>
        /// Checked by timer1_Tick and cleared on dispose, so later calls to the tick handler,
        /// including the direct ones from the buttons, skip serial writes and view updates.
        /// </summary>
        private bool TimerEnabled;

		public EDiffSetupControlPresenter(IEDiffSetupControlView View)
		{
			view = View;
			view.ControlDisposed += new EventHandler(view_ControlDisposed);
			view.ControlLoaded += new EventHandler(view_ControlLoaded);
			view.buttonMRKCPInitializeClick += new EventHandler(view_buttonMRKCPInitializeClick);
			view.buttonMRKCPRecalibrateClick += new EventHandler(view_buttonMRKCPRecalibrateClick);
			view.buttonMRUCPInitializeClick += new EventHandler(view_buttonMRUCPInitializeClick);
			view.buttonMRUCPRecalibrateClick += new EventHandler(view_buttonMRUCPRecalibrateClick);
			view.buttonSRInitializeClick += new EventHandler(view_buttonSRInitializeClick);

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                OnWriteLine("$JRAD,1");

                view.labelStatusInformation_Text = db.edifStatus;
                view.pictureBoxeDifLED_Image = db.ImageeDifStatus;
            }
        }

        private void view_ControlLoaded(object sender, EventArgs e)
        {
            // Set coordinates to DDD
            int OldDMSValue = PocketMaxRegistryHandler.Instance.DMSTypeIndex;
            // The three text reads below happen while the format index is forced to "DDD", so the
            // coordinates arrive in that format whatever the user chose.
            PocketMaxRegistryHandler.Instance.sDMSTypeIndex = "DDD";
            view.textBoxLat_Text = db.sLatitude;
            view.textBoxLon_Text = db.sLongitude;
            view.textBoxHgt_Text = db.sHeight;
            // Puts back the saved index, so the registry setting is unchanged once loading ends.
            PocketMaxRegistryHandler.Instance.DMSTypeIndex = OldDMSValue;

            timer1.Interval = 5000;
            timer1.Enabled = true;
            TimerEnabled = true;
            // Attached on every ControlLoaded; a second load would attach it again and each tick
            // would run twice.
            timer1.Tick += new EventHandler(timer1_Tick);

            // Runs the first poll and refresh now instead of 5000 ms later.
            timer1_Tick(null, null);
        }

        private void view_ControlDisposed(object sender, EventArgs e)
        {
            TimerEnabled = false;
            timer1.Dispose();
        }

        private void OnWriteLine(string str)
        {
            view.SerialConnection.Stream.WriteLine(str);
        }

		private void view_buttonMRUCPInitializeClick(object sender, EventArgs e)
		{
			OnWriteLine("$JRAD,1,P");

            db.edifOK = false;
            db.edifStatus = "Initializing with current position...";

            timer1_Tick(null, null);

		}

		private void view_buttonMRUCPRecalibrateClick(object sender, EventArgs e)
		{
			OnWriteLine("$JRAD,2");
            
            db.edifOK = false;
            db.edifStatus = "Recalibrating...";

            timer1_Tick(null, null);
		}

		private void view_buttonMRKCPInitializeClick(object sender, EventArgs e)
		{
            // Fields are joined as typed, with no checking; latitude 51.1, longitude -114.0 and
            // height 1050 give "$JRAD,1,51.1,-114.0,1050".
            OnWriteLine("$JRAD,1," + view.textBoxLat_Text + "," + view.textBoxLon_Text + "," + view.textBoxHgt_Text);

            db.edifOK = false;
            db.edifStatus = "Initialiizing with known coordinates...";

            timer1_Tick(null, null);
		}

		private void view_buttonMRKCPRecalibrateClick(object sender, EventArgs e)
		{
			OnWriteLine("$JRAD,2");

            db.edifOK = false;
            db.edifStatus = "Recalibrating...";

            timer1_Tick(null, null);
		}

        private void view_buttonSRInitializeClick(object sender, EventArgs e)
		{
			OnWriteLine("$JRAD,3");

            db.edifOK = false;
            db.edifStatus = "Initializing...";

            timer1_Tick(null, null);
		}
	}
}
