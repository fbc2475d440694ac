/*
 * Pushes receiver configuration changes by comparing each setting in db.DataRxConfig with its
 * counterpart in db.OriginalRxConfig. It writes a command line through OnWriteLine only for
 * settings that differ. WriteOutReceiverConfig runs the general settings first, then the per-port
 * writers, then the optional S320/Bluetooth and vector writers; RestoreReceiverConfig restores one
 * port chosen by name. Each send updates db.SaveStatusString and then blocks in Thread.Sleep, so
 * every public method here is synchronous and holds its calling thread for seconds.
 * SaveReceiverSettings, ReQueryReceiverSettings and SwapRxApplications each issue one command or
 * query and then wait; ReQuery also replaces the baseline that later change checks compare
 * against.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;


namespace CommonCode
{
    public partial class SerialConfigurator : ISerialConfigurator
    {
        /// <summary>
        /// Sends one command per changed general setting, in the fixed order the blocks appear.
        /// Every string block follows one pattern: compare the original and edited values, skip if
        /// they are equal, skip if the edited value is empty, otherwise send the command, report it
        /// in SaveStatusString and sleep iPauseTime milliseconds. With three changed settings and
        /// an iPauseTime of 300, the call blocks for about 900 ms plus write time. OriginalRxConfig
        /// is not touched here, so calling again with the same database state resends the same
        /// commands unless the baseline is refreshed first, for example by ReQueryReceiverSettings.
        /// </summary>
        private void WriteOutGeneralSettings()
        {
            // Prefix and Suffix are concatenated around most commands below; both are empty, so
            // each line goes out exactly as assembled.
            string Prefix = "";
            string Suffix = "";

           
            // A difference alone does not trigger a send: the empty branch treats an edited value
            // of "" as "no setting", so clearing a field never sends anything.
            if (db.OriginalRxConfig.DiffSource != db.DataRxConfig.DiffSource)
            {
                if(db.DataRxConfig.DiffSource=="")
                {
                }
                else
                {
                    // The configuration value "SBAS" is sent as the keyword WAAS; any other source
                    // passes through verbatim, so a source of "X" sends "$JDIFF,X".
                    if (db.DataRxConfig.DiffSource == "SBAS")
                        OnWriteLine(Prefix + "$JDIFF,WAAS" + Suffix);
                    else 
                        OnWriteLine(Prefix + "$JDIFF," + db.DataRxConfig.DiffSource + Suffix);

                    // The status is set after the write so that it describes the command just
                    // sent. The sleep then spaces this command from the next one by iPauseTime
                    // milliseconds.
                    db.SaveStatusString = "Change Diff Source to " + db.DataRxConfig.DiffSource;
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.DiffType != db.DataRxConfig.DiffType)
            {
                // Runs after any source change because the blocks execute top to bottom, so a
                // source and a type changed together reach the receiver in that order.
                if (db.DataRxConfig.DiffType == "")
                {
                }
                else
                {
                    // The type rides on the same $JDIFF command with a TYPE sub-field; for
                    // example, an edited type "Y" sends "$JDIFF,TYPE,Y".
                    OnWriteLine(Prefix + "$JDIFF,TYPE," + db.DataRxConfig.DiffType + Suffix);
                    db.SaveStatusString = "Change Diff Type to " + db.DataRxConfig.DiffType;
                    Thread.Sleep(iPauseTime);
                }
            }

            #region
            // The original value is not a string, so it is rendered with ToString() before it is
            // compared with the edited text. An original of 5 and an edited "5" therefore match
            // and nothing is sent, while an edited "5.0" counts as a change and is sent.
            if (db.OriginalRxConfig.MaskAngle.ToString() != db.DataRxConfig.MaskAngle)
            {
                if (db.DataRxConfig.MaskAngle == "")
                {
                    // A blank Mask Angle means there is nothing to send to the receiver.
                }
                else
                {
                    // The edited text is inserted as typed, with no numeric parsing, so whatever
                    // the field holds reaches the receiver unchanged.
                    OnWriteLine(Prefix + "$JMASK," + db.DataRxConfig.MaskAngle + Suffix);
                    db.SaveStatusString = "Change Mask Angle to " + db.DataRxConfig.MaskAngle;
                    Thread.Sleep(iPauseTime);
                }
            }

            // Uses the same ToString() comparison as the mask angle, so the edited text must match
            // the original's string form exactly to count as unchanged.
            if (db.OriginalRxConfig.MaxDiffAge.ToString() != db.DataRxConfig.MaxDiffAge)
            {
                if (db.DataRxConfig.MaxDiffAge == "")
                {
                    // A blank Max Diff Age means there is nothing to send to the receiver.
                }
                else
                {
                    OnWriteLine(Prefix + "$JAGE," + db.DataRxConfig.MaxDiffAge + Suffix);
                    db.SaveStatusString = "Change Max Diff Age to " + db.DataRxConfig.MaxDiffAge;
                    Thread.Sleep(iPauseTime);
                }
            }

            // Decimals, smoothing time and limit are compared as plain strings, so "4" and "04"
            // count as different values.
            if (db.OriginalRxConfig.Decimals != db.DataRxConfig.Decimals)
            {
                if (db.DataRxConfig.Decimals == "")
                {
                }
                else
                {
                    // An edited precision of "4", for example, sends "$JNP,4".
                    OnWriteLine(Prefix + "$JNP," + db.DataRxConfig.Decimals + Suffix);
                    db.SaveStatusString = "Change decimal precision to " + db.DataRxConfig.Decimals;
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.SmoothingTime != db.DataRxConfig.SmoothingTime)
            {
                if (db.DataRxConfig.SmoothingTime == "")
                {
                }
                else
                {
                    OnWriteLine(Prefix + "$JSMOOTH," + db.DataRxConfig.SmoothingTime + Suffix);
                    db.SaveStatusString = "Change smoothing time to " + db.DataRxConfig.SmoothingTime;
                    Thread.Sleep(iPauseTime);
                }
            }

            // Fires when the aiding mode changed to a non-empty value, or when only the numerical
            // value changed. In the second case the current mode is resent together with the new
            // number, because the command carries both.
            if ((db.OriginalRxConfig.AltitudeAiding != db.DataRxConfig.AltitudeAiding && db.DataRxConfig.AltitudeAiding != "") ||
                (db.OriginalRxConfig.AidingNumericalValue != db.DataRxConfig.AidingNumericalValue))
            {
                // The mode is matched by uppercase prefix, so "Never" and "never use" both select
                // NEVER, which sends no number. A mode matching none of the four prefixes sends
                // nothing and leaves the status as it was.
                if (db.DataRxConfig.AltitudeAiding.ToUpper().StartsWith("NEVER"))
                {
                    OnWriteLine(Prefix + "$JALT,NEVER" + Suffix);
                    db.SaveStatusString = "Change altitude aiding to " + db.DataRxConfig.AltitudeAiding;
                    Thread.Sleep(iPauseTime);
                }
                else if (db.DataRxConfig.AltitudeAiding.ToUpper().StartsWith("SOMETIMES"))
                {
                    // For example, the mode "Sometimes" with a numerical value of "50" sends
                    // "$JALT,SOMETIMES,50"; SATS and ALWAYS are built the same way.
                    OnWriteLine(Prefix + "$JALT,SOMETIMES," + db.DataRxConfig.AidingNumericalValue + Suffix);
                    db.SaveStatusString = "Change altitude aiding to " + db.DataRxConfig.AltitudeAiding;
                    Thread.Sleep(iPauseTime);
                }
                else if (db.DataRxConfig.AltitudeAiding.ToUpper().StartsWith("SATS"))
                {
                    OnWriteLine(Prefix + "$JALT,SATS," + db.DataRxConfig.AidingNumericalValue + Suffix);
                    db.SaveStatusString = "Change altitude aiding to " + db.DataRxConfig.AltitudeAiding;
                    Thread.Sleep(iPauseTime);
                }
                else if (db.DataRxConfig.AltitudeAiding.ToUpper().StartsWith("ALWAYS"))
                {
                    OnWriteLine(Prefix + "$JALT,ALWAYS," + db.DataRxConfig.AidingNumericalValue + Suffix);
                    db.SaveStatusString = "Change altitude aiding to " + db.DataRxConfig.AltitudeAiding;
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.Limit != db.DataRxConfig.Limit)
            {
                if (db.DataRxConfig.Limit == "")
                {
                }
                else
                {
                    // The limit text is sent verbatim; "10", for example, becomes "$JLIMIT,10".
                    OnWriteLine(Prefix + "$JLIMIT," + db.DataRxConfig.Limit + Suffix);
                    db.SaveStatusString = "Change DGPS age to " + db.DataRxConfig.Limit;
                    Thread.Sleep(iPauseTime);
                }
            }

            // The $JMODE blocks from here through SURETRACK share one shape: "$JMODE," plus a
            // fixed mode name plus the edited value verbatim. A ForestMode of "YES", for example,
            // sends "$JMODE,FOREST,YES".
            if (db.OriginalRxConfig.ForestMode != db.DataRxConfig.ForestMode)
            {
                if (db.DataRxConfig.ForestMode == "")
                {
                }
                else
                {
                    OnWriteLine(Prefix + "$JMODE,FOREST," + db.DataRxConfig.ForestMode + Suffix);
                    db.SaveStatusString = "Change Forest mode to " + db.DataRxConfig.ForestMode;
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.NullNMEAMode != db.DataRxConfig.NullNMEAMode)
            {
                if (db.DataRxConfig.NullNMEAMode == "")
                {
                }
                else
                {
                    OnWriteLine(Prefix + "$JMODE,NULLNMEA," + db.DataRxConfig.NullNMEAMode + Suffix);
                    db.SaveStatusString = "Change Null NMEA mode to " + db.DataRxConfig.NullNMEAMode;
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.TunnelMode != db.DataRxConfig.TunnelMode)
            {
                if (db.DataRxConfig.TunnelMode == "")
                {
                }
                else
                {
                    OnWriteLine(Prefix + "$JMODE,TUNNEL," + db.DataRxConfig.TunnelMode + Suffix);
                    db.SaveStatusString = "Change Tunnel mode to " + db.DataRxConfig.TunnelMode;
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.GPSOnlyMode != db.DataRxConfig.GPSOnlyMode)
            {
                if (db.DataRxConfig.GPSOnlyMode == "")
                {
                }
                else
                {
                    OnWriteLine(Prefix + "$JMODE,GPSONLY," + db.DataRxConfig.GPSOnlyMode + Suffix);
                    db.SaveStatusString = "Change GPS Only mode to " + db.DataRxConfig.GPSOnlyMode;
                    Thread.Sleep(iPauseTime);
                }
            }

            // Each mode is sent as its own command with its own pause, so five changed modes cost
            // five times iPauseTime.
            if (db.OriginalRxConfig.SBASRMode != db.DataRxConfig.SBASRMode)
            {
                if (db.DataRxConfig.SBASRMode == "")
                {
                }
                else
                {
                    OnWriteLine(Prefix + "$JMODE,SBASR," + db.DataRxConfig.SBASRMode + Suffix);
                    db.SaveStatusString = "Change SBAS ranging mode to " + db.DataRxConfig.SBASRMode;
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.MixedMode != db.DataRxConfig.MixedMode)
            {
                if (db.DataRxConfig.MixedMode == "")
                {
                }
                else
                {
                    OnWriteLine(Prefix + "$JMODE,MIXED," + db.DataRxConfig.MixedMode + Suffix);
                    db.SaveStatusString = "Change Mixed mode to " + db.DataRxConfig.MixedMode;
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.TimekeepMode != db.DataRxConfig.TimekeepMode)
            {
                if (db.DataRxConfig.TimekeepMode == "")
                {
                }
                else
                {
                    OnWriteLine(Prefix + "$JMODE,TIMEKEEP," + db.DataRxConfig.TimekeepMode + Suffix);
                    db.SaveStatusString = "Change Timekeep mode to " + db.DataRxConfig.TimekeepMode;
                    Thread.Sleep(iPauseTime);
                }
            }

            // This setting uses the $JNMEA command family instead of $JMODE, but otherwise follows
            // the same skip-if-empty rule.
            if (db.OriginalRxConfig.GGAALLGNSSNMEA != db.DataRxConfig.GGAALLGNSSNMEA)
            {
                if (db.DataRxConfig.GGAALLGNSSNMEA == "")
                {
                }
                else
                {
                    OnWriteLine(Prefix + "$JNMEA,GGAALLGNSS," + db.DataRxConfig.GGAALLGNSSNMEA + Suffix);
                    db.SaveStatusString = "Change GGA ALL GNSS NMEA mode to " + db.DataRxConfig.GGAALLGNSSNMEA;
                    Thread.Sleep(iPauseTime);
                }
            }

            

            // The base mode is sent only after the general modes above it, and before the nullable
            // modes that follow.
            if (db.OriginalRxConfig.BaseMode != db.DataRxConfig.BaseMode)
            {
                if (db.DataRxConfig.BaseMode == "")
                {
                }
                else
                {
                    OnWriteLine(Prefix + "$JMODE,BASE," + db.DataRxConfig.BaseMode + Suffix);
                    db.SaveStatusString = "Change base mode to " + db.DataRxConfig.BaseMode;
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.GlofixMode != db.DataRxConfig.GlofixMode)
            {
                if (db.DataRxConfig.GlofixMode == "")
                {
                    // These are nullable settings and cause internal error
                }
                else
                {
                    OnWriteLine(Prefix + "$JMODE,GLOFIX," + db.DataRxConfig.GlofixMode + Suffix);
                    db.SaveStatusString = "Change glofix mode to " + db.DataRxConfig.GlofixMode;
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.FixedLocationMode != db.DataRxConfig.FixedLocationMode)
            {
                if (db.DataRxConfig.FixedLocationMode == "")
                {
                    // These are nullable settings and cause internal error
                }
                else
                {
                    OnWriteLine(Prefix + "$JMODE,FIXLOC," + db.DataRxConfig.FixedLocationMode + Suffix);
                    db.SaveStatusString = "Change fixloc mode to " + db.DataRxConfig.FixedLocationMode;
                    Thread.Sleep(iPauseTime);
                }
            }

            // The empty check matters for these modes in particular: only a non-empty edited value
            // is ever sent for them.
            if (db.OriginalRxConfig.L1OnlyMode != db.DataRxConfig.L1OnlyMode)
            {
                if (db.DataRxConfig.L1OnlyMode == "")
                {
                    // These are nullable settings and cause internal error
                }
                else
                {
                    OnWriteLine(Prefix + "$JMODE,L1ONLY," + db.DataRxConfig.L1OnlyMode + Suffix);
                    db.SaveStatusString = "Change L1Only mode to " + db.DataRxConfig.L1OnlyMode;
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.SBASNoRTKMode != db.DataRxConfig.SBASNoRTKMode)
            {
                if (db.DataRxConfig.SBASNoRTKMode == "")
                {
                    // These are nullable settings and cause internal error
                }
                else
                {
                    OnWriteLine(Prefix + "$JMODE,SBASNORTK," + db.DataRxConfig.SBASNoRTKMode + Suffix);
                    db.SaveStatusString = "Change sbas no rtk mode to " + db.DataRxConfig.SBASNoRTKMode;
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.SuretrackMode != db.DataRxConfig.SuretrackMode)
            {
                if (db.DataRxConfig.SuretrackMode == "")
                {
                    // These are nullable settings and cause internal error
                }
                else
                {
                    OnWriteLine(Prefix + "$JMODE,SURETRACK," + db.DataRxConfig.SuretrackMode + Suffix);
                    db.SaveStatusString = "Change suretrack mode to " + db.DataRxConfig.SuretrackMode;
                    Thread.Sleep(iPauseTime);
                }
            }

            // Unlike most blocks, the PRN command is built without Prefix or Suffix, and the
            // status is set before the write. The status text shows SBASSelectedPRN, while the
            // command carries SBASPRNS.
            if (db.OriginalRxConfig.SBASPRNS != db.DataRxConfig.SBASPRNS)
            {
                if (db.DataRxConfig.SBASPRNS == "")
                {
                }
                else
                {
                    string prn;

                    // The edited SBASPRNS text is appended as is, so any separators it contains go
                    // straight into the command.
                    prn = "$JWAASPRN," + db.DataRxConfig.SBASPRNS;
                    db.SaveStatusString = "Change PRN to " + db.DataRxConfig.SBASSelectedPRN;
                    OnWriteLine(prn);
                    Thread.Sleep(iPauseTime);
                }
            }

            // Fires when either coordinate changed to a non-empty value, and both coordinates are
            // sent together. Changing only the latitude to "51.0" while the longitude stays
            // "-114.0" still sends "$JPOS,51.0,-114.0".
            if ((db.OriginalRxConfig.ApproximateLatitude != db.DataRxConfig.ApproximateLatitude && db.DataRxConfig.ApproximateLatitude != "") ||
                (db.OriginalRxConfig.ApproximateLongitude != db.DataRxConfig.ApproximateLongitude && db.DataRxConfig.ApproximateLongitude != ""))
            {
                string jpos;
                jpos = "$JPOS," + db.DataRxConfig.ApproximateLatitude + "," + db.DataRxConfig.ApproximateLongitude;
                db.SaveStatusString = "Change JPOS to " + db.DataRxConfig.ApproximateLatitude +
                    "," + db.DataRxConfig.ApproximateLongitude;
                OnWriteLine(jpos);
                Thread.Sleep(iPauseTime);
            }

            // Include CMR messages as a correction source
            if (db.OriginalRxConfig.IncludeCMR != db.DataRxConfig.IncludeCMR)
            {
                // Boolean flags have no empty state, so each change sends either INCLUDE or
                // EXCLUDE. The same shape repeats for each $JDIFFX source below.
                if (db.DataRxConfig.IncludeCMR)
                {
                    OnWriteLine(Prefix + "$JDIFFX,INCLUDE,CMR" + Suffix);
                    db.SaveStatusString = "Include Diff: CMR";
                    Thread.Sleep(iPauseTime);
                }
                else
                {
                    OnWriteLine(Prefix + "$JDIFFX,EXCLUDE,CMR" + Suffix);
                    db.SaveStatusString = "Exclude Diff: CMR";
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.IncludeDFX != db.DataRxConfig.IncludeDFX)
            {
                // Flipping a flag from false to true sends INCLUDE; flipping it back sends
                // EXCLUDE. An unchanged flag sends nothing, whatever its value.
                if (db.DataRxConfig.IncludeDFX)
                {
                    OnWriteLine(Prefix + "$JDIFFX,INCLUDE,DFX" + Suffix);
                    db.SaveStatusString = "Include Diff: DFX";
                    Thread.Sleep(iPauseTime);
                }
                else
                {
                    OnWriteLine(Prefix + "$JDIFFX,EXCLUDE,DFX" + Suffix);
                    db.SaveStatusString = "Exclude Diff: DFX";
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.IncludeEDIF != db.DataRxConfig.IncludeEDIF)
            {
                if (db.DataRxConfig.IncludeEDIF)
                {
                    OnWriteLine(Prefix + "$JDIFFX,INCLUDE,EDIF" + Suffix);
                    db.SaveStatusString = "Include Diff: EDIF";
                    Thread.Sleep(iPauseTime);
                }
                else
                {
                    OnWriteLine(Prefix + "$JDIFFX,EXCLUDE,EDIF" + Suffix);
                    db.SaveStatusString = "Exclude Diff: EDIF";
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.IncludeOmniHP != db.DataRxConfig.IncludeOmniHP)
            {
                if (db.DataRxConfig.IncludeOmniHP)
                {
                    OnWriteLine(Prefix + "$JDIFFX,INCLUDE,OMNIHP" + Suffix);
                    db.SaveStatusString = "Include Diff: OMNIHP";
                    Thread.Sleep(iPauseTime);
                }
                else
                {
                    OnWriteLine(Prefix + "$JDIFFX,EXCLUDE,OMNIHP" + Suffix);
                    db.SaveStatusString = "Exclude Diff: OMNIHP";
                    Thread.Sleep(iPauseTime);
                }
            }
           
            // Each source is toggled by its own command, so several changed sources produce
            // several lines, each followed by a pause.
            if (db.OriginalRxConfig.IncludeOmniVBS != db.DataRxConfig.IncludeOmniVBS)
            {
                if (db.DataRxConfig.IncludeOmniVBS)
                {
                    OnWriteLine(Prefix + "$JDIFFX,INCLUDE,OMNIVBS" + Suffix);
                    db.SaveStatusString = "Include Diff: OMNIVBS";
                    Thread.Sleep(iPauseTime);
                }
                else
                {
                    OnWriteLine(Prefix + "$JDIFFX,EXCLUDE,OMNIVBS" + Suffix);
                    db.SaveStatusString = "Exclude Diff: OMNIVBS";
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.IncludeROX != db.DataRxConfig.IncludeROX)
            {
                if (db.DataRxConfig.IncludeROX)
                {
                    OnWriteLine(Prefix + "$JDIFFX,INCLUDE,ROX" + Suffix);
                    db.SaveStatusString = "Include Diff: ROX";
                    Thread.Sleep(iPauseTime);
                }
                else
                {
                    OnWriteLine(Prefix + "$JDIFFX,EXCLUDE,ROX" + Suffix);
                    db.SaveStatusString = "Exclude Diff: ROX";
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.IncludeGNSSOut_GPS != db.DataRxConfig.IncludeGNSSOut_GPS)
            {
                // GNSSOUT options take YES or NO instead of INCLUDE or EXCLUDE, and the status
                // text is derived from the same flag.
                OnWriteLine(Prefix + "$JDIFFX,GNSSOUT,GPS," + (db.DataRxConfig.IncludeGNSSOut_GPS ? "YES" : "NO") + Suffix);
                db.SaveStatusString = (db.DataRxConfig.IncludeGNSSOut_GPS ? "Include" : "Exclude") + " GNSSOUT: GPS";
                Thread.Sleep(iPauseTime);
            }

            if (db.OriginalRxConfig.IncludeGNSSOut_GLONASS != db.DataRxConfig.IncludeGNSSOut_GLONASS)
            {
                OnWriteLine(Prefix + "$JDIFFX,GNSSOUT,GLONASS," + (db.DataRxConfig.IncludeGNSSOut_GLONASS ? "YES" : "NO") + Suffix);
                db.SaveStatusString = (db.DataRxConfig.IncludeGNSSOut_GLONASS ? "Include" : "Exclude") + " GNSSOUT: GLONASS";
                Thread.Sleep(iPauseTime);
            }

            // The $JRTCM3 blocks toggle individual message numbers, each independently and in
            // ascending order. A true flag sends INCLUDE and a false flag sends EXCLUDE.
            if (db.OriginalRxConfig.IncludeRTCM3_1004 != db.DataRxConfig.IncludeRTCM3_1004)
            {
                if (db.DataRxConfig.IncludeRTCM3_1004)
                {
                    OnWriteLine(Prefix + "$JRTCM3,INCLUDE,1004" + Suffix);
                    db.SaveStatusString = "Include RTCM3: 1004";
                    Thread.Sleep(iPauseTime);
                }
                else
                {
                    OnWriteLine(Prefix + "$JRTCM3,EXCLUDE,1004" + Suffix);
                    db.SaveStatusString = "Exclude RTCM3: 1004";
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.IncludeRTCM3_1005 != db.DataRxConfig.IncludeRTCM3_1005)
            {
                if (db.DataRxConfig.IncludeRTCM3_1005)
                {
                    OnWriteLine(Prefix + "$JRTCM3,INCLUDE,1005" + Suffix);
                    db.SaveStatusString = "Include RTCM3: 1005";
                    Thread.Sleep(iPauseTime);
                }
                else
                {
                    OnWriteLine(Prefix + "$JRTCM3,EXCLUDE,1005" + Suffix);
                    db.SaveStatusString = "Exclude RTCM3: 1005";
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.IncludeRTCM3_1006 != db.DataRxConfig.IncludeRTCM3_1006)
            {
                if (db.DataRxConfig.IncludeRTCM3_1006)
                {
                    OnWriteLine(Prefix + "$JRTCM3,INCLUDE,1006" + Suffix);
                    db.SaveStatusString = "Include RTCM3: 1006";
                    Thread.Sleep(iPauseTime);
                }
                else
                {
                    OnWriteLine(Prefix + "$JRTCM3,EXCLUDE,1006" + Suffix);
                    db.SaveStatusString = "Exclude RTCM3: 1006";
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.IncludeRTCM3_1007 != db.DataRxConfig.IncludeRTCM3_1007)
            {
                if (db.DataRxConfig.IncludeRTCM3_1007)
                {
                    OnWriteLine(Prefix + "$JRTCM3,INCLUDE,1007" + Suffix);
                    db.SaveStatusString = "Include RTCM3: 1007";
                    Thread.Sleep(iPauseTime);
                }
                else
                {
                    OnWriteLine(Prefix + "$JRTCM3,EXCLUDE,1007" + Suffix);
                    db.SaveStatusString = "Exclude RTCM3: 1007";
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.IncludeRTCM3_1008 != db.DataRxConfig.IncludeRTCM3_1008)
            {
                if (db.DataRxConfig.IncludeRTCM3_1008)
                {
                    OnWriteLine(Prefix + "$JRTCM3,INCLUDE,1008" + Suffix);
                    db.SaveStatusString = "Include RTCM3: 1008";
                    Thread.Sleep(iPauseTime);
                }
                else
                {
                    OnWriteLine(Prefix + "$JRTCM3,EXCLUDE,1008" + Suffix);
                    db.SaveStatusString = "Exclude RTCM3: 1008";
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.IncludeRTCM3_1012 != db.DataRxConfig.IncludeRTCM3_1012)
            {
                if (db.DataRxConfig.IncludeRTCM3_1012)
                {
                    OnWriteLine(Prefix + "$JRTCM3,INCLUDE,1012" + Suffix);
                    db.SaveStatusString = "Include RTCM3: 1012";
                    Thread.Sleep(iPauseTime);
                }
                else
                {
                    OnWriteLine(Prefix + "$JRTCM3,EXCLUDE,1012" + Suffix);
                    db.SaveStatusString = "Exclude RTCM3: 1012";
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.IncludeRTCM3_1033 != db.DataRxConfig.IncludeRTCM3_1033)
            {
                if (db.DataRxConfig.IncludeRTCM3_1033)
                {
                    OnWriteLine(Prefix + "$JRTCM3,INCLUDE,1033" + Suffix);
                    db.SaveStatusString = "Include RTCM3: 1033";
                    Thread.Sleep(iPauseTime);
                }
                else
                {
                    OnWriteLine(Prefix + "$JRTCM3,EXCLUDE,1033" + Suffix);
                    db.SaveStatusString = "Exclude RTCM3: 1033";
                    Thread.Sleep(iPauseTime);
                }
            }

            // RTCM2, RTCM3 and SBAS as whole sources go through $JDIFFX again, so they are sent
            // after the per-message RTCM3 choices above.
            if (db.OriginalRxConfig.IncludeRTCM2 != db.DataRxConfig.IncludeRTCM2)
            {
                if (db.DataRxConfig.IncludeRTCM2)
                {
                    OnWriteLine(Prefix + "$JDIFFX,INCLUDE,RTCM2" + Suffix);
                    db.SaveStatusString = "Include Diff: RTCM2";
                    Thread.Sleep(iPauseTime);
                }
                else
                {
                    OnWriteLine(Prefix + "$JDIFFX,EXCLUDE,RTCM2" + Suffix);
                    db.SaveStatusString = "Exclude Diff: RTCM2";
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.IncludeRTCM3 != db.DataRxConfig.IncludeRTCM3)
            {
                if (db.DataRxConfig.IncludeRTCM3)
                {
                    OnWriteLine(Prefix + "$JDIFFX,INCLUDE,RTCM3" + Suffix);
                    db.SaveStatusString = "Include Diff: RTCM3";
                    Thread.Sleep(iPauseTime);
                }
                else
                {
                    OnWriteLine(Prefix + "$JDIFFX,EXCLUDE,RTCM3" + Suffix);
                    db.SaveStatusString = "Exclude Diff: RTCM3";
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.IncludeSBAS != db.DataRxConfig.IncludeSBAS)
            {
                if (db.DataRxConfig.IncludeSBAS)
                {
                    OnWriteLine(Prefix + "$JDIFFX,INCLUDE,SBAS" + Suffix);
                    db.SaveStatusString = "Include Diff: SBAS";
                    Thread.Sleep(iPauseTime);
                }
                else
                {
                    OnWriteLine(Prefix + "$JDIFFX,EXCLUDE,SBAS" + Suffix);
                    db.SaveStatusString = "Exclude Diff: SBAS";
                    Thread.Sleep(iPauseTime);
                }

            }
            #endregion
        }

    

        /// <summary>
        /// Runs each change writer in sequence; each compares against the stored originals, so only
        /// differences reach the receiver.
        /// </summary>
        public void WriteOutReceiverConfig()
        {
            // One big "if changed send" method
            WriteOutGeneralSettings();
            // Ports A, B, C, T and U are checked on every call, in this order.
            WriteOutChangedPortASettings();
            WriteOutChangedPortBSettings();
            WriteOutChangedPortCSettings();
            WriteOutChangedPortTSettings();
            WriteOutChangedPortUSettings();
            // The S320, BT1, BT2 and port M writers run only when db.S320 is set, and they are
            // followed by a one-second pause before any vector settings.
            if (db.S320)
            {
                WriteOutChangedS320Settings();
                WriteOutChangedBT1Settings();
                WriteOutChangedBT2Settings();
                WriteOutChangedPortMSettings();

                System.Threading.Thread.Sleep(1000);
            }
            
            // Vector settings are written last, and only when db.IsVector is set.
            if (db.IsVector)
            {
                WriteOutVectorSettings();
            }

            // The completion status and the final one-second sleep happen regardless of how many
            // commands were actually sent.
            db.SaveStatusString = "Configuration Complete.";
            System.Threading.Thread.Sleep(1000);
        }


        /// <summary>
        /// Restores only the port named in Thisport. Names are matched exactly and
        /// case-sensitively, so an unrecognised value such as "porta" restores nothing but still
        /// reports "Configuration Complete."
        /// </summary>
        public void RestoreReceiverConfig()
        {
            switch (db.DataRxConfig.Thisport)
            {
                case ("PORTA"): RestoreOriginalPortASettings(); break;
                case ("PORTB"): RestoreOriginalPortBSettings(); break;
                case ("PORTC"): RestoreOriginalPortCSettings(); break;
                case ("PORTT"): RestoreOriginalPortTSettings(); break;
                case ("PORTU"): RestoreOriginalPortUSettings(); break;
                case ("BT1"): RestoreOriginalBT1Settings(); break;
                case ("BT2"): RestoreOriginalBT2Settings(); break;
                case ("PORTM"): RestoreOriginalPortMSettings(); break;
            }

            db.SaveStatusString = "Configuration Complete.";
            System.Threading.Thread.Sleep(1000);
        }


        /// <summary>
        /// Sending $JSAVE is followed by twenty 200 ms sleeps, 4 seconds in all, before the method
        /// returns.
        /// </summary>
        public void SaveReceiverSettings()
        {
            db.SaveStatusString = "Saving...";
            OnWriteLine("$JSAVE");
            for (int x = 0; x < 20; ++x) Thread.Sleep(200); // Need to wait for rx to write to flash.
        }

        public void ReQueryReceiverSettings()
        {
            // Re-query the receiver settings and store them again as the originals,
            // so that later change checks compare against the receiver's current state.

            db.SaveStatusString = "Requerying receiver settings...";
            // After the query, whatever the database holds one second later becomes the new
            // baseline, which WriteOutReceiverConfig then diffs against.
            QueryReceiverSettings(false);
            System.Threading.Thread.Sleep(1000);
            db.StoreOriginalReceiverConfig();

            // SetupRequiredMessages runs only in this mode, and only after the new baseline has
            // been stored.
            if (db.runningInFullPocketMax)
            {
                SetupRequiredMessages(false);
            }
        }

        /// <summary>
        /// Messages are turned off before the swap command is sent. The status names
        /// db.OtherApplicationName, while the command itself carries only "O".
        /// </summary>
        public void SwapRxApplications()
        {
            db.SaveStatusString = "Turning off excess messages...";
            this.TurnOffRequiredMessages();
            db.SaveStatusString = "Swapping RX app to: " + db.OtherApplicationName;
            this.OnWriteLine("$JAPP,O");
            // allow receiver to complete this action
            for (int x = 0; x < 30; ++x)
            {
                // Thirty 200 ms sleeps make a 6-second block before the caller continues.
                System.Threading.Thread.Sleep(200);
            }
        }

    }
}
