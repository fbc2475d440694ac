/*
 * Builds receiver command strings but never touches a port itself: every command goes out through
 * the NewSerialDataToWrite event. A baud change on the connected port is also reported through
 * BaudRateChangeRequest. Each call blocks its thread with Thread.Sleep between writes, paced by
 * iPauseTime. The query methods read and clear validity flags on the shared GPSDatabase singleton,
 * resend a command while its flag stays false, and give up early when a ref stop flag turns true.
 * QueryReceiverSettings drives portQueryCommands, which runs the Vector and S320 query sets when
 * the database marks those models; SetupRequiredMessages and TurnOffRequiredMessages send matching
 * lists that differ in the final rate field.
 */
using System;
using System.Threading;

namespace CommonCode
{
    public partial class SerialConfigurator : ISerialConfigurator
    {
        /// <summary>
        /// Set at construction; when true, QueryReceiverSettings raises CANportQueryRequest instead
        /// of sending any serial queries.
        /// </summary>
        private bool bCANconfigurator = false;
        /// <summary>
        /// The methods here set bValid flags only to false, except bValidBin99Config, so every wait
        /// loop depends on code outside these methods setting them true.
        /// </summary>
        private readonly GPSDatabase db = GPSDatabase.Instance;
        /// <summary>
        /// Milliseconds slept after most writes. At 75, SetupRequiredMessages with no model option
        /// set and Decimals empty spends 8 × 75 ms plus its closing 1000 ms, about 1.6 s.
        /// </summary>
        public int iPauseTime = 75;
        /// <summary>
        /// Carries each command line to whoever owns the port; with no subscriber, OnWriteLine
        /// drops the text silently.
        /// </summary>
        public event NewSerialDataToWriteEventArgs NewSerialDataToWrite;
        /// <summary>
        /// Raised only by ChangePortBaudRate, and only when the changed port is the one named in
        /// Thisport.
        /// </summary>
        public event BaudRateChangeRequestEventArgs BaudRateChangeRequest;
        /// <summary>
        /// Raised with only the sender by QueryReceiverSettings when this instance was built as a
        /// CAN configurator.
        /// </summary>
        public event CANportQueryConfigEventArgs CANportQueryRequest;
        public SerialConfigurator(bool bCANconfig)
        {
            bCANconfigurator = bCANconfig;
        }

        private void OnWriteLine(string str)
        {
            NewSerialDataToWrite?.Invoke(this, str);
        }

        /// <summary>
        /// Sets the required messages on the receiver
        /// </summary>
        public void SetupRequiredMessages(bool bStopQueryFlag)
        {
            // Passing the value parameter by ref hands the inner method a local copy, so nothing
            // outside can stop this run; with false the full list is sent.
            SetupRequiredMessages(ref bStopQueryFlag);
        }

        /// <summary>
        /// Every block rechecks the flag, so a caller holding the variable by ref can end the run
        /// between two commands. A block already entered still finishes its write and sleep, and
        /// the closing 1000 ms sleep runs even when stopped.
        /// </summary>
        public void SetupRequiredMessages(ref bool bStopQueryFlag)
        {
            if (!bStopQueryFlag)
            {
                // Each command is followed by a pause so consecutive writes are spaced by
                // iPauseTime.
                OnWriteLine("$JBIN,1,1");
                Thread.Sleep(iPauseTime);
            }
            if (!bStopQueryFlag)
            {
                OnWriteLine("$JBIN,99,1");
                Thread.Sleep(iPauseTime);
            }
            if (!bStopQueryFlag)
            {
                OnWriteLine("$JASC,GPGST,1");
                Thread.Sleep(iPauseTime);
            }
            if (!bStopQueryFlag)
            {
                OnWriteLine("$JASC,GPGSA,1");
                Thread.Sleep(iPauseTime);
            }
            if (!bStopQueryFlag)
            {
                OnWriteLine("$JASC,D1,1");
                Thread.Sleep(iPauseTime);
            }
            if (!bStopQueryFlag)
            {
                OnWriteLine("$JASC,GPZDA,1");
                Thread.Sleep(iPauseTime);
            }
            if (!bStopQueryFlag)
            {
                OnWriteLine("$JASC,GPGNS,0.5");
                Thread.Sleep(iPauseTime);
            }
            if (!bStopQueryFlag)
            {
                OnWriteLine("$JASC,PSAT,RTKSTAT,1");
                Thread.Sleep(iPauseTime);
            }

            //Added Sigma and attitude messages

            if (!bStopQueryFlag && db.DataRxConfig.Decimals != "" && int.Parse(db.DataRxConfig.Decimals) < 7)
            {
                // The && chain keeps int.Parse away from an empty string. For Decimals "5" this
                // sends $JNP,7; for "7" or "12" nothing is sent. A non-numeric value makes
                // int.Parse throw FormatException, which escapes the method.
                OnWriteLine("$JNP,7");
                Thread.Sleep(iPauseTime);
            }

            if ((db.Eclipse || db.Eclipse2) && !bStopQueryFlag)
            {
                OnWriteLine("$JBIN,89,1");
                Thread.Sleep(iPauseTime);
            }
            if (db.AuthorizedL2 && !bStopQueryFlag)
            {
                OnWriteLine("$JBIN,100,1");
                Thread.Sleep(iPauseTime);
            }
            if (db.AuthorizedGLONASS && !bStopQueryFlag)
            {
                OnWriteLine("$JBIN,69,1");
                Thread.Sleep(iPauseTime);
            }
            if (db.IsVector && !bStopQueryFlag)
            {
                // The four Vector lines go out back to back without rechecking the stop flag,
                // adding 4 × iPauseTime once the block is entered.
                OnWriteLine("$JBIN,1,10");
                Thread.Sleep(iPauseTime);
                OnWriteLine("$JASC,GPHPR,10");
                Thread.Sleep(iPauseTime);
                OnWriteLine("$JASC,GPROT,10");
                Thread.Sleep(iPauseTime);
                OnWriteLine("$JASC,GPHEV,10");
                Thread.Sleep(iPauseTime);
            }
            if (db.Beacon && !bStopQueryFlag)
            {
                OnWriteLine("$PCSI,1,1");
                Thread.Sleep(iPauseTime);
            }

            Thread.Sleep(1000);
        }

        #region Serial Configurator Methods

        // bStopQueryFlag stops the query if the user moves elsewhere while settings are being queried
        private void portQueryCommands(ref bool bStopQueryFlag, bool WriteOutAllCmds)
        {
            // There are two modes. With WriteOutAllCmds, each query is sent once regardless of the
            // bValid flags. Otherwise a query is sent only while its flag is false and is retried
            // inside bounded loops. Several blocks below honor WriteOutAllCmds even after a stop
            // request.
            if (WriteOutAllCmds)
            {
                OnWriteLine("$JSHOW,THISPORT");
                Thread.Sleep(iPauseTime);
            }
            else
            {
                // Makes up to 10 passes of iPauseTime each, and sends the command at j = 0 and j =
                // 5. At 75 ms it is resent after about 375 ms, and the wait ends after about 750
                // ms if bValidThisport never turns true.
                for (int j = 0; (!db.bValidThisport) && (j < 10) && (!bStopQueryFlag); j++)
                {
                    if (j % 5 == 0)
                        OnWriteLine("$JSHOW,THISPORT");
                    Thread.Sleep(iPauseTime);
                }
            }
            if (WriteOutAllCmds)
            {
                OnWriteLine("$JSHOW");
                Thread.Sleep(iPauseTime);
            }
            else
            {
                for (int j = 0; (!db.bValidJSHOW) && (j < 10) && (!bStopQueryFlag); j++)
                {
                    if (j % 5 == 0)
                        OnWriteLine("$JSHOW");
                    Thread.Sleep(iPauseTime);
                }
            }
            // From here, each query is sent when its result is still missing and no stop is
            // requested, or unconditionally in write-all mode.
            if ((!db.bValidJAPP && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine("$JAPP");
                Thread.Sleep(iPauseTime);
            }
            if ((!db.bValidJK && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine("$JK");
                Thread.Sleep(iPauseTime);
            }
            if ((!db.bValidJI && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine("$JI");
                OnWriteLine("$JSYSVER");
                Thread.Sleep(iPauseTime);
            }
            if ((!db.bValidGGAALLGNSSNMEA && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine("$JNMEA,GGAALLGNSS");
                OnWriteLine("$JDIFFX,GNSSOUT");
                Thread.Sleep(iPauseTime);
            }
            if ((!db.bValidJLimit && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine("$JLIM,PDOP");
                Thread.Sleep(iPauseTime);
            }
            if (!db.bValidInclude || WriteOutAllCmds)
            {
                OnWriteLine("$JDIFFX,INCLUDE");
                OnWriteLine("$JDIFFX,EXCLUDE");
                OnWriteLine("$JRTCM3,INCLUDE");
                Thread.Sleep(iPauseTime);
            }
            if (WriteOutAllCmds)
            {
                // In write-all mode nothing waits for the THISPORT reply, so Thisport is whatever
                // the database already held. When it is empty, both relay commands are skipped.
                string thisport = db.DataRxConfig.Thisport;
                if (thisport != "")
                {
                    string LocalPort = "";
                    // Maps the port prefix to the name passed in the relayed $MENUREPLY. A value
                    // matching none of the prefixes leaves LocalPort empty, so the command ends in
                    // a bare comma, as in "$JRELAY,PORTC,$MENUREPLY,".
                    if (thisport.StartsWith("PORTA"))
                        LocalPort = "A";
                    else if (thisport.StartsWith("PORTB"))
                        LocalPort = "B";
                    else if (thisport.StartsWith("PORTC"))
                        LocalPort = "C";
                    else if (thisport.StartsWith("PORTU"))
                        LocalPort = "U";
                    else if (thisport.StartsWith("BT1"))
                        LocalPort = "BT1";
                    else if (thisport.StartsWith("BT2"))
                        LocalPort = "BT2";
                    OnWriteLine("$JRELAY,PORTC,$MENUREPLY," + LocalPort);
                    Thread.Sleep(iPauseTime);
                    OnWriteLine("$JRELAY,PORTC,$JVERSION");
                    Thread.Sleep(iPauseTime);
                }
            }
            else
            {
                // Runs up to 12 passes, each ending with 250 ms. It ends as soon as bValidJT is
                // true, or as soon as both bValidMenuReply and bValidJVersion are true. Even
                // passes resend whichever relay reply is missing; passes 0, 4 and 8 also send $JT.
                // In the worst case $JT goes out three times and each relay six times.
                for (int j = 0; (!db.bValidJT) && (!db.bValidMenuReply || !db.bValidJVersion) && (j < 12) && (!bStopQueryFlag); j++)
                {
                    if (j % 2 == 0)
                    {
                        string thisport = db.DataRxConfig.Thisport;
                        if (thisport != "")
                        {
                            string LocalPort = "";
                            if (thisport.StartsWith("PORTA"))
                                LocalPort = "A";
                            else if (thisport.StartsWith("PORTB"))
                                LocalPort = "B";
                            else if (thisport.StartsWith("PORTC"))
                                LocalPort = "C";
                            else if (thisport.StartsWith("PORTU"))
                                LocalPort = "U";
                            else if (thisport.StartsWith("BT1"))
                                LocalPort = "BT1";
                            else if (thisport.StartsWith("BT2"))
                                LocalPort = "BT2";
                            if (!db.bValidMenuReply && !bStopQueryFlag)
                            {
                                OnWriteLine("$JRELAY,PORTC,$MENUREPLY," + LocalPort);
                                Thread.Sleep(iPauseTime);
                            }
                            if (!db.bValidJVersion && !bStopQueryFlag)
                            {
                                OnWriteLine("$JRELAY,PORTC,$JVERSION");
                                Thread.Sleep(iPauseTime);
                            }
                        }
                    }

                    if ((j % 4 == 0) && (!db.bValidJT) && !bStopQueryFlag)
                    {
                        OnWriteLine("$JT");
                        Thread.Sleep(iPauseTime);
                    }
                    Thread.Sleep(250);
                }
            }
            // Sends $JT once more after the loop if it still has no answer; in write-all mode this
            // is its only send.
            if ((!db.bValidJT && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine("$JT");
                Thread.Sleep(iPauseTime);
            }
            // Both sub-queries are called with ResetVariables true, so their flags are cleared and
            // every item in each set is asked for again on each round.
            if (db.IsVector && !bStopQueryFlag)
            {
                QueryVectorSettings(ref bStopQueryFlag, WriteOutAllCmds, true);
            }
            if (db.S320 && !bStopQueryFlag)
            {
                QueryS320Settings(ref bStopQueryFlag, WriteOutAllCmds, true);
            }

            if (db.BaseStation && db.AuthorizedRTK && (!bStopQueryFlag || WriteOutAllCmds))
            {
                // The counter lives in the shared database and is only incremented here, with no
                // stop check inside the loop. Starting from 0, it sends "$JRTK,30,0" through
                // "$JRTK,30,31", then "$JRTK,1" at 32 and "$JRTK,1,OTHER" at 33. That is 34 ×
                // iPauseTime, about 2.5 s at 75 ms, and it leaves the counter at 34. Later calls
                // send none of these unless something else lowers the counter.
                while (db.m_iBaseReferenceQueryCount <= 33)
                {
                    switch (db.m_iBaseReferenceQueryCount)
                    {
                        case 32:
                            OnWriteLine("$JRTK,1");
                            Thread.Sleep(iPauseTime);
                            break;
                        case 33:
                            OnWriteLine("$JRTK,1,OTHER");
                            Thread.Sleep(iPauseTime);
                            break;
                        default:
                            OnWriteLine("$JRTK,30," + db.m_iBaseReferenceQueryCount);
                            Thread.Sleep(iPauseTime);
                            break;
                    }
                    db.m_iBaseReferenceQueryCount++;
                }
            }
            // $JNP is the last query; QueryReceiverSettings stops repeating this whole method once
            // bValidJNP is true.
            if ((!db.bValidJNP && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine("$JNP");
                Thread.Sleep(iPauseTime);
            }
        }

        /// <summary>
        /// Clears the flag for every item QueryVectorSettings asks about, which forces those
        /// queries to be resent. It also clears bValidJVersion, so the next portQueryCommands round
        /// relays $JVERSION again. The chained assignment on the last line clears
        /// bValidBin99Config, so the two JWCONFIG commands are sent again.
        /// </summary>
        private void ResetVectorVariables()
        {
            db.bValidAttSummary = false;
            db.bValidGyroaid = false;
            db.bValidTiltaid = false;
            db.bValidNegativeTilt = false;
            db.bValidFlipBoard = false;
            db.bValidLevel = false;
            db.bValidHighMP = false;
            db.bValidMSEP = false;
            db.bValidCSEP = false;
            db.bValidRollConfig = false;
            db.bValidExact = false;
            db.bValidNMEAHE = false;
            db.bValidRAIM = false;
            db.bValidJQueryMode = false;
            db.bValidJVersion = false;
            db.bValidN2KModel = false;
            db.bValidN2KPCODE = false;
            db.bValidN2KMCODE = false;
            db.bValidN2KVersion = false;
            db.bValidBin99Config = db.bValidN2KModel = db.bValidN2KMCODE = db.bValidN2KPCODE = db.bValidN2KVersion = false;
        }

        /// <summary>
        /// WriteOutAllCmds only lets the outer block run after a stop request. Each item still
        /// needs its flag false and no stop, so a stopped write-all call sends nothing here.
        /// </summary>
        private void QueryVectorSettings(ref bool bStopQueryFlag, bool WriteOutAllCmds, bool ResetVariables)
        {

            if (ResetVariables)
                ResetVectorVariables();

            if (!bStopQueryFlag || WriteOutAllCmds)
            {
                if (!db.bValidAttSummary && !bStopQueryFlag)
                {
                    OnWriteLine("$JATT,SUMMARY");
                    Thread.Sleep(iPauseTime);
                }
                if (!db.bValidGyroaid && !bStopQueryFlag)
                {
                    OnWriteLine("$JATT,GYROAID");
                    Thread.Sleep(iPauseTime);
                }
                if (!db.bValidTiltaid && !bStopQueryFlag)
                {
                    OnWriteLine("$JATT,TILTAID");
                    Thread.Sleep(iPauseTime);
                }
                if (!db.bValidNegativeTilt && !bStopQueryFlag)
                {
                    OnWriteLine("$JATT,NEGTILT");
                    Thread.Sleep(iPauseTime);
                }
                if (!db.bValidFlipBoard && !bStopQueryFlag)
                {
                    OnWriteLine("$JATT,FLIPBRD");
                    Thread.Sleep(iPauseTime);
                }
                if (!db.bValidLevel && !bStopQueryFlag)
                {
                    OnWriteLine("$JATT,LEVEL");
                    Thread.Sleep(iPauseTime);
                }
                if (!db.bValidHighMP && !bStopQueryFlag)
                {
                    OnWriteLine("$JATT,HIGHMP");
                    Thread.Sleep(iPauseTime);
                }
                if (!db.bValidMSEP && !bStopQueryFlag)
                {
                    OnWriteLine("$JATT,MSEP");
                    Thread.Sleep(iPauseTime);
                }
                if (!db.bValidCSEP && !bStopQueryFlag)
                {
                    OnWriteLine("$JATT,CSEP");
                    Thread.Sleep(iPauseTime);
                }
                if (!db.bValidRollConfig && !bStopQueryFlag)
                {
                    OnWriteLine("$JATT,ROLL");
                    Thread.Sleep(iPauseTime);
                }
                if (!db.bValidExact && !bStopQueryFlag)
                {
                    OnWriteLine("$JATT,EXACT");
                    Thread.Sleep(iPauseTime);
                }
                if (!db.bValidNMEAHE && !bStopQueryFlag)
                {
                    OnWriteLine("$JATT,NMEAHE");
                    Thread.Sleep(iPauseTime);
                }
                if (!db.bValidRAIM && !bStopQueryFlag)
                {
                    OnWriteLine("$JRAIM");
                    Thread.Sleep(iPauseTime);
                }
                if (!db.bValidJQueryMode && !bStopQueryFlag)
                {
                    // Items sent with this relay prefix are forwarded to PORTC, like the menu and
                    // version queries in portQueryCommands.
                    OnWriteLine("$JRELAY,PORTC,$JQUERYMODE");
                    Thread.Sleep(iPauseTime);
                }
                if (!db.bValidN2KMCODE && !bStopQueryFlag)
                {
                    OnWriteLine("$JRELAY,PORTC,$JN2KSETUP,MCODE");
                    Thread.Sleep(iPauseTime);
                }
                if (!db.bValidN2KPCODE && !bStopQueryFlag)
                {
                    OnWriteLine("$JRELAY,PORTC,$JN2KSETUP,PCODE");
                    Thread.Sleep(iPauseTime);
                }
                if (!db.bValidN2KModel && !bStopQueryFlag)
                {
                    OnWriteLine("$JRELAY,PORTC,$JN2KSETUP,MODEL");
                    Thread.Sleep(iPauseTime);
                }
                if (!db.bValidN2KVersion && !bStopQueryFlag)
                {
                    OnWriteLine("$JRELAY,PORTC,$JN2KSETUP,VERSION");
                    Thread.Sleep(iPauseTime);
                }
                if (!db.bValidBin99Config && !bStopQueryFlag)
                {
                    // The flag is set before any reply arrives, so these two lines go out once per
                    // reset instead of being retried.
                    db.bValidBin99Config = true;
                    OnWriteLine("$JWCONFIG,12,0");
                    Thread.Sleep(iPauseTime);
                    OnWriteLine("$JWCONFIG,12");
                    Thread.Sleep(iPauseTime);
                }
            }
        }

        /// <summary>
        /// Clears every flag QueryS320Settings checks, so the next call with write-all off asks for
        /// every S320 item again.
        /// </summary>
        private void ResetS320Variables()
        {
            db.bValidS320JAUTH = false;
            db.bValidS320JBuzzer = false;
            db.bValidS320Powerstate = false;
            db.bValidS320UTCOffset = false;
            db.bValidS320JTiltCalibrate = false;
            db.bValidS320JTiltConfig = false;
            db.bValidS320JBluetoothName = false;
            db.bValidS320JBluetoothPIN = false;
            db.bValidS320JBluetoothMAC = false;
            db.bValidS320RadioVersion = false;
            db.bValidS320RadioPower = false;
            db.bValidS320RadioFrequency = false;
            db.bValidS320RadioValidModes = false;
            db.bValidS320RadioMode = false;
            db.bValidS320RadioBaseOutput = false;
            db.bValidS320RadioChannelSpacing = false;
            db.bValidS320RadioChannel = false;
            db.bValidS320APNCFG = false;
            db.bValidS320GSMCFG = false;
            db.bValidS320JSMSCONFIG = false;
        }

        /// <summary>
        /// Public entry with a local stop flag that never changes, so only the bValid flags and
        /// WriteOutAllCommands decide what is sent.
        /// </summary>
        public void QueryS320Settings(bool WriteOutAllCommands, bool ResetVariables)
        {
            bool bStopFlag = false;
            QueryS320Settings(ref bStopFlag, WriteOutAllCommands, ResetVariables);
        }

        /// <summary>
        /// Unlike the Vector set, WriteOutAllCmds here overrides both the validity flag and the
        /// stop flag for each item, so a write-all call sends every entry even after a stop
        /// request.
        /// </summary>
        private void QueryS320Settings(ref bool bStopQueryFlag, bool WriteOutAllCmds, bool ResetVariables)
        {

            if (ResetVariables)
                ResetS320Variables();

            // Each S320 query is wrapped in this relay prefix, e.g. "$JRELAY,PORTC,$JBUZZER".
            string csPrefix = "$JRELAY,PORTC,";
            if ((!db.bValidS320JAUTH && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine(csPrefix + "$JAUTH");
                Thread.Sleep(iPauseTime);
            }
            if ((!db.bValidS320JBuzzer && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine(csPrefix + "$JBUZZER");
                Thread.Sleep(iPauseTime);
            }
            if ((!db.bValidS320Powerstate && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine(csPrefix + "$POWERSTATE");
                Thread.Sleep(iPauseTime);
            }
            if ((!db.bValidS320UTCOffset && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine(csPrefix + "$JUTCOFFSET");
                Thread.Sleep(iPauseTime);
            }
            if ((!db.bValidS320JTiltCalibrate && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine(csPrefix + "$JTILT,CALIBRATE");
                Thread.Sleep(iPauseTime);
            }
            if ((!db.bValidS320JTiltConfig && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine(csPrefix + "$JTILT,CONFIG");
                Thread.Sleep(iPauseTime);
            }
            if ((!db.bValidS320JBluetoothName && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine(csPrefix + "$JBLUETOOTH,NAME");
                Thread.Sleep(iPauseTime);
            }
            if ((!db.bValidS320JBluetoothPIN && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine(csPrefix + "$JBLUETOOTH,PIN");
                Thread.Sleep(iPauseTime);
            }
            if ((!db.bValidS320JBluetoothMAC && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine(csPrefix + "$JBLUETOOTH,MAC");
                Thread.Sleep(iPauseTime);
            }
            if ((!db.bValidS320RadioVersion && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine(csPrefix + "$JRADIO,VERSION");
                Thread.Sleep(iPauseTime);
            }
            if ((!db.bValidS320RadioPower && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine(csPrefix + "$JRADIO,POWER");
                Thread.Sleep(iPauseTime);
            }
            if ((!db.bValidS320RadioFrequency && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine(csPrefix + "$JRADIO,FREQUENCY");
                Thread.Sleep(iPauseTime);
            }
            if ((!db.bValidS320RadioValidModes && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine(csPrefix + "$JRADIO,MODES");
                Thread.Sleep(iPauseTime);
            }
            if ((!db.bValidS320RadioMode && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine(csPrefix + "$JRADIO,MODE");
                Thread.Sleep(iPauseTime);
            }
            if ((!db.bValidS320RadioBaseOutput && !bStopQueryFlag) || WriteOutAllCmds)
            {
                // This reads S320PowerstateGSM as it stands right now. The POWERSTATE query above
                // was only just sent, so on a first pass the value is whatever the database held
                // before. Any value other than exactly "ON" selects the JRADIO form.
                if (db.DataS320Config.S320PowerstateGSM == "ON")
                {
                    OnWriteLine(string.Concat(csPrefix, "$GSM,BASEOUTPUT"));
                }
                else
                {
                    OnWriteLine(string.Concat(csPrefix, "$JRADIO,BASEOUTPUT"));
                }
                Thread.Sleep(iPauseTime);
            }
            if ((!db.bValidS320RadioChannelSpacing && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine(csPrefix + "$JRADIO,CHANNELSPACING");
                Thread.Sleep(iPauseTime);
            }
            if ((!db.bValidS320RadioChannel && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine(csPrefix + "$JRADIO,CHANNEL");
                Thread.Sleep(iPauseTime);
            }
            if ((!db.bValidS320APNCFG && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine(csPrefix + "$APNCFG");
                Thread.Sleep(iPauseTime);
            }
            if ((!db.bValidS320GSMCFG && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine(csPrefix + "$GSMCFG");
                Thread.Sleep(iPauseTime);
            }
            if ((!db.bValidS320JSMSCONFIG && !bStopQueryFlag) || WriteOutAllCmds)
            {
                OnWriteLine(csPrefix + "$JSMS,CONFIG");
                Thread.Sleep(iPauseTime);
            }
        }
        #endregion

        /// <summary>
        /// Has the handler shape that passes a stop flag by ref, so the sender can cancel
        /// mid-query; it never uses write-all mode.
        /// </summary>
        public void configurator_QuerySettings(object sender, ref bool bStop)
        {
            QueryReceiverSettings(ref bStop, false);
        }
        public void QueryReceiverSettings(bool WriteOutAllCommands)
        {
            bool bStopFlag = false;
            QueryReceiverSettings(ref bStopFlag, WriteOutAllCommands);
        }
        /// <summary>
        /// In demo mode nothing is sent. A CAN configurator hands the whole query off through
        /// CANportQueryRequest and returns right after raising it.
        /// </summary>
        public void QueryReceiverSettings(ref bool bStopQueryFlag, bool WriteOutAllCommands)
        {

            if (!db.runningInDemoMode)
            {
                if (bCANconfigurator)
                {
                    CANportQueryRequest?.Invoke(this);
                }
                else
                {
                    // Forces JSHOW message updates on for the duration of the query loop, then
                    // restores the caller's previous setting.
                    bool bWasEnabled = db.JshowMessagesUpdateEnabled;
                    db.JshowMessagesUpdateEnabled = true;

                    db.Initialize();
                    // Makes up to 8 passes of 250 ms and calls portQueryCommands on passes 0, 2, 4
                    // and 6, so there are at most four rounds. The loop ends once bValidJNP is
                    // true. Each round may itself wait several seconds in its own retry loops.
                    for (int i = 0; (!db.bValidJNP) && (i < 8) && (!bStopQueryFlag); i++)
                    {
                        if (i % 2 == 0)
                            portQueryCommands(ref bStopQueryFlag, WriteOutAllCommands);
                        Thread.Sleep(250);
                    }
                    
                    db.JshowMessagesUpdateEnabled = bWasEnabled;
                }
            }
        }

        /// <summary>
        /// Example: 19200 and "PORTA" build "$JBAUD,19200,PORTA,SAVE". Only Thisport is upper-cased
        /// before the comparison, so PortName must already be upper case for a change to the
        /// current port to be recognized. No pause follows this write.
        /// </summary>
        private void ChangePortBaudRate(int BaudRate, string PortName)
        {
            string csCMD = "";
            csCMD = "$JBAUD," + BaudRate + "," + PortName;
            csCMD += ",SAVE";
            OnWriteLine(csCMD);
            // Only a change to the port in use is reported, so the port owner can switch its own
            // rate to match.
            if (db.DataRxConfig.Thisport.ToUpper() == PortName)
                OnBaudRateChangeRequest(BaudRate);
        }

        private void OnBaudRateChangeRequest(int baudrate)
        {
            BaudRateChangeRequest?.Invoke(this, baudrate);
        }

        /// <summary>
        /// Mirrors SetupRequiredMessages with the rate field set to 0. It takes no stop flag,
        /// always sends the full list for the current model flags, and sends no $JNP counterpart.
        /// SaveStatusString shows progress and is blanked after the final 1000 ms pause.
        /// </summary>
        public void TurnOffRequiredMessages()
        {
            db.SaveStatusString = "Turning off excess messages...";
            OnWriteLine("$JBIN,1,0");
            Thread.Sleep(iPauseTime);
            OnWriteLine("$JBIN,99,0");
            Thread.Sleep(iPauseTime);
            OnWriteLine("$JASC,GPGST,0");
            Thread.Sleep(iPauseTime);
            OnWriteLine("$JASC,GPGSA,0");
            Thread.Sleep(iPauseTime);
            OnWriteLine("$JASC,D1,0");
            Thread.Sleep(iPauseTime);
            OnWriteLine("$JASC,GPZDA,0");
            Thread.Sleep(iPauseTime);
            OnWriteLine("$JASC,GPGNS,0");
            Thread.Sleep(iPauseTime);
            OnWriteLine("$JASC,PSAT,RTKSTAT,0");
            Thread.Sleep(iPauseTime);

            //Added Sigma and attitude messages
            if (db.Eclipse || db.Eclipse2)
            {
                OnWriteLine("$JBIN,89,0");
                Thread.Sleep(iPauseTime);
            }
            if (db.AuthorizedL2)
            {
                OnWriteLine("$JBIN,100,0");
                Thread.Sleep(iPauseTime);
            }
            if (db.AuthorizedGLONASS)
            {
                OnWriteLine("$JBIN,69,0");
                Thread.Sleep(iPauseTime);
            }
            if (db.IsVector)
            {
                // Matches the Vector block in SetupRequiredMessages, so $JBIN,1,0 goes out a
                // second time here.
                OnWriteLine("$JBIN,1,0");
                Thread.Sleep(iPauseTime);
                OnWriteLine("$JASC,GPHPR,0");
                Thread.Sleep(iPauseTime);
                OnWriteLine("$JASC,GPROT,0");
                Thread.Sleep(iPauseTime);
                OnWriteLine("$JASC,GPHEV,0");
                Thread.Sleep(iPauseTime);
            }
            if (db.Beacon)
            {
                OnWriteLine("$PCSI,1,0");
                Thread.Sleep(iPauseTime);
            }

            Thread.Sleep(1000);
            db.SaveStatusString = "";
        }
    }
}
