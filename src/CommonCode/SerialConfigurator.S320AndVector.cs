/*
 * Sends edited device settings out as text command sentences. It compares each field of the
 * working configurations (db.DataS320Config, db.DataVectorConfig) with their baseline copies
 * (db.OriginalS320Config, db.OriginalVectorConfig) and writes a sentence through OnWriteLine only
 * for fields that differ. After each sentence, db.SaveStatusString is overwritten with a progress
 * message and the calling thread sleeps, either for iPauseTime or for a fixed count of 200 ms
 * steps, so the sentences are spaced apart and the call blocks for the sum of those pauses. The
 * S320 method puts the "$JRELAY,PORTC," prefix on every sentence, while the Vector method sends
 * its sentences bare and skips empty new values. Neither method copies working values into the
 * baseline, except for the one-shot tilt-reset flag, which is cleared in both copies.
 */
using System;


namespace CommonCode
{
    public partial class SerialConfigurator : ISerialConfigurator
    {       

        // Single message out for S320
        public void WriteOutChangedS320Settings()
        {
            // Every S320 sentence starts with this prefix and carries the actual command after it,
            // so a buzzer change goes out as "$JRELAY,PORTC,$JBUZZER," followed by the new buzzer
            // value on a single line.
            string JUpdatePrefix = "$JRELAY,PORTC,";
            string s = "";

           
            // A setting is sent only when the working value differs from the baseline. Equal
            // values produce no output, no status change and no pause, so a call with nothing
            // edited returns at once unless the tilt-reset flag is set.
            if(db.OriginalS320Config.S320Buzzer != db.DataS320Config.S320Buzzer)
            {
                OnWriteLine(JUpdatePrefix  + "$JBUZZER," + db.DataS320Config.S320Buzzer + s);
                // SaveStatusString is overwritten by every sentence sent. When the method returns,
                // it holds the message for the last sentence written, or its previous text if
                // nothing differed.
                db.SaveStatusString = "S320: turn buzzer " + db.DataS320Config.S320Buzzer;
                // Thread.Sleep takes milliseconds, so iPauseTime is the gap in milliseconds after
                // each ordinary sentence; this same spacing follows most sentences in both
                // methods.
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // Power-state sentences are sent before the Bluetooth, radio and GSM settings further
            // down. A module switched here therefore has its wait behind it before its own
            // settings arrive.
            if (db.OriginalS320Config.S320PowerstateBluetooth != db.DataS320Config.S320PowerstateBluetooth)
            {
                OnWriteLine(JUpdatePrefix + "$POWERSTATE,BLUETOOTH," + db.DataS320Config.S320PowerstateBluetooth + s);
                db.SaveStatusString = "S320: turn Bluetooth module " + db.DataS320Config.S320PowerstateBluetooth;

                // Twenty-five steps of 200 ms hold the thread about 5 seconds after a Bluetooth
                // power change, whatever the new value is.
                for (int i = 0; i < 25; i++)
                {
                    System.Threading.Thread.Sleep(200);
                }

            }

            if (db.OriginalS320Config.S320PowerstateGSM != db.DataS320Config.S320PowerstateGSM)
            {
                OnWriteLine(JUpdatePrefix + "$POWERSTATE,GSM," + db.DataS320Config.S320PowerstateGSM + s);
                db.SaveStatusString = "S320: turn GSM module " + db.DataS320Config.S320PowerstateGSM;

                // The comparison is case-sensitive. Only exactly "ON" gets the longer wait of 50 ×
                // 200 ms = 10 s; any other value, including "OFF" or "on", waits 25 × 200 ms = 5
                // s.
                if (db.DataS320Config.S320PowerstateGSM == "ON")
                {
                    for (int i = 0; i < 50; i++)
                    {
                        System.Threading.Thread.Sleep(200);
                    }
                }
                else
                {
                    for (int i = 0; i < 25; i++)
                    {
                        System.Threading.Thread.Sleep(200);
                    }
                }

            }


            if (db.OriginalS320Config.S320PowerstateUHFRadio != db.DataS320Config.S320PowerstateUHFRadio)
            {
                OnWriteLine(JUpdatePrefix + "$POWERSTATE,UHFRADIO," + db.DataS320Config.S320PowerstateUHFRadio + s);
                db.SaveStatusString = "S320: turn UHF radio module " + db.DataS320Config.S320PowerstateUHFRadio;

                // Same timing rule as the GSM module: 10 s after switching to exactly "ON", 5 s
                // for any other value.
                if (db.DataS320Config.S320PowerstateUHFRadio == "ON")
                {
                    for (int i = 0; i < 50; i++)
                    {
                        System.Threading.Thread.Sleep(200);
                    }
                }
                else
                {
                    for (int i = 0; i < 25; i++)
                    {
                        System.Threading.Thread.Sleep(200);
                    }
                }

            }


            if (db.OriginalS320Config.S320UTCOffset != db.DataS320Config.S320UTCOffset)
            {
                // The offset is passed through as its text form with no range check here.
                OnWriteLine(JUpdatePrefix + "$JUTCOFFSET," + db.DataS320Config.S320UTCOffset + s);
                db.SaveStatusString = "S320: turn UTC offset" + db.DataS320Config.S320UTCOffset;
                System.Threading.Thread.Sleep(iPauseTime);
            }


            // Tilt X and Y travel in one sentence in X,Y order, so a change to either one resends
            // both current values.
            if (db.OriginalS320Config.S320TiltX != db.DataS320Config.S320TiltX
                || db.OriginalS320Config.S320TiltY != db.DataS320Config.S320TiltY)
            {
                
                OnWriteLine(JUpdatePrefix + "$JTILT,CONFIG," + db.DataS320Config.S320TiltX + "," + db.DataS320Config.S320TiltY + s);
                db.SaveStatusString = "S320: Change Tilt ( X: " + db.DataS320Config.S320TiltX + " Y: " + db.DataS320Config.S320TiltY + " )";
                System.Threading.Thread.Sleep(iPauseTime);
            }



            // BLUETOOTH
            if (db.OriginalS320Config.BluetoothName != db.DataS320Config.BluetoothName)
            {
                OnWriteLine(JUpdatePrefix + "$JBLUETOOTH,NAME," + db.DataS320Config.BluetoothName + s);
                db.SaveStatusString = "S320: set Bluetooth name to: " + db.DataS320Config.BluetoothName;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // The PIN is placed as plain text both in the sentence and in the status message.
            if (db.OriginalS320Config.BluetoothPIN != db.DataS320Config.BluetoothPIN)
            {
                OnWriteLine(JUpdatePrefix + "$JBLUETOOTH,PIN," + db.DataS320Config.BluetoothPIN + s);
                db.SaveStatusString = "S320: set Bluetooth PIN to: " + db.DataS320Config.BluetoothPIN;
                System.Threading.Thread.Sleep(iPauseTime);
            }


            // RADIO
            if (db.OriginalS320Config.RadioBaseOutput != db.DataS320Config.RadioBaseOutput)
            {
                // The command family depends on the new GSM power value, not on whether it
                // changed. With S320PowerstateGSM equal to "ON", the output goes as
                // "$GSM,BASEOUTPUT,…"; otherwise it goes as "$JRADIO,BASEOUTPUT,…". Any GSM power
                // sentence was already sent earlier in this method.
                if (db.DataS320Config.S320PowerstateGSM == "ON")
                {
                    OnWriteLine(JUpdatePrefix + "$GSM,BASEOUTPUT," + db.DataS320Config.RadioBaseOutput + s);
                }
                else
                {
                    OnWriteLine(JUpdatePrefix + "$JRADIO,BASEOUTPUT," + db.DataS320Config.RadioBaseOutput + s);
                }
                // The status text is the same for both command families.
                db.SaveStatusString = "S320: set base output to: " + db.DataS320Config.RadioBaseOutput;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.OriginalS320Config.RadioChannel != db.DataS320Config.RadioChannel)
            {
                OnWriteLine(JUpdatePrefix + "$JRADIO,CHANNEL," + db.DataS320Config.RadioChannel + s);
                db.SaveStatusString = "S320: radio channel to: " + db.DataS320Config.RadioChannel;

                // Channel, channel spacing, frequency, mode and power each wait 15 × 200 ms = 3 s
                // after sending, instead of iPauseTime.
                for (int i = 0; i < 15; i++)
                {
                    System.Threading.Thread.Sleep(200);
                }
            }

            if (db.OriginalS320Config.RadioChannelSpacing != db.DataS320Config.RadioChannelSpacing)
            {
                OnWriteLine(JUpdatePrefix + "$JRADIO,CHANNELSPACING," + db.DataS320Config.RadioChannelSpacing + s);
                db.SaveStatusString = "S320: set occupied bandwidth to: " + db.DataS320Config.RadioChannelSpacing;

                for (int i = 0; i < 15; i++)
                {
                    System.Threading.Thread.Sleep(200);
                }
            }

            if (db.OriginalS320Config.RadioFrequency != db.DataS320Config.RadioFrequency)
            {
                OnWriteLine(JUpdatePrefix + "$JRADIO,FREQUENCY," + db.DataS320Config.RadioFrequency + s);
                db.SaveStatusString = "S320: set radio frequency to: " + db.DataS320Config.RadioFrequency;

                for (int i = 0; i < 15; i++)
                {
                    System.Threading.Thread.Sleep(200);
                }
            }

            if (db.OriginalS320Config.RadioMode != db.DataS320Config.RadioMode)
            {
                OnWriteLine(JUpdatePrefix + "$JRADIO,MODE," + db.DataS320Config.RadioMode + s);
                db.SaveStatusString = "S320: set radio mode to: " + db.DataS320Config.RadioMode;

                for (int i = 0; i < 15; i++)
                {
                    System.Threading.Thread.Sleep(200);
                }
            }

            if (db.OriginalS320Config.RadioPower != db.DataS320Config.RadioPower)
            {
                OnWriteLine(JUpdatePrefix + "$JRADIO,POWER," + db.DataS320Config.RadioPower + s);
                db.SaveStatusString = "S320: set radio power to: " + db.DataS320Config.RadioPower;

                for (int i = 0; i < 15; i++)
                {
                    System.Threading.Thread.Sleep(200);
                }
            }



            // GSM ACCESS
            if (db.OriginalS320Config.AccessPointName != db.DataS320Config.AccessPointName
                    || db.OriginalS320Config.AccessPointUsername != db.DataS320Config.AccessPointUsername
                        || db.OriginalS320Config.AccessPointPassword != db.DataS320Config.AccessPointPassword)
            {
                // The APN argument list is built from the name, with the username and password
                // appended only when non-empty. Name "apn", user "u" and password "p" give
                // "apn,u,p"; both empty gives just "apn"; an empty user with password "p" gives
                // "apn,p".
                string sAccessPointMessage = db.DataS320Config.AccessPointName;
                if (db.DataS320Config.AccessPointUsername != "")
                {
                    sAccessPointMessage = sAccessPointMessage + "," + db.DataS320Config.AccessPointUsername;                    
                }
                if (db.DataS320Config.AccessPointPassword != "")
                {
                sAccessPointMessage = sAccessPointMessage + "," + db.DataS320Config.AccessPointPassword;                    
                }


                // A change to any one of the three access-point fields resends the whole sentence
                // with all current values.
                OnWriteLine(JUpdatePrefix + "$APNCFG," + sAccessPointMessage + s);
                // Only the access-point name is shown in the status; the username and password
                // stay out of it.
                db.SaveStatusString = "S320: set access point to: " + db.DataS320Config.AccessPointName;
                System.Threading.Thread.Sleep(iPauseTime);

            }


            // IP and port are sent together as "$GSMCFG,DIRECT,ip,port". A change to either sends
            // both, and this happens whatever sGSMMode currently holds.
            if (db.OriginalS320Config.DirectIP != db.DataS320Config.DirectIP
                || db.OriginalS320Config.DirectPort != db.DataS320Config.DirectPort)
            {
                
                OnWriteLine(JUpdatePrefix + "$GSMCFG,DIRECT," + db.DataS320Config.DirectIP 
                    + "," + db.DataS320Config.DirectPort + s);
                db.SaveStatusString = "S320: set GSM config to: DIRECT";
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // Only a change into "IDLE" sends a mode command here. Leaving IDLE is not sent by
            // this block; the DIRECT, LINK, NTRIP and SERVER blocks each send their own $GSMCFG
            // sentence when their fields change, and LINK's also on a change into LINK.
            if (db.OriginalS320Config.sGSMMode != db.DataS320Config.sGSMMode
                    && db.DataS320Config.sGSMMode == "IDLE")
            {
                // The IDLE sentence carries no arguments after the mode word.
                OnWriteLine(JUpdatePrefix + "$GSMCFG,IDLE" + s);
                db.SaveStatusString = "S320: set GSM config to: IDLE";
                System.Threading.Thread.Sleep(iPauseTime);
            }


            // Sent when the LINK phone number changes, and also when the mode changes into "LINK"
            // with an unchanged number. Entering LINK mode therefore re-sends the current number
            // along with the mode.
            if (db.OriginalS320Config.LINKPhoneNumber != db.DataS320Config.LINKPhoneNumber
                || (db.OriginalS320Config.sGSMMode != db.DataS320Config.sGSMMode && db.DataS320Config.sGSMMode == "LINK"))
            {
                OnWriteLine(JUpdatePrefix + "$GSMCFG,LINK," + db.DataS320Config.LINKPhoneNumber + s);
                db.SaveStatusString = "S320: set Link # to: " + db.DataS320Config.LINKPhoneNumber;
                System.Threading.Thread.Sleep(iPauseTime);
            }


            // LINK answer slots


            if (db.OriginalS320Config.LINKNumber1 != db.DataS320Config.LINKNumber1
                || db.OriginalS320Config.LINKName1 != db.DataS320Config.LINKName1
                || db.OriginalS320Config.LinkStatusMessages1 != db.DataS320Config.LinkStatusMessages1)
            {
                // The three answer slots are sent independently as
                // "$JSMS,CONFIG,<slot>,number,name,statusmessages". A change in any of a slot's
                // three fields resends that whole slot, and unchanged slots are not sent at all.
                OnWriteLine(JUpdatePrefix + "$JSMS,CONFIG,1,"
                    + db.DataS320Config.LINKNumber1 + "," + db.DataS320Config.LINKName1 + "," + db.DataS320Config.LinkStatusMessages1 + s);

                db.SaveStatusString = "S320: configuring Link Slot #1";
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // Slot 2 follows the same rule as slot 1, with its own three fields.
            if (db.OriginalS320Config.LINKNumber2 != db.DataS320Config.LINKNumber2
                || db.OriginalS320Config.LINKName2 != db.DataS320Config.LINKName2
                || db.OriginalS320Config.LinkStatusMessages2 != db.DataS320Config.LinkStatusMessages2)
            {
                OnWriteLine(JUpdatePrefix + "$JSMS,CONFIG,2,"
                        + db.DataS320Config.LINKNumber2 + "," + db.DataS320Config.LINKName2 + "," + db.DataS320Config.LinkStatusMessages2 + s);
                db.SaveStatusString = "S320: configuring Link Slot #2";
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // Slot 3 follows the same rule as slot 1, with its own three fields.
            if (db.OriginalS320Config.LINKNumber3 != db.DataS320Config.LINKNumber3
                || db.OriginalS320Config.LINKName3 != db.DataS320Config.LINKName3
                || db.OriginalS320Config.LinkStatusMessages3 != db.DataS320Config.LinkStatusMessages3)
            {
                OnWriteLine(JUpdatePrefix + "$JSMS,CONFIG,3,"
                        + db.DataS320Config.LINKNumber3 + "," + db.DataS320Config.LINKName3 + "," + db.DataS320Config.LinkStatusMessages3 + s);
                db.SaveStatusString = "S320: configuring Link Slot #3";
                System.Threading.Thread.Sleep(iPauseTime);
            }




            // NTRIP
            if (db.OriginalS320Config.NTRIPAddress != db.DataS320Config.NTRIPAddress
                    || db.OriginalS320Config.NTRIPMountPoint != db.DataS320Config.NTRIPMountPoint
                        || db.OriginalS320Config.NTRIPPort != db.DataS320Config.NTRIPPort
                            || db.OriginalS320Config.NTRIPUsername != db.DataS320Config.NTRIPUsername
                                || db.OriginalS320Config.NTRIPPassword != db.DataS320Config.NTRIPPassword)
            {

                // The sentence order is address, port, mount point, username, password, which
                // differs from the order checked above. Any new field must be placed by this
                // concatenation order. The sentence is sent whenever these fields change,
                // regardless of sGSMMode.
                OnWriteLine(JUpdatePrefix + "$GSMCFG,NTRIP," + db.DataS320Config.NTRIPAddress + ","
                    + db.DataS320Config.NTRIPPort + "," + db.DataS320Config.NTRIPMountPoint + ","
                        + db.DataS320Config.NTRIPUsername + "," + db.DataS320Config.NTRIPPassword + s);
                db.SaveStatusString = "S320: setup NTRIP client";
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // Any one of the five server fields changing resends all five.
            if (db.OriginalS320Config.ServerAddress != db.DataS320Config.ServerAddress
                    || db.OriginalS320Config.ServerMountPoint != db.DataS320Config.ServerMountPoint
                        || db.OriginalS320Config.ServerPort != db.DataS320Config.ServerPort
                            || db.OriginalS320Config.ServerUsername != db.DataS320Config.ServerUsername
                                || db.OriginalS320Config.ServerPassword != db.DataS320Config.ServerPassword)
            {

                // The server sentence uses the same five-field layout as the NTRIP client
                // sentence: address, port, mount point, username, password.
                OnWriteLine(JUpdatePrefix + "$GSMCFG,SERVER," + db.DataS320Config.ServerAddress + ","
                    + db.DataS320Config.ServerPort + "," + db.DataS320Config.ServerMountPoint + ","
                        + db.DataS320Config.ServerUsername + "," + db.DataS320Config.ServerPassword + s);
                db.SaveStatusString = "S320: setup NTRIP Server";
                System.Threading.Thread.Sleep(iPauseTime);
            }


            // TILT 

            if (db.DataS320Config.S320ResetTiltCalibration == "Yes")
            {
                // This is a command flag rather than a setting. It fires whenever the working
                // value is exactly "Yes", with no comparison to the baseline.
                OnWriteLine(JUpdatePrefix + "$JTILT,CALIBRATE,RESET" + s);
                db.SaveStatusString = "S320: resetting tilt calibration";
                // Clearing both copies makes the flag one-shot, so the next call does not reset
                // the calibration again. Because both values are now equal, the reset also no
                // longer counts as a difference.
                db.OriginalS320Config.S320ResetTiltCalibration = "";
                db.DataS320Config.S320ResetTiltCalibration = "";
                System.Threading.Thread.Sleep(iPauseTime);
            }

        }




        /// <summary>
        /// Sends attitude and RAIM settings as bare "$JATT,&lt;NAME&gt;,&lt;value&gt;" or
        /// "$JRAIM,…" sentences with no relay prefix. Each setting is sent only when it differs
        /// from the baseline and the new value is non-empty, so clearing a field to "" never
        /// produces a sentence.
        /// </summary>
        private void WriteOutVectorSettings()
        {


            string JPrefix = "";
            string s = "";


            // Both conditions must hold. A field edited to an empty string is treated as having no
            // new setting and is skipped, even though it differs from the baseline.
            if (db.OriginalVectorConfig.GyroAid != db.DataVectorConfig.GyroAid
                && db.DataVectorConfig.GyroAid != "")
            {
                OnWriteLine(JPrefix + "$JATT,GYROAID," + db.DataVectorConfig.GyroAid + s);
                db.SaveStatusString = "Change gyro aiding to: " + db.DataVectorConfig.GyroAid;
                System.Threading.Thread.Sleep(iPauseTime);
            }




            // Same pattern as gyro aiding: a changed, non-empty value is sent as text, followed by
            // an iPauseTime gap.
            if (db.OriginalVectorConfig.NegativeTilt != db.DataVectorConfig.NegativeTilt
                && db.DataVectorConfig.NegativeTilt != "")
            {
                OnWriteLine(JPrefix + "$JATT,NEGTILT," + db.DataVectorConfig.NegativeTilt + s);
                db.SaveStatusString = "Change negative tilt to: " + db.DataVectorConfig.NegativeTilt;
                System.Threading.Thread.Sleep(iPauseTime);
            }


            if (db.OriginalVectorConfig.TiltAid != db.DataVectorConfig.TiltAid
                && db.DataVectorConfig.TiltAid != "")
            {
                OnWriteLine(JPrefix + "$JATT,TILTAID," + db.DataVectorConfig.TiltAid + s);
                db.SaveStatusString = "Change tilt aiding to: " + db.DataVectorConfig.TiltAid;
                System.Threading.Thread.Sleep(iPauseTime);
            }



            // The flip-board value is forwarded exactly as entered, with no mapping, unlike NMEAHE
            // below.
            if (db.OriginalVectorConfig.FlipBoard != db.DataVectorConfig.FlipBoard
                && db.DataVectorConfig.FlipBoard != "")
            {
                OnWriteLine(JPrefix + "$JATT,FLIPBRD," + db.DataVectorConfig.FlipBoard + s);
                db.SaveStatusString = "Change flip board to: " + db.DataVectorConfig.FlipBoard;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.OriginalVectorConfig.Level != db.DataVectorConfig.Level
                && db.DataVectorConfig.Level != "")
            {
                OnWriteLine(JPrefix + "$JATT,LEVEL," + db.DataVectorConfig.Level + s);
                db.SaveStatusString = "Change level operation to: " + db.DataVectorConfig.Level;
                System.Threading.Thread.Sleep(iPauseTime);
            }




            // The sentence carries RollConfig, while the status line is built from BindRollConfig.
            if (db.OriginalVectorConfig.RollConfig != db.DataVectorConfig.RollConfig
                && db.DataVectorConfig.RollConfig != "")
            {
                OnWriteLine(JPrefix + "$JATT,ROLL," + db.DataVectorConfig.RollConfig + s);
                db.SaveStatusString = "Change roll config to: " + db.DataVectorConfig.BindRollConfig;
                System.Threading.Thread.Sleep(iPauseTime);
            }


            // The time constants HTAU, HRTAU, PTAU, COGTAU and SPDTAU are each forwarded as raw
            // text with no range check here. Each one gets its own sentence and pause, so changing
            // all five adds five iPauseTime gaps.
            if (db.OriginalVectorConfig.HTAU != db.DataVectorConfig.HTAU
                && db.DataVectorConfig.HTAU != "")
            {
                OnWriteLine(JPrefix + "$JATT,HTAU," + db.DataVectorConfig.HTAU + s);
                db.SaveStatusString = "Change H tau to: " + db.DataVectorConfig.HTAU;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.OriginalVectorConfig.HRTAU != db.DataVectorConfig.HRTAU
                && db.DataVectorConfig.HRTAU != "")
            {
                OnWriteLine(JPrefix + "$JATT,HRTAU," + db.DataVectorConfig.HRTAU + s);
                db.SaveStatusString = "Change HR tau to: " + db.DataVectorConfig.HRTAU;
                System.Threading.Thread.Sleep(iPauseTime);
            }


            if (db.OriginalVectorConfig.PTAU != db.DataVectorConfig.PTAU
                && db.DataVectorConfig.PTAU != "")
            {
                OnWriteLine(JPrefix + "$JATT,PTAU," + db.DataVectorConfig.PTAU + s);
                db.SaveStatusString = "Change P tau to: " + db.DataVectorConfig.PTAU;
                System.Threading.Thread.Sleep(iPauseTime);
            }


            if (db.OriginalVectorConfig.COGTAU != db.DataVectorConfig.COGTAU
                 && db.DataVectorConfig.COGTAU != "")
            {
                OnWriteLine(JPrefix + "$JATT,COGTAU," + db.DataVectorConfig.COGTAU + s);
                db.SaveStatusString = "Change COG tau to: " + db.DataVectorConfig.COGTAU;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.OriginalVectorConfig.SPDTAU != db.DataVectorConfig.SPDTAU
                && db.DataVectorConfig.SPDTAU != "")
            {
                OnWriteLine(JPrefix + "$JATT,SPDTAU," + db.DataVectorConfig.SPDTAU + s);
                db.SaveStatusString = "Change speed tau to: " + db.DataVectorConfig.SPDTAU;
                System.Threading.Thread.Sleep(iPauseTime);
            }


            // The heading and pitch biases are likewise sent as the text entered, one sentence
            // each.
            if (db.OriginalVectorConfig.HBias != db.DataVectorConfig.HBias
                && db.DataVectorConfig.HBias != "")
            {
                OnWriteLine(JPrefix + "$JATT,HBIAS," + db.DataVectorConfig.HBias + s);
                db.SaveStatusString = "Change heading bias to: " + db.DataVectorConfig.HBias;
                System.Threading.Thread.Sleep(iPauseTime);
            }


            if (db.OriginalVectorConfig.PBias != db.DataVectorConfig.PBias
                && db.DataVectorConfig.PBias != "")
            {
                OnWriteLine(JPrefix + "$JATT,PBIAS," + db.DataVectorConfig.PBias + s);
                db.SaveStatusString = "Change pitch bias to: " + db.DataVectorConfig.PBias;
                System.Threading.Thread.Sleep(iPauseTime);
            }


            // MSEP follows the same changed-and-non-empty rule as the other $JATT settings.
            if (db.OriginalVectorConfig.MSEP != db.DataVectorConfig.MSEP
                    && db.DataVectorConfig.MSEP != "")
            {
                OnWriteLine(JPrefix + "$JATT,MSEP," + db.DataVectorConfig.MSEP + s);
                db.SaveStatusString = "Change MSEP to: " + db.DataVectorConfig.MSEP;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.OriginalVectorConfig.NMEAHE != db.DataVectorConfig.NMEAHE
                    && db.DataVectorConfig.NMEAHE != "")
            {
                // Unlike the other fields, this value is mapped before sending rather than sent as
                // entered.
                string nheValue = "";
                // "GP" maps to "0", and any other non-empty value maps to "1". For example, "GN"
                // produces "$JATT,NMEAHE,1". The check is case-sensitive, so "gp" also gives "1".
                if (db.DataVectorConfig.NMEAHE == "GP")
                {
                    nheValue = "0";
                }
                else { nheValue = "1"; }

                OnWriteLine(JPrefix + "$JATT,NMEAHE," + nheValue + s);
                // The status shows the entered text, not the digit actually sent.
                db.SaveStatusString = "Change NMEAHE to: " + db.DataVectorConfig.NMEAHE;
                System.Threading.Thread.Sleep(iPauseTime);
            }



            // HIGHMP and EXACT are forwarded unchanged, under the same changed-and-non-empty rule.
            if (db.OriginalVectorConfig.HIGHMP != db.DataVectorConfig.HIGHMP
                && db.DataVectorConfig.HIGHMP != "")
            {
                OnWriteLine(JPrefix + "$JATT,HIGHMP," + db.DataVectorConfig.HIGHMP + s);
                db.SaveStatusString = "Change HIGHMP to: " + db.DataVectorConfig.HIGHMP;
                System.Threading.Thread.Sleep(iPauseTime);
            }



            if (db.OriginalVectorConfig.Exact != db.DataVectorConfig.Exact
                && db.DataVectorConfig.Exact != "")
            {
                OnWriteLine(JPrefix + "$JATT,EXACT," + db.DataVectorConfig.Exact + s);
                db.SaveStatusString = "Change Exact to: " + db.DataVectorConfig.Exact;
                System.Threading.Thread.Sleep(iPauseTime);
            }






            // The three RAIM values form one sentence, so a change in any of them triggers a
            // resend of all three.
            if (db.DataVectorConfig.RAIMHPR != db.OriginalVectorConfig.RAIMHPR
                   || db.DataVectorConfig.RAIMProbFalse != db.OriginalVectorConfig.RAIMProbFalse
                       || db.DataVectorConfig.RAIMProbHPR != db.OriginalVectorConfig.RAIMProbHPR)
            {
                // Make sure they are all filled in
                if (db.DataVectorConfig.RAIMHPR != ""
                            && db.DataVectorConfig.RAIMProbFalse != ""
                            && db.DataVectorConfig.RAIMProbHPR != "")
                {

                    // Arguments go in the order HPR, ProbHPR, ProbFalse, not the order of the
                    // checks. Values "a", "b" and "c" for RAIMHPR, RAIMProbHPR and RAIMProbFalse
                    // give "$JRAIM,a,b,c". If any value is empty, nothing is sent and there is no
                    // pause.
                    OnWriteLine(JPrefix + "$JRAIM,"
                        + db.DataVectorConfig.RAIMHPR + ","
                        + db.DataVectorConfig.RAIMProbHPR + ","
                        + db.DataVectorConfig.RAIMProbFalse);
                    // The status message repeats the values in the same order as the sentence.
                    db.SaveStatusString = "Change RAIM to: " + db.DataVectorConfig.RAIMHPR + ","
                        + db.DataVectorConfig.RAIMProbHPR + "," + db.DataVectorConfig.RAIMProbFalse;
                    System.Threading.Thread.Sleep(iPauseTime);

                }
            }








        }





    }
}
