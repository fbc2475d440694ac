/*
 * Loads beacon stations from a CSV file beside the assembly into Regions when the view loads, and
 * turns the view's tune buttons into $GPMSK sentences written to the view's serial stream. The
 * constructor hooks the presenter's handlers to the view's events, so the view only raises events
 * while the presenter holds the station data. Each tune handler builds one comma-separated
 * sentence and passes it to OnWriteLine.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using CommonCode;
using System.IO;
using System.Globalization;

namespace PM3
{
    public partial class BeaconTuneControlPresenter
    {
        GPSDatabase db = GPSDatabase.Instance;

        IBeaconTuneControlView view;
        System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        bool TimerEnabled;

        /// <summary>
        /// Regions grows in step with the region combo, each new region being added to both at
        /// once, so a combo index is also an index into Regions.
        /// </summary>
        RegionsCollection Regions = new RegionsCollection();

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

        /// <summary>
        /// Reads the station list shipped beside the program, BeaconStations.csv: a header line,
        /// then one station a line as region,country,station,frequency (kHz),bit rate (bps). File
        /// order is kept, and the region combo is filled in the same order as Regions, so the
        /// combo indices pick the station in TuneStationByName. A bit rate of 0 tunes the rate
        /// automatically.
        /// </summary>
        void view_ControlLoaded(object sender, EventArgs e)
        {
            // The designer's sample regions are replaced, because each combo index must match
            // Regions.
            view.comboBoxRegion_Items.Clear();

            // The file is looked up in the assembly's own directory; if it is absent the handler
            // returns with the region combo left empty.
            string filename = Path.Combine(Path.GetDirectoryName(typeof(BeaconTuneControlPresenter).Assembly.Location), "BeaconStations.csv");
            if (!File.Exists(filename))
            {
                return;
            }

            using (StreamReader sr = new StreamReader(filename))
            {
                // The first line holds the column names.
                string str = sr.ReadLine();

                while ((str = sr.ReadLine()) != null)
                {
                    string[] fields = str.Split(',');
                    // Blank or short lines are skipped.
                    if (fields.Length < 5)
                    {
                        continue;
                    }

                    Region R = null;
                    // Region names are unique here because a name is added only when no match is
                    // found, so at most one region can match.
                    foreach (Region r in Regions)
                    {
                        if (r.RegionName == fields[0].Trim())
                            R = r;
                    }
                    if (R == null)
                    {
                        R = new Region();
                        R.RegionName = fields[0].Trim();
                        Regions.Add(R);
                        view.comboBoxRegion_Items.Add(R.RegionName);
                    }

                    Country C = null;
                    foreach (Country c in R.Countries)
                    {
                        if (c.CountryName == fields[1].Trim())
                            C = c;
                    }
                    if (C == null)
                    {
                        C = new Country();
                        C.CountryName = fields[1].Trim();
                        R.Countries.Add(C);
                    }

                    // The new station is read back as the last entry of Stations and then filled
                    // in, so the Add call must append.
                    C.Stations.Add(R.Countries.IndexOf(C));
                    Station S = C.Stations[C.Stations.Count - 1];
                    S.Name = fields[2].Trim();
                    // Invariant culture makes '.' the decimal separator on any locale; a malformed
                    // number throws, ending the load with only the earlier lines stored.
                    S.Frequency = float.Parse(fields[3].Trim(), CultureInfo.InvariantCulture);
                    S.BitRate = int.Parse(fields[4].Trim(), CultureInfo.InvariantCulture);
                }
            }
        }

        #region Commands
        private void OnWriteLine(string str)
        {

            view.SerialConnection.Stream.WriteLine(str);
        }

        #endregion
        void view_buttonTuneDatabaseClick(object sender, EventArgs e)
        {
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
            // The last item of each combo is 'Auto'. With the frequency set to 300.5 and MSK on
            // Auto, the sentence becomes "$GPMSK,300.5,M,,A"; with both on Auto it is
            // "$GPMSK,,A,,A", the same sentence the automatic button sends.
            if (view.comboBoxManualFreq_SelectedIndex == view.comboBoxManualFreq_Items.Count - 1)// 'Auto'
                str1 += ",A,";
            else
                str1 += view.comboBoxManualFreq_Text + ",M,";

            if (view.comboBoxManualMSK_SelectedIndex == view.comboBoxManualMSK_Items.Count - 1)// 'Auto'
                str1 += ",A";
            else
                str1 += view.comboBoxManualMSK_Text + ",M";

            OnWriteLine(str1);
        }
    }
}
