/*
 * Sends the BT1 output settings to the receiver as text commands, one for each message rate that
 * needs setting, and then switches the port's baud rate if it changed. WriteOutChangedBT1Settings
 * reads two records shared through db. DataConfigBT1 holds the values being saved, and
 * OriginalConfigBT1 holds the values they are compared against. Each command goes out through
 * OnWriteLine, a progress line goes to db.SaveStatusString, and the thread sleeps for iPauseTime
 * before the next step. The blocks run in the fixed order written, and the baud rate change always
 * comes after every rate command.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;


namespace CommonCode
{
    public partial class SerialConfigurator: ISerialConfigurator
    {

        /// <summary>
        /// Walks 47 rate settings in a fixed order: first 17 "$JBIN" commands keyed by a number,
        /// then 30 "$JASC" commands keyed by a message name. Each block sends its command when
        /// either of two things holds: db.DataRxConfig.Thisport is BT1 and the rate is positive, or
        /// the rate differs from the original. So while the receiver is on BT1, every positive rate
        /// is resent even if unchanged, and on any other port only changed rates go out. Nothing
        /// here catches exceptions, so a throw from OnWriteLine or ChangePortBaudRate ends the
        /// sequence part way.
        /// </summary>
        private void WriteOutChangedBT1Settings()
        {
            // Prefix joined to the front of every command built below; a value placed here changes
            // all 47 commands at once.
            string headerResp = "";
            // Suffix that ends every command. For example, a Bin1 rate of 5 is built as "$JBIN,1,"
            // + "5" + ",BT1", giving "$JBIN,1,5,BT1".
            string endResp = ",BT1";

            // The port name is upper-cased before the compare, so "bt1" and "Bt1" also count as
            // BT1. Worked cases: port "bt1" with rate 1 and original 1 sends, because the first
            // half holds. Port "COM1" with rate 0 and original 1 sends "...,0,BT1", because the
            // values differ. Port "COM1" with rate 1 and original 1 is skipped. A zero rate is
            // therefore written only when it differs from the original.
            if(((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fBin100Rate > 0) ||
                (db.DataConfigBT1.fBin100Rate != db.OriginalConfigBT1.fBin100Rate))
            {
                // InvariantCulture keeps the decimal separator a point under any UI culture, so
                // 0.5 is written as "0.5". A culture that writes "0,5" would put an extra
                // comma-separated field into the command.
                OnWriteLine(headerResp + "$JBIN,100," + db.DataConfigBT1.fBin100Rate.ToString(CultureInfo.InvariantCulture) + endResp);
                // The status text is built from the string field sBin100Rate, while the command
                // uses the numeric fBin100Rate. What the user sees therefore comes from a separate
                // field than what is sent. Every later block assigns SaveStatusString again, so it
                // ends up describing the last command written.
                db.SaveStatusString = "BT1: set Bin100 @ " + db.DataConfigBT1.sBin100Rate;
                // Sleeps after each command so that commands leave spaced apart rather than back
                // to back. The sleep blocks the calling thread, so the total wait grows with the
                // number of blocks that fire. For example, with iPauseTime at 100 and all 47 rate
                // blocks plus the baud step firing, the method sleeps 48 × 100 = 4800 ms.
                Thread.Sleep(iPauseTime);
            }
            // Every "$JBIN" block repeats the same shape, and only the number and the field names
            // change. Adding or editing one means updating both halves of the condition, the
            // command and the status line together, or they fall out of step.
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fBin1Rate > 0) ||
                (db.DataConfigBT1.fBin1Rate != db.OriginalConfigBT1.fBin1Rate))
            {
                OnWriteLine(headerResp + "$JBIN,1," + db.DataConfigBT1.fBin1Rate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set Bin1 @ " + db.DataConfigBT1.sBin1Rate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fBin2Rate > 0) ||
                (db.DataConfigBT1.fBin2Rate != db.OriginalConfigBT1.fBin2Rate))
            {
                OnWriteLine(headerResp + "$JBIN,2," + db.DataConfigBT1.fBin2Rate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set Bin2 @ " + db.DataConfigBT1.sBin2Rate;
                Thread.Sleep(iPauseTime);
            }
            if(((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fBin62Rate > 0) ||
                (db.DataConfigBT1.fBin62Rate != db.OriginalConfigBT1.fBin62Rate))
            {
                OnWriteLine(headerResp + "$JBIN,62," + db.DataConfigBT1.fBin62Rate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set Bin62 @ " + db.DataConfigBT1.sBin62Rate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fBin65Rate > 0) ||
                (db.DataConfigBT1.fBin65Rate != db.OriginalConfigBT1.fBin65Rate))
            {
                OnWriteLine(headerResp + "$JBIN,65," + db.DataConfigBT1.fBin65Rate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set Bin65 @ " + db.DataConfigBT1.sBin65Rate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fBin66Rate > 0) ||
                (db.DataConfigBT1.fBin66Rate != db.OriginalConfigBT1.fBin66Rate))
            {
                OnWriteLine(headerResp + "$JBIN,66," + db.DataConfigBT1.fBin66Rate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set Bin66 @ " + db.DataConfigBT1.sBin66Rate;
                Thread.Sleep(iPauseTime);
            }
            // The numbers after "$JBIN," are not in a continuous range, so each block is written
            // out by hand rather than generated in a loop.
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fBin69Rate > 0) ||
                (db.DataConfigBT1.fBin69Rate != db.OriginalConfigBT1.fBin69Rate))
            {
                OnWriteLine(headerResp + "$JBIN,69," + db.DataConfigBT1.fBin69Rate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set Bin69 @ " + db.DataConfigBT1.sBin69Rate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fBin76Rate > 0) ||
                (db.DataConfigBT1.fBin76Rate != db.OriginalConfigBT1.fBin76Rate))
            {
                OnWriteLine(headerResp + "$JBIN,76," + db.DataConfigBT1.fBin76Rate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set Bin76 @ " + db.DataConfigBT1.sBin76Rate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fBin80Rate > 0) ||
                (db.DataConfigBT1.fBin80Rate != db.OriginalConfigBT1.fBin80Rate))
            {
                OnWriteLine(headerResp + "$JBIN,80," + db.DataConfigBT1.fBin80Rate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set Bin80 @ " + db.DataConfigBT1.sBin80Rate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fBin89Rate > 0) ||
                (db.DataConfigBT1.fBin89Rate != db.OriginalConfigBT1.fBin89Rate))
            {
                OnWriteLine(headerResp + "$JBIN,89," + db.DataConfigBT1.fBin89Rate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set Bin89 @ " + db.DataConfigBT1.sBin89Rate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fBin93Rate > 0) ||
                (db.DataConfigBT1.fBin93Rate != db.OriginalConfigBT1.fBin93Rate))
            {
                OnWriteLine(headerResp + "$JBIN,93," + db.DataConfigBT1.fBin93Rate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set Bin93 @ " + db.DataConfigBT1.sBin93Rate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fBin94Rate > 0) ||
                (db.DataConfigBT1.fBin94Rate != db.OriginalConfigBT1.fBin94Rate))
            {
                OnWriteLine(headerResp + "$JBIN,94," + db.DataConfigBT1.fBin94Rate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set Bin94 @ " + db.DataConfigBT1.sBin94Rate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fBin95Rate > 0) ||
                (db.DataConfigBT1.fBin95Rate != db.OriginalConfigBT1.fBin95Rate))
            {
                OnWriteLine(headerResp + "$JBIN,95," + db.DataConfigBT1.fBin95Rate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set Bin95 @ " + db.DataConfigBT1.sBin95Rate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fBin96Rate > 0) ||
                (db.DataConfigBT1.fBin96Rate != db.OriginalConfigBT1.fBin96Rate))
            {
                OnWriteLine(headerResp + "$JBIN,96," + db.DataConfigBT1.fBin96Rate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set Bin96 @ " + db.DataConfigBT1.sBin96Rate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fBin97Rate > 0) ||
                (db.DataConfigBT1.fBin97Rate != db.OriginalConfigBT1.fBin97Rate))
            {
                OnWriteLine(headerResp + "$JBIN,97," + db.DataConfigBT1.fBin97Rate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set Bin97 @ " + db.DataConfigBT1.sBin97Rate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fBin98Rate > 0) ||
                (db.DataConfigBT1.fBin98Rate != db.OriginalConfigBT1.fBin98Rate))
            {
                OnWriteLine(headerResp + "$JBIN,98," + db.DataConfigBT1.fBin98Rate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set Bin98 @ " + db.DataConfigBT1.sBin98Rate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fBin99Rate > 0) ||
                (db.DataConfigBT1.fBin99Rate != db.OriginalConfigBT1.fBin99Rate))
            {
                OnWriteLine(headerResp + "$JBIN,99," + db.DataConfigBT1.fBin99Rate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set Bin99 @ " + db.DataConfigBT1.sBin99Rate;
                Thread.Sleep(iPauseTime);
            }
            // From here on the commands use "$JASC" followed by a message name instead of a
            // number. The rate, the suffix, the condition and the pause follow the same pattern as
            // the "$JBIN" blocks above.
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fCMRRate > 0) ||
                (db.DataConfigBT1.fCMRRate != db.OriginalConfigBT1.fCMRRate))
            {
                OnWriteLine(headerResp + "$JASC,CMR," + db.DataConfigBT1.fCMRRate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set CMR @ " + db.DataConfigBT1.sCMRRate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fDFXRate > 0) ||
                (db.DataConfigBT1.fDFXRate != db.OriginalConfigBT1.fDFXRate))
            {
                OnWriteLine(headerResp + "$JASC,DFX," + db.DataConfigBT1.fDFXRate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set DFX @ " + db.DataConfigBT1.sDFXRate;
                Thread.Sleep(iPauseTime);
            }
            // The command token here is GPHEV while the fields are fHEVRate and sHEVRate. A search
            // by field name will not find the token, and the reverse is also true.
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fHEVRate > 0) ||
                (db.DataConfigBT1.fHEVRate != db.OriginalConfigBT1.fHEVRate))
            {
                OnWriteLine(headerResp + "$JASC,GPHEV," + db.DataConfigBT1.fHEVRate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set GPHEV @ " + db.DataConfigBT1.sHEVRate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fGGARate > 0) ||
                (db.DataConfigBT1.fGGARate != db.OriginalConfigBT1.fGGARate))
            {
                OnWriteLine(headerResp + "$JASC,GPGGA," + db.DataConfigBT1.fGGARate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set GPGGA @ " + db.DataConfigBT1.sGGARate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fGLGSVRate > 0) ||
                (db.DataConfigBT1.fGLGSVRate != db.OriginalConfigBT1.fGLGSVRate))
            {
                OnWriteLine(headerResp + "$JASC,GLGSV," + db.DataConfigBT1.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set GLGSV @ " + db.DataConfigBT1.sGLGSVRate;
                Thread.Sleep(iPauseTime);
            }
            // The fields are named fGLLRate and sGLLRate while the command and the status both use
            // GPGLL. Several later blocks in this sequence follow the same pattern, with the field
            // named without the leading two letters of the token.
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fGLLRate > 0) ||
                (db.DataConfigBT1.fGLLRate != db.OriginalConfigBT1.fGLLRate))
            {
                OnWriteLine(headerResp + "$JASC,GPGLL," + db.DataConfigBT1.fGLLRate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set GPGLL @ " + db.DataConfigBT1.sGLLRate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fGNGNSRate > 0) ||
                (db.DataConfigBT1.fGNGNSRate != db.OriginalConfigBT1.fGNGNSRate))
            {
                OnWriteLine(headerResp + "$JASC,GNGNS," + db.DataConfigBT1.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set GNGNS @ " + db.DataConfigBT1.sGNGNSRate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fGNGSARate > 0) ||
                (db.DataConfigBT1.fGNGSARate != db.OriginalConfigBT1.fGNGSARate))
            {
                OnWriteLine(headerResp + "$JASC,GNGSA," + db.DataConfigBT1.fGNGSARate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set GNGSA @ " + db.DataConfigBT1.sGNGSARate;
                Thread.Sleep(iPauseTime);
            }
            // The GNS fields drive the "GPGNS" command. GNGNS, two blocks earlier, has its own
            // fields, so the two rates are set separately.
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fGNSRate > 0) ||
                (db.DataConfigBT1.fGNSRate != db.OriginalConfigBT1.fGNSRate))
            {
                OnWriteLine(headerResp + "$JASC,GPGNS," + db.DataConfigBT1.fGNSRate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set GPGNS @ " + db.DataConfigBT1.sGNSRate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fGRSRate > 0) ||
                (db.DataConfigBT1.fGRSRate != db.OriginalConfigBT1.fGRSRate))
            {
                OnWriteLine(headerResp + "$JASC,GPGRS," + db.DataConfigBT1.fGRSRate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set GPGRS @ " + db.DataConfigBT1.sGRSRate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fGSARate > 0) ||
                (db.DataConfigBT1.fGSARate != db.OriginalConfigBT1.fGSARate))
            {
                OnWriteLine(headerResp + "$JASC,GPGSA," + db.DataConfigBT1.fGSARate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set GPGSA @ " + db.DataConfigBT1.sGSARate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fGSTRate > 0) ||
                (db.DataConfigBT1.fGSTRate != db.OriginalConfigBT1.fGSTRate))
            {
                OnWriteLine(headerResp + "$JASC,GPGST," + db.DataConfigBT1.fGSTRate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set GPGST @ " + db.DataConfigBT1.sGSTRate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fGSVRate > 0) ||
                (db.DataConfigBT1.fGSVRate != db.OriginalConfigBT1.fGSVRate))
            {
                OnWriteLine(headerResp + "$JASC,GPGSV," + db.DataConfigBT1.fGSVRate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set GPGSV @ " + db.DataConfigBT1.sGSVRate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fHDTRate > 0) ||
                (db.DataConfigBT1.fHDTRate != db.OriginalConfigBT1.fHDTRate))
            {
                OnWriteLine(headerResp + "$JASC,GPHDT," + db.DataConfigBT1.fHDTRate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set GPHDT @ " + db.DataConfigBT1.sHDTRate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fHPRRate > 0) ||
                (db.DataConfigBT1.fHPRRate != db.OriginalConfigBT1.fHPRRate))
            {
                OnWriteLine(headerResp + "$JASC,GPHPR," + db.DataConfigBT1.fHPRRate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set GPHPR @ " + db.DataConfigBT1.sHPRRate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fPASHRRate > 0) ||
                (db.DataConfigBT1.fPASHRRate != db.OriginalConfigBT1.fPASHRRate))
            {
                OnWriteLine(headerResp + "$JASC,PASHR," + db.DataConfigBT1.fPASHRRate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set PASHR @ " + db.DataConfigBT1.sPASHRRate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fPTSS1Rate > 0) ||
                (db.DataConfigBT1.fPTSS1Rate != db.OriginalConfigBT1.fPTSS1Rate))
            {
                OnWriteLine(headerResp + "$JASC,PTSS1," + db.DataConfigBT1.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set PTSS1 @ " + db.DataConfigBT1.sPTSS1Rate;
                Thread.Sleep(iPauseTime);
            }
            // This command carries two tokens before the rate. A rate of 1 is built as
            // "$JASC,PSAT,RTKSTAT,1,BT1", one field more than the other "$JASC" commands.
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fRTKSTATRate > 0) ||
                (db.DataConfigBT1.fRTKSTATRate != db.OriginalConfigBT1.fRTKSTATRate))
            {
                OnWriteLine(headerResp + "$JASC,PSAT,RTKSTAT," + db.DataConfigBT1.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set RTKSTAT @ " + db.DataConfigBT1.sRTKSTATRate;
                Thread.Sleep(iPauseTime);
            }
            // The command token is "D1", while the fields and the status text use RD1. The
            // receiver gets "$JASC,D1,<rate>,BT1".
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fRD1Rate > 0) ||
                (db.DataConfigBT1.fRD1Rate != db.OriginalConfigBT1.fRD1Rate))
            {
                OnWriteLine(headerResp + "$JASC,D1," + db.DataConfigBT1.fRD1Rate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set RD1 @ " + db.DataConfigBT1.sRD1Rate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fRMCRate > 0) ||
                (db.DataConfigBT1.fRMCRate != db.OriginalConfigBT1.fRMCRate))
            {
                OnWriteLine(headerResp + "$JASC,GPRMC," + db.DataConfigBT1.fRMCRate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set GPRMC @ " + db.DataConfigBT1.sRMCRate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fROTRate > 0) ||
                (db.DataConfigBT1.fROTRate != db.OriginalConfigBT1.fROTRate))
            {
                OnWriteLine(headerResp + "$JASC,GPROT," + db.DataConfigBT1.fROTRate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set GPROT @ " + db.DataConfigBT1.sROTRate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fROXRate > 0) ||
                (db.DataConfigBT1.fROXRate != db.OriginalConfigBT1.fROXRate))
            {
                OnWriteLine(headerResp + "$JASC,ROX," + db.DataConfigBT1.fROXRate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set ROX @ " + db.DataConfigBT1.sROXRate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fRRERate > 0) ||
                (db.DataConfigBT1.fRRERate != db.OriginalConfigBT1.fRRERate))
            {
                OnWriteLine(headerResp + "$JASC,GPRRE," + db.DataConfigBT1.fRRERate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set GPRRE @ " + db.DataConfigBT1.sRRERate;
                Thread.Sleep(iPauseTime);
            }
            // Built the same way as the NMEA-style blocks, giving "$JASC,RTCM3,<rate>,BT1".
            // Whether it is sent depends only on fRTCM3Rate and the port test.
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fRTCM3Rate > 0) ||
                (db.DataConfigBT1.fRTCM3Rate != db.OriginalConfigBT1.fRTCM3Rate))
            {
                OnWriteLine(headerResp + "$JASC,RTCM3," + db.DataConfigBT1.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set RTCM3 @ " + db.DataConfigBT1.sRTCM3Rate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fVTGRate > 0) ||
                (db.DataConfigBT1.fVTGRate != db.OriginalConfigBT1.fVTGRate))
            {
                OnWriteLine(headerResp + "$JASC,GPVTG," + db.DataConfigBT1.fVTGRate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set GPVTG @ " + db.DataConfigBT1.sVTGRate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fZDARate > 0) ||
                (db.DataConfigBT1.fZDARate != db.OriginalConfigBT1.fZDARate))
            {
                OnWriteLine(headerResp + "$JASC,GPZDA," + db.DataConfigBT1.fZDARate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set GPZDA @ " + db.DataConfigBT1.sZDARate;
                Thread.Sleep(iPauseTime);
            }
            // GPHDG and GPHDM, the next block, are controlled by separate fields, fHDGRate and
            // fHDMRate. Setting one does not affect whether the other is sent.
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fHDGRate > 0) ||
                (db.DataConfigBT1.fHDGRate != db.OriginalConfigBT1.fHDGRate))
            {
                OnWriteLine(headerResp + "$JASC,GPHDG," + db.DataConfigBT1.fHDGRate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set GPHDG @ " + db.DataConfigBT1.sHDGRate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fHDMRate > 0) ||
                (db.DataConfigBT1.fHDMRate != db.OriginalConfigBT1.fHDMRate))
            {
                OnWriteLine(headerResp + "$JASC,GPHDM," + db.DataConfigBT1.fHDMRate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set GPHDM @ " + db.DataConfigBT1.sHDMRate;
                Thread.Sleep(iPauseTime);
            }
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fALMRate > 0) ||
                (db.DataConfigBT1.fALMRate != db.OriginalConfigBT1.fALMRate))
            {
                OnWriteLine(headerResp + "$JASC,GPALM," + db.DataConfigBT1.fALMRate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set GPALM @ " + db.DataConfigBT1.sALMRate;
                Thread.Sleep(iPauseTime);
            }
            // This is the last rate block. Everything up to here is written before the baud rate
            // step below runs.
            if (((db.DataRxConfig.Thisport.ToUpper() == "BT1") && db.DataConfigBT1.fDTMRate > 0) ||
                (db.DataConfigBT1.fDTMRate != db.OriginalConfigBT1.fDTMRate))
            {
                OnWriteLine(headerResp + "$JASC,GPDTM," + db.DataConfigBT1.fDTMRate.ToString(CultureInfo.InvariantCulture) + endResp);
                db.SaveStatusString = "BT1: set GPDTM @ " + db.DataConfigBT1.sDTMRate;
                Thread.Sleep(iPauseTime);
            }

            // Unlike the rate blocks, being on BT1 does not force this step. It runs only when the
            // new baud rate is positive and different from the original. For example, 9600 changed
            // to 19200 switches. 19200 left at 19200 is skipped even on BT1. A value of 0 is never
            // applied.
            if (db.DataConfigBT1.iBaudRate > 0 &&
                (db.DataConfigBT1.iBaudRate != db.OriginalConfigBT1.iBaudRate))
            {
                // Two status lines are posted one after the other here, the first naming the
                // setting and the second announcing the switch. Neither includes the previous
                // rate.
                db.SaveStatusString = "BT1: set Baud rate @ " + db.DataConfigBT1.iBaudRate.ToString();
                db.SaveStatusString = "BT1: Switching Baud rate to " + db.DataConfigBT1.iBaudRate.ToString();
                // This call is placed after every rate command, so all of them are written before
                // the baud setting is touched. If it were moved earlier, the remaining commands
                // would be sent only after the switch. The port is named by the literal "BT1"
                // rather than by Thisport, so this call gets "BT1" whatever port db.DataRxConfig
                // reports.
                ChangePortBaudRate(db.DataConfigBT1.iBaudRate, "BT1");
                // A final pause after the switch, so whatever the caller does next starts at least
                // iPauseTime after the baud rate change was requested.
                Thread.Sleep(iPauseTime);
            }

        }

    }
}
