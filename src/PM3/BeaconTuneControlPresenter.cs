using System;
using System.Windows.Forms;
using System.Timers;
using CommonCode;
using System.IO;

namespace PM3
{
    public partial class BeaconTuneControlPresenter
    {
        GPSDatabase db = GPSDatabase.Instance;

        IBeaconTuneControlView view;
        System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        bool TimerEnabled;

        RegionsCollection Regions = new RegionsCollection();

        /// <summary>
        /// All view events are wired here, so the presenter must be built before the view raises
        /// them.
        /// </summary>
        public BeaconTuneControlPresenter(IBeaconTuneControlView View)
        {
            this.view = View;

            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);

            view.comboBoxRegionSelectedIndexChanged += new EventHandler(view_comboBoxRegionSelectedIndexChanged);
            view.comboBoxCountrySelectedIndexChanged += new EventHandler(view_comboBoxCountrySelectedIndexChanged);
            view.comboBoxStationSelectedIndexChanged += new EventHandler(view_comboBoxStationSelectedIndexChanged);

            view.buttonAutomaticTuneClick += new EventHandler(view_buttonAutomaticTuneClick);
            view.buttonManualTuneClick += new EventHandler(view_buttonManualTuneClick);

            view.buttonTuneDatabaseClick += new EventHandler(view_buttonTuneDatabaseClick);
            view.buttonTuneNameClick += new EventHandler(view_buttonTuneNameClick);
        }

        #region Commands
        private void OnWriteLine(string str)
        {

            // Each command goes out as one line on the view's serial stream, so the connection
            // must be open before any button is used.
            view.SerialConnection.Stream.WriteLine(str);
        }

        #endregion
        void view_buttonTuneDatabaseClick(object sender, EventArgs e)
        {
            // Both the frequency and bit-rate fields are empty with mode D, so the receiver takes
            // both from its database.
            OnWriteLine("$GPMSK,,D,,D");
        }

        void view_buttonAutomaticTuneClick(object sender, EventArgs e)
        {
            OnWriteLine("$GPMSK,,A,,A");
        }

        void view_buttonTuneNameClick(object sender, EventArgs e)
        {
            TuneStationByName();
        }

        void view_buttonManualTuneClick(object sender, EventArgs e)
        {
            string str1 = "$GPMSK,";
            // The last entry in the frequency list is treated as 'Auto', so that entry must stay
            // last; Auto sends an empty frequency field with mode A.
            if (view.comboBoxManualFreq_SelectedIndex == view.comboBoxManualFreq_Items.Count - 1)// 'Auto'
                str1 += ",A,";
            else
                str1 += view.comboBoxManualFreq_Text + ",M,";

            // As with frequency, the last bit-rate entry means 'Auto'. For example, 310.5 with
            // Auto gives "$GPMSK,310.5,M,,A".
            if (view.comboBoxManualMSK_SelectedIndex == view.comboBoxManualMSK_Items.Count - 1)// 'Auto'
                str1 += ",A";
            else
                str1 += view.comboBoxManualMSK_Text + ",M";

            OnWriteLine(str1);
        }
    }
}
