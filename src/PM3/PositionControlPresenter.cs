/*
 * Shows live GPS values and status LEDs for a position view. Once the view reports it has loaded,
 * it fills a four-column property grid with rows read by property name from the GPS database, its
 * receiver config and the registry settings. It then starts a 500 ms WinForms timer. Each tick
 * refreshes those rows and sets the comms, GPS, differential and heading LEDs from the stream's
 * time since last data and from status bits in the database. When the view is disposed, the enable
 * flag is cleared and the timer is disposed.
 */
using System;
using CommonCode;
using System.Windows.Forms;
using System.IO;
using System.Xml.XPath;
using CustomControls;
using PM3.Properties;

namespace PM3
{
    public class PositionControlPresenter
    {
        #region Private members
        private IPositionControlView view;
        /// <summary>
        /// Checked at the top of every tick. It is set when the view loads and cleared when the
        /// view is disposed, so a tick that still arrives after disposal does nothing.
        /// </summary>
        private bool TimerEnabled;
        /// <summary>
        /// Phase of the flashing differential LED. It flips once per tick only while bit 3 of
        /// iARMStatus is set without bit 4, so the LED shows green on one 500 ms tick and grey on
        /// the next.
        /// </summary>
        private bool switchGreenGrayLED;
        private CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance; //reference to the GPS database (singleton)
        /// <summary>
        /// A System.Windows.Forms timer, so Tick is raised through the UI message loop and the
        /// handler can set view members directly.
        /// </summary>
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        #endregion
        #region Constructor
        /// <summary>
        /// Only wires the view's load and dispose events. No grid or timer work happens until the
        /// view raises ControlLoaded.
        /// </summary>
        public PositionControlPresenter(IPositionControlView View)
        {
            view = View;
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
        }
        #endregion
        #region View event handling
        void view_ControlDisposed(object sender, EventArgs e)
        {
            // The flag is cleared and the timer released with the view.
            TimerEnabled = false;
            // Clearing the flag before Dispose means any tick that still runs returns without
            // touching the view.
            timer1.Dispose();
        }
        void view_ControlLoaded(object sender, EventArgs e)
        {
            // Columns, then rows, then the bind call, and only afterwards the timer. This order
            // means the first refresh updates rows that already exist in the bound grid.
            AddColumnsToPropertyControl();
            AddRowsToPropertyControl();
            view.propertiesControlView1_Bind();

            //Set up the timer
            timer1.Enabled = true;
            TimerEnabled = true;
            timer1.Interval = 500; // every 500ms
            timer1.Tick += new EventHandler(timer1_Tick);
            //Invoke first refresh
            timer1_Tick(null, null);
        }
        #endregion
        #region Custom Control setup
        private void AddColumnsToPropertyControl()
        {
            view.propertiesControlView1_Columns.Clear();
            // Four columns: the parameter label, the value, the option selector and an empty
            // padding column. Each row below supplies items for the first three only.
            view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter", "", -2); //autosize header
            view.propertiesControlView1_Columns.Add("ValueColumn", "Value", -2, HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("OptionsColumn", "Option", -2, HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("EmptyColumn", " ", -2, HorizontalAlignment.Right);
        }
        private void AddRowsToPropertyControl()
        {
            view.propertiesControlView1_Rows.Clear();

            // Every row follows one pattern: a fixed label, a read-only value taken from the named
            // property of db or db.DataRxConfig, and then either a drop-down tied to a
            // PocketMaxRegistryHandler property or a blank " " placeholder. The placeholder keeps
            // the row's item count in line with the columns.
            CustomRow RowSerialPort = new CustomRow("SerialPort");
            {
                RowSerialPort.Items.Add("Serial Port");
                RowSerialPort.Items.Add(db, "SerialPortName", EditMode.ReadOnly);
                RowSerialPort.Items.Add(" ");
            }
            CustomRow RowDate = new CustomRow("Date");
            {
                RowDate.Items.Add("Date");
                RowDate.Items.Add(db, "sDateString", EditMode.ReadOnly);
                RowDate.Items.Add(" ");
            }
            CustomRow RowTime = new CustomRow("Time");
            {
                RowTime.Items.Add("Time");
                RowTime.Items.Add(db, "sTimeString", EditMode.ReadOnly);
                RowTime.Items.Add(PocketMaxRegistryHandler.Instance, "sClockTypeIndex", EditMode.DropDown, new string[] { "Local", "UTC", "GPS" }, true);
            }
            CustomRow RowLatitude = new CustomRow("Latitude");
            {
                RowLatitude.Items.Add("Latitude");
                // Latitude and longitude both use sDMSTypeIndex, so picking DMS, DMM or DDD in
                // either row changes the format of both.
                RowLatitude.Items.Add(db, "sLatitude", EditMode.ReadOnly);
                RowLatitude.Items.Add(PocketMaxRegistryHandler.Instance, "sDMSTypeIndex", EditMode.DropDown, new string[] { "DMS", "DMM", "DDD" }, true);
            }
            CustomRow RowLongitude = new CustomRow("Longitude");
            {
                RowLongitude.Items.Add("Longitude");
                RowLongitude.Items.Add(db, "sLongitude", EditMode.ReadOnly);
                RowLongitude.Items.Add(PocketMaxRegistryHandler.Instance, "sDMSTypeIndex", EditMode.DropDown, new string[] { "DMS", "DMM", "DDD" }, true);
            }
            CustomRow RowHeight = new CustomRow("Height");
            {
                RowHeight.Items.Add("Height");
                RowHeight.Items.Add(db, "sHeight", EditMode.ReadOnly);
                RowHeight.Items.Add(PocketMaxRegistryHandler.Instance, "sHeightTypeIndex", EditMode.DropDown, new string[] { "m", "ft"}, true);
            }
            CustomRow RowSpeed = new CustomRow("Speed");
            {
                RowSpeed.Items.Add("Speed");
                RowSpeed.Items.Add(db, "Speed", EditMode.ReadOnly);
                RowSpeed.Items.Add(PocketMaxRegistryHandler.Instance, "sSpeedTypeIndex", EditMode.DropDown, new string[] { "m/s", "km/h", "mph", "knots" }, true);
            }

            CustomRow RowPrecision = new CustomRow("Precision");
            {
                RowPrecision.Items.Add("Precision");
                RowPrecision.Items.Add(db, "sPrecision", EditMode.ReadOnly);
                RowPrecision.Items.Add(PocketMaxRegistryHandler.Instance, "sPrecisionTypeIndex", EditMode.DropDown, new string[] { "CEP (50%)", "1σ (66%)", "2σ (95%)", "3σ (99%)"}, true);
            }
            CustomRow RowCOG = new CustomRow("COG");
            {
                RowCOG.Items.Add("COG");
                RowCOG.Items.Add(db, "COG", EditMode.ReadOnly);
                RowCOG.Items.Add(" ");
            }
            CustomRow RowHDOP = new CustomRow("HDOP");
            {
                RowHDOP.Items.Add("HDOP");
                RowHDOP.Items.Add(db, "sHDOP", EditMode.ReadOnly);
                RowHDOP.Items.Add(" ");
            }
            CustomRow RowSatsUsed = new CustomRow("SatsUsed");
            {
                RowSatsUsed.Items.Add("Sats Used");
                RowSatsUsed.Items.Add(db, "GNSSNumOfSats", EditMode.ReadOnly);
                RowSatsUsed.Items.Add(" ");
            }
            CustomRow RowDiffSource = new CustomRow("DiffSource");
            {
                RowDiffSource.Items.Add("Diff Requested");
                RowDiffSource.Items.Add(db.DataRxConfig, "DiffSource", EditMode.ReadOnly);
                RowDiffSource.Items.Add(" ");
            }
            CustomRow RowDiffType = new CustomRow("DiffType");
            {
                RowDiffType.Items.Add("Diff Used");
                RowDiffType.Items.Add(db.DataRxConfig, "DiffType", EditMode.ReadOnly);
                RowDiffType.Items.Add(" ");
            }
            CustomRow RowDiffAge = new CustomRow("DiffAge");
            {
                RowDiffAge.Items.Add("Diff Age");
                RowDiffAge.Items.Add(db, "sAgeOfDiff", EditMode.ReadOnly);
                RowDiffAge.Items.Add(" ");
            }
            CustomRow RowDiffStatus = new CustomRow("DiffStatus");
            {
                RowDiffStatus.Items.Add("Diff Status");
                RowDiffStatus.Items.Add(db, "DiffStatus", EditMode.ReadOnly);
                RowDiffStatus.Items.Add(" ");
            }
            CustomRow RowReferenceStationID = new CustomRow("ReferenceID");
            {
                RowReferenceStationID.Items.Add("Reference ID");
                RowReferenceStationID.Items.Add(db, "ReferenceStationID", EditMode.ReadOnly);
                RowReferenceStationID.Items.Add(" ");
            }
            
            // The serial port is not used on device - disable related info rows
            if (!(db.miniV))
            {
                // When db.miniV is true, this row is left out and the grid starts at Date.
                view.propertiesControlView1_Rows.Add(RowSerialPort);
            }

            // The order of these Add calls is the on-screen order, not the order in which the rows
            // were built above. For example, Diff Status appears before Diff Age.
            view.propertiesControlView1_Rows.Add(RowDate);
            view.propertiesControlView1_Rows.Add(RowTime);
            view.propertiesControlView1_Rows.Add(RowLatitude);
            view.propertiesControlView1_Rows.Add(RowLongitude);
            view.propertiesControlView1_Rows.Add(RowHeight);
            view.propertiesControlView1_Rows.Add(RowSpeed);
            view.propertiesControlView1_Rows.Add(RowPrecision);
            view.propertiesControlView1_Rows.Add(RowCOG);
            view.propertiesControlView1_Rows.Add(RowHDOP);
            view.propertiesControlView1_Rows.Add(RowSatsUsed);
            view.propertiesControlView1_Rows.Add(RowDiffSource);
            view.propertiesControlView1_Rows.Add(RowDiffType);
            view.propertiesControlView1_Rows.Add(RowDiffStatus);
            view.propertiesControlView1_Rows.Add(RowDiffAge);
            view.propertiesControlView1_Rows.Add(RowReferenceStationID);
        }
        #endregion
        #region Event handlers
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                // Rows are refreshed before the stale-data check, so the values keep updating even
                // while the LEDs are grey.
                view.propertiesControlView1_UpdateRows();

                //Get serial port status every timer interval. This is faster and more reliable than done via event calls.
                int secondsSinceLastData = Convert.ToInt32(view.SerialConnection.Stream.TimeSinceDataReceived.TotalSeconds);
                // Convert.ToInt32 rounds the elapsed seconds to the nearest whole number, with
                // ties going to even. So 2.4 s becomes 2 and keeps the LEDs live, 2.5 s also
                // becomes 2, and 2.6 s becomes 3 and greys them. In practice the cut-off is just
                // over 2.5 seconds.
                if (secondsSinceLastData > 2)
                {
                    //communication with GPS Board is broken...
                    view.pictureBoxCommsLED_Image = Resources.grey_indicator;
                    view.pictureBoxGPSLED_Image = Resources.grey_indicator;
                    view.pictureBoxHeadingLED_Image = Resources.grey_indicator;

                    view.pictureBoxDiffLED_Image = Resources.grey_indicator;
                    // Returning here skips the heading section. The heading label and LED
                    // visibility keep whatever the last live tick set, and only the LED images
                    // turn grey.
                    return;
                }
                view.pictureBoxCommsLED_Image = Resources.green_indicator;
                // The GPS LED depends only on bit 0 of iARMStatus. For example, a status of 17
                // (binary 10001) lights it, and 16 leaves it grey.
                if ((db.iARMStatus & 1) == 1)
                {
                    view.pictureBoxGPSLED_Image = Resources.green_indicator;
                }
                else
                {
                    view.pictureBoxGPSLED_Image = Resources.grey_indicator;
                }

                //As long as DGPS is in use, keep the Diff LED flashing. Data age doesn't concern us.
                if ((db.iARMStatus & 16) == 16) //16 = (1 << 4) bit 4=DGPS used in solution
                {
                    // Bit 4 is checked first, so when bits 4 and 3 are both set (24), the LED
                    // stays steadily green and the flash phase is not advanced.
                    view.pictureBoxDiffLED_Image = Resources.green_indicator;
                }
                else if ((db.iARMStatus & 8) == 8)
                {
                    //Use the flashing LED to indicate DGPS Corrections only (i.e. DGPS Age is 0..99)
                    if (switchGreenGrayLED)
                    {
                        view.pictureBoxDiffLED_Image = Resources.green_indicator;
                    }
                    else
                    {
                        view.pictureBoxDiffLED_Image = Resources.grey_indicator;
                    }
                    // The phase is flipped only on this path, so it carries over from one spell of
                    // bit-3-only status to the next instead of restarting on green.
                    switchGreenGrayLED = !switchGreenGrayLED;
                }
                else
                {
                    view.pictureBoxDiffLED_Image = Resources.grey_indicator;
                }

                //If this is a vector... display heading...
                if (db.IsVector)
                {
                    // The heading label and LED are shown only for vector receivers, and they are
                    // set again on every live tick.
                    view.labelHeadingStatus_Text = "Heading";
                    view.pictureBoxHeadingLED_Visible = true;
                    if (db.DataVectorConfig.ValidHeading)
                    {
                        // A valid heading shows green when it comes from GPS and yellow when it
                        // comes from another source. An invalid heading shows grey whatever its
                        // source.
                        if (db.DataVectorConfig.HeadingFromGPS)
                        {
                            view.pictureBoxHeadingLED_Image = Resources.green_indicator;
                        }
                        else
                        {
                            view.pictureBoxHeadingLED_Image = Resources.yellow_indicator;
                        }
                    }
                    else
                    {
                        view.pictureBoxHeadingLED_Image = Resources.grey_indicator;
                    }
                }
                else
                {
                    // For non-vector receivers the label is blanked and the LED is hidden rather
                    // than greyed.
                    view.labelHeadingStatus_Text = "";
                    view.pictureBoxHeadingLED_Visible = false;
                }
                
            }
        }
        #endregion
    }
}
