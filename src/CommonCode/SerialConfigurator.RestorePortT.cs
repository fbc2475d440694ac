/*
 * Restores PORTT output rates on the receiver by sending one command per message whose saved
 * original rate is positive. The single method reads rates from db.OriginalConfigPortT and writes
 * each command through OnWriteLine. It posts a progress line to db.SaveStatusString and then
 * blocks for iPauseTime before moving on. Binary messages are sent first, in a fixed order, then
 * the ASCII messages. Nothing is written unless db.DataRxConfig.Thisport reads PORTT in any letter
 * case.
 */
#region

using System.Globalization;
using System.Threading;

#endregion

namespace CommonCode
{
    public partial class SerialConfigurator : ISerialConfigurator
    {
        #region Factory Reset

        /// <summary>
        /// Walks a fixed list of messages in source order. Each block is independent, so a skipped
        /// message never stops the ones after it. The method reads no reply from the receiver, and
        /// the pause after each write is the only pacing between lines. Total blocking time is the
        /// count of positive rates times iPauseTime. For example, five positive rates with an
        /// iPauseTime of 200 hold the calling thread for five pauses of 200.
        /// </summary>
        private void RestoreOriginalPortTSettings()
        {
            // Empty prefix placed before every command, so each line begins directly with the $ of
            // the command name.
            string Port1 = "";
            // Suffix appended as the final comma-separated field of every command, naming PORTT as
            // the port the rate applies to. With a rate of 10 for binary message 1, the full line
            // is $JBIN,1,10,PORTT.
            string Port2 = ",PORTT";

            // The port test is repeated in every block, and ToUpper makes it ignore letter case,
            // so PortT or portt also match. Any other port value, or a stored rate of zero or
            // less, skips the whole block: no write, no status change and no sleep.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fBin100Rate > 0)
            {
                // The rate is inserted with ToString in the invariant culture, so no comma lands
                // inside the number, where it would look like an extra field separator in the
                // comma-separated command.
                OnWriteLine(Port1 + "$JBIN,100," + db.OriginalConfigPortT.fBin100Rate.ToString(CultureInfo.InvariantCulture) + Port2);
                // The status text uses the string field sBin100Rate, not the number that was just
                // sent. What is shown therefore comes from that stored string and can be formatted
                // differently from the invariant-culture value in the command.
                db.SaveStatusString = "PORTT: restore Bin100 @ " + db.OriginalConfigPortT.sBin100Rate;
                // The pause follows only a command that was actually written, spacing consecutive
                // writes by iPauseTime. Skipped messages cost no time.
                Thread.Sleep(iPauseTime);
            }
            // Only strictly positive rates are sent. A message whose stored original rate is 0 is
            // left as the receiver currently has it, rather than being set to 0.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fBin1Rate > 0)
            {
                // Binary messages use the form $JBIN,number,rate,PORTT. The message number is a
                // literal in each block, so adding a message means copying a whole block with a
                // new number and its own pair of rate fields, numeric and string.
                OnWriteLine(Port1 + "$JBIN,1," + db.OriginalConfigPortT.fBin1Rate.ToString(CultureInfo.InvariantCulture) + Port2);
                // Each status write replaces the previous one. After the method returns,
                // SaveStatusString holds the label of the last message restored, or its earlier
                // value if no rate was positive.
                db.SaveStatusString = "PORTT: restore Bin1 @ " + db.OriginalConfigPortT.sBin1Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fBin2Rate > 0)
            {
                OnWriteLine(Port1 + "$JBIN,2," + db.OriginalConfigPortT.fBin2Rate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore Bin2 @ " + db.OriginalConfigPortT.sBin2Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fBin62Rate > 0)
            {
                // Binary numbers are sent in this order: 100 first, then 1 and 2, then ascending
                // from 62 through 99. That order is the order in which the receiver gets the
                // lines.
                OnWriteLine(Port1 + "$JBIN,62," + db.OriginalConfigPortT.fBin62Rate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore Bin62 @ " + db.OriginalConfigPortT.sBin62Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fBin65Rate > 0)
            {
                OnWriteLine(Port1 + "$JBIN,65," + db.OriginalConfigPortT.fBin65Rate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore Bin65 @ " + db.OriginalConfigPortT.sBin65Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fBin66Rate > 0)
            {
                OnWriteLine(Port1 + "$JBIN,66," + db.OriginalConfigPortT.fBin66Rate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore Bin66 @ " + db.OriginalConfigPortT.sBin66Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fBin69Rate > 0)
            {
                OnWriteLine(Port1 + "$JBIN,69," + db.OriginalConfigPortT.fBin69Rate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore Bin69 @ " + db.OriginalConfigPortT.sBin69Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fBin76Rate > 0)
            {
                OnWriteLine(Port1 + "$JBIN,76," + db.OriginalConfigPortT.fBin76Rate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore Bin76 @ " + db.OriginalConfigPortT.sBin76Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fBin80Rate > 0)
            {
                OnWriteLine(Port1 + "$JBIN,80," + db.OriginalConfigPortT.fBin80Rate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore Bin80 @ " + db.OriginalConfigPortT.sBin80Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fBin89Rate > 0)
            {
                OnWriteLine(Port1 + "$JBIN,89," + db.OriginalConfigPortT.fBin89Rate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore Bin89 @ " + db.OriginalConfigPortT.sBin89Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fBin93Rate > 0)
            {
                OnWriteLine(Port1 + "$JBIN,93," + db.OriginalConfigPortT.fBin93Rate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore Bin93 @ " + db.OriginalConfigPortT.sBin93Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fBin94Rate > 0)
            {
                OnWriteLine(Port1 + "$JBIN,94," + db.OriginalConfigPortT.fBin94Rate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore Bin94 @ " + db.OriginalConfigPortT.sBin94Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fBin95Rate > 0)
            {
                OnWriteLine(Port1 + "$JBIN,95," + db.OriginalConfigPortT.fBin95Rate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore Bin95 @ " + db.OriginalConfigPortT.sBin95Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fBin96Rate > 0)
            {
                OnWriteLine(Port1 + "$JBIN,96," + db.OriginalConfigPortT.fBin96Rate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore Bin96 @ " + db.OriginalConfigPortT.sBin96Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fBin97Rate > 0)
            {
                OnWriteLine(Port1 + "$JBIN,97," + db.OriginalConfigPortT.fBin97Rate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore Bin97 @ " + db.OriginalConfigPortT.sBin97Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fBin98Rate > 0)
            {
                OnWriteLine(Port1 + "$JBIN,98," + db.OriginalConfigPortT.fBin98Rate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore Bin98 @ " + db.OriginalConfigPortT.sBin98Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fBin99Rate > 0)
            {
                OnWriteLine(Port1 + "$JBIN,99," + db.OriginalConfigPortT.fBin99Rate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore Bin99 @ " + db.OriginalConfigPortT.sBin99Rate;
                Thread.Sleep(iPauseTime);
            }

            // ASCII messages switch to the form $JASC,name,rate,PORTT. They keep the same port
            // test, positive-rate check, status update and pause as the binary blocks.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fCMRRate > 0)
            {
                OnWriteLine(Port1 + "$JASC,CMR," + db.OriginalConfigPortT.fCMRRate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore CMR @ " + db.OriginalConfigPortT.sCMRRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fDFXRate > 0)
            {
                OnWriteLine(Port1 + "$JASC,DFX," + db.OriginalConfigPortT.fDFXRate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore DFX @ " + db.OriginalConfigPortT.sDFXRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fHEVRate > 0)
            {
                // The rate field fHEVRate drives the command token GPHEV. Field names and command
                // tokens do not always match here, so the string literal in the command, not the
                // field name, decides which message is set.
                OnWriteLine(Port1 + "$JASC,GPHEV," + db.OriginalConfigPortT.fHEVRate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore GPHEV @ " + db.OriginalConfigPortT.sHEVRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fGGARate > 0)
            {
                OnWriteLine(Port1 + "$JASC,GPGGA," + db.OriginalConfigPortT.fGGARate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore GPGGA @ " + db.OriginalConfigPortT.sGGARate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fGLGSVRate > 0)
            {
                OnWriteLine(Port1 + "$JASC,GLGSV," + db.OriginalConfigPortT.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore GLGSV @ " + db.OriginalConfigPortT.sGLGSVRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fGLLRate > 0)
            {
                OnWriteLine(Port1 + "$JASC,GPGLL," + db.OriginalConfigPortT.fGLLRate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore GPGLL @ " + db.OriginalConfigPortT.sGLLRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fGNGNSRate > 0)
            {
                // fGNGNSRate sends the GNGNS token, while fGNSRate further down sends GPGNS. They
                // are separate fields and separate commands, and both lines are written when both
                // stored rates are positive.
                OnWriteLine(Port1 + "$JASC,GNGNS," + db.OriginalConfigPortT.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore GNGNS @ " + db.OriginalConfigPortT.sGNGNSRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fGNGSARate > 0)
            {
                OnWriteLine(Port1 + "$JASC,GNGSA," + db.OriginalConfigPortT.fGNGSARate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore GNGSA @ " + db.OriginalConfigPortT.sGNGSARate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fGNSRate > 0)
            {
                OnWriteLine(Port1 + "$JASC,GPGNS," + db.OriginalConfigPortT.fGNSRate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore GPGNS @ " + db.OriginalConfigPortT.sGNSRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fGRSRate > 0)
            {
                OnWriteLine(Port1 + "$JASC,GPGRS," + db.OriginalConfigPortT.fGRSRate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore GPGRS @ " + db.OriginalConfigPortT.sGRSRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fGSARate > 0)
            {
                OnWriteLine(Port1 + "$JASC,GPGSA," + db.OriginalConfigPortT.fGSARate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore GPGSA @ " + db.OriginalConfigPortT.sGSARate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fGSTRate > 0)
            {
                OnWriteLine(Port1 + "$JASC,GPGST," + db.OriginalConfigPortT.fGSTRate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore GPGST @ " + db.OriginalConfigPortT.sGSTRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fGSVRate > 0)
            {
                // GPGSV here and GLGSV above come from separate rate fields, so either can be
                // restored without the other.
                OnWriteLine(Port1 + "$JASC,GPGSV," + db.OriginalConfigPortT.fGSVRate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore GPGSV @ " + db.OriginalConfigPortT.sGSVRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fHDTRate > 0)
            {
                OnWriteLine(Port1 + "$JASC,GPHDT," + db.OriginalConfigPortT.fHDTRate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore GPHDT @ " + db.OriginalConfigPortT.sHDTRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fHPRRate > 0)
            {
                OnWriteLine(Port1 + "$JASC,GPHPR," + db.OriginalConfigPortT.fHPRRate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore GPHPR @ " + db.OriginalConfigPortT.sHPRRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fPASHRRate > 0)
            {
                OnWriteLine(Port1 + "$JASC,PASHR," + db.OriginalConfigPortT.fPASHRRate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore PASHR @ " + db.OriginalConfigPortT.sPASHRRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fPTSS1Rate > 0)
            {
                OnWriteLine(Port1 + "$JASC,PTSS1," + db.OriginalConfigPortT.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore PTSS1 @ " + db.OriginalConfigPortT.sPTSS1Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fRTKSTATRate > 0)
            {
                // RTKSTAT is the one command with an extra field: its name part is PSAT,RTKSTAT.
                // The line reads $JASC,PSAT,RTKSTAT,rate,PORTT, for example
                // $JASC,PSAT,RTKSTAT,1,PORTT for a rate of 1.
                OnWriteLine(Port1 + "$JASC,PSAT,RTKSTAT," + db.OriginalConfigPortT.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore RTKSTAT @ " + db.OriginalConfigPortT.sRTKSTATRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fRD1Rate > 0)
            {
                // The command token here is D1, while the status label says RD1. Anyone matching
                // status text against the lines sent has to treat these two as the same message.
                OnWriteLine(Port1 + "$JASC,D1," + db.OriginalConfigPortT.fRD1Rate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore RD1 @ " + db.OriginalConfigPortT.sRD1Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fRMCRate > 0)
            {
                OnWriteLine(Port1 + "$JASC,GPRMC," + db.OriginalConfigPortT.fRMCRate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore GPRMC @ " + db.OriginalConfigPortT.sRMCRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fROTRate > 0)
            {
                OnWriteLine(Port1 + "$JASC,GPROT," + db.OriginalConfigPortT.fROTRate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore GPROT @ " + db.OriginalConfigPortT.sROTRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fROXRate > 0)
            {
                OnWriteLine(Port1 + "$JASC,ROX," + db.OriginalConfigPortT.fROXRate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore ROX @ " + db.OriginalConfigPortT.sROXRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fRRERate > 0)
            {
                OnWriteLine(Port1 + "$JASC,GPRRE," + db.OriginalConfigPortT.fRRERate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore GPRRE @ " + db.OriginalConfigPortT.sRRERate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fRTCM3Rate > 0)
            {
                OnWriteLine(Port1 + "$JASC,RTCM3," + db.OriginalConfigPortT.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore RTCM3 @ " + db.OriginalConfigPortT.sRTCM3Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fVTGRate > 0)
            {
                OnWriteLine(Port1 + "$JASC,GPVTG," + db.OriginalConfigPortT.fVTGRate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore GPVTG @ " + db.OriginalConfigPortT.sVTGRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fZDARate > 0)
            {
                // If a stored rate has a fractional part, such as 0.2, it appears in the line as
                // 0.2 (for example $JASC,GPZDA,0.2,PORTT), because the value is formatted, not
                // rounded.
                OnWriteLine(Port1 + "$JASC,GPZDA," + db.OriginalConfigPortT.fZDARate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore GPZDA @ " + db.OriginalConfigPortT.sZDARate;
                Thread.Sleep(iPauseTime);
            }

            // The last four ASCII blocks follow the same rules as the rest. Since the method posts
            // no summary status at the end, the final status line is the one from the last block
            // whose rate was positive.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fHDGRate > 0)
            {
                OnWriteLine(Port1 + "$JASC,GPHDG," + db.OriginalConfigPortT.fHDGRate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore GPHDG @ " + db.OriginalConfigPortT.sHDGRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fHDMRate > 0)
            {
                OnWriteLine(Port1 + "$JASC,GPHDM," + db.OriginalConfigPortT.fHDMRate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore GPHDM @ " + db.OriginalConfigPortT.sHDMRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fALMRate > 0)
            {
                OnWriteLine(Port1 + "$JASC,GPALM," + db.OriginalConfigPortT.fALMRate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore GPALM @ " + db.OriginalConfigPortT.sALMRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTT" && db.OriginalConfigPortT.fDTMRate > 0)
            {
                OnWriteLine(Port1 + "$JASC,GPDTM," + db.OriginalConfigPortT.fDTMRate.ToString(CultureInfo.InvariantCulture) + Port2);
                db.SaveStatusString = "PORTT: restore GPDTM @ " + db.OriginalConfigPortT.sDTMRate;
                // Even for the last command, the method waits iPauseTime before returning.
                // Whatever the caller writes next is therefore spaced from this line just as the
                // lines inside the method are.
                Thread.Sleep(iPauseTime);
            }
           }
        #endregion
    }
}
