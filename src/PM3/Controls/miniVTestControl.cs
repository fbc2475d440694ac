/*
 * Runs a miniV production test as a state machine driven by timer1: every tick handles the current
 * eminivTestState and then steps to the next member, so the enum order is the test order. Each
 * phase reads live values that other code writes into the shared GPSDatabase singleton, and shows
 * a result in a numbered label. Some phases also send commands over the serial connection or stop
 * the timer to show a modal prompt. The start button toggles the timer, saves the expected values
 * and resets all results. The save button writes the label texts and collected messages, then
 * appends the receiver log captured in a temp file during the run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

using CommonCode;

namespace PM3.Controls
{
    public partial class miniVTestControl : UserControl
    {
        /// <summary>
        /// Shared database singleton; every measurement (SNRs, tilts, heading, gyro sums, version
        /// strings, serial number) is read from here. The values are whatever other code last
        /// stored there when the tick fires.
        /// </summary>
        private GPSDatabase db = GPSDatabase.Instance;

        /// <summary>
        /// Serial link supplied by the host; its Stream is used to send configuration and
        /// diagnostic commands at fixed steps of the sequence.
        /// </summary>
        private SerialConnection _myConnection;
        /// <summary>
        /// Steps of the test. timer1_Tick ends with `_myState += 1`, so a member's position decides
        /// when it runs, and inserting, removing or reordering members changes the sequence. Most
        /// checks use a setup or message step, three read steps, then a verification step.
        /// </summary>
        private enum eminivTestState
        {
            /// <summary>
            /// Starting state set by ResetTest; its tick only arms log capture into the temp file.
            /// </summary>
            idle,
            /// <summary>
            /// Shows the flat-surface prompt and sends the tilt calibration commands before any
            /// checks run.
            /// </summary>
            flatTiltCalibration,
            communications,
            masterSNRsetup,
            masterSNRread1,
            masterSNRread2,
            masterSNRread3,
            masterSNRverification,
            slaveSNRsetup,
            slaveSNRread1,
            slaveSNRread2,
            slaveSNRread3,
            slaveSNRverification,
            Headingread1,
            Headingread2,
            Headingread3,
            HeadingVerification,
            positiveTiltmessage,
            positiveTiltRead1,
            positiveTiltRead2,
            positiveTiltRead3,
            positiveTiltVerification,
            negativeTiltmessage,
            negativeTiltRead1,
            negativeTiltRead2,
            negativeTiltRead3,
            negativeTiltVerification,
            positiveRollmessage,
            positiveRollRead1,
            positiveRollRead2,
            positiveRollRead3,
            positiveRollVerification,
            negativeRollmessage,
            negativeRollRead1,
            negativeRollRead2,
            negativeRollRead3,
            negativeRollVerification,
            /// <summary>
            /// The static gyro block runs after the roll checks; its averaged result becomes the
            /// baseline for the dynamic gyro block.
            /// </summary>
            staticgyroMessage,
            staticgyroRead1,
            staticgyroRead2,
            staticgyroRead3,
            staticgyroVerification,
            /// <summary>
            /// Ten read states, split five and five around dynamicgyroMessage2, match two
            /// five-second rotations once the interval drops to 1000 ms.
            /// </summary>
            dynamicgyroMessage1,
            dynamicgyroRead1,
            dynamicgyroRead2,
            dynamicgyroRead3,
            dynamicgyroRead4,
            dynamicgyroRead5,
            dynamicgyroMessage2,
            dynamicgyroRead6,
            dynamicgyroRead7,
            dynamicgyroRead8,
            dynamicgyroRead9,
            dynamicgyroRead10,
            dynamicgyroVerification,
            /// <summary>
            /// Last handled state. The increment after it moves the state past the end, but the
            /// timer is already off and the next start calls ResetTest.
            /// </summary>
            done
        };

        // miniV Test Data Report
        private int iMaxMasterSNR;
        /// <summary>
        /// Same running maximum for the slave phase, filled by ReadMaxSlaveSNR.
        /// </summary>
        private int iMaxSlaveSNR;
        /// <summary>
        /// Sum of three raw X tilt reads until positiveTiltVerification divides by 3; the Y fields
        /// and the negative field work the same way.
        /// </summary>
        private double dPositiveXTilt;
        private double dNegativeXTilt;
        private double dPositiveYTilt;
        private double dNegativeYTilt;
        /// <summary>
        /// Sum of three heading reads, or 9999 once any read lacked a valid heading;
        /// HeadingVerification averages it.
        /// </summary>
        private double dHeading;
        /// <summary>
        /// Text of each communications and configuration check, one line per check with CRLF
        /// endings. It goes into the saved report directly after label1's text.
        /// </summary>
        private string sComsMessages;
        /// <summary>
        /// Sum of three per-read gyro averages, then their integer mean; it is the baseline for the
        /// dynamic gyro limits.
        /// </summary>
        private int iStaticGyroAccumulations;
        /// <summary>
        /// Lowest and highest per-read gyro averages seen during both rotations; both start from
        /// the static baseline when the dynamic step begins.
        /// </summary>
        private int iDynamicGyroAccumulationsMin;
        private int iDynamicGyroAccumulationsMax;
        /// <summary>
        /// Number of times the operator chose to repeat the dynamic gyro step; written to the
        /// report only when above zero.
        /// </summary>
        private int iDynamicGyroRetries;

        /// <summary>
        /// Current step; read and advanced only in timer1_Tick, except that ResetTest sets idle and
        /// the dynamic retry jumps back to dynamicgyroMessage1.
        /// </summary>
        private eminivTestState _myState;

        /// <summary>
        /// Accepted tilt magnitude range in the units of fRawXTilt/fRawYTilt. Positive checks use
        /// 25 to 35; negative checks mirror it as -35 to -25, both ends inclusive.
        /// </summary>
        private const double c_dMaxTiltValue = 35.0;
        private const double c_dMinTiltValue = 25.0;

        /// <summary>
        /// Raised when the title bar X button is clicked, passing the button's sender and args; the
        /// host decides what closing means.
        /// </summary>
        public event EventHandler buttonCloseClick;

        /// <summary>
        /// Takes the serial connection used for commands, fills the expected-value boxes from the
        /// values stored in PocketMaxRegistryHandler, and then puts the test in its idle state.
        /// </summary>
        public miniVTestControl(SerialConnection inConnection)
        {
            InitializeComponent();

            _myConnection = inConnection;

            // Numeric settings are shown with ToString and parsed back with int.Parse when a test
            // starts; string settings are copied as they are.
            textBoxSNRPassFail.Text = PocketMaxRegistryHandler.Instance.miniV_minSNR.ToString();

            textBoxHeading.Text = PocketMaxRegistryHandler.Instance.miniV_Heading.ToString();
            textBoxHeadingError.Text = PocketMaxRegistryHandler.Instance.miniV_HeadingTolerance.ToString();
            textBoxControlName.Text = PocketMaxRegistryHandler.Instance.miniV_contollerName;
            textBoxControllerVersion.Text = PocketMaxRegistryHandler.Instance.miniV_contollerVersion;
            textBoxAppName.Text = PocketMaxRegistryHandler.Instance.miniV_appName;
            textBoxRxAppVersion.Text = PocketMaxRegistryHandler.Instance.miniV_appVersion;
            textBoxSubscriptionCode.Text = PocketMaxRegistryHandler.Instance.miniV_subscode;
            textBoxMCODE.Text = PocketMaxRegistryHandler.Instance.miniV_mcode.ToString();
            textBoxGyro.Text = PocketMaxRegistryHandler.Instance.miniV_gyro.ToString();
			ResetTest();
        }

        /// <summary>
        /// Returns to idle and clears every result. It hides all step labels and the save button
        /// and zeroes every accumulator so a new run never builds on old sums. Called at
        /// construction, on every start or stop toggle, and after a report is saved.
        /// </summary>
        private void ResetTest()
        {
            _myState = eminivTestState.idle;
			label1.Visible = false;
            label2.Visible = false;
            label3.Visible = false;
            label4.Visible = false;
            label5.Visible = false;
            label6.Visible = false;
            label7.Visible = false;
			label17.Visible = false;
            label18.Visible = false;
            label19.Visible = false;
			button1.Visible = false;

            iMaxMasterSNR = 0;
            iMaxSlaveSNR = 0;
            dPositiveXTilt = 0.0;
            dNegativeXTilt = 0.0;
            dPositiveYTilt = 0.0;
            dNegativeYTilt = 0.0;
            dHeading = 0.0;
            iStaticGyroAccumulations = 0;
            iDynamicGyroRetries = 0;
            iDynamicGyroAccumulationsMin = 0;
            iDynamicGyroAccumulationsMax = 0;
            sComsMessages = "";
        }

        /// <summary>
        /// Forwards the click to buttonCloseClick subscribers; nothing happens if there are none.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            buttonCloseClick?.Invoke(sender, e);
        }

        /// <summary>
        /// Folds every entry of db.fGPSL1SNRs into the running maximum. Each entry is rounded to
        /// the nearest integer first, so 42.6 counts as 43. Called on three ticks, which keeps the
        /// best value seen over about six seconds.
        /// </summary>
        private void ReadMaxMasterSNR()
        {
            for (int SV = 0; SV < db.fGPSL1SNRs.Length; SV++)
            {
                iMaxMasterSNR = System.Math.Max(Convert.ToInt32(db.fGPSL1SNRs[SV]), iMaxMasterSNR);
            }
        }

        /// <summary>
        /// Runs the same scan over db.fGPSL1SNRs as the master version, but into iMaxSlaveSNR; it
        /// runs after the slave setup command has been sent.
        /// </summary>
        private void ReadMaxSlaveSNR()
        {
            for (int SV = 0; SV < db.fGPSL1SNRs.Length; SV++)
            {
                iMaxSlaveSNR = System.Math.Max(Convert.ToInt32(db.fGPSL1SNRs[SV]), iMaxSlaveSNR);
            }

        }

        /// <summary>
        /// Stops the run from inside a tick. Enabling the timer first means buttonStartTest_Click's
        /// toggle turns it off, so the click handler takes its stop branch: it resets the results,
        /// restores the start text, ends log capture and unlocks the settings.
        /// </summary>
        private void QuitTesting()
        {
            timer1.Enabled = true;
            buttonStartTest_Click(null, null);
        }

        /// <summary>
        /// Temp log path built from the system temp folder and db.SerialNumber. The idle step and
        /// the report writer must compute the same name, so the serial number has to be unchanged
        /// between them.
        /// </summary>
        private string GetTempFileName()
        {
            return Path.GetTempPath() + "miniV_" + db.SerialNumber + ".tmp";
        }

        /// <summary>
        /// Folds the current average gyro reading, accumulation divided by count with integer
        /// division, into the dynamic min and max. It skips the update when the count is zero to
        /// avoid dividing by zero. Example: 90000 / 10 = 9000 raises the max if it was 8750.
        /// </summary>
        private void UpdateMinMaxGyroValues()
        {
            if (db.iRawGyroCount != 0)
            {
                if (db.iRawGyroAccumulation / db.iRawGyroCount < iDynamicGyroAccumulationsMin)
                {
                    iDynamicGyroAccumulationsMin = db.iRawGyroAccumulation / db.iRawGyroCount;
                }
                if (db.iRawGyroAccumulation / db.iRawGyroCount > iDynamicGyroAccumulationsMax)
                {
                    iDynamicGyroAccumulationsMax = db.iRawGyroAccumulation / db.iRawGyroCount;
                }
            }
        }
        /// <summary>
        /// Runs one step of the test on every timer tick, on the UI thread. Steps that show a
        /// MessageBox first turn the timer off, because the dialog keeps processing messages and
        /// would otherwise let further ticks run this method again while it is open.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            switch (_myState)
            {
                case eminivTestState.idle:
                    {
                        // Gives the database the temp path and raises the toggle flag; the done
                        // step and the stop branch later clear the name and raise the flag again.
                        db.sCANRx_AutoStartLoggingFilename = GetTempFileName();
                        db.bCANRx_ToggleAutoLogging = true;
                        label1.Text = "Starting Log File...";
                        break;
                    }

                case eminivTestState.flatTiltCalibration:
                    {
                        // Turns the timer off before the prompt, and turns the start button back
                        // on so the operator can stop the run from here on; buttonStartTest_Click
                        // disabled it at start.
                        timer1.Enabled = false;
                        buttonStartTest.Enabled = true;
                        if (MessageBox.Show("Ensure miniV is on a flat surface for tilt calibration. Press OK to begin.", "miniV Test Control", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            // Two calibration commands are sent one after the other, only after
                            // the operator confirms the unit is flat; Cancel ends the whole run.
                            _myConnection.Stream.WriteLine($"$JATT,T25CAL");
                            _myConnection.Stream.WriteLine($"$JATT,TILTCAL");
                            timer1.Enabled = true;
                        }
                        else
                        {
                            QuitTesting();
                        }
                        break;
                    }

                case eminivTestState.communications:
                    {
                        // Runs every check, even after one fails, so the report lists each result.
                        // Any failure marks the whole step Failed in label1.
                        bool bPass = true;
                        sComsMessages += "Controller Name Check ";
                        // Name check: ControlVersion must begin with the expected controller name.
                        // The version check below only needs the expected version anywhere inside
                        // the same string.
                        if (db.ControlVersion.StartsWith(textBoxControlName.Text) == false)
                        {
                            sComsMessages += "Failed. Expected '" + textBoxControlName.Text + "' but controller starts with '" + db.ControlVersion + "'\r\n";
                            bPass = false;
                        }
                        else
                        {
                            sComsMessages += "Passed (" + textBoxControlName.Text + ")\r\n";
                        }
                        sComsMessages += "Controller Version Check ";
                        if (db.ControlVersion.Contains(textBoxControllerVersion.Text) == false)
                        {
                            sComsMessages += "Failed. Expected '" + textBoxControllerVersion.Text + "' but controller contains with '" + db.ControlVersion + "'\r\n";
                            bPass = false;
                        }
                        else
                        {
                            sComsMessages += "Passed (" + textBoxControllerVersion.Text + ")\r\n";
                        }
                        sComsMessages += "In Use Application Name Check ";
                        if (db.InUseApplicationName.StartsWith(textBoxAppName.Text) == false)
                        {
                            sComsMessages += "Failed. Expected '" + textBoxAppName.Text + "' but in use is '" + db.InUseApplicationName + "'\r\n";
                            bPass = false;
                        }
                        else
                        {
                            sComsMessages += "Passed (" + textBoxAppName.Text + ")\r\n";
                        }
                        sComsMessages += "Other Application Name Check ";
                        // Both the in-use and the other application must start with the same
                        // expected app name, so a unit with two different applications fails here.
                        if (db.OtherApplicationName.StartsWith(textBoxAppName.Text) == false)
                        {
                            sComsMessages += "Failed. Expected '" + textBoxAppName.Text + "' but other is '" + db.OtherApplicationName + "'\r\n";
                            bPass = false;
                        }
                        else
                        {
                            sComsMessages += "Passed (" + textBoxAppName.Text + ")\r\n";
                        }
                        sComsMessages += "Application Version Check ";
                        if (db.InUseAppFWVersion.StartsWith(textBoxRxAppVersion.Text) == false)
                        {
                            sComsMessages += "Failed. Expected '" + textBoxRxAppVersion.Text + "' but version is '" + db.InUseAppFWVersion + "'\r\n";
                            bPass = false;
                        }
                        else
                        {
                            sComsMessages += "Passed (" + textBoxRxAppVersion.Text + ")\r\n";
                        }
                        sComsMessages += "Subscription Check ";
                        // Subscription and MCODE are compared as exact strings, so "088" would not
                        // match "88".
                        if (db.RxSubscriptionValue.ToString() != textBoxSubscriptionCode.Text)
                        {
                            sComsMessages += "Failed. Expected '" + textBoxSubscriptionCode.Text + "' but code is '" + db.RxSubscriptionValue.ToString() + "'\r\n";
                            bPass = false;
                        }
                        else
                        {
                            sComsMessages += "Passed (" + textBoxSubscriptionCode.Text + ")\r\n";
                        }
                        sComsMessages += "MCODE Check ";
                        if (db.DataVectorConfig.N2KMCODE != textBoxMCODE.Text)
                        {
                            sComsMessages += "Failed. Expected '" + textBoxMCODE.Text + "' but code is '" + db.DataVectorConfig.N2KMCODE + "'\r\n";
                            bPass = false;
                        }
                        else
                        {
                            sComsMessages += "Passed (" + textBoxMCODE.Text + ")\r\n";
                        }
                        label1.Text = "1. Communications and RxConfig - " + (bPass ? "Pass" : "Failed");
                        break;
                    }

                case eminivTestState.masterSNRsetup:
                    {
                        label2.Text = "2. Getting ready to read Master SNR...";
                        label2.Visible = true;
                        // Sends the config command with last field 0 before the master reads; the
                        // slave setup sends the same command with 1. The next three ticks then
                        // sample SNRs under that setting.
                        _myConnection.Stream.WriteLine($"$JWCONFIG,12,0\r\n");
                        break;
                    }

                case eminivTestState.masterSNRread1:
                    {
                        label2.Text = "2. Reading Master SNR...";
                        ReadMaxMasterSNR();
                        break;
                    }

                case eminivTestState.masterSNRread2:
                    {
                        label2.Text = "2. Reading Master SNR... ...";
                        ReadMaxMasterSNR();
                        break;
                    }

                case eminivTestState.masterSNRread3:
                    {
                        label2.Text = "2. Reading Master SNR... ... ...";
                        ReadMaxMasterSNR();
                        break;
                    }

                case eminivTestState.masterSNRverification:
                    {
                        label2.Text = "2. Master SNR - ";
                        try
                        {
                            // The parse happens inside the condition, so a non-numeric minimum
                            // throws before "OK" or "Low" is added and only "Invalid Reference" is
                            // shown. Example: max 45 vs 20 gives "2. Master SNR - OK (45 vs 20)".
                            if (iMaxMasterSNR >= int.Parse(textBoxSNRPassFail.Text))
                            {
                                label2.Text += "OK";
                            }
                            else
                            {
                                label2.Text += "Low";
                            }
                            label2.Text += " (" + iMaxMasterSNR.ToString() + " vs " + int.Parse(textBoxSNRPassFail.Text).ToString() + ")";
                        }
                        catch (Exception)
                        {
                            label2.Text += "Invalid Reference";
                        }
                        break;
                    }

                case eminivTestState.slaveSNRsetup:
                    {
                        label3.Text = "3. Getting ready to read Slave SNR...";
                        label3.Visible = true;
                        _myConnection.Stream.WriteLine($"$JWCONFIG,12,1\r\n");
                        break;
                    }

                case eminivTestState.slaveSNRread1:
                    {
                        label3.Text = "3. Reading Slave SNR...";
                        ReadMaxSlaveSNR();
                        break;
                    }

                case eminivTestState.slaveSNRread2:
                    {
                        label3.Text = "3. Reading Slave SNR... ...";
                        ReadMaxSlaveSNR();
                        break;
                    }

                case eminivTestState.slaveSNRread3:
                    {
                        label3.Text = "3. Reading Slave SNR... ... ...";
                        ReadMaxSlaveSNR();
                        break;
                    }

                case eminivTestState.slaveSNRverification:
                    {
                        label3.Text = "3. Slave SNR - ";
                        try
                        {
                            if (iMaxSlaveSNR >= int.Parse(textBoxSNRPassFail.Text))
                            {
                                label3.Text += "OK";
                            }
                            else
                            {
                                label3.Text += "Low";
                            }
                            label3.Text += " (" + iMaxSlaveSNR.ToString() + " vs " + int.Parse(textBoxSNRPassFail.Text).ToString() + ")";
                        }
                        catch (Exception)
                        {
                            label3.Text += "Invalid Reference";
                        }
                        // Sends the last-field-1 config command again after the slave check,
                        // before the heading reads start.
                        _myConnection.Stream.WriteLine($"$JWCONFIG,12,1\r\n");
                        break;
                    }

                case eminivTestState.Headingread1:
                    {
                        label17.Text = "4. Reading Heading...";
                        label17.Visible = true;
                        // A read without a valid heading sets the sum to 9999 so verification can
                        // report no heading; later valid reads still add to that value.
                        if (db.DataVectorConfig.ValidHeading)
                        {
                            dHeading = db.DataVectorConfig.fHeading;
                        }
                        else
                        {
                            dHeading = 9999.0;
                        }
                        break;
                    }

                case eminivTestState.Headingread2:
                    {
                        label17.Text = "4. Reading Heading... ...";
                        label17.Visible = true;
                        if (db.DataVectorConfig.ValidHeading)
                        {
                            dHeading += db.DataVectorConfig.fHeading;
                        }
                        else
                        {
                            dHeading = 9999.0;
                        }
                        break;
                    }

                case eminivTestState.Headingread3:
                    {
                        label17.Text = "4. Reading Heading... ... ...";
                        label17.Visible = true;
                        if (db.DataVectorConfig.ValidHeading)
                        {
                            dHeading += db.DataVectorConfig.fHeading;
                        }
                        else
                        {
                            dHeading = 9999.0;
                        }
                        break;
                    }

                case eminivTestState.HeadingVerification:
                    {
                        // Treats a sum of 9999 or more as a missing heading and skips the
                        // tolerance check.
                        if (dHeading >= 9999.0)
                        {
                            label17.Text = "4. No heading - Failed.";
                        }
                        else
                        {
                            try
                            {
                                double dRef = double.Parse(textBoxHeading.Text);
                                double dError = double.Parse(textBoxHeadingError.Text);
                                // Averages the three reads and shifts negative values up by 360.
                                // Example: reads 179, 181 and 183 sum to 543, giving 181. With
                                // reference 180 and tolerance 10 the window is 170 to 190, so the
                                // result is OK. A reference of -10 becomes 350.
                                dHeading /= 3.0;
                                label17.Text = "4. Heading - ";
                                if (dRef < 0.0)
                                {
                                    dRef += 360.0;
                                }
                                if (dHeading < 0.0)
                                {
                                    dHeading += 360.0;
                                }
                                // Compares against a straight window with no wrap, so a reference
                                // near 0 or 360 accepts only readings on one side of the 0/360
                                // boundary.
                                if ((dHeading <= (dRef + dError)) && (dHeading >= (dRef - dError)))
                                {
                                    label17.Text += "OK";
                                }
                                else
                                {
                                    label17.Text += "Failed";
                                }
                                label17.Text += " (" + (dRef - dError).ToString("0.0") + " <= " + dHeading.ToString("0.0") + " <= " + (dRef + dError).ToString("0.0") + ")";
                            }
                            catch (Exception)
                            {
                                label17.Text = "4. Invalid heading reference.";
                            }
                        }
                        break;
                    }

                case eminivTestState.positiveTiltmessage:
                    {
                        timer1.Enabled = false;
                        // If the operator confirms, the timer restarts and the next three ticks
                        // sample db.fRawXTilt while the unit sits on the jig; Cancel ends the run.
                        if (MessageBox.Show("Place the miniV on the Positive X-axis Tilt test jig. Press OK when done.", "miniV Test Control", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            timer1.Enabled = true;
                            label4.Text = "5. Reading XTilt";
                            label4.Visible = true;
                        }
                        else
                        {
                            QuitTesting();
                        }
                        break;
                    }

                case eminivTestState.positiveTiltRead1:
                    {
                        label4.Text = "5. Reading XTilt... (" + db.fRawXTilt.ToString() + ")";
                        dPositiveXTilt = db.fRawXTilt;
                        break;
                    }

                case eminivTestState.positiveTiltRead2:
                    {
                        label4.Text = "5. Reading XTilt... ... (" + db.fRawXTilt.ToString() + ")";
                        dPositiveXTilt += db.fRawXTilt;
                        break;
                    }

                case eminivTestState.positiveTiltRead3:
                    {
                        label4.Text = "5. Reading XTilt... ... ... (" + db.fRawXTilt.ToString() + ")";
                        dPositiveXTilt += db.fRawXTilt;
                        break;
                    }

                case eminivTestState.positiveTiltVerification:
                    {
                        // Example: reads 30.2, 29.8 and 30.0 average 30.0, which is inside 25 to
                        // 35, so the result is OK; an average of 24.9 fails.
                        dPositiveXTilt /= 3.0;
                        label4.Text = "5. Positive XTilt - ";
                        if ((dPositiveXTilt >= c_dMinTiltValue) && (dPositiveXTilt <= c_dMaxTiltValue))
                        {
                            label4.Text += "OK";
                        }
                        else
                        {
                            label4.Text += "Failed";
                        }
                        label4.Text += " (" + c_dMinTiltValue.ToString("0") + " <= " + dPositiveXTilt.ToString("0.0") + " <= " + c_dMaxTiltValue.ToString("0") + ")";
                        break;
                    }

                case eminivTestState.negativeTiltmessage:
                    {
                        timer1.Enabled = false;
                        if (MessageBox.Show("Place the miniV on the Negative X-axis Tilt test jig. Press OK when done.", "miniV Test Control", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            timer1.Enabled = true;
                            label5.Text = "6. Reading XTilt";
                            label5.Visible = true;
                        }
                        else
                        {
                            QuitTesting();
                        }
                        break;
                    }

                case eminivTestState.negativeTiltRead1:
                    {
                        label5.Text = "6. Reading XTilt... (" + db.fRawXTilt.ToString() + ")";
                        dNegativeXTilt = db.fRawXTilt;
                        break;
                    }

                case eminivTestState.negativeTiltRead2:
                    {
                        label5.Text = "6. Reading XTilt... ... (" + db.fRawXTilt.ToString() + ")";
                        dNegativeXTilt += db.fRawXTilt;
                        break;
                    }

                case eminivTestState.negativeTiltRead3:
                    {
                        label5.Text = "6. Reading XTilt... ... ... (" + db.fRawXTilt.ToString() + ")";
                        dNegativeXTilt += db.fRawXTilt;
                        break;
                    }

                case eminivTestState.negativeTiltVerification:
                    {
                        dNegativeXTilt /= 3.0;
                        label5.Text = "6. Negative XTilt - ";
                        // Mirrored range: the average must lie between -35 and -25 inclusive, so
                        // an average of -30 passes and +30 fails.
                        if ((dNegativeXTilt >= -c_dMaxTiltValue) && (dNegativeXTilt <= -c_dMinTiltValue))
                        {
                            label5.Text += "OK";
                        }
                        else
                        {
                            label5.Text += "Failed";
                        }
                        label5.Text += " (" + (-c_dMaxTiltValue).ToString("0") + " <= " + dNegativeXTilt.ToString("0.0") + " <= " + (-c_dMinTiltValue).ToString("0") + ")";
                        break;
                    }

                case eminivTestState.positiveRollmessage:
                    {
                        timer1.Enabled = false;
                        if (MessageBox.Show("Place the miniV on the Positive Y-axis Tilt test jig. Press OK when done.", "miniV Test Control", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            timer1.Enabled = true;
                            label6.Text = "7. Reading YTilt";
                            label6.Visible = true;
                        }
                        else
                        {
                            QuitTesting();
                        }
                        break;
                    }

                case eminivTestState.positiveRollRead1:
                    {
                        label6.Text = "7. Reading YTilt... (" + db.fRawYTilt.ToString() + ")";
                        dPositiveYTilt = db.fRawYTilt;
                        break;
                    }

                case eminivTestState.positiveRollRead2:
                    {
                        label6.Text = "7. Reading YTilt... ... (" + db.fRawYTilt.ToString() + ")";
                        dPositiveYTilt += db.fRawYTilt;
                        break;
                    }

                case eminivTestState.positiveRollRead3:
                    {
                        label6.Text = "7. Reading YTilt... ... ... (" + db.fRawYTilt.ToString() + ")";
                        dPositiveYTilt += db.fRawYTilt;
                        break;
                    }

                case eminivTestState.positiveRollVerification:
                    {
                        // Y axis check uses the same 25 to 35 limits as the X axis, applied to
                        // db.fRawYTilt.
                        dPositiveYTilt /= 3.0;
                        label6.Text = "7. Positive YTilt - ";
                        if ((dPositiveYTilt >= c_dMinTiltValue) && (dPositiveYTilt <= c_dMaxTiltValue))
                        {
                            label6.Text += "OK";
                        }
                        else
                        {
                            label6.Text += "Failed";
                        }
                        label6.Text += " (" + c_dMinTiltValue.ToString("0") + " <= " + dPositiveYTilt.ToString("0.0") + " <= " + c_dMaxTiltValue.ToString("0") + ")";
                        break;
                    }

                case eminivTestState.negativeRollmessage:
                    {
                        timer1.Enabled = false;
                        if (MessageBox.Show("Place the miniV on the Negative Y-axis Tilt test jig. Press OK when done.", "miniV Test Control", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            timer1.Enabled = true;
                            label7.Text = "8. Reading YTilt";
                            label7.Visible = true;
                        }
                        else
                        {
                            QuitTesting();
                        }
                        break;
                    }

                case eminivTestState.negativeRollRead1:
                    {
                        label7.Text = "8. Reading YTilt... (" + db.fRawYTilt.ToString() + ")";
                        dNegativeYTilt = db.fRawYTilt;
                        break;
                    }

                case eminivTestState.negativeRollRead2:
                    {
                        label7.Text = "8. Reading YTilt... ... (" + db.fRawYTilt.ToString() + ")";
                        dNegativeYTilt += db.fRawYTilt;
                        break;
                    }

                case eminivTestState.negativeRollRead3:
                    {
                        label7.Text = "8. Reading YTilt... ... ... (" + db.fRawYTilt.ToString() + ")";
                        dNegativeYTilt += db.fRawYTilt;
                        break;
                    }

                case eminivTestState.negativeRollVerification:
                    {
                        // Negative Y average must lie between -35 and -25 inclusive, the same as
                        // the negative X check.
                        dNegativeYTilt /= 3.0;
                        label7.Text = "8. Negative YTilt - ";
                        if ((dNegativeYTilt >= -c_dMaxTiltValue) && (dNegativeYTilt <= -c_dMinTiltValue))
                        {
                            label7.Text += "OK";
                        }
                        else
                        {
                            label7.Text += "Failed";
                        }
                        label7.Text += " (" + (-c_dMaxTiltValue).ToString("0") + " <= " + dNegativeYTilt.ToString("0.0") + " <= " + (-c_dMinTiltValue).ToString("0") + ")";
                        break;
                    }


                case eminivTestState.staticgyroMessage:
                    {
                        timer1.Enabled = false;
                        if (MessageBox.Show("Place the miniV on a flat surface. Press OK when done.", "miniV Test Control", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            timer1.Enabled = true;
                            label18.Text = "9. Checking static gyro";
                            label18.Visible = true;
                            // Turns receiver diagnostics on for the gyro steps;
                            // dynamicgyroVerification turns them off except on the retry path,
                            // which returns before that command.
                            _myConnection.Stream.WriteLine($"MINIV,DIAGNOSTICS,YES");
                        }
                        else
                        {
                            QuitTesting();
                        }
                        break;
                    }

                case eminivTestState.staticgyroRead1:
                    {
                        label18.Text = "9. Checking static gyro...";
                        try
                        {
                            // Per-read average gyro value using integer division; a zero count
                            // throws DivideByZeroException, and the catch sets the sum to 0.
                            iStaticGyroAccumulations = db.iRawGyroAccumulation / db.iRawGyroCount;
                        }
                        catch (Exception)
                        {
                            iStaticGyroAccumulations = 0;
                        }
                        break;
                    }

                case eminivTestState.staticgyroRead2:
                    {
                        label18.Text = "9. Checking static gyro... ...";
                        try
                        {
                            // Adds the second average. If the count is zero, the catch clears the
                            // total, including the earlier reads, so a gap in gyro data pulls the
                            // final average down.
                            iStaticGyroAccumulations += db.iRawGyroAccumulation / db.iRawGyroCount;
                        }
                        catch (Exception)
                        {
                            iStaticGyroAccumulations = 0;
                        }
                        break;
                    }

                case eminivTestState.staticgyroRead3:
                    {
                        label18.Text = "9. Checking static gyro... ... ...";
                        try
                        {
                            iStaticGyroAccumulations += db.iRawGyroAccumulation / db.iRawGyroCount;
                        }
                        catch (Exception)
                        {
                            iStaticGyroAccumulations = 0;
                        }
                        break;
                    }

                case eminivTestState.staticgyroVerification:
                    {
                        // Integer mean of the three averages; for example, a sum of 26251 gives
                        // 8750.
                        iStaticGyroAccumulations /= 3;
                        label18.Text = "9. Static gyro - ";
                        try
                        {
                            // Pass band is exclusive, from 85% to 115% of the expected value. With
                            // 8750 that is 7437.5 to 10062.5, so 8750 passes and 7400 fails. A
                            // non-numeric expected value makes the step "Failed!".
                            if ((iStaticGyroAccumulations > (int.Parse(textBoxGyro.Text) * 0.85)) && (iStaticGyroAccumulations < (int.Parse(textBoxGyro.Text) * 1.15)))
                            {
                                label18.Text += "OK";
                            }
                            else
                            {
                                label18.Text += "Failed";
                            }
                            label18.Text += " (" + (int.Parse(textBoxGyro.Text) * 0.85).ToString("0") + " < " + iStaticGyroAccumulations.ToString() + " < " + (int.Parse(textBoxGyro.Text) * 1.15).ToString("0") + ")";
                        }
                        catch (Exception)
                        {
                            label18.Text += "Failed!";
                        }
                        break;
                    }

                case eminivTestState.dynamicgyroMessage1:
                    {
                        timer1.Enabled = false;
                        if (MessageBox.Show("Press OK and then rotate the miniV 360° clockwise at a constant rate over the next 5 seconds.", "miniV Test Control", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            // Faster ticks for the rotations: five reads at 1000 ms cover the five
                            // seconds the prompt asks for. buttonStartTest_Click restores 2000 ms
                            // on the next toggle.
                            timer1.Interval = 1000;
                            timer1.Enabled = true;
                            label19.Text = "10. Checking dynamic gyro";
                            label19.Visible = true;
                            // Min and max both start at the static baseline, so to pass they must
                            // move away from it during rotation.
                            iDynamicGyroAccumulationsMin = iStaticGyroAccumulations;
                            iDynamicGyroAccumulationsMax = iStaticGyroAccumulations;
                        }
                        else
                        {
                            QuitTesting();
                        }
                        break;
                    }

                case eminivTestState.dynamicgyroRead1:
                case eminivTestState.dynamicgyroRead2:
                case eminivTestState.dynamicgyroRead3:
                case eminivTestState.dynamicgyroRead4:
                case eminivTestState.dynamicgyroRead5:
                case eminivTestState.dynamicgyroRead6:
                case eminivTestState.dynamicgyroRead7:
                case eminivTestState.dynamicgyroRead8:
                case eminivTestState.dynamicgyroRead9:
                case eminivTestState.dynamicgyroRead10:
                    {
                        // Each read adds dots to the label as progress and folds the current gyro
                        // average into the min and max.
                        label19.Text = label19.Text + "..";
                        UpdateMinMaxGyroValues();
                        break;
                    }

                case eminivTestState.dynamicgyroMessage2:
                    {
                        // Takes one more sample before the counterclockwise prompt, so the
                        // clockwise phase gets six samples in all.
                        UpdateMinMaxGyroValues();
                        timer1.Enabled = false;
                        if (MessageBox.Show("Press OK and then rotate the miniV 360° counterclockwise at a constant rate over the next 5 seconds.", "miniV Test Control", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            timer1.Enabled = true;
                            label19.Text = "10. Checking dynamic gyro";
                        }
                        else
                        {
                            QuitTesting();
                        }
                        break;
                    }

                case eminivTestState.dynamicgyroVerification:
                    {
                        UpdateMinMaxGyroValues();
                        label19.Text = "10. Dynamic gyro - ";
                        // Passes only if the readings moved both ways: the min must drop below 90%
                        // of the static baseline and the max must rise above 110%. With a baseline
                        // of 8750 that needs min < 7875 and max > 9625.
                        if ((iDynamicGyroAccumulationsMin < (iStaticGyroAccumulations * 0.9))
                            &&
                            (iDynamicGyroAccumulationsMax > (iStaticGyroAccumulations * 1.1)))
                        {
                            label19.Text += "OK";
                        }
                        else
                        {
                            label19.Text += "Failed";
                        }
                        label19.Text += " (Min = " + iDynamicGyroAccumulationsMin.ToString() + ", Max = " + iDynamicGyroAccumulationsMax.ToString() + ")";
                        // Pass or fail is read back from the label text. On a retry the state
                        // jumps back to the first rotation prompt. The early return skips the
                        // increment and leaves diagnostics on.
                        if (label19.Text.Contains("Failed"))
                        {
                            timer1.Enabled = false;
                            if (MessageBox.Show("The dynamic gyro test has failed. Would you like to try again?\r\nMake sure to properly rotate the receiver at a constant speed.", "miniV Test Control", MessageBoxButtons.OKCancel) == DialogResult.OK)
                            {
                                _myState = eminivTestState.dynamicgyroMessage1;
                                // The retry counter is not cleared here, only by ResetTest, so it
                                // totals every retry in the run for the report.
                                iDynamicGyroRetries++;
                                timer1.Enabled = true;
                                return;
                            }
                            else
                            {
                                // Declining a retry turns the timer back on so the run still
                                // reaches done and ends log capture.
                                timer1.Enabled = true;
                            }
                        }
                        _myConnection.Stream.WriteLine($"MINIV,DIAGNOSTICS,NO");

                        break;
                    }

                case eminivTestState.done:
                {
                    // Stops the sequence, shows the save button, clears the logging filename and
                    // raises the toggle flag again, then unlocks the settings box.
                    timer1.Enabled = false;
                    button1.Visible = true;
                    buttonStartTest.Text = "Start new miniV Test";
                    db.sCANRx_AutoStartLoggingFilename = "";
                    db.bCANRx_ToggleAutoLogging = true;
                    groupBox1.Enabled = true;
                    break;
                }

            }
            // Single point where the sequence advances; every handled state moves to the next enum
            // member on the next tick.
            _myState += 1;
        }

        /// <summary>
        /// Starts or stops a run by toggling the timer; the button text follows the new state. Both
        /// paths call ResetTest, so stopping discards every result collected so far.
        /// </summary>
        private void buttonStartTest_Click(object sender, EventArgs e)
        {
            timer1.Enabled = !timer1.Enabled;
            buttonStartTest.Text = (timer1.Enabled) ? "Stop Current Test..." : "Start miniV Production Test";
            ResetTest();
			if (timer1.Enabled)
            {
                label1.Text = "Starting Log File";
                label1.Visible = true;
                // Locks the start button until the flat-tilt step enables it again, and locks the
                // settings box until the run ends.
                buttonStartTest.Enabled = false;
                groupBox1.Enabled = false;
                // Saves the expected values for the next session. The fields are saved in order,
                // and a parse failure is swallowed, so fields after the first non-numeric one keep
                // their old stored values.
                try
                {
                    PocketMaxRegistryHandler.Instance.miniV_contollerName = textBoxControlName.Text;
                    PocketMaxRegistryHandler.Instance.miniV_contollerVersion = textBoxControllerVersion.Text;
                    PocketMaxRegistryHandler.Instance.miniV_appName = textBoxAppName.Text;
                    PocketMaxRegistryHandler.Instance.miniV_appVersion = textBoxRxAppVersion.Text;
                    PocketMaxRegistryHandler.Instance.miniV_subscode = textBoxSubscriptionCode.Text;
                    PocketMaxRegistryHandler.Instance.miniV_mcode = int.Parse(textBoxMCODE.Text);
                    PocketMaxRegistryHandler.Instance.miniV_minSNR = int.Parse(textBoxSNRPassFail.Text);
                    PocketMaxRegistryHandler.Instance.miniV_HeadingTolerance = int.Parse(textBoxHeadingError.Text);
                    PocketMaxRegistryHandler.Instance.miniV_Heading = int.Parse(textBoxHeading.Text);
                    PocketMaxRegistryHandler.Instance.miniV_gyro = int.Parse(textBoxGyro.Text);
                }
                catch (Exception) { };
            }
            else
            {
                // On stop, clears the logging filename and raises the toggle flag, as the done
                // step does, then unlocks the settings.
                db.sCANRx_AutoStartLoggingFilename = "";
                db.bCANRx_ToggleAutoLogging = true;
                groupBox1.Enabled = true;
            }
            // Always goes back to 2000 ms, so the 1000 ms rate set for the dynamic gyro step does
            // not carry into the next run.
            timer1.Interval = 2000;
        }

        /// <summary>
        /// Writes the report and appends the receiver log from the temp file to it, then deletes
        /// the temp file and resets. The report holds a title, a local timestamp, user and machine,
        /// then each step label in test order.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "miniV_" + db.SerialNumber.ToString() + ".txt";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create overwrites an existing report; the temp log is opened for
                // reading under the name GetTempFileName gives now, which must match the one used
                // at idle.
                FileStream outputFile = new FileStream(saveFileDialog1.FileName, FileMode.Create);
                FileStream inputFile = new FileStream(GetTempFileName(), FileMode.Open);
                byte[] info;
                // All text is encoded as ASCII, so characters outside ASCII, such as a non-ASCII
                // user name, are written as '?'.
                info = System.Text.Encoding.ASCII.GetBytes("PocketMax - miniV Production Test Results\r\n");
                outputFile.Write(info, 0, info.Length);
                info = System.Text.Encoding.ASCII.GetBytes(System.DateTime.Now.ToString("yyyy-MM-dd H:mm:ss.ff") + "\r\n");
                outputFile.Write(info, 0, info.Length);
                info = System.Text.Encoding.ASCII.GetBytes(Environment.UserName + " " + Environment.MachineName + "\r\n");
                outputFile.Write(info, 0, info.Length);

                info = System.Text.Encoding.ASCII.GetBytes(label1.Text + "\r\n");
                outputFile.Write(info, 0, info.Length);

                // The check messages come right after label1's summary and already end in CRLF, so
                // no extra line break is added.
                if (sComsMessages.Length > 0)
                {
                    info = System.Text.Encoding.ASCII.GetBytes(sComsMessages);
                    outputFile.Write(info, 0, info.Length);
                }
                info = System.Text.Encoding.ASCII.GetBytes(label2.Text + "\r\n");
                outputFile.Write(info, 0, info.Length);

                info = System.Text.Encoding.ASCII.GetBytes(label3.Text + "\r\n");
                outputFile.Write(info, 0, info.Length);

                info = System.Text.Encoding.ASCII.GetBytes(label17.Text + "\r\n");
                outputFile.Write(info, 0, info.Length);

                info = System.Text.Encoding.ASCII.GetBytes(label4.Text + "\r\n");
                outputFile.Write(info, 0, info.Length);

                info = System.Text.Encoding.ASCII.GetBytes(label5.Text + "\r\n");
                outputFile.Write(info, 0, info.Length);

                info = System.Text.Encoding.ASCII.GetBytes(label6.Text + "\r\n");
                outputFile.Write(info, 0, info.Length);

                info = System.Text.Encoding.ASCII.GetBytes(label7.Text + "\r\n");
                outputFile.Write(info, 0, info.Length);

                info = System.Text.Encoding.ASCII.GetBytes(label18.Text + "\r\n");
                outputFile.Write(info, 0, info.Length);

                info = System.Text.Encoding.ASCII.GetBytes(label19.Text + "\r\n");
                outputFile.Write(info, 0, info.Length);

                if (iDynamicGyroRetries > 0)
                {
                    info = System.Text.Encoding.ASCII.GetBytes("Dynamic Gyro Test Retries: " + iDynamicGyroRetries.ToString() + "\r\n");
                    outputFile.Write(info, 0, info.Length);
                }

                // Writes the board temperature only when db.iTemperature is nonzero. The blank
                // line after it separates the summary from the appended log.
                if (db.iTemperature != 0)
                {
                    info = System.Text.Encoding.ASCII.GetBytes("Board Temperature " + db.iTemperature + "C\r\n\r\n");
                    outputFile.Write(info, 0, info.Length);
                }

                // Copies the temp log from its current position to the end of the report, after
                // the summary lines. It is closed and deleted only after the copy.
                inputFile.CopyTo(outputFile);
                inputFile.Close();

                outputFile.Close();

                System.IO.File.Delete(GetTempFileName());

                // Clears the results and hides the save button, so the same run cannot be saved
                // twice after its temp log is deleted.
                ResetTest();
            }
        }

    }
}
