/*
 * Sends one-line text commands through OnWriteLine that set or clear the output rate of each
 * message whose rate is stored in db.LogMessagesConfig. TurnOffLoggingMessages walks the rate
 * fields and, for each one above zero, sends that message's command with 0 as the rate. It pauses
 * iPauseTime after every line and 1000 ms at the end, while db.SaveStatusString shows progress.
 * WriteOutLoggingMessages walks the same fields and sends each positive rate as its value, pausing
 * only when bDelay is true. Both methods only read db.LogMessagesConfig, so the same stored rates
 * decide which messages are switched on and which are later switched off. The two methods send the
 * $JBIN ids in different orders but the $JASC ids in the same order.
 */
using System.Windows.Forms;
using System.Globalization;
using System.Threading;

#pragma warning disable 642 // empty while block

/// <summary>
/// This class has the basic code to configure
/// </summary>

namespace CommonCode
{
    public partial class SerialConfigurator : ISerialConfigurator
    {
        /// <summary>
        /// Sends an off command for every message whose stored rate is above zero. It uses the same
        /// id text as WriteOutLoggingMessages with 0 as the rate field, so a stored fBin1Rate of 5
        /// gives "$JBIN,1,0". Messages whose stored rate is zero or negative get no command, so
        /// what is switched off follows the stored config, not anything read back. The method
        /// blocks its caller through every pause: with four positive rates and an iPauseTime of 200
        /// ms it takes about 4 × 200 + 1000 = 1800 ms.
        /// </summary>
        public void TurnOffLoggingMessages()
        {
            // Set before the first command and cleared only after the final pause. Nothing here
            // catches exceptions, so if OnWriteLine throws, the status text stays as set.
            db.SaveStatusString = "Turning logging messages off...";
            // strC goes before and checksumStr after every command in this method, so changing
            // either one changes every line sent below. WriteOutLoggingMessages keeps its own
            // separate pair that must be changed to match.
            string strC = "";
            string checksumStr = "";

            // Each block has the same shape: test the stored rate, send one line, then wait
            // iPauseTime so lines go out spaced apart. Only a rate strictly above zero sends
            // anything, and the order of the blocks is the order in which the commands go out.
            if (db.LogMessagesConfig.fBin100Rate > 0)
            {
                // OnWriteLine receives the whole line; nothing here waits for or checks a reply
                // before moving on to the next block.
                OnWriteLine(strC + "$JBIN,100,0" + checksumStr);
                // Thread.Sleep blocks the calling thread. The pause is skipped along with the
                // command when the rate test fails, so only lines that are sent add delay.
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin1Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,1,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin2Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,2,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin62Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,62,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin65Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,65,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin66Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,66,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin69Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,69,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin76Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,76,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin80Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,80,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin89Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,89,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin93Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,93,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin94Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,94,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin95Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,95,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin96Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,96,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin97Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,97,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin98Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,98,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin99Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,99,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // From here the commands use the $JASC form with a message id as the second field; the
            // blocks above use $JBIN with a numeric id instead.
            if (db.LogMessagesConfig.fCMRRate > 0)
            {
                OnWriteLine(strC + "$JASC,CMR,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fDFXRate > 0)
            {
                OnWriteLine(strC + "$JASC,DFX,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fROXRate > 0)
            {
                OnWriteLine(strC + "$JASC,ROX,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fRTCM3Rate > 0)
            {
                OnWriteLine(strC + "$JASC,RTCM3,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // The field name and the id sent differ here: fHEVRate controls GPHEV, just as
            // fGGARate controls GPGGA, and most fields below add the GP prefix to their name.
            if (db.LogMessagesConfig.fHEVRate > 0)
            {
                OnWriteLine(strC + "$JASC,GPHEV,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fGGARate > 0)
            {
                OnWriteLine(strC + "$JASC,GPGGA,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fGLGSVRate > 0)
            {
                OnWriteLine(strC + "$JASC,GLGSV,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fGLLRate > 0)
            {
                OnWriteLine(strC + "$JASC,GPGLL,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // fGNGNSRate and fGNSRate are separate fields that send GNGNS and GPGNS; likewise
            // fGNGSARate and fGSARate send GNGSA and GPGSA. Each id therefore has its own rate,
            // which must match its block in WriteOutLoggingMessages.
            if (db.LogMessagesConfig.fGNGNSRate > 0)
            {
                OnWriteLine(strC + "$JASC,GNGNS,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fGNGSARate > 0)
            {
                OnWriteLine(strC + "$JASC,GNGSA,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fGNSRate > 0)
            {
                OnWriteLine(strC + "$JASC,GPGNS,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fGRSRate > 0)
            {
                OnWriteLine(strC + "$JASC,GPGRS,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fGSARate > 0)
            {
                OnWriteLine(strC + "$JASC,GPGSA,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fGSTRate > 0)
            {
                OnWriteLine(strC + "$JASC,GPGST,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fGSVRate > 0)
            {
                OnWriteLine(strC + "$JASC,GPGSV,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fHDTRate > 0)
            {
                OnWriteLine(strC + "$JASC,GPHDT,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fHPRRate > 0)
            {
                OnWriteLine(strC + "$JASC,GPHPR,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fPASHRRate > 0)
            {
                OnWriteLine(strC + "$JASC,PASHR,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fPTSS1Rate > 0)
            {
                OnWriteLine(strC + "$JASC,PTSS1,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // This command has one more field than the others: PSAT and RTKSTAT both come before
            // the rate, giving "$JASC,PSAT,RTKSTAT,0". The matching on command in
            // WriteOutLoggingMessages uses the same two fields.
            if (db.LogMessagesConfig.fRTKSTATRate > 0)
            {
                OnWriteLine(strC + "$JASC,PSAT,RTKSTAT,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // fRD1Rate sends the id D1 with no prefix, unlike the GP-prefixed ids around it.
            if (db.LogMessagesConfig.fRD1Rate > 0)
            {
                OnWriteLine(strC + "$JASC,D1,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fRMCRate > 0)
            {
                OnWriteLine(strC + "$JASC,GPRMC,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fROTRate > 0)
            {
                OnWriteLine(strC + "$JASC,GPROT,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fRRERate > 0)
            {
                OnWriteLine(strC + "$JASC,GPRRE,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fVTGRate > 0)
            {
                OnWriteLine(strC + "$JASC,GPVTG,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fZDARate > 0)
            {
                OnWriteLine(strC + "$JASC,GPZDA,0" + checksumStr);
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // A fixed one-second wait after the last command before the status text is cleared. It
            // is taken even when no rate was positive and nothing was sent.
            System.Threading.Thread.Sleep(1000);

            // Setting the empty string ends the status shown since the start of the method.
            db.SaveStatusString = "";
        }

        /// <summary>
        /// Sends an on command for each message whose stored rate is above zero, with the rate
        /// itself in the last field. With bDelay false, every line goes out back to back and the
        /// closing 500 ms wait is also skipped, so the call returns as soon as the last OnWriteLine
        /// returns. Unlike TurnOffLoggingMessages, it never touches db.SaveStatusString. Rates of
        /// zero or below send nothing, so this method cannot switch a message off; only
        /// TurnOffLoggingMessages sends the 0 commands.
        /// </summary>
        public void WriteOutLoggingMessages(bool bDelay)
        {
            // Same prefix and suffix roles as in TurnOffLoggingMessages: each command is strC,
            // then the id, then the rate, then checksumStr, so a fBin1Rate of 5 gives "$JBIN,1,5"
            // between them.
            string strC = "";
            string checksumStr = "";

            // NOTE: WE SEND 95 FIRST UNTIL FIRMWARE 3.01_2 IS RELEASED
            if (db.LogMessagesConfig.fBin95Rate > 0)
            {
                // 95 and then 65 come before every other id here. TurnOffLoggingMessages instead
                // places 65 and 95 in numeric order among the others, so the on and off sequences
                // differ in order.
                OnWriteLine(strC + "$JBIN,95," + db.LogMessagesConfig.fBin95Rate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                // The pause depends only on bDelay, not on the rate; when bDelay is false,
                // commands are written as fast as OnWriteLine returns.
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            // The rate is written with the invariant culture, for example "1" or "0.2", and is sent
            // as the rate field unchanged.
            if (db.LogMessagesConfig.fBin65Rate > 0)
            {
                // A rate formatted with a culture that uses a decimal comma would read "0,2" and
                // add an extra field to the comma-separated command, which the invariant culture
                // avoids.
                OnWriteLine(strC + "$JBIN,65," + db.LogMessagesConfig.fBin65Rate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            // After 95 and 65, the remaining $JBIN ids follow in ascending numeric order, except
            // 100, which comes first.
            if (db.LogMessagesConfig.fBin100Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,100," + db.LogMessagesConfig.fBin100Rate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            // Ids 1 and 2 come right after 100 and before 62, the same start of 100, 1, 2, 62 that
            // the off sequence uses.
            if (db.LogMessagesConfig.fBin1Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,1," + db.LogMessagesConfig.fBin1Rate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin2Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,2," + db.LogMessagesConfig.fBin2Rate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin62Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,62," + db.LogMessagesConfig.fBin62Rate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin66Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,66," + db.LogMessagesConfig.fBin66Rate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin69Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,69," + db.LogMessagesConfig.fBin69Rate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin76Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,76," + db.LogMessagesConfig.fBin76Rate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin80Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,80," + db.LogMessagesConfig.fBin80Rate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin89Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,89," + db.LogMessagesConfig.fBin89Rate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin93Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,93," + db.LogMessagesConfig.fBin93Rate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin94Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,94," + db.LogMessagesConfig.fBin94Rate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin96Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,96," + db.LogMessagesConfig.fBin96Rate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin97Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,97," + db.LogMessagesConfig.fBin97Rate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin98Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,98," + db.LogMessagesConfig.fBin98Rate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fBin99Rate > 0)
            {
                OnWriteLine(strC + "$JBIN,99," + db.LogMessagesConfig.fBin99Rate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            // The $JASC blocks from here follow the same order as in TurnOffLoggingMessages, so
            // each message id has one on block here and one off block there, both testing the same
            // field.
            if (db.LogMessagesConfig.fCMRRate > 0)
            {
                OnWriteLine(strC + "$JASC,CMR," + db.LogMessagesConfig.fCMRRate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fDFXRate > 0)
            {
                OnWriteLine(strC + "$JASC,DFX," + db.LogMessagesConfig.fDFXRate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fROXRate > 0)
            {
                OnWriteLine(strC + "$JASC,ROX," + db.LogMessagesConfig.fROXRate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fRTCM3Rate > 0)
            {
                OnWriteLine(strC + "$JASC,RTCM3," + db.LogMessagesConfig.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            // As in the off sequence, the field fHEVRate feeds the GPHEV id; a stored rate of 10
            // gives "$JASC,GPHEV,10".
            if (db.LogMessagesConfig.fHEVRate > 0)
            {
                OnWriteLine(strC + "$JASC,GPHEV," + db.LogMessagesConfig.fHEVRate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fGGARate > 0)
            {
                OnWriteLine(strC + "$JASC,GPGGA," + db.LogMessagesConfig.fGGARate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fGLGSVRate > 0)
            {
                OnWriteLine(strC + "$JASC,GLGSV," + db.LogMessagesConfig.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fGLLRate > 0)
            {
                OnWriteLine(strC + "$JASC,GPGLL," + db.LogMessagesConfig.fGLLRate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fGNGNSRate > 0)
            {
                OnWriteLine(strC + "$JASC,GNGNS," + db.LogMessagesConfig.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fGNGSARate > 0)
            {
                OnWriteLine(strC + "$JASC,GNGSA," + db.LogMessagesConfig.fGNGSARate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            // fGNSRate sends GPGNS, while fGNGNSRate above sends GNGNS, so the two ids are
            // switched on independently by their own stored rates.
            if (db.LogMessagesConfig.fGNSRate > 0)
            {
                OnWriteLine(strC + "$JASC,GPGNS," + db.LogMessagesConfig.fGNSRate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fGRSRate > 0)
            {
                OnWriteLine(strC + "$JASC,GPGRS," + db.LogMessagesConfig.fGRSRate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fGSARate > 0)
            {
                OnWriteLine(strC + "$JASC,GPGSA," + db.LogMessagesConfig.fGSARate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fGSTRate > 0)
            {
                OnWriteLine(strC + "$JASC,GPGST," + db.LogMessagesConfig.fGSTRate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fGSVRate > 0)
            {
                OnWriteLine(strC + "$JASC,GPGSV," + db.LogMessagesConfig.fGSVRate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fHDTRate > 0)
            {
                OnWriteLine(strC + "$JASC,GPHDT," + db.LogMessagesConfig.fHDTRate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fHPRRate > 0)
            {
                OnWriteLine(strC + "$JASC,GPHPR," + db.LogMessagesConfig.fHPRRate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fPASHRRate > 0)
            {
                OnWriteLine(strC + "$JASC,PASHR," + db.LogMessagesConfig.fPASHRRate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fPTSS1Rate > 0)
            {
                OnWriteLine(strC + "$JASC,PTSS1," + db.LogMessagesConfig.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            // The extra PSAT field stays before RTKSTAT here too; a stored rate of 1 gives
            // "$JASC,PSAT,RTKSTAT,1".
            if (db.LogMessagesConfig.fRTKSTATRate > 0)
            {
                OnWriteLine(strC + "$JASC,PSAT,RTKSTAT," + db.LogMessagesConfig.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            // The D1 id carries no prefix, matching the off command; a stored fRD1Rate of 2 gives
            // "$JASC,D1,2".
            if (db.LogMessagesConfig.fRD1Rate > 0)
            {
                OnWriteLine(strC + "$JASC,D1," + db.LogMessagesConfig.fRD1Rate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fRMCRate > 0)
            {
                OnWriteLine(strC + "$JASC,GPRMC," + db.LogMessagesConfig.fRMCRate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fROTRate > 0)
            {
                OnWriteLine(strC + "$JASC,GPROT," + db.LogMessagesConfig.fROTRate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fRRERate > 0)
            {
                OnWriteLine(strC + "$JASC,GPRRE," + db.LogMessagesConfig.fRRERate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.LogMessagesConfig.fVTGRate > 0)
            {
                OnWriteLine(strC + "$JASC,GPVTG," + db.LogMessagesConfig.fVTGRate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            // Last block of the sequence. A new message type needs a block here and a matching off
            // block in TurnOffLoggingMessages, both testing the same field, or this code would
            // switch it on but never off.
            if (db.LogMessagesConfig.fZDARate > 0)
            {
                OnWriteLine(strC + "$JASC,GPZDA," + db.LogMessagesConfig.fZDARate.ToString(CultureInfo.InvariantCulture) + checksumStr);
                if (bDelay) System.Threading.Thread.Sleep(iPauseTime);
            }

            // The closing 500 ms wait happens only when bDelay is true. Like the final wait in
            // TurnOffLoggingMessages, it runs even when no command was sent, and it is half as
            // long as that method's one-second wait.
            if (bDelay) System.Threading.Thread.Sleep(500);
        }

    }
}
