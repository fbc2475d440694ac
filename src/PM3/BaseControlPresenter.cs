/*
 * Binds a base-station settings view to the shared GPSDatabase configuration and to the receiver's
 * serial stream. Checkbox handlers copy each toggle into db.DataRxConfig, storing mode flags as
 * "YES"/"NO" strings and message and constellation flags as booleans. Once the control has loaded,
 * a 2-second timer writes $JRTK status commands and copies the stored base status text to the
 * view. Setting a new reference parses the latitude, longitude and height boxes in the chosen
 * angle and height format and writes them as one $JRTK,1 command. SetupBaseReferenceInfo works the
 * other way, formatting the selected stored coordinate into the same boxes. Every format change
 * refreshes those boxes and the converged-coordinates label.
 */
using System;
using System.Windows.Forms;
using CommonCode;

namespace PM3
{
    public class BaseControlPresenter : IBaseControlPresenter
    {
        private IBaseControlView view;
        /// <summary>
        /// db is the process-wide GPSDatabase instance, so every configuration flag and status
        /// string written here is shared with any other code that uses the same instance.
        /// </summary>
        private GPSDatabase db = GPSDatabase.Instance;
        /// <summary>
        /// cr supplies defaultNFI, the number format used for every parse and ToString in this
        /// class, so entered text and displayed values follow one format.
        /// </summary>
        private CommonResources cr = new CommonResources();
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so the Sleep calls in timer1_Tick
        /// hold up the UI while they run.
        /// </summary>
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        /// <summary>
        /// Checked at the start of every tick and cleared on disposal, so a tick that arrives after
        /// disposal does no work.
        /// </summary>
        private bool TimerEnabled;

        public BaseControlPresenter(IBaseControlView View)
        {
            view = View;

            // The view's lifecycle events start and stop the polling timer; the remaining
            // subscriptions connect each control to the handler that updates db or the view.
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
            view.ControlLoaded += new EventHandler(view_ControlLoaded);

            view.numericUpDownBaseCoordsValueChanged += new EventHandler(view_numericUpDownBaseCoordsValueChanged);
            view.buttonReAverageClick += new EventHandler(view_buttonReAverageClick);
            view.buttonSetNewReferenceClick += new EventHandler(view_buttonSetNewReferenceClick);

            //make sure the converged coordinate label updates with each change of the base status label
            view.labelBaseStatusTextChanged += new EventHandler(view_labelBaseStatusTextChanged);

            view.comboBoxDMSSelectedIndexChanged += new EventHandler(view_comboBoxDMSSelectedIndexChanged);
            view.comboBoxDMS2SelectedIndexChanged += new EventHandler(view_comboBoxDMS2SelectedIndexChanged);
            view.comboBoxAltitudeSelectedIndexChanged += new EventHandler(view_comboBoxAltitudeSelectedIndexChanged);



           view.checkBoxBaseModeCheckStateChanged+=new EventHandler(view_checkBoxBaseModeCheckStateChanged);
           view.checkBoxSBASNoRTKModeCheckStateChanged+=new EventHandler(view_checkBoxSBASNoRTKModeCheckStateChanged);
           view.checkBoxFixedLocationModeCheckStateChanged += new EventHandler(view_checkBoxFixedLocationModeCheckStateChanged);

           // Mode settings are stored as strings, and any value containing "YES" shows as checked;
           // the matching handlers write back exactly "YES" or "NO".
           view.checkBoxBaseMode_Checked = (db.DataRxConfig.BaseMode.Contains("YES"));
           view.checkBoxSBASNoRTKMode_Checked = (db.DataRxConfig.SBASNoRTKMode.Contains("YES"));
           view.checkBoxFixedLocationMode_Checked = (db.DataRxConfig.FixedLocationMode.Contains("YES"));

           

            view.checkBoxGNSSOut_GPSCheckStateChanged += new EventHandler(view_checkBoxGNSSOut_GPSCheckStateChanged);
            view.checkBoxGNSSOut_GLONASSCheckStateChanged += new EventHandler(view_checkBoxGNSSOut_GLONASSCheckStateChanged); 
          
            view.checkBoxRTCM3_1004CheckStateChanged += new EventHandler(view_checkBoxRTCM3_1004CheckStateChanged);
            view.checkBoxRTCM3_1005CheckStateChanged += new EventHandler(view_checkBoxRTCM3_1005CheckStateChanged);        
            view.checkBoxRTCM3_1006CheckStateChanged += new EventHandler(view_checkBoxRTCM3_1006CheckStateChanged);
            view.checkBoxRTCM3_1007CheckStateChanged += new EventHandler(view_checkBoxRTCM3_1007CheckStateChanged);          
            view.checkBoxRTCM3_1008CheckStateChanged += new EventHandler(view_checkBoxRTCM3_1008CheckStateChanged);
            view.checkBoxRTCM3_1012CheckStateChanged += new EventHandler(view_checkBoxRTCM3_1012CheckStateChanged);
            view.checkBoxRTCM3_1033CheckStateChanged += new EventHandler(view_checkBoxRTCM3_1033CheckStateChanged);

             // Boolean flags are copied straight into the checkboxes; their handlers copy the
             // checked state back into the same DataRxConfig fields.
             view.checkBoxGNSSOut_GPS_Checked = db.DataRxConfig.IncludeGNSSOut_GPS;
             view.checkBoxGNSSOut_GLONASS_Checked = db.DataRxConfig.IncludeGNSSOut_GLONASS;



            

            view.checkBoxRTCM3_1004_Checked = db.DataRxConfig.IncludeRTCM3_1004;
            view.checkBoxRTCM3_1005_Checked = db.DataRxConfig.IncludeRTCM3_1005;
            view.checkBoxRTCM3_1006_Checked = db.DataRxConfig.IncludeRTCM3_1006;
            view.checkBoxRTCM3_1007_Checked = db.DataRxConfig.IncludeRTCM3_1007;
            view.checkBoxRTCM3_1008_Checked = db.DataRxConfig.IncludeRTCM3_1008;
            view.checkBoxRTCM3_1012_Checked = db.DataRxConfig.IncludeRTCM3_1012;
            view.checkBoxRTCM3_1033_Checked = db.DataRxConfig.IncludeRTCM3_1033;

        }

        /// <summary>
        /// Each checkbox handler overwrites one DataRxConfig field with the box's current state and
        /// has no other side effect.
        /// </summary>
        private void view_checkBoxBaseModeCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.BaseMode = (view.checkBoxBaseMode_Checked)?"YES":"NO";
        }

        private void view_checkBoxSBASNoRTKModeCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.SBASNoRTKMode = (view.checkBoxSBASNoRTKMode_Checked) ? "YES" : "NO";
        }

        private void view_checkBoxFixedLocationModeCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.FixedLocationMode = (view.checkBoxFixedLocationMode_Checked) ? "YES" : "NO"; 
        }

        private void view_checkBoxGNSSOut_GPSCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeGNSSOut_GPS= view.checkBoxGNSSOut_GPS_Checked;
        }

        private void view_checkBoxGNSSOut_GLONASSCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeGNSSOut_GLONASS= view.checkBoxGNSSOut_GLONASS_Checked;
        }
       
       private void view_checkBoxRTCM3_1004CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1004 = view.checkBoxRTCM3_1004_Checked;
        }
        private void view_checkBoxRTCM3_1005CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1005 = view.checkBoxRTCM3_1005_Checked;
        }
        private void view_checkBoxRTCM3_1006CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1006 = view.checkBoxRTCM3_1006_Checked;
        }
        private void view_checkBoxRTCM3_1007CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1007 = view.checkBoxRTCM3_1007_Checked;
        }
        private void view_checkBoxRTCM3_1008CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1008 = view.checkBoxRTCM3_1008_Checked;
        }
        private void view_checkBoxRTCM3_1012CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1012 = view.checkBoxRTCM3_1012_Checked;
        }
        private void view_checkBoxRTCM3_1033CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1033 = view.checkBoxRTCM3_1033_Checked;
        }

        /// <summary>
        /// Every receiver command in this class goes through this single write to the view's serial
        /// stream.
        /// </summary>
        private void OnWriteLine(string str)
        {
            view.SerialConnection.Stream.WriteLine(str);
        }

        /// <summary>
        /// Runs every 2000 ms once the control has loaded. Roughly 300 ms of Sleep per tick spaces
        /// the commands apart.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (TimerEnabled)
            {
                 // Polling is skipped while NTRIP is active or RTK is not authorized, but the
                 // coordinate selector and the status label are still refreshed below.
                 if ((!db.bNTRIPActive) && (db.AuthorizedRTK))
                {
                    // Each suppression flag in db is set just before the command it pairs with is
                    // written.
                    db.bSupressNextRTK1 = true;
                    OnWriteLine("$JRTK,1");
                    System.Threading.Thread.Sleep(100);
                    
                    db.bSupressNextRTK1Other = true;
                    OnWriteLine("$JRTK,1,OTHER");
                    System.Threading.Thread.Sleep(100);

                    // $JRTK,6 is written only while BaseReferenceTimeToConverge is nonzero.
                    // Setting a new reference or re-averaging sets it to 300.
                    if (db.BaseReferenceTimeToConverge != 0)
                    {
                        db.bSupressNextRTK6 = true;
                        OnWriteLine("$JRTK,6");
                    }
                    System.Threading.Thread.Sleep(100);

                }

                view.numericUpDownBaseCoords_Visible = true;
                // Copies the status string kept in db into the label. A change of text raises
                // labelBaseStatusTextChanged, which updates the converged-coordinates label.
                view.labelBaseStatus_Text = db.sBaseReferenceStatus;
            }
        }

        /// <summary>
        /// Restores both format indices from the shared settings, starts the 2000 ms timer and
        /// fills the coordinate boxes from the selected stored entry.
        /// </summary>
        private void view_ControlLoaded(object sender, EventArgs e)
        {
            view.numericUpDownBaseCoords_Visible = true;
            view.comboBoxDMS_SelectedIndex = PocketMaxRegistryHandler.Instance.DMSTypeIndex;
            view.comboBoxAltitude_SelectedIndex = PocketMaxRegistryHandler.Instance.HeightTypeIndex;

            timer1.Interval = 2000;
            timer1.Enabled = true;
            TimerEnabled = true;

            // The Tick handler is attached here rather than in the constructor, so polling starts
            // only after the control has loaded.
            timer1.Tick += new EventHandler(timer1_Tick);

            SetupBaseReferenceInfo();
        }

        /// <summary>
        /// Parses latitude, then longitude, then height. The first box that fails to parse gets
        /// focus and the method returns, so nothing is sent unless all three parse.
        /// </summary>
        private void view_buttonSetNewReferenceClick(object sender, EventArgs e)
        {
            double dblLatitude = 0, dblLongitude =0;
            float fHeight =0;
            string[] latitude;
            string[] longitude;
            int latitude_direction, longitude_direction, DMS_index;

            try
            {
                // Splits on apostrophe, double quote, degree sign and space, so "45 30 15" gives
                // ["45","30","15"]. Adjacent separators, as in "45° 30", produce an empty entry
                // that fails to parse and lands in the catch.
                latitude = view.textBoxLatitude_Text.Split("\'\"° ".ToCharArray());
                latitude_direction = 1;
                // The sign is taken from the degrees entry. The string test is needed because "-0"
                // parses to -0.0, which is not < 0. Example: "-0 30 0" gives direction -1 and -0 -
                // 30/60 = -0.5.
                if (double.Parse(latitude[0], cr.defaultNFI) < 0 || latitude[0].Trim().StartsWith("-", StringComparison.Ordinal)) latitude_direction = -1;

                DMS_index = PocketMaxRegistryHandler.Instance.DMSTypeIndex;
                // Index 0 expects degrees, minutes and seconds. Example: "-45 30 15" gives -45 -
                // 0.5 - 0.0041667 = -45.5041667. A missing entry throws IndexOutOfRange and is
                // handled like a parse failure.
                switch (DMS_index)
                {
                    case 0:
                        dblLatitude = double.Parse(latitude[0], cr.defaultNFI)
                            + latitude_direction * (double.Parse(latitude[1], cr.defaultNFI) / 60)
                            + latitude_direction * (double.Parse(latitude[2], cr.defaultNFI) / 3600);
                        break;
                    // Index 1 expects degrees and decimal minutes. Example: "45 30.5" gives 45 +
                    // 0.508333 = 45.508333.
                    case 1:
                        dblLatitude = double.Parse(latitude[0], cr.defaultNFI)
                            + latitude_direction * (double.Parse(latitude[1], cr.defaultNFI) / 60);
                        break;
                    // Index 2 takes decimal degrees as is. Any other index matches no case, so the
                    // value stays 0.
                    case 2:
                        dblLatitude = double.Parse(latitude[0], cr.defaultNFI);
                        break;
                }
            }
            catch (Exception)
            {
                view.textBoxLatitude_Focus();
                return;
            }

            try
            {
                // Longitude follows the same sign rule and format cases as latitude above.
                longitude = view.textBoxLongitude_Text.Split("\'\"° ".ToCharArray());
                longitude_direction = 1;
                if (double.Parse(longitude[0], cr.defaultNFI) < 0 || longitude[0].Trim().StartsWith("-", StringComparison.Ordinal)) longitude_direction = -1;

                switch (PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0:
                        dblLongitude = double.Parse(longitude[0], cr.defaultNFI)
                            + longitude_direction * (double.Parse(longitude[1], cr.defaultNFI) / 60)
                            + longitude_direction * (double.Parse(longitude[2], cr.defaultNFI) / 3600);
                        break;
                    case 1:
                        dblLongitude = double.Parse(longitude[0], cr.defaultNFI)
                            + longitude_direction * (double.Parse(longitude[1], cr.defaultNFI) / 60);
                        break;
                    case 2:
                        dblLongitude = double.Parse(longitude[0], cr.defaultNFI);
                        break;
                }
            }
            catch (Exception)
            {
                view.textBoxLongitude_Focus();
                return;
            }
            
            try
            {
                // With height index 1 the entry is read as feet and converted to metres: 328.084
                // ft / 3.28084 = 100 m. Any other index takes the entry as metres.
                fHeight = float.Parse(view.textBoxHeight_Text, cr.defaultNFI);
                if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 1)
                    fHeight = fHeight / 3.28084f;
            }
            catch (Exception)
            {
                view.textBoxHeight_Focus();
                return;
            }



            // The new reference is written with up to 8 decimal places of degrees and 3 of height.
            // After a 250 ms pause, plain and OTHER $JRTK,1 commands follow, each preceded by its
            // suppression flag.
            db.bSupressNextRTK1 = true;
            OnWriteLine("$JRTK,1," + dblLatitude.ToString("#.########", cr.defaultNFI) + "," + dblLongitude.ToString("#.########", cr.defaultNFI)
                + "," + fHeight.ToString("#.###", cr.defaultNFI));
            System.Threading.Thread.Sleep(250);
            db.bSupressNextRTK1 = true;
            OnWriteLine("$JRTK,1");
            db.bSupressNextRTK1Other = true;
            OnWriteLine("$JRTK,1,OTHER");
            System.Threading.Thread.Sleep(100);

            // Clearing the status and setting the countdown to 300 restarts the convergence wait
            // that the timer polls with $JRTK,6.
            db.sBaseReferenceStatus = "";
            db.BaseReferenceTimeToConverge = 300;
        }

        /// <summary>
        /// Keeps both DMS combo boxes and the stored index in step, then reformats the coordinate
        /// boxes and the converged label in the new format.
        /// </summary>
        private void view_comboBoxDMSSelectedIndexChanged(object sender, EventArgs e)
        {
            view.comboBoxDMS2_SelectedIndex = view.comboBoxDMS_SelectedIndex;
            PocketMaxRegistryHandler.Instance.DMSTypeIndex = view.comboBoxDMS_SelectedIndex;
            SetupBaseReferenceInfo();

            // Called directly with null sender and args; the handler uses neither.
            view_labelBaseStatusTextChanged(null, null);
        }
        
        private void view_comboBoxDMS2SelectedIndexChanged(object sender, EventArgs e)
        {
            view.comboBoxDMS_SelectedIndex = view.comboBoxDMS2_SelectedIndex;
            PocketMaxRegistryHandler.Instance.DMSTypeIndex = view.comboBoxDMS2_SelectedIndex;
            SetupBaseReferenceInfo();

            view_labelBaseStatusTextChanged(null, null);
        }

        /// <summary>
        /// Stores the new height unit index, then reformats the height box and the converged label.
        /// </summary>
        private void view_comboBoxAltitudeSelectedIndexChanged(object sender, EventArgs e)
        {
            PocketMaxRegistryHandler.Instance.HeightTypeIndex = view.comboBoxAltitude_SelectedIndex;
            SetupBaseReferenceInfo();
            view_labelBaseStatusTextChanged(null, null);
        }

        /// <summary>
        /// Only the exact status text "Converged" shows the stored reference coordinates. Any other
        /// text, including empty, clears the label.
        /// </summary>
        private void view_labelBaseStatusTextChanged(object sender, System.EventArgs e)
        {
            if (view.labelBaseStatus_Text == "Converged")
            {
                view.labelBaseConvergedCoords_Text = "Current Reference Location:\n       " + db.sBaseReferenceLatitude
                    + "\n       " + db.sBaseReferenceLongitude + "\n       " + db.sBaseReferenceHeight;

                // If the latitude box is still empty when convergence is reported, the boxes are
                // filled from the selected stored entry.
                if (view.textBoxLatitude_Text.Length == 0)
                    SetupBaseReferenceInfo();

            }
            else
            {
                view.labelBaseConvergedCoords_Text = "";
            }
        }

        /// <summary>
        /// Writes $JRTK,1,R and restarts the convergence wait, the same steps as
        /// view_buttonReAverageClick.
        /// </summary>
        private void buttonReAverage_Click(object sender, System.EventArgs e)
        {
            db.bSupressNextRTK1 = true;
            
            OnWriteLine("$JRTK,1,R");

            db.sBaseReferenceStatus = "";
            db.BaseReferenceTimeToConverge = 300;
        }

        /// <summary>
        /// The selector value is a 1-based position in BaseKnownCoordinatesList and is clamped to
        /// the list length. Values 1 to 3 also set the memory-location caption; other values leave
        /// it unchanged.
        /// </summary>
        private void view_numericUpDownBaseCoordsValueChanged(object sender, System.EventArgs e)
        {
            if (view.numericUpDownBaseCoords_Value > db.BaseKnownCoordinatesList.Length)
                view.numericUpDownBaseCoords_Value = db.BaseKnownCoordinatesList.Length;

            if (view.numericUpDownBaseCoords_Value == 1)
                view.labelMemoryLocation_Text = "Memory Location - [Reference]";
            else if (view.numericUpDownBaseCoords_Value == 2)
                view.labelMemoryLocation_Text = "Memory Location - [Manual]";
            else if (view.numericUpDownBaseCoords_Value == 3)
                view.labelMemoryLocation_Text = "Memory Location - [Auto]";

            SetupBaseReferenceInfo();
        }

        /// <summary>
        /// Writes the $JRTK,1,R command with its suppression flag, clears the status and resets the
        /// countdown to 300 so the timer resumes $JRTK,6 polling.
        /// </summary>
        private void view_buttonReAverageClick(object sender, System.EventArgs e)
        {
            db.bSupressNextRTK1 = true;
            
            OnWriteLine("$JRTK,1,R");

            db.sBaseReferenceStatus = "";
            db.BaseReferenceTimeToConverge = 300;
        }

        /// <summary>
        /// Formats entry (selector value - 1) of BaseKnownCoordinatesList into the three boxes
        /// using the stored DMS and height indices. It is the inverse of the parsing in
        /// view_buttonSetNewReferenceClick.
        /// </summary>
        private void SetupBaseReferenceInfo()
        {
            try
            {
                double minLat, secLat, minLon, secLon;
                switch (PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    // Works on the absolute value and puts the sign back through DegreesText.
                    // Example: -45.5041667 gives fraction 0.5041667 * 60 = 30.25 minutes, seconds
                    // 0.25 * 60 = 15, shown as "-45 30 15".
                    case 0: //Degree Minute Second
                        minLat = (Math.Abs(db.BaseKnownCoordinatesList[(int)(view.numericUpDownBaseCoords_Value - 1)].dLatitude) 
                            - (int)Math.Abs(db.BaseKnownCoordinatesList[(int)(view.numericUpDownBaseCoords_Value - 1)].dLatitude)) * 60;
                        secLat = (minLat - (int)minLat) * 60;
                        minLat = (int)minLat;
                        view.textBoxLatitude_Text = DegreesText(db.BaseKnownCoordinatesList[(int)(view.numericUpDownBaseCoords_Value - 1)].dLatitude) + " " + minLat.ToString("0#", cr.defaultNFI) + " " + secLat.ToString("0#.#####", cr.defaultNFI);
                        break;
                    // Decimal minutes only. Example: 45.508333 gives 0.508333 * 60 = 30.5, shown
                    // after "45".
                    case 1: //Degree Minute Decimal
                        minLat = (Math.Abs(db.BaseKnownCoordinatesList[(int)(view.numericUpDownBaseCoords_Value - 1)].dLatitude)
                            - (int)Math.Abs(db.BaseKnownCoordinatesList[(int)(view.numericUpDownBaseCoords_Value - 1)].dLatitude)) * 60;
                        view.textBoxLatitude_Text = DegreesText(db.BaseKnownCoordinatesList[(int)(view.numericUpDownBaseCoords_Value - 1)].dLatitude) + " " + minLat.ToString("0#.######", cr.defaultNFI);
                        break;
                    // Index 2 and any unknown index show plain decimal degrees.
                    case 2: //Decimal Degree
                    default:
                        view.textBoxLatitude_Text = db.BaseKnownCoordinatesList[(int)(view.numericUpDownBaseCoords_Value - 1)].dLatitude.ToString("###.########", cr.defaultNFI);
                        break;
                }
                switch (PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0: //Degree Minute Second                    
                        minLon = (Math.Abs(db.BaseKnownCoordinatesList[(int)(view.numericUpDownBaseCoords_Value - 1)].dLongitude)
                            - (int)Math.Abs(db.BaseKnownCoordinatesList[(int)(view.numericUpDownBaseCoords_Value - 1)].dLongitude)) * 60;
                        secLon = (minLon - (int)minLon) * 60;
                        minLon = (int)minLon;
                        view.textBoxLongitude_Text = DegreesText(db.BaseKnownCoordinatesList[(int)(view.numericUpDownBaseCoords_Value - 1)].dLongitude) + " " + minLon.ToString("0#", cr.defaultNFI) + " " + secLon.ToString("0#.#####", cr.defaultNFI);
                        break;
                    case 1: //Degree Minute Decimal
                        minLon = (Math.Abs(db.BaseKnownCoordinatesList[(int)(view.numericUpDownBaseCoords_Value - 1)].dLongitude)
                            - (int)Math.Abs(db.BaseKnownCoordinatesList[(int)(view.numericUpDownBaseCoords_Value - 1)].dLongitude)) * 60;                          
                        view.textBoxLongitude_Text = DegreesText(db.BaseKnownCoordinatesList[(int)(view.numericUpDownBaseCoords_Value - 1)].dLongitude) + " " + minLon.ToString("0#.######", cr.defaultNFI);
                        break;
                    case 2: //Decimal Degree
                    default:
                        view.textBoxLongitude_Text = db.BaseKnownCoordinatesList[(int)(view.numericUpDownBaseCoords_Value - 1)].dLongitude.ToString("###.########", cr.defaultNFI);
                        break;
                }
                // Stored height is in metres. Index 1 multiplies by 3.28084, so 100 m is shown as
                // about 328.084.
                if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 1)
                    //Display Ellipsoidal Height in Feet
                    view.textBoxHeight_Text = (db.BaseKnownCoordinatesList[(int)(view.numericUpDownBaseCoords_Value - 1)].fHeight * 3.28084f).ToString(cr.defaultNFI);
                else
                    //Display Ellipsoidal Height in Meters
                    view.textBoxHeight_Text = db.BaseKnownCoordinatesList[(int)(view.numericUpDownBaseCoords_Value - 1)].fHeight.ToString(cr.defaultNFI);
            }
            //This exception is for the case where the knownCoords have not been initialized (this really shouldn't occur nowadays)
            catch (Exception)
            {
                 // Any failure, such as an empty list or selector value 0 giving index -1, blanks
                 // all three boxes instead of leaving stale values.
                 view.textBoxLatitude_Text = "";
                 view.textBoxLongitude_Text = "";
                 view.textBoxHeight_Text = "";
            }
        }

        /// <summary>
        /// The flag is cleared before the timer is disposed, so a tick already queued returns
        /// without writing to the serial stream.
        /// </summary>
        void view_ControlDisposed(object sender, EventArgs e)
        {
            TimerEnabled = false;
            timer1.Dispose();
        }

        /// <summary>
        /// The cast truncates toward zero, so values between -1 and 0 would lose their sign. The
        /// "-" is added back in that case: -0.5 gives "-0", -45.5 gives "-45", 12.9 gives "12".
        /// </summary>
        private string DegreesText(double value)
        {
            return ((value < 0 && (int)value == 0) ? "-" : "") + ((int)value).ToString(cr.defaultNFI);
        }
    }
}
