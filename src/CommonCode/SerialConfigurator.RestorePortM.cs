/*
 * Passes to OnWriteLine, one line at a time, the commands that put back the output rates saved in
 * db.OriginalConfigPortM for the port named PORTM. RestoreOriginalPortMSettings walks a fixed list
 * of messages: first the numbered binary messages with $JBIN, then the named text messages with
 * $JASC. Each message has its own block, and every block repeats the same port check and asks for
 * a positive saved rate. Each command is followed by an update to db.SaveStatusString and a pause
 * of iPauseTime before the next block is checked. The method only reads db.DataRxConfig and
 * db.OriginalConfigPortM, so they must be filled in before the call, and it changes no rate field.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;

namespace CommonCode
{
    public partial class SerialConfigurator : ISerialConfigurator
    {
        //
        // Private methods
        //
        private void RestoreOriginalPortMSettings()
        {
            // strCmd is empty and is never reassigned, so every command starts directly with "$".
            // Because it is put in front of every line, any text placed here would appear before
            // all of them.
            string strCmd = "";
            // Added after the rate, so every command ends by naming PORTM as its target. For
            // example, a GGA rate of 5 gives "$JASC,GPGGA,5,PORTM".
            string strRestoreCmd = ",PORTM";

            // The port test is repeated in every block. If Thisport, once upper-cased, is anything
            // but "PORTM" (for example "PORTA"), no block runs and nothing is sent. Mixed case
            // such as "portM" passes. A null Thisport throws NullReferenceException here, before
            // anything is sent. The rate test is false for zero, negative values and NaN, so no
            // command goes out for that message.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fBin100Rate > 0)
            {
                // The command carries the numeric rate, formatted by float.ToString() with the
                // invariant culture. The status line below shows the separate saved string field
                // instead, so the two may read differently for the same message.
                OnWriteLine(strCmd + "$JBIN,100," + db.OriginalConfigPortM.fBin100Rate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                // Set only after OnWriteLine returns. If that call throws, this status line is not
                // written and no later block runs. Every later block that fires assigns
                // SaveStatusString again.
                db.SaveStatusString = "PORTM: restore Bin100 @ " + db.OriginalConfigPortM.sBin100Rate;
               // Sleep blocks the calling thread before the next block is checked, so the run time
               // grows with the number of messages sent. For example, 12 positive rates with
               // iPauseTime at 100 ms take at least 1.2 seconds.
               Thread.Sleep(iPauseTime);
            }
            // The blocks are separate ifs, not else-ifs, so each positive rate gets its own
            // command. The order of the blocks in this method is the order in which the commands
            // go out.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fBin1Rate > 0)
            {
                // Trace: fBin1Rate 10 gives "$JBIN,1,10,PORTM" and 0.5 gives "$JBIN,1,0.5,PORTM".
                // Because of the invariant culture the output is the same on every machine; a
                // culture such as German would otherwise write "0,5", adding an extra comma field.
                OnWriteLine(strCmd + "$JBIN,1," + db.OriginalConfigPortM.fBin1Rate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore Bin1 @ " + db.OriginalConfigPortM.sBin1Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fBin2Rate > 0)
            {
                OnWriteLine(strCmd + "$JBIN,2," + db.OriginalConfigPortM.fBin2Rate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore Bin2 @ " + db.OriginalConfigPortM.sBin2Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fBin62Rate > 0)
            {
                OnWriteLine(strCmd + "$JBIN,62," + db.OriginalConfigPortM.fBin62Rate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore Bin62 @ " + db.OriginalConfigPortM.sBin62Rate;
                Thread.Sleep(iPauseTime);
            }
            // The binary message numbers in this list are not consecutive. A message number that
            // has no block here is never restored, even if a rate for it was saved somewhere.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fBin65Rate > 0)
            {
                OnWriteLine(strCmd + "$JBIN,65," + db.OriginalConfigPortM.fBin65Rate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore Bin65 @ " + db.OriginalConfigPortM.sBin65Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fBin66Rate > 0)
            {
                OnWriteLine(strCmd + "$JBIN,66," + db.OriginalConfigPortM.fBin66Rate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore Bin66 @ " + db.OriginalConfigPortM.sBin66Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fBin69Rate > 0)
            {
                OnWriteLine(strCmd + "$JBIN,69," + db.OriginalConfigPortM.fBin69Rate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore Bin69 @ " + db.OriginalConfigPortM.sBin69Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fBin76Rate > 0)
            {
                OnWriteLine(strCmd + "$JBIN,76," + db.OriginalConfigPortM.fBin76Rate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore Bin76 @ " + db.OriginalConfigPortM.sBin76Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fBin80Rate > 0)
            {
                OnWriteLine(strCmd + "$JBIN,80," + db.OriginalConfigPortM.fBin80Rate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore Bin80 @ " + db.OriginalConfigPortM.sBin80Rate;
                Thread.Sleep(iPauseTime);
            }
            // Same pattern as the blocks above: field fBin89Rate, message number 89 in the
            // command, and the saved string sBin89Rate in the status line.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fBin89Rate > 0)
            {
                OnWriteLine(strCmd + "$JBIN,89," + db.OriginalConfigPortM.fBin89Rate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore Bin89 @ " + db.OriginalConfigPortM.sBin89Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fBin93Rate > 0)
            {
                OnWriteLine(strCmd + "$JBIN,93," + db.OriginalConfigPortM.fBin93Rate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore Bin93 @ " + db.OriginalConfigPortM.sBin93Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fBin94Rate > 0)
            {
                OnWriteLine(strCmd + "$JBIN,94," + db.OriginalConfigPortM.fBin94Rate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore Bin94 @ " + db.OriginalConfigPortM.sBin94Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fBin95Rate > 0)
            {
                OnWriteLine(strCmd + "$JBIN,95," + db.OriginalConfigPortM.fBin95Rate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore Bin95 @ " + db.OriginalConfigPortM.sBin95Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fBin96Rate > 0)
            {
                OnWriteLine(strCmd + "$JBIN,96," + db.OriginalConfigPortM.fBin96Rate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore Bin96 @ " + db.OriginalConfigPortM.sBin96Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fBin97Rate > 0)
            {
                OnWriteLine(strCmd + "$JBIN,97," + db.OriginalConfigPortM.fBin97Rate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore Bin97 @ " + db.OriginalConfigPortM.sBin97Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fBin98Rate > 0)
            {
                OnWriteLine(strCmd + "$JBIN,98," + db.OriginalConfigPortM.fBin98Rate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore Bin98 @ " + db.OriginalConfigPortM.sBin98Rate;
                Thread.Sleep(iPauseTime);
            }
            // Last of the $JBIN blocks. It runs after every lower-numbered binary message that had
            // a positive rate.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fBin99Rate > 0)
            {
                OnWriteLine(strCmd + "$JBIN,99," + db.OriginalConfigPortM.fBin99Rate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore Bin99 @ " + db.OriginalConfigPortM.sBin99Rate;
                Thread.Sleep(iPauseTime);
            }
            // From here on the commands use $JASC with a message name in place of $JBIN with a
            // number. The port and rate checks stay the same, and the first text message goes out
            // only after all the binary ones.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fCMRRate > 0)
            {
                OnWriteLine(strCmd + "$JASC,CMR," + db.OriginalConfigPortM.fCMRRate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore CMR @ " + db.OriginalConfigPortM.sCMRRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fDFXRate > 0)
            {
                OnWriteLine(strCmd + "$JASC,DFX," + db.OriginalConfigPortM.fDFXRate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore DFX @ " + db.OriginalConfigPortM.sDFXRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fHEVRate > 0)
            {
                // The field fHEVRate sends the name GPHEV, and the status line uses that same
                // name.
                OnWriteLine(strCmd + "$JASC,GPHEV," + db.OriginalConfigPortM.fHEVRate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore GPHEV @ " + db.OriginalConfigPortM.sHEVRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fGGARate > 0)
            {
                OnWriteLine(strCmd + "$JASC,GPGGA," + db.OriginalConfigPortM.fGGARate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore GPGGA @ " + db.OriginalConfigPortM.sGGARate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fGLGSVRate > 0)
            {
                OnWriteLine(strCmd + "$JASC,GLGSV," + db.OriginalConfigPortM.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore GLGSV @ " + db.OriginalConfigPortM.sGLGSVRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fGLLRate > 0)
            {
                OnWriteLine(strCmd + "$JASC,GPGLL," + db.OriginalConfigPortM.fGLLRate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore GPGLL @ " + db.OriginalConfigPortM.sGLLRate;
                Thread.Sleep(iPauseTime);
            }
            // fGNGNSRate sends GNGNS, while fGNSRate further down sends GPGNS. They are separate
            // fields with separate blocks, so both commands can be sent in one call.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fGNGNSRate > 0)
            {
                OnWriteLine(strCmd + "$JASC,GNGNS," + db.OriginalConfigPortM.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore GNGNS @ " + db.OriginalConfigPortM.sGNGNSRate;
                Thread.Sleep(iPauseTime);
            }
            // GNGSA here and GPGSA further down are likewise separate fields with separate
            // commands, and each is sent only when its own rate is positive.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fGNGSARate > 0)
            {
                OnWriteLine(strCmd + "$JASC,GNGSA," + db.OriginalConfigPortM.fGNGSARate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore GNGSA @ " + db.OriginalConfigPortM.sGNGSARate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fGNSRate > 0)
            {
                OnWriteLine(strCmd + "$JASC,GPGNS," + db.OriginalConfigPortM.fGNSRate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore GPGNS @ " + db.OriginalConfigPortM.sGNSRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fGRSRate > 0)
            {
                OnWriteLine(strCmd + "$JASC,GPGRS," + db.OriginalConfigPortM.fGRSRate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore GPGRS @ " + db.OriginalConfigPortM.sGRSRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fGSARate > 0)
            {
                OnWriteLine(strCmd + "$JASC,GPGSA," + db.OriginalConfigPortM.fGSARate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore GPGSA @ " + db.OriginalConfigPortM.sGSARate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fGSTRate > 0)
            {
                OnWriteLine(strCmd + "$JASC,GPGST," + db.OriginalConfigPortM.fGSTRate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore GPGST @ " + db.OriginalConfigPortM.sGSTRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fGSVRate > 0)
            {
                OnWriteLine(strCmd + "$JASC,GPGSV," + db.OriginalConfigPortM.fGSVRate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore GPGSV @ " + db.OriginalConfigPortM.sGSVRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fHDTRate > 0)
            {
                OnWriteLine(strCmd + "$JASC,GPHDT," + db.OriginalConfigPortM.fHDTRate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore GPHDT @ " + db.OriginalConfigPortM.sHDTRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fHPRRate > 0)
            {
                OnWriteLine(strCmd + "$JASC,GPHPR," + db.OriginalConfigPortM.fHPRRate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore GPHPR @ " + db.OriginalConfigPortM.sHPRRate;
                Thread.Sleep(iPauseTime);
            }
            // PASHR and PTSS1 are sent without a GP or GN prefix, unlike most of the names around
            // them. Each name is written here exactly as it appears in the command.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fPASHRRate > 0)
            {
                OnWriteLine(strCmd + "$JASC,PASHR," + db.OriginalConfigPortM.fPASHRRate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore PASHR @ " + db.OriginalConfigPortM.sPASHRRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fPTSS1Rate > 0)
            {
                OnWriteLine(strCmd + "$JASC,PTSS1," + db.OriginalConfigPortM.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore PTSS1 @ " + db.OriginalConfigPortM.sPTSS1Rate;
               Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fRTKSTATRate > 0)
            {
                // This command has an extra field in front of the message name. A rate of 1 gives
                // "$JASC,PSAT,RTKSTAT,1,PORTM", while the status line names only RTKSTAT.
                OnWriteLine(strCmd + "$JASC,PSAT,RTKSTAT," + db.OriginalConfigPortM.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore RTKSTAT @ " + db.OriginalConfigPortM.sRTKSTATRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fRD1Rate > 0)
            {
                // The command sends the name D1, but the status line below labels it RD1. Anyone
                // searching logs for one name will not find the other.
                OnWriteLine(strCmd + "$JASC,D1," + db.OriginalConfigPortM.fRD1Rate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore RD1 @ " + db.OriginalConfigPortM.sRD1Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fRMCRate > 0)
            {
                OnWriteLine(strCmd + "$JASC,GPRMC," + db.OriginalConfigPortM.fRMCRate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore GPRMC @ " + db.OriginalConfigPortM.sRMCRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fROTRate > 0)
            {
                OnWriteLine(strCmd + "$JASC,GPROT," + db.OriginalConfigPortM.fROTRate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore GPROT @ " + db.OriginalConfigPortM.sROTRate;
                Thread.Sleep(iPauseTime);
            }
            // ROX, like CMR, DFX and RTCM3 above, is sent without a GP prefix. The command text
            // follows whatever string is written in the block.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fROXRate > 0)
            {
                OnWriteLine(strCmd + "$JASC,ROX," + db.OriginalConfigPortM.fROXRate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore ROX @ " + db.OriginalConfigPortM.sROXRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fRRERate > 0)
            {
                OnWriteLine(strCmd + "$JASC,GPRRE," + db.OriginalConfigPortM.fRRERate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore GPRRE @ " + db.OriginalConfigPortM.sRRERate;
                Thread.Sleep(iPauseTime);
            }
            // An RTCM3 rate goes through the same float formatting as every other rate. For
            // example, 0.2 is written as "0.2", with a period whatever the current culture.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fRTCM3Rate > 0)
            {
                OnWriteLine(strCmd + "$JASC,RTCM3," + db.OriginalConfigPortM.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore RTCM3 @ " + db.OriginalConfigPortM.sRTCM3Rate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fVTGRate > 0)
            {
                OnWriteLine(strCmd + "$JASC,GPVTG," + db.OriginalConfigPortM.fVTGRate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore GPVTG @ " + db.OriginalConfigPortM.sVTGRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fZDARate > 0)
            {
                OnWriteLine(strCmd + "$JASC,GPZDA," + db.OriginalConfigPortM.fZDARate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore GPZDA @ " + db.OriginalConfigPortM.sZDARate;
                Thread.Sleep(iPauseTime);
            }
            // GPHDG and GPHDM follow GPZDA here, so they go out after the time message and before
            // the last two blocks.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fHDGRate > 0)
            {
                OnWriteLine(strCmd + "$JASC,GPHDG," + db.OriginalConfigPortM.fHDGRate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore GPHDG @ " + db.OriginalConfigPortM.sHDGRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fHDMRate > 0)
            {
                OnWriteLine(strCmd + "$JASC,GPHDM," + db.OriginalConfigPortM.fHDMRate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore GPHDM @ " + db.OriginalConfigPortM.sHDMRate;
                Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fALMRate > 0)
            {
                OnWriteLine(strCmd + "$JASC,GPALM," + db.OriginalConfigPortM.fALMRate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore GPALM @ " + db.OriginalConfigPortM.sALMRate;
                Thread.Sleep(iPauseTime);
            }
            // Last block. After it the method returns with no summary or confirmation. If no block
            // fired, SaveStatusString is not assigned at all by this call.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTM" && db.OriginalConfigPortM.fDTMRate > 0)
            {
                // The pause after this final command still runs, so the caller waits one more
                // iPauseTime before the method returns.
                OnWriteLine(strCmd + "$JASC,GPDTM," + db.OriginalConfigPortM.fDTMRate.ToString(CultureInfo.InvariantCulture) + strRestoreCmd);
                db.SaveStatusString = "PORTM: restore GPDTM @ " + db.OriginalConfigPortM.sDTMRate;
                Thread.Sleep(iPauseTime);
            }
        }

    }
}
