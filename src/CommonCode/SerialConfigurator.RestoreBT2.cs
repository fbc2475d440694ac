/*
 * Sends, over a serial configuration link, a series of commands that restore saved per-message
 * output rates, and does so only when the receiving port is BT2. One private method walks 47 fixed
 * message types held in db.OriginalConfigBT2: 17 binary ones sent as $JBIN and 30 text ones sent
 * as $JASC. For each type with a positive saved rate, it builds a comma-separated command, passes
 * it to OnWriteLine, writes a progress line into db.SaveStatusString and pauses for iPauseTime.
 * The method shares db and iPauseTime with the rest of the partial class, and it assumes that
 * OriginalConfigBT2 was filled in before it is called.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace CommonCode
{
    public partial class SerialConfigurator : ISerialConfigurator
    {
        /// <summary>
        /// Works through the saved BT2 rates in a fixed order, with binary bins first and text
        /// messages after, and runs synchronously on the calling thread. It returns nothing and
        /// does not check whether the receiver accepted any command. Each block stands on its own,
        /// so a message with no saved rate is skipped while the others are still sent. After the
        /// method returns, SaveStatusString holds the label of the last message that was sent, or
        /// keeps its earlier value if nothing was sent.
        /// </summary>
        private void RestoreOriginalBT2Settings()
        {
            string commandPrefix = "";
            // Becomes the last field of every command, so a saved Bin1 rate of 5 produces the text
            // "$JBIN,1,5,BT2" after commandPrefix.
            string portSuffix = ",BT2";
            // The port test is repeated in every block. When Thisport is not "BT2" in any letter
            // case, nothing is written, no status is set and no pause happens. Thisport must be
            // non-null, because ToUpper is called on it before the rate test. A rate of zero, a
            // negative rate or NaN fails the "> 0f" test and skips the message, so zero is how an
            // unsaved or disabled message is left alone.
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fBin100Rate > 0f)
            {
                // The command carries the float rate through ToString with the invariant culture,
                // so a rate of 0.5 always comes out as "0.5" and never adds a field to the
                // comma-separated command.
                OnWriteLine(commandPrefix + "$JBIN,100," + db.OriginalConfigBT2.fBin100Rate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                // The status line shows the stored string form sBin100Rate rather than the float
                // that was sent. Each later assignment replaces this text, so only the most recent
                // step is visible at any moment.
                db.SaveStatusString = "BT2: restore Bin100 @ " + db.OriginalConfigBT2.sBin100Rate;
                // Pauses after every command that is sent, but not for skipped ones. The total
                // delay is therefore iPauseTime times the number of messages sent. For example, 3
                // enabled messages with iPauseTime at 200 block the caller for about 600 ms, and
                // the worst case is 47 pauses.
                Thread.Sleep(iPauseTime);
            }
            // The bin number in the command is written as a literal in each block, so the order of
            // the blocks alone decides the order in which the receiver gets the commands.
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fBin1Rate > 0f)
            {
                // With fBin1Rate at 10, the text "$JBIN,1,10,BT2" follows commandPrefix.
                OnWriteLine(commandPrefix + "$JBIN,1," + db.OriginalConfigBT2.fBin1Rate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore Bin1 @ " + db.OriginalConfigBT2.sBin1Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fBin2Rate > 0f)
            {
                // Same form as the Bin1 command. Only the bin number, the rate field and the
                // status label change from block to block.
                OnWriteLine(commandPrefix + "$JBIN,2," + db.OriginalConfigBT2.fBin2Rate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore Bin2 @ " + db.OriginalConfigBT2.sBin2Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fBin62Rate > 0f)
            {
                // The bin numbers are not consecutive, so the set of bins restored is exactly the
                // set written out here, from 100, 1 and 2 through 62 to 99.
                OnWriteLine(commandPrefix + "$JBIN,62," + db.OriginalConfigBT2.fBin62Rate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore Bin62 @ " + db.OriginalConfigBT2.sBin62Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fBin65Rate > 0f)
            {
                OnWriteLine(commandPrefix + "$JBIN,65," + db.OriginalConfigBT2.fBin65Rate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore Bin65 @ " + db.OriginalConfigBT2.sBin65Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fBin66Rate > 0f)
            {
                OnWriteLine(commandPrefix + "$JBIN,66," + db.OriginalConfigBT2.fBin66Rate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore Bin66 @ " + db.OriginalConfigBT2.sBin66Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fBin69Rate > 0f)
            {
                // A fractional rate keeps its decimal point whatever the current culture is. For
                // example, a value of 0.2 is sent as "0.2".
                OnWriteLine(commandPrefix + "$JBIN,69," + db.OriginalConfigBT2.fBin69Rate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore Bin69 @ " + db.OriginalConfigBT2.sBin69Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fBin76Rate > 0f)
            {
                OnWriteLine(commandPrefix + "$JBIN,76," + db.OriginalConfigBT2.fBin76Rate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore Bin76 @ " + db.OriginalConfigBT2.sBin76Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fBin80Rate > 0f)
            {
                OnWriteLine(commandPrefix + "$JBIN,80," + db.OriginalConfigBT2.fBin80Rate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore Bin80 @ " + db.OriginalConfigBT2.sBin80Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fBin89Rate > 0f)
            {
                OnWriteLine(commandPrefix + "$JBIN,89," + db.OriginalConfigBT2.fBin89Rate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore Bin89 @ " + db.OriginalConfigBT2.sBin89Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fBin93Rate > 0f)
            {
                OnWriteLine(commandPrefix + "$JBIN,93," + db.OriginalConfigBT2.fBin93Rate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore Bin93 @ " + db.OriginalConfigBT2.sBin93Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fBin94Rate > 0f)
            {
                OnWriteLine(commandPrefix + "$JBIN,94," + db.OriginalConfigBT2.fBin94Rate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore Bin94 @ " + db.OriginalConfigBT2.sBin94Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fBin95Rate > 0f)
            {
                OnWriteLine(commandPrefix + "$JBIN,95," + db.OriginalConfigBT2.fBin95Rate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore Bin95 @ " + db.OriginalConfigBT2.sBin95Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fBin96Rate > 0f)
            {
                OnWriteLine(commandPrefix + "$JBIN,96," + db.OriginalConfigBT2.fBin96Rate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore Bin96 @ " + db.OriginalConfigBT2.sBin96Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fBin97Rate > 0f)
            {
                OnWriteLine(commandPrefix + "$JBIN,97," + db.OriginalConfigBT2.fBin97Rate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore Bin97 @ " + db.OriginalConfigBT2.sBin97Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fBin98Rate > 0f)
            {
                OnWriteLine(commandPrefix + "$JBIN,98," + db.OriginalConfigBT2.fBin98Rate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore Bin98 @ " + db.OriginalConfigBT2.sBin98Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fBin99Rate > 0f)
            {
                // This is the last of the 17 $JBIN blocks. The blocks that follow switch to the
                // $JASC command form.
                OnWriteLine(commandPrefix + "$JBIN,99," + db.OriginalConfigBT2.fBin99Rate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore Bin99 @ " + db.OriginalConfigBT2.sBin99Rate;
                Thread.Sleep(iPauseTime);
            }
            // From here on, each text message is restored with "$JASC,<name>,<rate>,BT2". The name
            // sent to the receiver is written in each block and does not always match the field
            // name.
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fCMRRate > 0f)
            {
                // For example, with fCMRRate at 1, the text "$JASC,CMR,1,BT2" follows
                // commandPrefix.
                OnWriteLine(commandPrefix + "$JASC,CMR," + db.OriginalConfigBT2.fCMRRate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore CMR @ " + db.OriginalConfigBT2.sCMRRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fDFXRate > 0f)
            {
                OnWriteLine(commandPrefix + "$JASC,DFX," + db.OriginalConfigBT2.fDFXRate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore DFX @ " + db.OriginalConfigBT2.sDFXRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fHEVRate > 0f)
            {
                // The command and the status both say GPHEV, while the values come from fHEVRate
                // and sHEVRate. The two-letter prefix exists only in the literal text.
                OnWriteLine(commandPrefix + "$JASC,GPHEV," + db.OriginalConfigBT2.fHEVRate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore GPHEV @ " + db.OriginalConfigBT2.sHEVRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fGGARate > 0f)
            {
                // The rate comes from fGGARate, but the command name carries the GP prefix, so
                // renaming a field does not change what is sent.
                OnWriteLine(commandPrefix + "$JASC,GPGGA," + db.OriginalConfigBT2.fGGARate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore GPGGA @ " + db.OriginalConfigBT2.sGGARate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fGLGSVRate > 0f)
            {
                // Unlike most names here, this one keeps the GL prefix and is not sent with GP.
                OnWriteLine(commandPrefix + "$JASC,GLGSV," + db.OriginalConfigBT2.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore GLGSV @ " + db.OriginalConfigBT2.sGLGSVRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fGLLRate > 0f)
            {
                OnWriteLine(commandPrefix + "$JASC,GPGLL," + db.OriginalConfigBT2.fGLLRate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore GPGLL @ " + db.OriginalConfigBT2.sGLLRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fGNGNSRate > 0f)
            {
                // The GN-prefixed names come from separate fields (fGNGNSRate, fGNGSARate) from
                // the GP-prefixed GPGNS and GPGSA that appear later. Each is therefore restored by
                // its own command.
                OnWriteLine(commandPrefix + "$JASC,GNGNS," + db.OriginalConfigBT2.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore GNGNS @ " + db.OriginalConfigBT2.sGNGNSRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fGNGSARate > 0f)
            {
                OnWriteLine(commandPrefix + "$JASC,GNGSA," + db.OriginalConfigBT2.fGNGSARate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore GNGSA @ " + db.OriginalConfigBT2.sGNGSARate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fGNSRate > 0f)
            {
                // The rate comes from fGNSRate and is sent as GPGNS. This is a different command
                // from the GNGNS one above, which uses fGNGNSRate.
                OnWriteLine(commandPrefix + "$JASC,GPGNS," + db.OriginalConfigBT2.fGNSRate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore GPGNS @ " + db.OriginalConfigBT2.sGNSRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fGRSRate > 0f)
            {
                OnWriteLine(commandPrefix + "$JASC,GPGRS," + db.OriginalConfigBT2.fGRSRate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore GPGRS @ " + db.OriginalConfigBT2.sGRSRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fGSARate > 0f)
            {
                OnWriteLine(commandPrefix + "$JASC,GPGSA," + db.OriginalConfigBT2.fGSARate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore GPGSA @ " + db.OriginalConfigBT2.sGSARate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fGSTRate > 0f)
            {
                OnWriteLine(commandPrefix + "$JASC,GPGST," + db.OriginalConfigBT2.fGSTRate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore GPGST @ " + db.OriginalConfigBT2.sGSTRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fGSVRate > 0f)
            {
                OnWriteLine(commandPrefix + "$JASC,GPGSV," + db.OriginalConfigBT2.fGSVRate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore GPGSV @ " + db.OriginalConfigBT2.sGSVRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fHDTRate > 0f)
            {
                OnWriteLine(commandPrefix + "$JASC,GPHDT," + db.OriginalConfigBT2.fHDTRate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore GPHDT @ " + db.OriginalConfigBT2.sHDTRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fHPRRate > 0f)
            {
                OnWriteLine(commandPrefix + "$JASC,GPHPR," + db.OriginalConfigBT2.fHPRRate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore GPHPR @ " + db.OriginalConfigBT2.sHPRRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fPASHRRate > 0f)
            {
                // This name and PTSS1 below are sent without a GP or GN prefix, exactly as
                // written.
                OnWriteLine(commandPrefix + "$JASC,PASHR," + db.OriginalConfigBT2.fPASHRRate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore PASHR @ " + db.OriginalConfigBT2.sPASHRRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fPTSS1Rate > 0f)
            {
                OnWriteLine(commandPrefix + "$JASC,PTSS1," + db.OriginalConfigBT2.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore PTSS1 @ " + db.OriginalConfigBT2.sPTSS1Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fRTKSTATRate > 0f)
            {
                // This command has one more field than the others:
                // "$JASC,PSAT,RTKSTAT,<rate>,BT2". A rate of 2 therefore gives
                // "$JASC,PSAT,RTKSTAT,2,BT2".
                OnWriteLine(commandPrefix + "$JASC,PSAT,RTKSTAT," + db.OriginalConfigBT2.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore RTKSTAT @ " + db.OriginalConfigBT2.sRTKSTATRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fRD1Rate > 0f)
            {
                // The status label says RD1, but the command sends the name D1.
                OnWriteLine(commandPrefix + "$JASC,D1," + db.OriginalConfigBT2.fRD1Rate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore RD1 @ " + db.OriginalConfigBT2.sRD1Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fRMCRate > 0f)
            {
                OnWriteLine(commandPrefix + "$JASC,GPRMC," + db.OriginalConfigBT2.fRMCRate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore GPRMC @ " + db.OriginalConfigBT2.sRMCRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fROTRate > 0f)
            {
                OnWriteLine(commandPrefix + "$JASC,GPROT," + db.OriginalConfigBT2.fROTRate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore GPROT @ " + db.OriginalConfigBT2.sROTRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fROXRate > 0f)
            {
                // Sent under the bare name ROX, in the same form as CMR and DFX.
                OnWriteLine(commandPrefix + "$JASC,ROX," + db.OriginalConfigBT2.fROXRate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore ROX @ " + db.OriginalConfigBT2.sROXRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fRRERate > 0f)
            {
                OnWriteLine(commandPrefix + "$JASC,GPRRE," + db.OriginalConfigBT2.fRRERate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore GPRRE @ " + db.OriginalConfigBT2.sRRERate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fRTCM3Rate > 0f)
            {
                // With fRTCM3Rate at 1, the text "$JASC,RTCM3,1,BT2" follows commandPrefix.
                OnWriteLine(commandPrefix + "$JASC,RTCM3," + db.OriginalConfigBT2.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore RTCM3 @ " + db.OriginalConfigBT2.sRTCM3Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fVTGRate > 0f)
            {
                OnWriteLine(commandPrefix + "$JASC,GPVTG," + db.OriginalConfigBT2.fVTGRate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore GPVTG @ " + db.OriginalConfigBT2.sVTGRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fZDARate > 0f)
            {
                OnWriteLine(commandPrefix + "$JASC,GPZDA," + db.OriginalConfigBT2.fZDARate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore GPZDA @ " + db.OriginalConfigBT2.sZDARate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fHDGRate > 0f)
            {
                // GPHDG and GPHDM are restored from fHDGRate and fHDMRate, which are separate from
                // the GPHDT command above that uses fHDTRate.
                OnWriteLine(commandPrefix + "$JASC,GPHDG," + db.OriginalConfigBT2.fHDGRate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore GPHDG @ " + db.OriginalConfigBT2.sHDGRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fHDMRate > 0f)
            {
                OnWriteLine(commandPrefix + "$JASC,GPHDM," + db.OriginalConfigBT2.fHDMRate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore GPHDM @ " + db.OriginalConfigBT2.sHDMRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fALMRate > 0f)
            {
                OnWriteLine(commandPrefix + "$JASC,GPALM," + db.OriginalConfigBT2.fALMRate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore GPALM @ " + db.OriginalConfigBT2.sALMRate;
                Thread.Sleep(iPauseTime);
            }
            // This is the final block. If its rate is positive, the method returns with
            // SaveStatusString ending in "GPDTM @" followed by sDTMRate, after one more pause.
            if (db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.OriginalConfigBT2.fDTMRate > 0f)
            {
                OnWriteLine(commandPrefix + "$JASC,GPDTM," + db.OriginalConfigBT2.fDTMRate.ToString(CultureInfo.InvariantCulture) + portSuffix);
                db.SaveStatusString = "BT2: restore GPDTM @ " + db.OriginalConfigBT2.sDTMRate;
                Thread.Sleep(iPauseTime);
            }
        }
    }
}
