/*
 * Restores the saved PORTA output rates by sending one rate command per message, with each rate
 * taken from db.OriginalConfigPortA. Nothing is sent unless db.DataRxConfig.Thisport names PORTA.
 * Each message has its own block, which checks the port and the saved numeric rate, builds the
 * command and hands it to OnWriteLine. The block then records progress in db.SaveStatusString and
 * sleeps for iPauseTime. Binary messages use $JBIN with a message number and ASCII messages use
 * $JASC with a name, and the blocks run strictly top to bottom. The calling thread is held for the
 * whole run, one pause per command sent, so the call's length grows with the number of nonzero
 * saved rates.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;

namespace CommonCode
{
    public partial class SerialConfigurator : ISerialConfigurator
    {
        // Restore the original settings
        private void RestoreOriginalPortASettings()
        {
            // Put in front of every command string built below, ahead of the $ sign, so a change
            // here alters all the commands at once.
            string cmdStart = "";
            // Appended to every command so the receiver applies the rate to PORTA rather than to
            // the port the command arrives on. For example, a saved GGA rate of 5 gives
            // "$JASC,GPGGA,5,PORTA".
            string commandEnding = ",PORTA";

            // Binary messages go first, in ascending message number, then the ASCII messages.
            // Commands reach the receiver in exactly the order of these blocks, so moving a block
            // changes the send order.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fBin100Rate > 0))
            {
                // The command carries the numeric f field, while the status line shows the
                // matching s field. The two must describe the same saved rate, or the progress
                // text will differ from what was sent.
                OnWriteLine(cmdStart + "$JBIN,100," + db.OriginalConfigPortA.fBin100Rate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                // Set after the write, so the status names the command just sent, not the next
                // one.
                db.SaveStatusString = "PORTA: restore Bin100 @ " + db.OriginalConfigPortA.sBin100Rate;
                // Gives the receiver time to take in one command before the next arrives on the
                // same link. Only blocks that actually send a command wait here.
                Thread.Sleep(iPauseTime);
            }

            // Bin100 is sent before this block, so the binary numbers go out as 100, then 1, 2, 62
            // and upward to 99. The port test is repeated in every block and ToUpper makes it
            // case-insensitive, so "PortA" or "porta" pass. A null Thisport would throw
            // NullReferenceException in the first block.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fBin1Rate > 0))
            {
                // The fields are message number, then rate, then the target port. For a saved
                // fBin1Rate of 10, the text after cmdStart is "$JBIN,1,10,PORTA".
                OnWriteLine(cmdStart + "$JBIN,1," + db.OriginalConfigPortA.fBin1Rate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                // The status takes sBin1Rate as stored text, so it shows whatever formatting that
                // string holds. It is not derived from fBin1Rate here.
                db.SaveStatusString = "PORTA: restore Bin1 @ " + db.OriginalConfigPortA.sBin1Rate;
                // Pauses add up: with three saved rates above zero and an int iPauseTime of 200,
                // the run sleeps 600 milliseconds in total. Messages whose rate is skipped add no
                // pause.
                Thread.Sleep(iPauseTime);
            }

            // The test is strictly greater than zero, so a saved rate of 0 or any negative value
            // leaves this message as it is on the receiver. Nothing is sent, the status is not
            // touched and no pause is taken.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fBin2Rate > 0))
            {
                // InvariantCulture fixes the decimal separator to a point, so a fractional rate
                // such as 0.5 is written "0.5" rather than "0,5" under a locale that uses commas.
                // A comma would split the value across two of the comma-separated fields.
                OnWriteLine(cmdStart + "$JBIN,2," + db.OriginalConfigPortA.fBin2Rate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore Bin2 @ " + db.OriginalConfigPortA.sBin2Rate;
                Thread.Sleep(iPauseTime);
            }

            // Each remaining binary block repeats the same four steps; only the message number and
            // the f and s field pair change. A block's place in this list is its place in the send
            // order.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fBin62Rate > 0))
            {
                OnWriteLine(cmdStart + "$JBIN,62," + db.OriginalConfigPortA.fBin62Rate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore Bin62 @ " + db.OriginalConfigPortA.sBin62Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fBin65Rate > 0))
            {
                OnWriteLine(cmdStart + "$JBIN,65," + db.OriginalConfigPortA.fBin65Rate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore Bin65 @ " + db.OriginalConfigPortA.sBin65Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fBin66Rate > 0))
            {
                OnWriteLine(cmdStart + "$JBIN,66," + db.OriginalConfigPortA.fBin66Rate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore Bin66 @ " + db.OriginalConfigPortA.sBin66Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fBin69Rate > 0))
            {
                OnWriteLine(cmdStart + "$JBIN,69," + db.OriginalConfigPortA.fBin69Rate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore Bin69 @ " + db.OriginalConfigPortA.sBin69Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fBin76Rate > 0))
            {
                OnWriteLine(cmdStart + "$JBIN,76," + db.OriginalConfigPortA.fBin76Rate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore Bin76 @ " + db.OriginalConfigPortA.sBin76Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fBin80Rate > 0))
            {
                OnWriteLine(cmdStart + "$JBIN,80," + db.OriginalConfigPortA.fBin80Rate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore Bin80 @ " + db.OriginalConfigPortA.sBin80Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fBin89Rate > 0))
            {
                OnWriteLine(cmdStart + "$JBIN,89," + db.OriginalConfigPortA.fBin89Rate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore Bin89 @ " + db.OriginalConfigPortA.sBin89Rate;
                Thread.Sleep(iPauseTime);
            }

            // Bin93 through Bin99 have consecutive message numbers, each with its own field pair
            // in OriginalConfigPortA, and they are sent in that rising order when their rates are
            // above zero.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fBin93Rate > 0))
            {
                OnWriteLine(cmdStart + "$JBIN,93," + db.OriginalConfigPortA.fBin93Rate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore Bin93 @ " + db.OriginalConfigPortA.sBin93Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fBin94Rate > 0))
            {
                OnWriteLine(cmdStart + "$JBIN,94," + db.OriginalConfigPortA.fBin94Rate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore Bin94 @ " + db.OriginalConfigPortA.sBin94Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fBin95Rate > 0))
            {
                OnWriteLine(cmdStart + "$JBIN,95," + db.OriginalConfigPortA.fBin95Rate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore Bin95 @ " + db.OriginalConfigPortA.sBin95Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fBin96Rate > 0))
            {
                OnWriteLine(cmdStart + "$JBIN,96," + db.OriginalConfigPortA.fBin96Rate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore Bin96 @ " + db.OriginalConfigPortA.sBin96Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fBin97Rate > 0))
            {
                OnWriteLine(cmdStart + "$JBIN,97," + db.OriginalConfigPortA.fBin97Rate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore Bin97 @ " + db.OriginalConfigPortA.sBin97Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fBin98Rate > 0))
            {
                OnWriteLine(cmdStart + "$JBIN,98," + db.OriginalConfigPortA.fBin98Rate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore Bin98 @ " + db.OriginalConfigPortA.sBin98Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fBin99Rate > 0))
            {
                OnWriteLine(cmdStart + "$JBIN,99," + db.OriginalConfigPortA.fBin99Rate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore Bin99 @ " + db.OriginalConfigPortA.sBin99Rate;
                // After this last binary pause the ASCII blocks begin. No extra pause or status
                // change sits between the two groups beyond the pause each block takes for itself.
                Thread.Sleep(iPauseTime);
            }

            // From here the messages use the ASCII form $JASC,<name>,<rate>. The binary form above
            // is $JBIN,<number>,<rate>.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fCMRRate > 0))
            {
                // CMR has no GP prefix and uses the same name for the fields, the command and the
                // status text. A saved fCMRRate of 1 gives "$JASC,CMR,1,PORTA" after cmdStart.
                OnWriteLine(cmdStart + "$JASC,CMR," + db.OriginalConfigPortA.fCMRRate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore CMR @ " + db.OriginalConfigPortA.sCMRRate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fDFXRate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,DFX," + db.OriginalConfigPortA.fDFXRate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore DFX @ " + db.OriginalConfigPortA.sDFXRate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fHEVRate > 0))
            {
                // The command name is GPHEV, but the rate comes from the HEV fields. The same
                // short field names are used for most of the messages below, such as GGA for GPGGA
                // and RMC for GPRMC.
                OnWriteLine(cmdStart + "$JASC,GPHEV," + db.OriginalConfigPortA.fHEVRate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                // The status names the command, GPHEV, not the HEV field, so the progress text
                // matches the string that was sent rather than the stored field's name.
                db.SaveStatusString = "PORTA: restore GPHEV @ " + db.OriginalConfigPortA.sHEVRate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fGGARate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,GPGGA," + db.OriginalConfigPortA.fGGARate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore GPGGA @ " + db.OriginalConfigPortA.sGGARate;
                Thread.Sleep(iPauseTime);
            }

            // GLGSV keeps its full name in its fields, fGLGSVRate and sGLGSVRate, unlike the short
            // names used for the GP messages. Its rate is separate from GPGSV further down.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fGLGSVRate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,GLGSV," + db.OriginalConfigPortA.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore GLGSV @ " + db.OriginalConfigPortA.sGLGSVRate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fGLLRate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,GPGLL," + db.OriginalConfigPortA.fGLLRate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore GPGLL @ " + db.OriginalConfigPortA.sGLLRate;
                Thread.Sleep(iPauseTime);
            }

            // GNGNS and GPGNS read separate fields: fGNGNSRate here and fGNSRate below. They are
            // sent as separate commands, so when both rates are above zero both go out, GNGNS
            // first.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fGNGNSRate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,GNGNS," + db.OriginalConfigPortA.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore GNGNS @ " + db.OriginalConfigPortA.sGNGNSRate;
                Thread.Sleep(iPauseTime);
            }

            // GNGSA is independent of GPGSA, which reads fGSARate, so the two can carry different
            // saved rates, and either can be skipped on its own.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fGNGSARate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,GNGSA," + db.OriginalConfigPortA.fGNGSARate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore GNGSA @ " + db.OriginalConfigPortA.sGNGSARate;
                Thread.Sleep(iPauseTime);
            }

            // The GP form of GNS is fed from the short field fGNSRate, not from fGNGNSRate used in
            // the block above.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fGNSRate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,GPGNS," + db.OriginalConfigPortA.fGNSRate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore GPGNS @ " + db.OriginalConfigPortA.sGNSRate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fGRSRate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,GPGRS," + db.OriginalConfigPortA.fGRSRate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore GPGRS @ " + db.OriginalConfigPortA.sGRSRate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fGSARate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,GPGSA," + db.OriginalConfigPortA.fGSARate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore GPGSA @ " + db.OriginalConfigPortA.sGSARate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fGSTRate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,GPGST," + db.OriginalConfigPortA.fGSTRate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore GPGST @ " + db.OriginalConfigPortA.sGSTRate;
                Thread.Sleep(iPauseTime);
            }

            // GPGSV reads fGSVRate, while the earlier GLGSV block covers its own rate, so
            // restoring one does not restore the other.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fGSVRate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,GPGSV," + db.OriginalConfigPortA.fGSVRate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore GPGSV @ " + db.OriginalConfigPortA.sGSVRate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fHDTRate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,GPHDT," + db.OriginalConfigPortA.fHDTRate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore GPHDT @ " + db.OriginalConfigPortA.sHDTRate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fHPRRate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,GPHPR," + db.OriginalConfigPortA.fHPRRate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore GPHPR @ " + db.OriginalConfigPortA.sHPRRate;
                Thread.Sleep(iPauseTime);
            }

            // PASHR and the PTSS1 block after it keep their names unchanged in the fields, the
            // command and the status, with no GP prefix added.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fPASHRRate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,PASHR," + db.OriginalConfigPortA.fPASHRRate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore PASHR @ " + db.OriginalConfigPortA.sPASHRRate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fPTSS1Rate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,PTSS1," + db.OriginalConfigPortA.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore PTSS1 @ " + db.OriginalConfigPortA.sPTSS1Rate;
                Thread.Sleep(iPauseTime);
            }


            // This command has an extra field: PSAT and RTKSTAT come before the rate. The result
            // is "$JASC,PSAT,RTKSTAT,<rate>,PORTA", one field longer than the other ASCII
            // commands.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fRTKSTATRate > 0))
            {
                // The command formats fRTKSTATRate with InvariantCulture, but the status line
                // below concatenates the number directly, which uses the current culture. Under a
                // comma locale the status can show "0,5" while the command carries "0.5".
                OnWriteLine(cmdStart + "$JASC,PSAT,RTKSTAT," + db.OriginalConfigPortA.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                // The status text here is built from the f field directly.
                db.SaveStatusString = "PORTA: restore RTKSTAT @ " + db.OriginalConfigPortA.fRTKSTATRate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fRD1Rate > 0))
            {
                // The command is sent as D1, while the fields and the status text use the name
                // RD1.
                OnWriteLine(cmdStart + "$JASC,D1," + db.OriginalConfigPortA.fRD1Rate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore RD1 @ " + db.OriginalConfigPortA.sRD1Rate;
                Thread.Sleep(iPauseTime);
            }

            // The f field decides both whether the block runs and what is sent, while the s field
            // is only displayed. A block with fRMCRate of 0 is skipped even if sRMCRate holds
            // text.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fRMCRate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,GPRMC," + db.OriginalConfigPortA.fRMCRate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore GPRMC @ " + db.OriginalConfigPortA.sRMCRate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fROTRate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,GPROT," + db.OriginalConfigPortA.fROTRate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore GPROT @ " + db.OriginalConfigPortA.sROTRate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fROXRate > 0))
            {
                // The command ROX has no GP prefix, like CMR, DFX, PASHR, PTSS1 and RTCM3. The
                // name is passed exactly as written.
                OnWriteLine(cmdStart + "$JASC,ROX," + db.OriginalConfigPortA.fROXRate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore ROX @ " + db.OriginalConfigPortA.sROXRate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fRRERate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,GPRRE," + db.OriginalConfigPortA.fRRERate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore GPRRE @ " + db.OriginalConfigPortA.sRRERate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fRTCM3Rate > 0))
            {
                // RTCM3 is sent under its own name with no prefix. A saved rate of 1 gives
                // "$JASC,RTCM3,1,PORTA" after cmdStart.
                OnWriteLine(cmdStart + "$JASC,RTCM3," + db.OriginalConfigPortA.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore RTCM3 @ " + db.OriginalConfigPortA.sRTCM3Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fVTGRate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,GPVTG," + db.OriginalConfigPortA.fVTGRate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore GPVTG @ " + db.OriginalConfigPortA.sVTGRate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fZDARate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,GPZDA," + db.OriginalConfigPortA.fZDARate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore GPZDA @ " + db.OriginalConfigPortA.sZDARate;
                Thread.Sleep(iPauseTime);
            }

            // GPHDG, GPHDM, GPALM and GPDTM follow GPZDA rather than sitting near the other GP
            // messages. Because send order is block order, they always go out after GPZDA when
            // their rates are set.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fHDGRate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,GPHDG," + db.OriginalConfigPortA.fHDGRate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore GPHDG @ " + db.OriginalConfigPortA.sHDGRate;
                Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fHDMRate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,GPHDM," + db.OriginalConfigPortA.fHDMRate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore GPHDM @ " + db.OriginalConfigPortA.sHDMRate;
                Thread.Sleep(iPauseTime);
            }

            // As with every block, a saved fALMRate of 0 or below keeps this block silent. In that
            // case the status still shows the text of the last message sent before it.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fALMRate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,GPALM," + db.OriginalConfigPortA.fALMRate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore GPALM @ " + db.OriginalConfigPortA.sALMRate;
                Thread.Sleep(iPauseTime);
            }

            // This is the last message restored. No final pause or completion status is set after
            // it, so SaveStatusString keeps the text for the last message that was sent. If no
            // message was sent, it keeps whatever it held before.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA") && (db.OriginalConfigPortA.fDTMRate > 0))
            {
                OnWriteLine(cmdStart + "$JASC,GPDTM," + db.OriginalConfigPortA.fDTMRate.ToString(CultureInfo.InvariantCulture) + commandEnding);
                db.SaveStatusString = "PORTA: restore GPDTM @ " + db.OriginalConfigPortA.sDTMRate;
                // The method returns only after this pause, so a sent GPDTM command still adds one
                // iPauseTime to the total run.
                Thread.Sleep(iPauseTime);
            }

        }

    }
}
