/*
 * Sends the commands that set PORTM message output rates and then the PORTM baud rate. It compares
 * the edited values in db.DataConfigPortM with the values held in db.OriginalConfigPortM. Each
 * message block applies the same test, builds one command line, passes it to OnWriteLine, puts a
 * status text in db.SaveStatusString and sleeps for iPauseTime. The order is fixed: binary
 * messages, then text messages, then the baud switch through ChangePortBaudRate. The PORTT method
 * in this document builds its commands the same way, from the PORTT fields and with a ",PORTT"
 * suffix. Both methods read db.DataRxConfig.Thisport to decide whether unchanged enabled rates are
 * sent again.
 */
using System;
using System.Globalization;
using System.IO.Ports;

namespace CommonCode
{
    public partial class SerialConfigurator:ISerialConfigurator
    {
        #region########################################################################################################### Write out custom PortM #####################
        /// <summary>
        /// Sends PORTM output rates and baud rate to the receiver, one command at a time. A binary
        /// or text message is sent if the tool is connected through PORTM and its rate is above
        /// zero, or if its rate differs from the value first read. So on a PORTM connection every
        /// enabled message is re-sent even when unchanged. On any other connection only edited
        /// rates go out, and that includes a rate changed to zero. Each sent command blocks the
        /// calling thread for iPauseTime, so the total wait grows with the number of messages sent.
        /// </summary>
        private void WriteOutChangedPortMSettings()
        {
            // Prefix put in front of every command; it is empty here, so each line starts directly
            // with the '$' command.
            string s = "";
            // Appended to each command so the setting applies to PORTM and not to the port the
            // tool is connected through. For example, a Bin1 rate of 10 gives "$JBIN,1,10,PORTM".
            string sPort = ",PORTM";



            // Binary messages

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fBin100Rate > 0f) || db.DataConfigPortM.fBin100Rate != db.OriginalConfigPortM.fBin100Rate)
            {
                // The rate is written from the float field. The status line below uses the
                // matching string field, so the two can show the value in different forms.
                OnWriteLine(s + "$JBIN,100," + db.DataConfigPortM.fBin100Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                // The status is set only after OnWriteLine returns without an exception. No reply
                // from the receiver is read here, so this text shows the command was passed on,
                // not that the receiver accepted it.
                db.SaveStatusString = "PORTM: set Bin100 @ " + db.DataConfigPortM.sBin100Rate;
                // Gives the receiver time to take in one command before the next is written.
                // Removing the pause risks commands arriving back to back.
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // Same rule as above: resend when connected on PORTM and the rate is above zero, or
            // when the rate was changed. Comparing with the original rate is an exact float
            // comparison, so any difference at all counts as a change.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fBin1Rate > 0f) || db.DataConfigPortM.fBin1Rate != db.OriginalConfigPortM.fBin1Rate)
            {
                // Worked case on a PORTM connection: fBin1Rate 0 with an original of 5. The first
                // clause is false because 0 is not above 0, but the second is true, so
                // "$JBIN,1,0,PORTM" is sent.
                OnWriteLine(s + "$JBIN,1," + db.DataConfigPortM.fBin1Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set Bin1 @ " + db.DataConfigPortM.sBin1Rate;
                // Worst case timing: 17 binary blocks, 30 text blocks and the baud block can each
                // sleep. If iPauseTime were 100 ms, a full run would block for 48 × 100 = 4800 ms.
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // Thisport is upper-cased with the current culture before the comparison, so "portm"
            // or "PortM" also take the PORTM path. A null Thisport throws a NullReferenceException
            // at the first test, before any command is sent.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fBin2Rate > 0f) || db.DataConfigPortM.fBin2Rate != db.OriginalConfigPortM.fBin2Rate)
            {
                // With the invariant culture a rate of 0.2 is written "0.2". A culture that uses a
                // decimal comma would write "0,2", which would add an extra comma-separated field
                // to the command.
                OnWriteLine(s + "$JBIN,2," + db.DataConfigPortM.fBin2Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set Bin2 @ " + db.DataConfigPortM.sBin2Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // A negative rate never passes the first clause. So even on a PORTM connection it is
            // sent only when it differs from the original value.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fBin62Rate > 0f) || db.DataConfigPortM.fBin62Rate != db.OriginalConfigPortM.fBin62Rate)
            {
                // Whole-number floats are printed without a decimal part, so a rate of 5 becomes
                // "$JBIN,62,5,PORTM" and not "5.0".
                OnWriteLine(s + "$JBIN,62," + db.DataConfigPortM.fBin62Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set Bin62 @ " + db.DataConfigPortM.sBin62Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fBin65Rate > 0f) || db.DataConfigPortM.fBin65Rate != db.OriginalConfigPortM.fBin65Rate)
            {
                // The ",PORTM" suffix is added even when the tool is connected through PORTM, so
                // the target port is always named in the command.
                OnWriteLine(s + "$JBIN,65," + db.DataConfigPortM.fBin65Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set Bin65 @ " + db.DataConfigPortM.sBin65Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // Each block reads only its own pair of fields, so no block depends on whether an
            // earlier block sent anything.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fBin66Rate > 0f) || db.DataConfigPortM.fBin66Rate != db.OriginalConfigPortM.fBin66Rate)
            {
                OnWriteLine(s + "$JBIN,66," + db.DataConfigPortM.fBin66Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set Bin66 @ " + db.DataConfigPortM.sBin66Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fBin69Rate > 0f) || db.DataConfigPortM.fBin69Rate != db.OriginalConfigPortM.fBin69Rate)
            {
                // Nothing here catches exceptions. If OnWriteLine throws, the remaining rate
                // commands and the baud switch are skipped.
                OnWriteLine(s + "$JBIN,69," + db.DataConfigPortM.fBin69Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set Bin69 @ " + db.DataConfigPortM.sBin69Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            // This method never assigns to OriginalConfigPortM. A second call with the same data
            // sends the same changed rates again, unless other code has updated the originals in
            // between.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fBin76Rate > 0f) || db.DataConfigPortM.fBin76Rate != db.OriginalConfigPortM.fBin76Rate)
            {
                OnWriteLine(s + "$JBIN,76," + db.DataConfigPortM.fBin76Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set Bin76 @ " + db.DataConfigPortM.sBin76Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fBin80Rate > 0f) || db.DataConfigPortM.fBin80Rate != db.OriginalConfigPortM.fBin80Rate)
            {
                // Message numbers are literals in the command text. Adding a message needs its own
                // rate fields and its own block, with the matching block in the PORTT method.
                OnWriteLine(s + "$JBIN,80," + db.DataConfigPortM.fBin80Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set Bin80 @ " + db.DataConfigPortM.sBin80Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fBin89Rate > 0f) || db.DataConfigPortM.fBin89Rate != db.OriginalConfigPortM.fBin89Rate)
            {
                // Thisport and both rate values are read again for every block and are not cached
                // at the start of the method.
                OnWriteLine(s + "$JBIN,89," + db.DataConfigPortM.fBin89Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set Bin89 @ " + db.DataConfigPortM.sBin89Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fBin93Rate > 0f) || db.DataConfigPortM.fBin93Rate != db.OriginalConfigPortM.fBin93Rate)
            {
                // On a connection other than PORTM, with Bin93 unchanged at 2, neither clause is
                // true. No command, status or pause occurs for it.
                OnWriteLine(s + "$JBIN,93," + db.DataConfigPortM.fBin93Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set Bin93 @ " + db.DataConfigPortM.sBin93Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fBin94Rate > 0f) || db.DataConfigPortM.fBin94Rate != db.OriginalConfigPortM.fBin94Rate)
            {
                // On a PORTM connection, Bin94 at 1 with an original of 1 is still sent as
                // "$JBIN,94,1,PORTM", because the first clause only needs a rate above zero.
                OnWriteLine(s + "$JBIN,94," + db.DataConfigPortM.fBin94Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set Bin94 @ " + db.DataConfigPortM.sBin94Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fBin95Rate > 0f) || db.DataConfigPortM.fBin95Rate != db.OriginalConfigPortM.fBin95Rate)
            {
                // A fractional rate such as 0.5 goes out as "$JBIN,95,0.5,PORTM".
                OnWriteLine(s + "$JBIN,95," + db.DataConfigPortM.fBin95Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set Bin95 @ " + db.DataConfigPortM.sBin95Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fBin96Rate > 0f) || db.DataConfigPortM.fBin96Rate != db.OriginalConfigPortM.fBin96Rate)
            {
                // As in every block, the status uses the string field sBin96Rate and the command
                // uses the float, so the two texts come from separate fields.
                OnWriteLine(s + "$JBIN,96," + db.DataConfigPortM.fBin96Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set Bin96 @ " + db.DataConfigPortM.sBin96Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fBin97Rate > 0f) || db.DataConfigPortM.fBin97Rate != db.OriginalConfigPortM.fBin97Rate)
            {
                // Bin97 is one of a consecutive run of binary message numbers sent here in
                // ascending order, 93 through 99.
                OnWriteLine(s + "$JBIN,97," + db.DataConfigPortM.fBin97Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set Bin97 @ " + db.DataConfigPortM.sBin97Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fBin98Rate > 0f) || db.DataConfigPortM.fBin98Rate != db.OriginalConfigPortM.fBin98Rate)
            {
                // The sleep comes after the status update, so the status already names Bin98 while
                // the pause runs.
                OnWriteLine(s + "$JBIN,98," + db.DataConfigPortM.fBin98Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set Bin98 @ " + db.DataConfigPortM.sBin98Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fBin99Rate > 0f) || db.DataConfigPortM.fBin99Rate != db.OriginalConfigPortM.fBin99Rate)
            {
                // Bin99 is the last binary block. Every $JBIN command has gone out before the
                // first $JASC command.
                OnWriteLine(s + "$JBIN,99," + db.DataConfigPortM.fBin99Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set Bin99 @ " + db.DataConfigPortM.sBin99Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // ASCII messages

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fCMRRate > 0f) || db.DataConfigPortM.fCMRRate != db.OriginalConfigPortM.fCMRRate)
            {
                // Text message rates follow the binary ones and use $JASC with the message name in
                // place of the binary message number.
                OnWriteLine(s + "$JASC,CMR," + db.DataConfigPortM.fCMRRate.ToString(CultureInfo.InvariantCulture) + sPort);
                // CMR is sent under its bare name, with no "GP" or "GN" prefix added to it.
                db.SaveStatusString = "PORTM: set CMR @ " + db.DataConfigPortM.sCMRRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fDFXRate > 0f) || db.DataConfigPortM.fDFXRate != db.OriginalConfigPortM.fDFXRate)
            {
                OnWriteLine(s + "$JASC,DFX," + db.DataConfigPortM.fDFXRate.ToString(CultureInfo.InvariantCulture) + sPort);
                // If DFX is unchanged and the connection is not PORTM, no line is written and the
                // loop moves on to the next block with no pause.
                db.SaveStatusString = "PORTM: set DFX @ " + db.DataConfigPortM.sDFXRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fHEVRate > 0f) || db.DataConfigPortM.fHEVRate != db.OriginalConfigPortM.fHEVRate)
            {
                // The command name and the field name differ here: field fHEVRate is sent as
                // GPHEV, and the status text also says GPHEV.
                OnWriteLine(s + "$JASC,GPHEV," + db.DataConfigPortM.fHEVRate.ToString(CultureInfo.InvariantCulture) + sPort);
                // The status reports sHEVRate, the string twin of the float that was sent.
                db.SaveStatusString = "PORTM: set GPHEV @ " + db.DataConfigPortM.sHEVRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fGGARate > 0f) || db.DataConfigPortM.fGGARate != db.OriginalConfigPortM.fGGARate)
            {
                // Worked case: GGA rate 1, original 1. Connected through PORTM,
                // "$JASC,GPGGA,1,PORTM" is sent; connected through any other port, nothing is
                // sent.
                OnWriteLine(s + "$JASC,GPGGA," + db.DataConfigPortM.fGGARate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set GPGGA @ " + db.DataConfigPortM.sGGARate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fGLGSVRate > 0f) || db.DataConfigPortM.fGLGSVRate != db.OriginalConfigPortM.fGLGSVRate)
            {
                // GLGSV has its own field, fGLGSVRate, separate from fGSVRate, which is sent
                // further down as GPGSV.
                OnWriteLine(s + "$JASC,GLGSV," + db.DataConfigPortM.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set GLGSV @ " + db.DataConfigPortM.sGLGSVRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fGLLRate > 0f) || db.DataConfigPortM.fGLLRate != db.OriginalConfigPortM.fGLLRate)
            {
                // The GLL field is sent as GPGLL, and the status text uses that command name.
                OnWriteLine(s + "$JASC,GPGLL," + db.DataConfigPortM.fGLLRate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set GPGLL @ " + db.DataConfigPortM.sGLLRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fGNGNSRate > 0f) || db.DataConfigPortM.fGNGNSRate != db.OriginalConfigPortM.fGNGNSRate)
            {
                // GNGNS comes from fGNGNSRate, while GPGNS further down comes from fGNSRate. They
                // are two separate fields.
                OnWriteLine(s + "$JASC,GNGNS," + db.DataConfigPortM.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set GNGNS @ " + db.DataConfigPortM.sGNGNSRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fGNGSARate > 0f) || db.DataConfigPortM.fGNGSARate != db.OriginalConfigPortM.fGNGSARate)
            {
                // GNGSA has its own field, fGNGSARate, apart from fGSARate, which is sent as
                // GPGSA.
                OnWriteLine(s + "$JASC,GNGSA," + db.DataConfigPortM.fGNGSARate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set GNGSA @ " + db.DataConfigPortM.sGNGSARate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fGNSRate > 0f) || db.DataConfigPortM.fGNSRate != db.OriginalConfigPortM.fGNSRate)
            {
                // fGNSRate is sent under the name GPGNS, not GNGNS.
                OnWriteLine(s + "$JASC,GPGNS," + db.DataConfigPortM.fGNSRate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set GPGNS @ " + db.DataConfigPortM.sGNSRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fGRSRate > 0f) || db.DataConfigPortM.fGRSRate != db.OriginalConfigPortM.fGRSRate)
            {
                // GRS follows the usual pattern: a field without a prefix, sent as GPGRS.
                OnWriteLine(s + "$JASC,GPGRS," + db.DataConfigPortM.fGRSRate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set GPGRS @ " + db.DataConfigPortM.sGRSRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fGSARate > 0f) || db.DataConfigPortM.fGSARate != db.OriginalConfigPortM.fGSARate)
            {
                // GPGSA and GNGSA can carry different rates, since each is tested and sent on its
                // own.
                OnWriteLine(s + "$JASC,GPGSA," + db.DataConfigPortM.fGSARate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set GPGSA @ " + db.DataConfigPortM.sGSARate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fGSTRate > 0f) || db.DataConfigPortM.fGSTRate != db.OriginalConfigPortM.fGSTRate)
            {
                // The status text for GST also uses the GPGST command name rather than the field
                // name.
                OnWriteLine(s + "$JASC,GPGST," + db.DataConfigPortM.fGSTRate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set GPGST @ " + db.DataConfigPortM.sGSTRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fGSVRate > 0f) || db.DataConfigPortM.fGSVRate != db.OriginalConfigPortM.fGSVRate)
            {
                // GPGSV is sent apart from GLGSV, so each can be changed without sending the
                // other.
                OnWriteLine(s + "$JASC,GPGSV," + db.DataConfigPortM.fGSVRate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set GPGSV @ " + db.DataConfigPortM.sGSVRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fHDTRate > 0f) || db.DataConfigPortM.fHDTRate != db.OriginalConfigPortM.fHDTRate)
            {
                // HDT is sent as GPHDT. Note that GPHDG and GPHDM come later, after GPZDA.
                OnWriteLine(s + "$JASC,GPHDT," + db.DataConfigPortM.fHDTRate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set GPHDT @ " + db.DataConfigPortM.sHDTRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fHPRRate > 0f) || db.DataConfigPortM.fHPRRate != db.OriginalConfigPortM.fHPRRate)
            {
                // HPR is sent as GPHPR, and the status line names GPHPR.
                OnWriteLine(s + "$JASC,GPHPR," + db.DataConfigPortM.fHPRRate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set GPHPR @ " + db.DataConfigPortM.sHPRRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fPASHRRate > 0f) || db.DataConfigPortM.fPASHRRate != db.OriginalConfigPortM.fPASHRRate)
            {
                // PASHR is passed through as written, with no GP prefix added.
                OnWriteLine(s + "$JASC,PASHR," + db.DataConfigPortM.fPASHRRate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set PASHR @ " + db.DataConfigPortM.sPASHRRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fPTSS1Rate > 0f) || db.DataConfigPortM.fPTSS1Rate != db.OriginalConfigPortM.fPTSS1Rate)
            {
                // PTSS1 is also sent under its own name, unchanged.
                OnWriteLine(s + "$JASC,PTSS1," + db.DataConfigPortM.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set PTSS1 @ " + db.DataConfigPortM.sPTSS1Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fRTKSTATRate > 0f) || db.DataConfigPortM.fRTKSTATRate != db.OriginalConfigPortM.fRTKSTATRate)
            {
                // This command has an extra PSAT field before RTKSTAT, unlike the other $JASC
                // lines that take the message name directly.
                OnWriteLine(s + "$JASC,PSAT,RTKSTAT," + db.DataConfigPortM.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + sPort);
                // The status says only RTKSTAT, without the PSAT field that the command carries.
                db.SaveStatusString = "PORTM: set RTKSTAT @ " + db.DataConfigPortM.sRTKSTATRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fRD1Rate > 0f) || db.DataConfigPortM.fRD1Rate != db.OriginalConfigPortM.fRD1Rate)
            {
                // The field is fRD1Rate, but the command sends D1, while the status text says RD1.
                OnWriteLine(s + "$JASC,D1," + db.DataConfigPortM.fRD1Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                // The status uses the field's RD1 name, so the status text and the command name
                // differ for this message.
                db.SaveStatusString = "PORTM: set RD1 @ " + db.DataConfigPortM.sRD1Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fRMCRate > 0f) || db.DataConfigPortM.fRMCRate != db.OriginalConfigPortM.fRMCRate)
            {
                // RMC is sent as GPRMC. A rate of 1 gives "$JASC,GPRMC,1,PORTM".
                OnWriteLine(s + "$JASC,GPRMC," + db.DataConfigPortM.fRMCRate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set GPRMC @ " + db.DataConfigPortM.sRMCRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fROTRate > 0f) || db.DataConfigPortM.fROTRate != db.OriginalConfigPortM.fROTRate)
            {
                // ROT is sent as GPROT, and the status line matches the command name.
                OnWriteLine(s + "$JASC,GPROT," + db.DataConfigPortM.fROTRate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set GPROT @ " + db.DataConfigPortM.sROTRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fROXRate > 0f) || db.DataConfigPortM.fROXRate != db.OriginalConfigPortM.fROXRate)
            {
                // ROX goes out under its bare name, like CMR and DFX.
                OnWriteLine(s + "$JASC,ROX," + db.DataConfigPortM.fROXRate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set ROX @ " + db.DataConfigPortM.sROXRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fRRERate > 0f) || db.DataConfigPortM.fRRERate != db.OriginalConfigPortM.fRRERate)
            {
                // RRE is sent as GPRRE.
                OnWriteLine(s + "$JASC,GPRRE," + db.DataConfigPortM.fRRERate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set GPRRE @ " + db.DataConfigPortM.sRRERate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fRTCM3Rate > 0f) || db.DataConfigPortM.fRTCM3Rate != db.OriginalConfigPortM.fRTCM3Rate)
            {
                // RTCM3 keeps its name as written in the command.
                OnWriteLine(s + "$JASC,RTCM3," + db.DataConfigPortM.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set RTCM3 @ " + db.DataConfigPortM.sRTCM3Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fVTGRate > 0f) || db.DataConfigPortM.fVTGRate != db.OriginalConfigPortM.fVTGRate)
            {
                // VTG is sent as GPVTG.
                OnWriteLine(s + "$JASC,GPVTG," + db.DataConfigPortM.fVTGRate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set GPVTG @ " + db.DataConfigPortM.sVTGRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fZDARate > 0f) || db.DataConfigPortM.fZDARate != db.OriginalConfigPortM.fZDARate)
            {
                // GPZDA ends the first group of text messages. The four blocks below use the same
                // test and format.
                OnWriteLine(s + "$JASC,GPZDA," + db.DataConfigPortM.fZDARate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set GPZDA @ " + db.DataConfigPortM.sZDARate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // These last text messages follow the same send rule and port suffix as the ones
            // above.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fHDGRate > 0f) || db.DataConfigPortM.fHDGRate != db.OriginalConfigPortM.fHDGRate)
            {
                // HDG is sent as GPHDG, and the status line also names GPHDG.
                OnWriteLine(s + "$JASC,GPHDG," + db.DataConfigPortM.fHDGRate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set GPHDG @ " + db.DataConfigPortM.sHDGRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fHDMRate > 0f) || db.DataConfigPortM.fHDMRate != db.OriginalConfigPortM.fHDMRate)
            {
                // HDM is sent as GPHDM.
                OnWriteLine(s + "$JASC,GPHDM," + db.DataConfigPortM.fHDMRate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set GPHDM @ " + db.DataConfigPortM.sHDMRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fALMRate > 0f) || db.DataConfigPortM.fALMRate != db.OriginalConfigPortM.fALMRate)
            {
                // ALM is sent as GPALM.
                OnWriteLine(s + "$JASC,GPALM," + db.DataConfigPortM.fALMRate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set GPALM @ " + db.DataConfigPortM.sALMRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.DataConfigPortM.fDTMRate > 0f) || db.DataConfigPortM.fDTMRate != db.OriginalConfigPortM.fDTMRate)
            {
                // GPDTM is the last rate command, so every rate has been passed to OnWriteLine at
                // the current baud rate before any switch.
                OnWriteLine(s + "$JASC,GPDTM," + db.DataConfigPortM.fDTMRate.ToString(CultureInfo.InvariantCulture) + sPort);
                db.SaveStatusString = "PORTM: set GPDTM @ " + db.DataConfigPortM.sDTMRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            
            //PortM baud rate - best left until the end
            if ((db.DataConfigPortM.iBaudRate > 0) && (db.DataConfigPortM.iBaudRate != db.OriginalConfigPortM.iBaudRate))
            {
                // Two status messages are written one after the other; the second reports the
                // switch itself, just before the port change is made.
                db.SaveStatusString = "PORTM: set Baud rate @ " + db.DataConfigPortM.iBaudRate.ToString();
                // The baud test does not look at Thisport at all. The integer is written with
                // plain ToString, so 115200 shows as "115200" in both status texts.
                db.SaveStatusString = "PORTM: Switching Baud rate to " + db.DataConfigPortM.iBaudRate.ToString();
                // The baud rate change comes after every rate command. Once the receiver switches
                // speed, later commands sent at the old rate could be lost. A baud rate is sent
                // only when it is above zero and differs from the original, so zero or an
                // unchanged value never triggers a switch, whichever port the tool is connected
                // through.
                ChangePortBaudRate(db.DataConfigPortM.iBaudRate, "PORTM");
                // Pauses after the switch so the receiver can settle at the new speed before
                // anything else is written.
                System.Threading.Thread.Sleep(iPauseTime);
            }
        }
        #endregion #################################################################################################### Write out custom PortM #####################
    }
}
