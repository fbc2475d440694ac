using System;
using System.Globalization;
using System.Reflection.Emit;
using System.Threading;


namespace CommonCode
{
    public partial class SerialConfigurator : ISerialConfigurator
    {
        /// <summary>
        /// Routine to write out changes to PORTT
        /// </summary>
        /// <remarks>
        /// Sends a setting when it has changed, or when PORTT is the current port and the rate is set
        /// </remarks>
        private void WriteOutChangedPortTSettings()
        {
            // Stays empty, so each command is just the literal prefix, the rate and the port
            // suffix.
            string sOut = "";

            // port suffix appended to each command sent to PORTT
            string strEOC = ",PORTT";

            // write out Bin100 message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fBin100Rate > 0) || db.DataConfigPortT.fBin100Rate != db.OriginalConfigPortT.fBin100Rate )
            {
                // write out BIN100 Rate on the selected port
                OnWriteLine(sOut + "$JBIN,100," + db.DataConfigPortT.fBin100Rate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // Each block puts one status line in SaveStatusString and the next block
                // overwrites it, so only the last setting sent stays shown once the method
                // returns.
                db.SaveStatusString = "PORTT: set Bin100 @ " + db.DataConfigPortT.sBin100Rate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out Bin1 message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fBin1Rate > 0) || db.DataConfigPortT.fBin1Rate != db.OriginalConfigPortT.fBin1Rate )
            {
                // write out BIN1 Rate on the selected port
                OnWriteLine(sOut + "$JBIN,1," + db.DataConfigPortT.fBin1Rate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // A rate is sent when it differs from the value read back into
                // OriginalConfigPortT, or when PORTT is the active port and the rate is above
                // zero. So on the active port every enabled message is sent again even if
                // unchanged, while a rate set to zero there is sent only when it changed.
                db.SaveStatusString = "PORTT: set Bin1 @ " + db.DataConfigPortT.sBin1Rate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out Bin2 message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fBin2Rate > 0) || db.DataConfigPortT.fBin2Rate != db.OriginalConfigPortT.fBin2Rate )
            {
                // write out BIN2 Rate on the selected port
                OnWriteLine(sOut + "$JBIN,2," + db.DataConfigPortT.fBin2Rate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // Thisport is upper-cased before the test, so "portt" in any case counts as PORTT;
                // a null Thisport throws here instead of being treated as another port.
                db.SaveStatusString = "PORTT: set Bin2 @ " + db.DataConfigPortT.sBin2Rate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out Bin62 message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fBin62Rate > 0) || db.DataConfigPortT.fBin62Rate != db.OriginalConfigPortT.fBin62Rate )
            {
                // write out BIN62 Rate on the selected port
                OnWriteLine(sOut + "$JBIN,62," + db.DataConfigPortT.fBin62Rate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The command is the prefix, the message number, the rate and ",PORTT". With a
                // rate of 5 this sends "$JBIN,62,5,PORTT".
                db.SaveStatusString = "PORTT: set Bin62 @ " + db.DataConfigPortT.sBin62Rate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out Bin65 message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fBin65Rate > 0) || db.DataConfigPortT.fBin65Rate != db.OriginalConfigPortT.fBin65Rate )
            {
                // write out BIN65 Rate on the selected port
                OnWriteLine(sOut + "$JBIN,65," + db.DataConfigPortT.fBin65Rate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The rate is written with float ToString in the invariant culture, so 0.5 stays
                // "0.5" and adds no field to the command.
                db.SaveStatusString = "PORTT: set Bin65 @ " + db.DataConfigPortT.sBin65Rate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out Bin66 message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fBin66Rate > 0) || db.DataConfigPortT.fBin66Rate != db.OriginalConfigPortT.fBin66Rate )
            {
                // write out BIN66 Rate on the selected port
                OnWriteLine(sOut + "$JBIN,66," + db.DataConfigPortT.fBin66Rate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // Each command is followed by a pause of iPauseTime milliseconds before the next
                // is sent, so the whole method can block for that time multiplied by the number of
                // settings sent.
                db.SaveStatusString = "PORTT: set Bin66 @ " + db.DataConfigPortT.sBin66Rate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out Bin69 message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fBin69Rate > 0) || db.DataConfigPortT.fBin69Rate != db.OriginalConfigPortT.fBin69Rate )
            {
                // write out BIN69 Rate on the selected port
                OnWriteLine(sOut + "$JBIN,69," + db.DataConfigPortT.fBin69Rate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The commands go out in the fixed order of this method, binary messages first and
                // text messages after.
                db.SaveStatusString = "PORTT: set Bin69 @ " + db.DataConfigPortT.sBin69Rate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out Bin76 message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fBin76Rate > 0) || db.DataConfigPortT.fBin76Rate != db.OriginalConfigPortT.fBin76Rate )
            {
                // write out BIN76 Rate on the selected port
                OnWriteLine(sOut + "$JBIN,76," + db.DataConfigPortT.fBin76Rate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The same send-if-changed-or-active test applies to every message below.
                db.SaveStatusString = "PORTT: set Bin76 @ " + db.DataConfigPortT.sBin76Rate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out Bin80 message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fBin80Rate > 0) || db.DataConfigPortT.fBin80Rate != db.OriginalConfigPortT.fBin80Rate )
            {
                // write out BIN80 Rate on the selected port
                OnWriteLine(sOut + "$JBIN,80," + db.DataConfigPortT.fBin80Rate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The numbers in this status line and in the command come from the same
                // DataConfigPortT entry.
                db.SaveStatusString = "PORTT: set Bin80 @ " + db.DataConfigPortT.sBin80Rate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out Bin89 message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fBin89Rate > 0) || db.DataConfigPortT.fBin89Rate != db.OriginalConfigPortT.fBin89Rate )
            {
                // write out BIN89 Rate on the selected port
                OnWriteLine(sOut + "$JBIN,89," + db.DataConfigPortT.fBin89Rate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // No reply from the receiver is read here; the pause is the only spacing between
                // commands.
                db.SaveStatusString = "PORTT: set Bin89 @ " + db.DataConfigPortT.sBin89Rate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out Bin93 message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fBin93Rate > 0) || db.DataConfigPortT.fBin93Rate != db.OriginalConfigPortT.fBin93Rate )
            {
                // write out BIN93 Rate on the selected port
                OnWriteLine(sOut + "$JBIN,93," + db.DataConfigPortT.fBin93Rate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // Unlike the baud rate further down, a message rate of zero is still sent when it
                // differs from the original value.
                db.SaveStatusString = "PORTT: set Bin93 @ " + db.DataConfigPortT.sBin93Rate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out Bin94 message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fBin94Rate > 0) || db.DataConfigPortT.fBin94Rate != db.OriginalConfigPortT.fBin94Rate )
            {
                // write out BIN94 Rate on the selected port
                OnWriteLine(sOut + "$JBIN,94," + db.DataConfigPortT.fBin94Rate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // A rate is compared by exact float equality with the original, so any difference
                // at all makes it count as changed.
                db.SaveStatusString = "PORTT: set Bin94 @ " + db.DataConfigPortT.sBin94Rate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out Bin95 message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fBin95Rate > 0) || db.DataConfigPortT.fBin95Rate != db.OriginalConfigPortT.fBin95Rate )
            {
                // write out BIN95 Rate on the selected port
                OnWriteLine(sOut + "$JBIN,95," + db.DataConfigPortT.fBin95Rate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The ordering of these text lines follows the order of the commands above.
                db.SaveStatusString = "PORTT: set Bin95 @ " + db.DataConfigPortT.sBin95Rate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out Bin96 message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fBin96Rate > 0) || db.DataConfigPortT.fBin96Rate != db.OriginalConfigPortT.fBin96Rate )
            {
                // write out BIN96 Rate on the selected port
                OnWriteLine(sOut + "$JBIN,96," + db.DataConfigPortT.fBin96Rate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // When PORTT is not the active port, only rates that changed are sent.
                db.SaveStatusString = "PORTT: set Bin96 @ " + db.DataConfigPortT.sBin96Rate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out Bin97 message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fBin97Rate > 0) || db.DataConfigPortT.fBin97Rate != db.OriginalConfigPortT.fBin97Rate )
            {
                // write out BIN97 Rate on the selected port
                OnWriteLine(sOut + "$JBIN,97," + db.DataConfigPortT.fBin97Rate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // Any exception from OnWriteLine stops the method here, and the settings after
                // this point are not sent.
                db.SaveStatusString = "PORTT: set Bin97 @ " + db.DataConfigPortT.sBin97Rate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out Bin98 message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fBin98Rate > 0) || db.DataConfigPortT.fBin98Rate != db.OriginalConfigPortT.fBin98Rate )
            {
                // write out BIN98 Rate on the selected port
                OnWriteLine(sOut + "$JBIN,98," + db.DataConfigPortT.fBin98Rate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // This status text changes after each block while the method runs.
                db.SaveStatusString = "PORTT: set Bin98 @ " + db.DataConfigPortT.sBin98Rate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out Bin99 message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fBin99Rate > 0) || db.DataConfigPortT.fBin99Rate != db.OriginalConfigPortT.fBin99Rate )
            {
                // write out BIN99 Rate on the selected port
                OnWriteLine(sOut + "$JBIN,99," + db.DataConfigPortT.fBin99Rate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // This is the last binary message; the text messages sent with "$JASC" follow.
                db.SaveStatusString = "PORTT: set Bin99 @ " + db.DataConfigPortT.sBin99Rate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // write out CMR message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fCMRRate > 0) || 
                db.DataConfigPortT.fCMRRate != db.OriginalConfigPortT.fCMRRate)
            {
                // Text messages use the "$JASC" prefix and the message name in place of a number,
                // as in "$JASC,CMR,1,PORTT" for a rate of 1.
                OnWriteLine(sOut + "$JASC,CMR," + db.DataConfigPortT.fCMRRate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // Sent only when the rate changed, or when PORTT is the active port and the rate
                // is above zero.
                db.SaveStatusString = "PORTT: set CMR @ " + db.DataConfigPortT.sCMRRate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out DFX message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fDFXRate > 0) || db.DataConfigPortT.fDFXRate != db.OriginalConfigPortT.fDFXRate )
            {
                // write out DFX Rate on the selected port
                OnWriteLine(sOut + "$JASC,DFX," + db.DataConfigPortT.fDFXRate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The status line uses the sDFXRate text while the command uses the fDFXRate
                // number.
                db.SaveStatusString = "PORTT: set DFX @ " + db.DataConfigPortT.sDFXRate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out GPHEV message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fHEVRate > 0) || db.DataConfigPortT.fHEVRate != db.OriginalConfigPortT.fHEVRate )
            {
                // write out GPHEV Rate on the selected port
                OnWriteLine(sOut + "$JASC,GPHEV," + db.DataConfigPortT.fHEVRate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The name in the command is GPHEV even though the field is named HEV.
                db.SaveStatusString = "PORTT: set GPHEV @ " + db.DataConfigPortT.sHEVRate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out GGA message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fGGARate > 0) || db.DataConfigPortT.fGGARate != db.OriginalConfigPortT.fGGARate )
            {
                // write out GGA Rate on the selected port
                OnWriteLine(sOut + "$JASC,GPGGA," + db.DataConfigPortT.fGGARate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The command sends the name GPGGA while the field is named GGA; the status line
                // uses the command name.
                db.SaveStatusString = "PORTT: set GPGGA @ " + db.DataConfigPortT.sGGARate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out GLGSV message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fGLGSVRate > 0) || db.DataConfigPortT.fGLGSVRate != db.OriginalConfigPortT.fGLGSVRate )
            {
                // write out GLGSV Rate on the selected port
                OnWriteLine(sOut + "$JASC,GLGSV," + db.DataConfigPortT.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // Sent as its own command with the GLGSV name, apart from GPGSV further down.
                db.SaveStatusString = "PORTT: set GLGSV @ " + db.DataConfigPortT.sGLGSVRate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out GLL message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fGLLRate > 0) || db.DataConfigPortT.fGLLRate != db.OriginalConfigPortT.fGLLRate )
            {
                // write out GLL Rate on the selected port
                OnWriteLine(sOut + "$JASC,GPGLL," + db.DataConfigPortT.fGLLRate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The command uses GPGLL for the GLL field.
                db.SaveStatusString = "PORTT: set GPGLL @ " + db.DataConfigPortT.sGLLRate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out GNGNS message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fGNGNSRate > 0) || db.DataConfigPortT.fGNGNSRate != db.OriginalConfigPortT.fGNGNSRate )
            {
                // write out GNGNS Rate on the selected port
                OnWriteLine(sOut + "$JASC,GNGNS," + db.DataConfigPortT.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // GNGNS and GPGNS further down are separate commands with their own fields.
                db.SaveStatusString = "PORTT: set GNGNS @ " + db.DataConfigPortT.sGNGNSRate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out GNGSA message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fGNGSARate > 0) || db.DataConfigPortT.fGNGSARate != db.OriginalConfigPortT.fGNGSARate )
            {
                // write out GNGSA Rate on the selected port
                OnWriteLine(sOut + "$JASC,GNGSA," + db.DataConfigPortT.fGNGSARate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The command uses GNGSA, kept apart from the GPGSA command below.
                db.SaveStatusString = "PORTT: set GNGSA @ " + db.DataConfigPortT.sGNGSARate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out GNS message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fGNSRate > 0) || db.DataConfigPortT.fGNSRate != db.OriginalConfigPortT.fGNSRate )
            {
                // write out GNS Rate on the selected port
                OnWriteLine(sOut + "$JASC,GPGNS," + db.DataConfigPortT.fGNSRate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The field GNSRate is sent under the name GPGNS, not GNGNS.
                db.SaveStatusString = "PORTT: set GPGNS @ " + db.DataConfigPortT.sGNSRate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out GRS message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fGRSRate > 0) || db.DataConfigPortT.fGRSRate != db.OriginalConfigPortT.fGRSRate )
            {
                // write out GRS Rate on the selected port
                OnWriteLine(sOut + "$JASC,GPGRS," + db.DataConfigPortT.fGRSRate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The command uses GPGRS for the GRS field.
                db.SaveStatusString = "PORTT: set GPGRS @ " + db.DataConfigPortT.sGRSRate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out GSA message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fGSARate > 0) || db.DataConfigPortT.fGSARate != db.OriginalConfigPortT.fGSARate )
            {
                // write out GSA Rate on the selected port
                OnWriteLine(sOut + "$JASC,GPGSA," + db.DataConfigPortT.fGSARate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The command uses GPGSA for the GSA field.
                db.SaveStatusString = "PORTT: set GPGSA @ " + db.DataConfigPortT.sGSARate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out GST message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fGSTRate > 0) || db.DataConfigPortT.fGSTRate != db.OriginalConfigPortT.fGSTRate )
            {
                // write out GST Rate on the selected port
                OnWriteLine(sOut + "$JASC,GPGST," + db.DataConfigPortT.fGSTRate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The command uses GPGST for the GST field.
                db.SaveStatusString = "PORTT: set GPGST @ " + db.DataConfigPortT.sGSTRate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out GSV message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fGSVRate > 0) || db.DataConfigPortT.fGSVRate != db.OriginalConfigPortT.fGSVRate )
            {
                // write out GSV Rate on the selected port
                OnWriteLine(sOut + "$JASC,GPGSV," + db.DataConfigPortT.fGSVRate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The command uses GPGSV for the GSV field.
                db.SaveStatusString = "PORTT: set GPGSV @ " + db.DataConfigPortT.sGSVRate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out HDT message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fHDTRate > 0) || db.DataConfigPortT.fHDTRate != db.OriginalConfigPortT.fHDTRate )
            {
                // write out HDT Rate on the selected port
                OnWriteLine(sOut + "$JASC,GPHDT," + db.DataConfigPortT.fHDTRate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The command uses GPHDT for the HDT field.
                db.SaveStatusString = "PORTT: set GPHDT @ " + db.DataConfigPortT.sHDTRate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out HPR message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fHPRRate > 0) || db.DataConfigPortT.fHPRRate != db.OriginalConfigPortT.fHPRRate )
            {
                // write out HPR Rate on the selected port
                OnWriteLine(sOut + "$JASC,GPHPR," + db.DataConfigPortT.fHPRRate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The command uses GPHPR for the HPR field.
                db.SaveStatusString = "PORTT: set GPHPR @ " + db.DataConfigPortT.sHPRRate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out PASHR message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fPASHRRate > 0) || db.DataConfigPortT.fPASHRRate != db.OriginalConfigPortT.fPASHRRate )
            {
                // write out PASHR Rate on the selected port
                OnWriteLine(sOut + "$JASC,PASHR," + db.DataConfigPortT.fPASHRRate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // PASHR is sent under its field name with no prefix added.
                db.SaveStatusString = "PORTT: set PASHR @ " + db.DataConfigPortT.sPASHRRate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out PTSS1 message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fPTSS1Rate > 0) || db.DataConfigPortT.fPTSS1Rate != db.OriginalConfigPortT.fPTSS1Rate )
            {
                // write out PTSS1 Rate on the selected port
                OnWriteLine(sOut + "$JASC,PTSS1," + db.DataConfigPortT.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // PTSS1 is sent under its field name with no prefix added.
                db.SaveStatusString = "PORTT: set PTSS1 @ " + db.DataConfigPortT.sPTSS1Rate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out RTKSTAT message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fRTKSTATRate > 0) || db.DataConfigPortT.fRTKSTATRate != db.OriginalConfigPortT.fRTKSTATRate )
            {
                // write out RTKSTAT Rate on the selected port
                OnWriteLine(sOut + "$JASC,PSAT,RTKSTAT," + db.DataConfigPortT.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // This command has an extra field: "$JASC,PSAT,RTKSTAT," then the rate, so a rate
                // of 1 sends "$JASC,PSAT,RTKSTAT,1,PORTT".
                db.SaveStatusString = "PORTT: set RTKSTAT @ " + db.DataConfigPortT.sRTKSTATRate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out RD1 message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fRD1Rate > 0) || db.DataConfigPortT.fRD1Rate != db.OriginalConfigPortT.fRD1Rate )
            {
                // write out RD1 Rate on the selected port
                OnWriteLine(sOut + "$JASC,D1," + db.DataConfigPortT.fRD1Rate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The command name is D1 while the field and status line say RD1.
                db.SaveStatusString = "PORTT: set RD1 @ " + db.DataConfigPortT.sRD1Rate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out RMC message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fRMCRate > 0) || db.DataConfigPortT.fRMCRate != db.OriginalConfigPortT.fRMCRate )
            {
                // write out RMC Rate on the selected port
                OnWriteLine(sOut + "$JASC,GPRMC," + db.DataConfigPortT.fRMCRate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The command uses GPRMC for the RMC field.
                db.SaveStatusString = "PORTT: set GPRMC @ " + db.DataConfigPortT.sRMCRate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out ROT message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fROTRate > 0) || db.DataConfigPortT.fROTRate != db.OriginalConfigPortT.fROTRate )
            {
                // write out ROT Rate on the selected port
                OnWriteLine(sOut + "$JASC,GPROT," + db.DataConfigPortT.fROTRate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The command uses GPROT for the ROT field.
                db.SaveStatusString = "PORTT: set GPROT @ " + db.DataConfigPortT.sROTRate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out ROX message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fROXRate > 0) || db.DataConfigPortT.fROXRate != db.OriginalConfigPortT.fROXRate )
            {
                // write out ROX Rate on the selected port
                OnWriteLine(sOut + "$JASC,ROX," + db.DataConfigPortT.fROXRate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // ROX is sent under its field name with no prefix added.
                db.SaveStatusString = "PORTT: set ROX @ " + db.DataConfigPortT.sROXRate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out RRE message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fRRERate > 0) || db.DataConfigPortT.fRRERate != db.OriginalConfigPortT.fRRERate )
            {
                // write out RRE Rate on the selected port
                OnWriteLine(sOut + "$JASC,GPRRE," + db.DataConfigPortT.fRRERate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The command uses GPRRE for the RRE field.
                db.SaveStatusString = "PORTT: set GPRRE @ " + db.DataConfigPortT.sRRERate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out RTCM3 message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fRTCM3Rate > 0) || db.DataConfigPortT.fRTCM3Rate != db.OriginalConfigPortT.fRTCM3Rate )
            {
                // write out RTCM3 Rate on the selected port
                OnWriteLine(sOut + "$JASC,RTCM3," + db.DataConfigPortT.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // RTCM3 is sent under its field name with no prefix added.
                db.SaveStatusString = "PORTT: set RTCM3 @ " + db.DataConfigPortT.sRTCM3Rate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out VTG message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fVTGRate > 0) || db.DataConfigPortT.fVTGRate != db.OriginalConfigPortT.fVTGRate )
            {
                // write out VTG Rate on the selected port
                OnWriteLine(sOut + "$JASC,GPVTG," + db.DataConfigPortT.fVTGRate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The command uses GPVTG for the VTG field.
                db.SaveStatusString = "PORTT: set GPVTG @ " + db.DataConfigPortT.sVTGRate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out ZDA message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fZDARate > 0) || db.DataConfigPortT.fZDARate != db.OriginalConfigPortT.fZDARate )
            {
                // write out ZDA Rate on the selected port
                OnWriteLine(sOut + "$JASC,GPZDA," + db.DataConfigPortT.fZDARate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The command uses GPZDA for the ZDA field.
                db.SaveStatusString = "PORTT: set GPZDA @ " + db.DataConfigPortT.sZDARate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out HDG message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fHDGRate > 0) || db.DataConfigPortT.fHDGRate != db.OriginalConfigPortT.fHDGRate )
            {
                // write out HDG Rate on the selected port
                OnWriteLine(sOut + "$JASC,GPHDG," + db.DataConfigPortT.fHDGRate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The command uses GPHDG for the HDG field.
                db.SaveStatusString = "PORTT: set GPHDG @ " + db.DataConfigPortT.sHDGRate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out HDM message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fHDMRate > 0) || db.DataConfigPortT.fHDMRate != db.OriginalConfigPortT.fHDMRate )
            {
                // write out HDM Rate on the selected port
                OnWriteLine(sOut + "$JASC,GPHDM," + db.DataConfigPortT.fHDMRate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The command uses GPHDM for the HDM field.
                db.SaveStatusString = "PORTT: set GPHDM @ " + db.DataConfigPortT.sHDMRate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out ALM message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fALMRate > 0) || db.DataConfigPortT.fALMRate != db.OriginalConfigPortT.fALMRate )
            {
                // write out ALM Rate on the selected port
                OnWriteLine(sOut + "$JASC,GPALM," + db.DataConfigPortT.fALMRate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // The command uses GPALM for the ALM field.
                db.SaveStatusString = "PORTT: set GPALM @ " + db.DataConfigPortT.sALMRate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // write out DTM message rate if different
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.DataConfigPortT.fDTMRate > 0) || db.DataConfigPortT.fDTMRate != db.OriginalConfigPortT.fDTMRate )
            {
                // write out DTM Rate on the selected port
                OnWriteLine(sOut + "$JASC,GPDTM," + db.DataConfigPortT.fDTMRate.ToString(CultureInfo.InvariantCulture) + strEOC);
                // This is the last message rate; the baud rate change must come after all of
                // these, since they are still sent at the old speed.
                db.SaveStatusString = "PORTT: set GPDTM @ " + db.DataConfigPortT.sDTMRate;

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // write out baudrate change if different
            // place here 1) to keep latency low 2) allow switching baud on this port which
            // would be redone when buffers are read back in
            if (db.DataConfigPortT.iBaudRate > 0 && db.DataConfigPortT.iBaudRate != db.OriginalConfigPortT.iBaudRate)
            {
                // The baud rate is skipped when it is zero or negative, so unlike the message
                // rates it cannot be cleared. Only a positive value that differs from the original
                // is applied.
                db.SaveStatusString = "PORTT: set Baud rate @ " + db.DataConfigPortT.iBaudRate.ToString();

                // This replaces the status set just above, so only the "Switching" text stays
                // shown.
                db.SaveStatusString = "PORTT: Switching Baud rate to " + db.DataConfigPortT.iBaudRate.ToString();
                // switch the baud rate of PORTT right away
                ChangePortBaudRate(db.DataConfigPortT.iBaudRate, "PORTT");

                // pause to determine how to allow normal data flow
                System.Threading.Thread.Sleep(iPauseTime);
            }
        }
    }
}
