/*
 * Sends the receiver the PORTA output settings held in db.DataConfigPortA, one text command per
 * message type, then switches PORTA's baud rate if it changed. Each setting is compared with its
 * counterpart in db.OriginalConfigPortA. A command goes out when the value changed, or, when the
 * link itself is PORTA (db.DataRxConfig.Thisport), whenever the value is above zero. Binary rates
 * use $JBIN with a numeric id, ASCII messages use $JASC with a sentence name, and both end with
 * the port name. Each command goes to OnWriteLine, is reported through db.SaveStatusString and is
 * followed by Thread.Sleep(iPauseTime), so the calling thread blocks for about one pause per
 * command sent.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace CommonCode {
    public partial class SerialConfigurator : ISerialConfigurator {

        /// <summary>
        /// Outputs ASCII/BINARY commands to setup the receiver
        /// </summary>
        private void WriteOutChangedPortASettings()
        {
            // commandLead is never reassigned in this method. Whatever it holds is put in front of
            // every command below, so a non-empty value would change all of them at once.
            string commandLead = "";
            // Starts with a comma so it becomes the last field after the rate. For example, a rate
            // of 0.5 gives "...,0.5,PORTA".
            string commandPort = ",PORTA";

            // Worked cases for this test, which every rate block repeats. With Thisport "PortA"
            // (ToUpper makes it match) and the rate unchanged at 5, the command is resent. With
            // Thisport "PORTB" and the rate unchanged at 5, nothing is sent. A rate changed from 5
            // to 0 is sent as "0" on either link. The float comparison with != is exact.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fBin100Rate > 0) || db.DataConfigPortA.fBin100Rate != db.OriginalConfigPortA.fBin100Rate) {
                // The ",PORTA" suffix names the target port on every command, so the setting lands
                // on PORTA whichever port carries the link. commandLead is empty here and adds
                // nothing in front. The rate goes through float ToString in the invariant
                // culture, so 0.5 is written as "0.5" also where the comma is the decimal
                // separator.
                OnWriteLine(commandLead + $"$JBIN,100," + db.DataConfigPortA.fBin100Rate.ToString(CultureInfo.InvariantCulture) + commandPort);
                // The status text uses the string field sBin100Rate, not the float written in the
                // command. The status shows whatever text that field holds.
                db.SaveStatusString = "PORTA: set Bin100 @ " + db.DataConfigPortA.sBin100Rate;
                // Each command is followed by this pause before the next block runs, so commands
                // reach OnWriteLine spaced by iPauseTime. Sending n commands blocks the caller for
                // about n times iPauseTime.
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // Each block tests its own field independently, so any mix of blocks may fire in one
            // pass. The order of the blocks is the order in which the commands are written.
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fBin1Rate > 0) || db.DataConfigPortA.fBin1Rate != db.OriginalConfigPortA.fBin1Rate) {
                // For fBin1Rate 0.2 this writes "$JBIN,1,0.2,PORTA".
                OnWriteLine(commandLead + $"$JBIN,1," + db.DataConfigPortA.fBin1Rate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set Bin1 @ " + db.DataConfigPortA.sBin1Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fBin2Rate > 0) || db.DataConfigPortA.fBin2Rate != db.OriginalConfigPortA.fBin2Rate) {
                // The numeric id after "$JBIN," is the literal in the string. It does not come
                // from the field, so the field and the id must be kept in step by hand.
                OnWriteLine(commandLead + $"$JBIN,2," + db.DataConfigPortA.fBin2Rate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set Bin2 @ " + db.DataConfigPortA.sBin2Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fBin62Rate > 0) || db.DataConfigPortA.fBin62Rate != db.OriginalConfigPortA.fBin62Rate) {
                OnWriteLine(commandLead + $"$JBIN,62," + db.DataConfigPortA.fBin62Rate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set Bin62 @ " + db.DataConfigPortA.sBin62Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fBin65Rate > 0) || db.DataConfigPortA.fBin65Rate != db.OriginalConfigPortA.fBin65Rate) {
                // Same pattern for id 65. A rate of 0 that differs from the original still
                // produces "$JBIN,65,0,PORTA".
                OnWriteLine(commandLead + $"$JBIN,65," + db.DataConfigPortA.fBin65Rate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set Bin65 @ " + db.DataConfigPortA.sBin65Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fBin66Rate > 0) || db.DataConfigPortA.fBin66Rate != db.OriginalConfigPortA.fBin66Rate) {
                OnWriteLine(commandLead + $"$JBIN,66," + db.DataConfigPortA.fBin66Rate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set Bin66 @ " + db.DataConfigPortA.sBin66Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fBin69Rate > 0) || db.DataConfigPortA.fBin69Rate != db.OriginalConfigPortA.fBin69Rate) {
                // Same pattern for id 69, and like every block it also sends an unchanged non-zero
                // rate when the link is PORTA.
                OnWriteLine(commandLead + $"$JBIN,69," + db.DataConfigPortA.fBin69Rate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set Bin69 @ " + db.DataConfigPortA.sBin69Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fBin76Rate > 0) || db.DataConfigPortA.fBin76Rate != db.OriginalConfigPortA.fBin76Rate) {
                OnWriteLine(commandLead + $"$JBIN,76," + db.DataConfigPortA.fBin76Rate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set Bin76 @ " + db.DataConfigPortA.sBin76Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fBin80Rate > 0) || db.DataConfigPortA.fBin80Rate != db.OriginalConfigPortA.fBin80Rate) {
                OnWriteLine(commandLead + $"$JBIN,80," + db.DataConfigPortA.fBin80Rate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set Bin80 @ " + db.DataConfigPortA.sBin80Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fBin89Rate > 0) || db.DataConfigPortA.fBin89Rate != db.OriginalConfigPortA.fBin89Rate) {
                OnWriteLine(commandLead + $"$JBIN,89," + db.DataConfigPortA.fBin89Rate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set Bin89 @ " + db.DataConfigPortA.sBin89Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fBin93Rate > 0) || db.DataConfigPortA.fBin93Rate != db.OriginalConfigPortA.fBin93Rate) {
                OnWriteLine(commandLead + $"$JBIN,93," + db.DataConfigPortA.fBin93Rate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set Bin93 @ " + db.DataConfigPortA.sBin93Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fBin94Rate > 0) || db.DataConfigPortA.fBin94Rate != db.OriginalConfigPortA.fBin94Rate) {
                OnWriteLine(commandLead + $"$JBIN,94," + db.DataConfigPortA.fBin94Rate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set Bin94 @ " + db.DataConfigPortA.sBin94Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fBin95Rate > 0) || db.DataConfigPortA.fBin95Rate != db.OriginalConfigPortA.fBin95Rate) {
                OnWriteLine(commandLead + $"$JBIN,95," + db.DataConfigPortA.fBin95Rate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set Bin95 @ " + db.DataConfigPortA.sBin95Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fBin96Rate > 0) || db.DataConfigPortA.fBin96Rate != db.OriginalConfigPortA.fBin96Rate) {
                OnWriteLine(commandLead + $"$JBIN,96," + db.DataConfigPortA.fBin96Rate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set Bin96 @ " + db.DataConfigPortA.sBin96Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fBin97Rate > 0) || db.DataConfigPortA.fBin97Rate != db.OriginalConfigPortA.fBin97Rate) {
                OnWriteLine(commandLead + $"$JBIN,97," + db.DataConfigPortA.fBin97Rate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set Bin97 @ " + db.DataConfigPortA.sBin97Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fBin98Rate > 0) || db.DataConfigPortA.fBin98Rate != db.OriginalConfigPortA.fBin98Rate) {
                OnWriteLine(commandLead + $"$JBIN,98," + db.DataConfigPortA.fBin98Rate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set Bin98 @ " + db.DataConfigPortA.sBin98Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fBin99Rate > 0) || db.DataConfigPortA.fBin99Rate != db.OriginalConfigPortA.fBin99Rate) {
                OnWriteLine(commandLead + $"$JBIN,99," + db.DataConfigPortA.fBin99Rate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set Bin99 @ " + db.DataConfigPortA.sBin99Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fCMRRate > 0) || db.DataConfigPortA.fCMRRate != db.OriginalConfigPortA.fCMRRate) {
                // From here on the commands use $JASC, and the second field is a message name
                // rather than a numeric id. The rate formatting and the ",PORTA" ending stay the
                // same.
                OnWriteLine(commandLead + $"$JASC,CMR," + db.DataConfigPortA.fCMRRate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set CMR @ " + db.DataConfigPortA.sCMRRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fDFXRate > 0) || db.DataConfigPortA.fDFXRate != db.OriginalConfigPortA.fDFXRate) {
                OnWriteLine(commandLead + $"$JASC,DFX," + db.DataConfigPortA.fDFXRate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set DFX @ " + db.DataConfigPortA.sDFXRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fHEVRate > 0) || db.DataConfigPortA.fHEVRate != db.OriginalConfigPortA.fHEVRate) {
                // The field is fHEVRate, but the name written to the receiver and shown in the
                // status is GPHEV.
                OnWriteLine(commandLead + $"$JASC,GPHEV," + db.DataConfigPortA.fHEVRate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set GPHEV @ " + db.DataConfigPortA.sHEVRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fGGARate > 0) || db.DataConfigPortA.fGGARate != db.OriginalConfigPortA.fGGARate) {
                // For fGGARate 1 this writes "$JASC,GPGGA,1,PORTA" and sets the status to "PORTA:
                // set GPGGA @ " followed by sGGARate.
                OnWriteLine(commandLead + $"$JASC,GPGGA," + db.DataConfigPortA.fGGARate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set GPGGA @ " + db.DataConfigPortA.sGGARate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fGLGSVRate > 0) || db.DataConfigPortA.fGLGSVRate != db.OriginalConfigPortA.fGLGSVRate) {
                // GLGSV keeps its GL prefix as written. No prefix is added or changed by the code.
                OnWriteLine(commandLead + $"$JASC,GLGSV," + db.DataConfigPortA.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set GLGSV @ " + db.DataConfigPortA.sGLGSVRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fGLLRate > 0) || db.DataConfigPortA.fGLLRate != db.OriginalConfigPortA.fGLLRate) {
                OnWriteLine(commandLead + $"$JASC,GPGLL," + db.DataConfigPortA.fGLLRate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set GPGLL @ " + db.DataConfigPortA.sGLLRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fGNGNSRate > 0) || db.DataConfigPortA.fGNGNSRate != db.OriginalConfigPortA.fGNGNSRate) {
                // The GN-prefixed names here and in the next block are written exactly as in the
                // literal.
                OnWriteLine(commandLead + $"$JASC,GNGNS," + db.DataConfigPortA.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set GNGNS @ " + db.DataConfigPortA.sGNGNSRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fGNGSARate > 0) || db.DataConfigPortA.fGNGSARate != db.OriginalConfigPortA.fGNGSARate) {
                OnWriteLine(commandLead + $"$JASC,GNGSA," + db.DataConfigPortA.fGNGSARate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set GNGSA @ " + db.DataConfigPortA.sGNGSARate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fGNSRate > 0) || db.DataConfigPortA.fGNSRate != db.OriginalConfigPortA.fGNSRate) {
                // fGNSRate writes GPGNS, which is a separate command from the GNGNS one above.
                // Both can be sent in the same pass.
                OnWriteLine(commandLead + $"$JASC,GPGNS," + db.DataConfigPortA.fGNSRate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set GPGNS @ " + db.DataConfigPortA.sGNSRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fGRSRate > 0) || db.DataConfigPortA.fGRSRate != db.OriginalConfigPortA.fGRSRate) {
                OnWriteLine(commandLead + $"$JASC,GPGRS," + db.DataConfigPortA.fGRSRate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set GPGRS @ " + db.DataConfigPortA.sGRSRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fGSARate > 0) || db.DataConfigPortA.fGSARate != db.OriginalConfigPortA.fGSARate) {
                // Same pattern for GPGSA, driven by fGSARate and reported with sGSARate.
                OnWriteLine(commandLead + $"$JASC,GPGSA," + db.DataConfigPortA.fGSARate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set GPGSA @ " + db.DataConfigPortA.sGSARate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fGSTRate > 0) || db.DataConfigPortA.fGSTRate != db.OriginalConfigPortA.fGSTRate) {
                OnWriteLine(commandLead + $"$JASC,GPGST," + db.DataConfigPortA.fGSTRate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set GPGST @ " + db.DataConfigPortA.sGSTRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fGSVRate > 0) || db.DataConfigPortA.fGSVRate != db.OriginalConfigPortA.fGSVRate) {
                // Same pattern for GPGSV. Each block pairs an f field for the test and command
                // with an s field of the same stem for the status.
                OnWriteLine(commandLead + $"$JASC,GPGSV," + db.DataConfigPortA.fGSVRate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set GPGSV @ " + db.DataConfigPortA.sGSVRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fHDTRate > 0) || db.DataConfigPortA.fHDTRate != db.OriginalConfigPortA.fHDTRate) {
                OnWriteLine(commandLead + $"$JASC,GPHDT," + db.DataConfigPortA.fHDTRate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set GPHDT @ " + db.DataConfigPortA.sHDTRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fHPRRate > 0) || db.DataConfigPortA.fHPRRate != db.OriginalConfigPortA.fHPRRate) {
                OnWriteLine(commandLead + $"$JASC,GPHPR," + db.DataConfigPortA.fHPRRate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set GPHPR @ " + db.DataConfigPortA.sHPRRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fPASHRRate > 0) || db.DataConfigPortA.fPASHRRate != db.OriginalConfigPortA.fPASHRRate) {
                // PASHR has no GP prefix. The name is written exactly as it appears in the
                // literal.
                OnWriteLine(commandLead + $"$JASC,PASHR," + db.DataConfigPortA.fPASHRRate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set PASHR @ " + db.DataConfigPortA.sPASHRRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fPTSS1Rate > 0) || db.DataConfigPortA.fPTSS1Rate != db.OriginalConfigPortA.fPTSS1Rate) {
                OnWriteLine(commandLead + $"$JASC,PTSS1," + db.DataConfigPortA.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set PTSS1 @ " + db.DataConfigPortA.sPTSS1Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fRTKSTATRate > 0) || db.DataConfigPortA.fRTKSTATRate != db.OriginalConfigPortA.fRTKSTATRate) {
                // This command carries one extra field, "PSAT" before "RTKSTAT", so the rate
                // becomes the fourth field. A rate of 1 gives "$JASC,PSAT,RTKSTAT,1,PORTA".
                OnWriteLine(commandLead + $"$JASC,PSAT,RTKSTAT," + db.DataConfigPortA.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set RTKSTAT @ " + db.DataConfigPortA.fRTKSTATRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fRD1Rate > 0) || db.DataConfigPortA.fRD1Rate != db.OriginalConfigPortA.fRD1Rate) {
                // fRD1Rate writes the name "D1", while the status text on the next line says RD1.
                OnWriteLine(commandLead + $"$JASC,D1," + db.DataConfigPortA.fRD1Rate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set RD1 @ " + db.DataConfigPortA.sRD1Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fRMCRate > 0) || db.DataConfigPortA.fRMCRate != db.OriginalConfigPortA.fRMCRate) {
                OnWriteLine(commandLead + $"$JASC,GPRMC," + db.DataConfigPortA.fRMCRate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set GPRMC @ " + db.DataConfigPortA.sRMCRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fROTRate > 0) || db.DataConfigPortA.fROTRate != db.OriginalConfigPortA.fROTRate) {
                OnWriteLine(commandLead + $"$JASC,GPROT," + db.DataConfigPortA.fROTRate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set GPROT @ " + db.DataConfigPortA.sROTRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fROXRate > 0) || db.DataConfigPortA.fROXRate != db.OriginalConfigPortA.fROXRate) {
                // ROX is written without a GP prefix, like CMR and DFX above.
                OnWriteLine(commandLead + $"$JASC,ROX," + db.DataConfigPortA.fROXRate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set ROX @ " + db.DataConfigPortA.sROXRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fRRERate > 0) || db.DataConfigPortA.fRRERate != db.OriginalConfigPortA.fRRERate) {
                OnWriteLine(commandLead + $"$JASC,GPRRE," + db.DataConfigPortA.fRRERate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set GPRRE @ " + db.DataConfigPortA.sRRERate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fRTCM3Rate > 0) || db.DataConfigPortA.fRTCM3Rate != db.OriginalConfigPortA.fRTCM3Rate) {
                // Same pattern for RTCM3, with fRTCM3Rate as the rate field.
                OnWriteLine(commandLead + $"$JASC,RTCM3," + db.DataConfigPortA.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set RTCM3 @ " + db.DataConfigPortA.sRTCM3Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fVTGRate > 0) || db.DataConfigPortA.fVTGRate != db.OriginalConfigPortA.fVTGRate) {
                // Same pattern for GPVTG. A rate changed to 0 is written as "0" like any other
                // value.
                OnWriteLine(commandLead + $"$JASC,GPVTG," + db.DataConfigPortA.fVTGRate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set GPVTG @ " + db.DataConfigPortA.sVTGRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fZDARate > 0) || db.DataConfigPortA.fZDARate != db.OriginalConfigPortA.fZDARate) {
                OnWriteLine(commandLead + $"$JASC,GPZDA," + db.DataConfigPortA.fZDARate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set GPZDA @ " + db.DataConfigPortA.sZDARate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fHDGRate > 0) || db.DataConfigPortA.fHDGRate != db.OriginalConfigPortA.fHDGRate) {
                // GPHDG and GPHDM in the next block follow the same test and format, each with its
                // own field pair.
                OnWriteLine(commandLead + $"$JASC,GPHDG," + db.DataConfigPortA.fHDGRate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set GPHDG @ " + db.DataConfigPortA.sHDGRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fHDMRate > 0) || db.DataConfigPortA.fHDMRate != db.OriginalConfigPortA.fHDMRate) {
                OnWriteLine(commandLead + $"$JASC,GPHDM," + db.DataConfigPortA.fHDMRate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set GPHDM @ " + db.DataConfigPortA.sHDMRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fALMRate > 0) || db.DataConfigPortA.fALMRate != db.OriginalConfigPortA.fALMRate) {
                // Same pattern for GPALM, driven by fALMRate.
                OnWriteLine(commandLead + $"$JASC,GPALM," + db.DataConfigPortA.fALMRate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set GPALM @ " + db.DataConfigPortA.sALMRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTA" && db.DataConfigPortA.fDTMRate > 0) || db.DataConfigPortA.fDTMRate != db.OriginalConfigPortA.fDTMRate) {
                // GPDTM is the last rate command, so every message rate is written before the baud
                // block below runs.
                OnWriteLine(commandLead + $"$JASC,GPDTM," + db.DataConfigPortA.fDTMRate.ToString(CultureInfo.InvariantCulture) + commandPort);
                db.SaveStatusString = "PORTA: set GPDTM @ " + db.DataConfigPortA.sDTMRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // The baud test differs from the rate blocks: it needs a value above zero and a
            // change. The link being PORTA does not cause a resend. Original 19200 and new 115200
            // switches the rate; a new value of 0, or 19200 unchanged, does nothing.
            if ((db.DataConfigPortA.iBaudRate > 0) && (db.DataConfigPortA.iBaudRate != db.OriginalConfigPortA.iBaudRate)) {
                // The property is set twice in a row. The second text is what it holds afterward,
                // and any effect of its setter runs once for each assignment.
                db.SaveStatusString = "PORTA: set Baud rate @ " + db.DataConfigPortA.iBaudRate.ToString();
                db.SaveStatusString = "PORTA: Switching Baud rate to " + db.DataConfigPortA.iBaudRate.ToString();
                // The new rate and the port name are handed to ChangePortBaudRate. Because this
                // call comes after all the rate blocks, every rate command above has already been
                // written when it runs.
                ChangePortBaudRate(db.DataConfigPortA.iBaudRate, "PORTA");
                // This pause follows the baud change before the method returns to its caller.
                System.Threading.Thread.Sleep(iPauseTime);
            }
        }
    }
}
