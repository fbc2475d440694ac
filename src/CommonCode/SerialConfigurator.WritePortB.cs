/*
 * Sends the PORTB part of a receiver configuration as a series of text commands, one for each
 * output message, and then switches the port's baud rate if it was edited. Each message rate in
 * db.DataConfigPortB is checked against the snapshot in db.OriginalConfigPortB. Binary messages go
 * out through OnWriteLine as "$JBIN,<id>,<rate>,PORTB" and text messages as
 * "$JASC,<name>,<rate>,PORTB". After every command the method writes a progress line to
 * db.SaveStatusString and sleeps for iPauseTime, so the whole call runs synchronously on the
 * calling thread. The baud change comes last, after all message commands.
 */
using System;
using System.Globalization;
using Microsoft.Win32;
using System.Threading;
using System.Windows.Forms;

namespace CommonCode
{
    public partial class SerialConfigurator : ISerialConfigurator
    {
        /// <summary>
        /// Emits commands block by block in a fixed order: the binary bins first, then the $JASC
        /// messages, and the baud rate last. A message block fires in two cases. The first is when
        /// the receiver's active port (db.DataRxConfig.Thisport) is PORTB and the new rate is above
        /// zero. The second is when the new rate differs from the original, on any port. So when
        /// configuring over PORTB, every message with a positive rate is resent even if unchanged.
        /// Over any other port, only edited rates are sent. Thisport must not be null, because
        /// every block calls ToUpper on it.
        /// </summary>
        private void WriteOutChangedPortBSettings()
        {
            // Prefix placed in front of every command in this method. While it is empty it adds
            // nothing, so each written line starts with the '$'. Any text put here would be
            // prepended to all commands.
            string cmdWithCR = "";
            // Suffix ",PORTB" appended as the last field of every message command, naming port B
            // as the target of the rate. The baud step at the end passes the bare "PORTB" instead.
            string portB = "," + "PORTB";

            // Write Bin100 Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fBin100Rate > 0)) || (db.DataConfigPortB.fBin100Rate != db.OriginalConfigPortB.fBin100Rate))
            {
                // Worked case: Thisport "PortB" uppercases to "PORTB", so an unchanged fBin100Rate
                // of 1 is still sent as "$JBIN,100,1,PORTB". With Thisport "PORTA", the same
                // unchanged rate is skipped. A change from 1 to 0 is sent on any port as
                // "$JBIN,100,0,PORTB", while an unchanged 0 is never sent. InvariantCulture keeps
                // a fractional rate such as 0.5 written as "0.5" even where the culture uses a
                // comma decimal separator, which would otherwise add a comma field to the command.
                this.OnWriteLine(cmdWithCR + "$JBIN,100," + db.DataConfigPortB.fBin100Rate.ToString(CultureInfo.InvariantCulture) + portB);
                // The status line shows the s-prefixed text field, not the number that was just
                // formatted into the command. The two agree only if whatever fills DataConfigPortB
                // keeps sBin100Rate and fBin100Rate in step.
                db.SaveStatusString = "PORTB: set Bin100 @ " + db.DataConfigPortB.sBin100Rate;
                // Thread.Sleep blocks the calling thread for iPauseTime milliseconds after each
                // command that fires. Total time therefore grows with the number of blocks that
                // fire. For example, with iPauseTime at 100 and 20 blocks firing, the method takes
                // at least 2 seconds, and the window stops responding for that time if this runs
                // on a Windows Forms UI thread.
                Thread.Sleep(iPauseTime);
            }

            // Write Bin1 Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fBin1Rate > 0)) || (db.DataConfigPortB.fBin1Rate != db.OriginalConfigPortB.fBin1Rate))
            {
               
                // Bin ids are written as literal numbers and follow the order of the blocks. A new
                // binary message needs its own block, plus matching f- and s- rate fields on both
                // DataConfigPortB and OriginalConfigPortB.
                this.OnWriteLine(cmdWithCR + "$JBIN,1," + db.DataConfigPortB.fBin1Rate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set Bin1 @ " + db.DataConfigPortB.sBin1Rate;
                Thread.Sleep(iPauseTime);
            }

            // Write Bin2 Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fBin2Rate > 0)) || (db.DataConfigPortB.fBin2Rate != db.OriginalConfigPortB.fBin2Rate))
            {
                // Same test as the other blocks. Because the port check and the change check are
                // joined by OR, an unchanged positive rate still goes out whenever the active port
                // is PORTB.
                this.OnWriteLine(cmdWithCR + "$JBIN,2," + db.DataConfigPortB.fBin2Rate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set Bin2 @ " + db.DataConfigPortB.sBin2Rate;
                Thread.Sleep(iPauseTime);
            }

            // Write Bin62 Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fBin62Rate > 0)) || (db.DataConfigPortB.fBin62Rate != db.OriginalConfigPortB.fBin62Rate))
            {
                // The change test uses exact floating-point inequality, so any nonzero difference
                // between the edited and original rate counts as a change and sends the command.
                this.OnWriteLine(cmdWithCR + "$JBIN,62," + db.DataConfigPortB.fBin62Rate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set Bin62 @ " + db.DataConfigPortB.sBin62Rate;
                Thread.Sleep(iPauseTime);
            }

            // Write Bin65 Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fBin65Rate > 0)) || (db.DataConfigPortB.fBin65Rate != db.OriginalConfigPortB.fBin65Rate))
            {
                // Each block sets the status string only after OnWriteLine returns. If OnWriteLine
                // throws, no status is recorded for this message, and the blocks below are not
                // reached.
                this.OnWriteLine(cmdWithCR + "$JBIN,65," + db.DataConfigPortB.fBin65Rate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set Bin65 @ " + db.DataConfigPortB.sBin65Rate;
                Thread.Sleep(iPauseTime);
            }

            // Write Bin66 Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fBin66Rate > 0)) || (db.DataConfigPortB.fBin66Rate != db.OriginalConfigPortB.fBin66Rate))
            {
                // Blocks are independent: one firing or being skipped has no effect on the test of
                // the next, so any subset of messages can be sent in one call.
                this.OnWriteLine(cmdWithCR + "$JBIN,66," + db.DataConfigPortB.fBin66Rate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set Bin66 @ " + db.DataConfigPortB.sBin66Rate;
                Thread.Sleep(iPauseTime);
            }


            // Write Bin69 Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fBin69Rate > 0)) || (db.DataConfigPortB.fBin69Rate != db.OriginalConfigPortB.fBin69Rate))
            {
                // A negative rate that differs from the original is still sent as written, because
                // only the PORTB resend branch requires a positive value.
                this.OnWriteLine(cmdWithCR + "$JBIN,69," + db.DataConfigPortB.fBin69Rate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set Bin69 @ " + db.DataConfigPortB.sBin69Rate;
                Thread.Sleep(iPauseTime);
            }

            // Write Bin76 Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fBin76Rate > 0)) || (db.DataConfigPortB.fBin76Rate != db.OriginalConfigPortB.fBin76Rate))
            {
                // The status strings all begin with "PORTB:", so a reader of db.SaveStatusString
                // can tell them apart from messages about other ports.
                this.OnWriteLine(cmdWithCR + "$JBIN,76," + db.DataConfigPortB.fBin76Rate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set Bin76 @ " + db.DataConfigPortB.sBin76Rate;
                Thread.Sleep(iPauseTime);
            }

            // Write Bin80 Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fBin80Rate > 0)) || (db.DataConfigPortB.fBin80Rate != db.OriginalConfigPortB.fBin80Rate))
            {
                // Only the bin number in the command literal and the field names change from block
                // to block. The condition, formatting, status update and pause are the same for
                // every message.
                this.OnWriteLine(cmdWithCR + "$JBIN,80," + db.DataConfigPortB.fBin80Rate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set Bin80 @ " + db.DataConfigPortB.sBin80Rate;
                Thread.Sleep(iPauseTime);
            }

            // Write Bin89 Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fBin89Rate > 0)) || (db.DataConfigPortB.fBin89Rate != db.OriginalConfigPortB.fBin89Rate))
            {
                // The rate is always formatted from the f- field, so the receiver gets the numeric
                // value even if the s- text field holds something else.
                this.OnWriteLine(cmdWithCR + "$JBIN,89," + db.DataConfigPortB.fBin89Rate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set Bin89 @ " + db.DataConfigPortB.sBin89Rate;
                Thread.Sleep(iPauseTime);
            }

            // Write Bin93 Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fBin93Rate > 0)) || (db.DataConfigPortB.fBin93Rate != db.OriginalConfigPortB.fBin93Rate))
            {
                // Each command is issued once per call. Whether the receiver accepted it is not
                // read back here, so db.OriginalConfigPortB is left as it was.
                this.OnWriteLine(cmdWithCR + "$JBIN,93," + db.DataConfigPortB.fBin93Rate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set Bin93 @ " + db.DataConfigPortB.sBin93Rate;
                Thread.Sleep(iPauseTime);
            }

            // Write Bin94 Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fBin94Rate > 0)) || (db.DataConfigPortB.fBin94Rate != db.OriginalConfigPortB.fBin94Rate))
            {
                // The original snapshot is only read, never written, in this method, so calling it
                // twice without refreshing OriginalConfigPortB sends every changed rate again.
                this.OnWriteLine(cmdWithCR + "$JBIN,94," + db.DataConfigPortB.fBin94Rate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set Bin94 @ " + db.DataConfigPortB.sBin94Rate;
                Thread.Sleep(iPauseTime);
            }

            // Write Bin95 Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fBin95Rate > 0)) || (db.DataConfigPortB.fBin95Rate != db.OriginalConfigPortB.fBin95Rate))
            {
                // Uses the same pattern, with bin id 95.
                this.OnWriteLine(cmdWithCR + "$JBIN,95," + db.DataConfigPortB.fBin95Rate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set Bin95 @ " + db.DataConfigPortB.sBin95Rate;
                Thread.Sleep(iPauseTime);
            }

            // Write Bin96 Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fBin96Rate > 0)) || (db.DataConfigPortB.fBin96Rate != db.OriginalConfigPortB.fBin96Rate))
            {
                // Uses the same pattern, with bin id 96.
                this.OnWriteLine(cmdWithCR + "$JBIN,96," + db.DataConfigPortB.fBin96Rate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set Bin96 @ " + db.DataConfigPortB.sBin96Rate;
                Thread.Sleep(iPauseTime);
            }

            // Write Bin97 Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fBin97Rate > 0)) || (db.DataConfigPortB.fBin97Rate != db.OriginalConfigPortB.fBin97Rate))
            {
                // Uses the same pattern, with bin id 97.
                this.OnWriteLine(cmdWithCR + "$JBIN,97," + db.DataConfigPortB.fBin97Rate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set Bin97 @ " + db.DataConfigPortB.sBin97Rate;
                Thread.Sleep(iPauseTime);
            }

            // Write Bin98 Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fBin98Rate > 0)) || (db.DataConfigPortB.fBin98Rate != db.OriginalConfigPortB.fBin98Rate))
            {
                // Uses the same pattern, with bin id 98.
                this.OnWriteLine(cmdWithCR + "$JBIN,98," + db.DataConfigPortB.fBin98Rate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set Bin98 @ " + db.DataConfigPortB.sBin98Rate;
                Thread.Sleep(iPauseTime);
            }

            // Write Bin99 Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fBin99Rate > 0)) || (db.DataConfigPortB.fBin99Rate != db.OriginalConfigPortB.fBin99Rate))
            {
                // This is the last binary block. The $JASC blocks that follow keep the same
                // condition and the same ",PORTB" suffix.
                this.OnWriteLine(cmdWithCR + "$JBIN,99," + db.DataConfigPortB.fBin99Rate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set Bin99 @ " + db.DataConfigPortB.sBin99Rate;
                Thread.Sleep(iPauseTime);
            }

            // Write CMR Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fCMRRate > 0)) || (db.DataConfigPortB.fCMRRate != db.OriginalConfigPortB.fCMRRate))
            {
                // From here the commands use $JASC with a message name instead of a numeric id.
                // The name in the command is not always the field's suffix, so match a block to
                // its message by the command literal, not by the field name.
                this.OnWriteLine(cmdWithCR + "$JASC,CMR," + db.DataConfigPortB.fCMRRate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set CMR @ " + db.DataConfigPortB.sCMRRate;
                Thread.Sleep(iPauseTime);
            }

            // Write DFX Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fDFXRate > 0)) || (db.DataConfigPortB.fDFXRate != db.OriginalConfigPortB.fDFXRate))
            {
                // The name is sent without a talker prefix, while most blocks below put GP or GN
                // in front of the name.
                this.OnWriteLine(cmdWithCR + "$JASC,DFX," + db.DataConfigPortB.fDFXRate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set DFX @ " + db.DataConfigPortB.sDFXRate;
                Thread.Sleep(iPauseTime);
            }

            // Write HEV Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fHEVRate > 0)) || (db.DataConfigPortB.fHEVRate != db.OriginalConfigPortB.fHEVRate))
            {
                // The field is fHEVRate but the command names GPHEV, and the status line uses the
                // same GPHEV name.
                this.OnWriteLine(cmdWithCR + "$JASC,GPHEV," + db.DataConfigPortB.fHEVRate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set GPHEV @ " + db.DataConfigPortB.sHEVRate;
                Thread.Sleep(iPauseTime);
            }

            // Write GGA Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fGGARate > 0)) || (db.DataConfigPortB.fGGARate != db.OriginalConfigPortB.fGGARate))
            {
                // Example: with fGGARate 5 and an original of 1, any port sends
                // "$JASC,GPGGA,5,PORTB" and sets the status to "PORTB: set GPGGA @ " followed by
                // sGGARate.
                this.OnWriteLine(cmdWithCR + "$JASC,GPGGA," + db.DataConfigPortB.fGGARate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set GPGGA @ " + db.DataConfigPortB.sGGARate;
                Thread.Sleep(iPauseTime);
            }

            // Write GLGSV Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fGLGSVRate > 0)) || (db.DataConfigPortB.fGLGSVRate != db.OriginalConfigPortB.fGLGSVRate))
            {
                // Uses the GL prefix. The GN and GP prefixed blocks below are separate messages,
                // each tested on its own fields.
                this.OnWriteLine(cmdWithCR + "$JASC,GLGSV," + db.DataConfigPortB.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set GLGSV @ " + db.DataConfigPortB.sGLGSVRate;
                Thread.Sleep(iPauseTime);
            }

            // Write GLL Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fGLLRate > 0)) || (db.DataConfigPortB.fGLLRate != db.OriginalConfigPortB.fGLLRate))
            {
                // The field is fGLLRate and the command sends GPGLL.
                this.OnWriteLine(cmdWithCR + "$JASC,GPGLL," + db.DataConfigPortB.fGLLRate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set GPGLL @ " + db.DataConfigPortB.sGLLRate;
                Thread.Sleep(iPauseTime);
            }

            // Write GNGNS Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fGNGNSRate > 0)) || (db.DataConfigPortB.fGNGNSRate != db.OriginalConfigPortB.fGNGNSRate))
            {
                // GNGNS here and GPGNS a few blocks below come from different fields, fGNGNSRate
                // and fGNSRate, so both can be sent in one call.
                this.OnWriteLine(cmdWithCR + "$JASC,GNGNS," + db.DataConfigPortB.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set GNGNS @ " + db.DataConfigPortB.sGNGNSRate;
                Thread.Sleep(iPauseTime);
            }

            // Write GNGSA Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fGNGSARate > 0)) || (db.DataConfigPortB.fGNGSARate != db.OriginalConfigPortB.fGNGSARate))
            {
                // GNGSA has its own field, fGNGSARate, separate from fGSARate, which sends GPGSA
                // further down.
                this.OnWriteLine(cmdWithCR + "$JASC,GNGSA," + db.DataConfigPortB.fGNGSARate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set GNGSA @ " + db.DataConfigPortB.sGNGSARate;
                Thread.Sleep(iPauseTime);
            }

            // Write GNS Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fGNSRate > 0)) || (db.DataConfigPortB.fGNSRate != db.OriginalConfigPortB.fGNSRate))
            {
                // The field is fGNSRate but the command names GPGNS, not GNGNS.
                this.OnWriteLine(cmdWithCR + "$JASC,GPGNS," + db.DataConfigPortB.fGNSRate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set GPGNS @ " + db.DataConfigPortB.sGNSRate;
                Thread.Sleep(iPauseTime);
            }

            // Write GRS Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fGRSRate > 0)) || (db.DataConfigPortB.fGRSRate != db.OriginalConfigPortB.fGRSRate))
            {
                // Uses the same pattern with GPGRS.
                this.OnWriteLine(cmdWithCR + "$JASC,GPGRS," + db.DataConfigPortB.fGRSRate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set GPGRS @ " + db.DataConfigPortB.sGRSRate;
                Thread.Sleep(iPauseTime);
            }

            //Write GSA Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fGSARate > 0)) || (db.DataConfigPortB.fGSARate != db.OriginalConfigPortB.fGSARate))
            {
                // Sends GPGSA from fGSARate, independently of the GNGSA block above.
                this.OnWriteLine(cmdWithCR + "$JASC,GPGSA," + db.DataConfigPortB.fGSARate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set GPGSA @ " + db.DataConfigPortB.sGSARate;
                Thread.Sleep(iPauseTime);
            }

            // Write GST Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fGSTRate > 0)) || (db.DataConfigPortB.fGSTRate != db.OriginalConfigPortB.fGSTRate))
            {
                // Uses the same pattern with GPGST.
                this.OnWriteLine(cmdWithCR + "$JASC,GPGST," + db.DataConfigPortB.fGSTRate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set GPGST @ " + db.DataConfigPortB.sGSTRate;
                Thread.Sleep(iPauseTime);
            }

            // Write GSV Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fGSVRate > 0)) || (db.DataConfigPortB.fGSVRate != db.OriginalConfigPortB.fGSVRate))
            {
                // Sends GPGSV from fGSVRate, independently of the GLGSV block above.
                this.OnWriteLine(cmdWithCR + "$JASC,GPGSV," + db.DataConfigPortB.fGSVRate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set GPGSV @ " + db.DataConfigPortB.sGSVRate;
                Thread.Sleep(iPauseTime);
            }

            // Write HDT Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fHDTRate > 0)) || (db.DataConfigPortB.fHDTRate != db.OriginalConfigPortB.fHDTRate))
            {
                // Uses the same pattern with GPHDT.
                this.OnWriteLine(cmdWithCR + "$JASC,GPHDT," + db.DataConfigPortB.fHDTRate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set GPHDT @ " + db.DataConfigPortB.sHDTRate;
                Thread.Sleep(iPauseTime);
            }

            // Write HPR Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fHPRRate > 0)) || (db.DataConfigPortB.fHPRRate != db.OriginalConfigPortB.fHPRRate))
            {
                // Uses the same pattern with GPHPR.
                this.OnWriteLine(cmdWithCR + "$JASC,GPHPR," + db.DataConfigPortB.fHPRRate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set GPHPR @ " + db.DataConfigPortB.sHPRRate;
                Thread.Sleep(iPauseTime);
            }

            // Write PASHR Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fPASHRRate > 0)) || (db.DataConfigPortB.fPASHRRate != db.OriginalConfigPortB.fPASHRRate))
            {
                // The name is sent without a talker prefix, as with DFX and ROX.
                this.OnWriteLine(cmdWithCR + "$JASC,PASHR," + db.DataConfigPortB.fPASHRRate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set PASHR @ " + db.DataConfigPortB.sPASHRRate;
                Thread.Sleep(iPauseTime);
            }

            // Write PTSS1 Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fPTSS1Rate > 0)) || (db.DataConfigPortB.fPTSS1Rate != db.OriginalConfigPortB.fPTSS1Rate))
            {
                // Uses the same pattern with PTSS1.
                this.OnWriteLine(cmdWithCR + "$JASC,PTSS1," + db.DataConfigPortB.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set PTSS1 @ " + db.DataConfigPortB.sPTSS1Rate;
                Thread.Sleep(iPauseTime);
            }

            // Write PSATRTKSTAT Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fRTKSTATRate > 0)) || (db.DataConfigPortB.fRTKSTATRate != db.OriginalConfigPortB.fRTKSTATRate))
            {
                // The name part carries a comma, so the command reads
                // "$JASC,PSAT,RTKSTAT,<rate>,PORTB", one field longer than the other $JASC
                // commands. Its status line appends fRTKSTATRate itself, so that text comes from
                // the float's default, culture-dependent formatting rather than from an s- field.
                this.OnWriteLine(cmdWithCR + "$JASC,PSAT,RTKSTAT," + db.DataConfigPortB.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set RTKSTAT @ " + db.DataConfigPortB.fRTKSTATRate;
                Thread.Sleep(iPauseTime);
            }

            // Write RD1 Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fRD1Rate > 0)) || (db.DataConfigPortB.fRD1Rate != db.OriginalConfigPortB.fRD1Rate))
            {
                // The field is fRD1Rate and the status says RD1, but the command sends the name
                // D1.
                this.OnWriteLine(cmdWithCR + "$JASC,D1," + db.DataConfigPortB.fRD1Rate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set RD1 @ " + db.DataConfigPortB.sRD1Rate;
                Thread.Sleep(iPauseTime);
            }

            // Write RMC Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fRMCRate > 0)) || (db.DataConfigPortB.fRMCRate != db.OriginalConfigPortB.fRMCRate))
            {
                // Uses the same pattern with GPRMC.
                this.OnWriteLine(cmdWithCR + "$JASC,GPRMC," + db.DataConfigPortB.fRMCRate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set GPRMC @ " + db.DataConfigPortB.sRMCRate;
                Thread.Sleep(iPauseTime);
            }

            // Write ROT Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fROTRate > 0)) || (db.DataConfigPortB.fROTRate != db.OriginalConfigPortB.fROTRate))
            {
                // Uses the same pattern with GPROT.
                this.OnWriteLine(cmdWithCR + "$JASC,GPROT," + db.DataConfigPortB.fROTRate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set GPROT @ " + db.DataConfigPortB.sROTRate;
                Thread.Sleep(iPauseTime);
            }

            // Write ROX Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fROXRate > 0)) || (db.DataConfigPortB.fROXRate != db.OriginalConfigPortB.fROXRate))
            {
                // Uses the same pattern with ROX, sent without a talker prefix.
                this.OnWriteLine(cmdWithCR + "$JASC,ROX," + db.DataConfigPortB.fROXRate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set ROX @ " + db.DataConfigPortB.sROXRate;
                Thread.Sleep(iPauseTime);
            }

            // Write RRE Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fRRERate > 0)) || (db.DataConfigPortB.fRRERate != db.OriginalConfigPortB.fRRERate))
            {
                // Uses the same pattern with GPRRE.
                this.OnWriteLine(cmdWithCR + "$JASC,GPRRE," + db.DataConfigPortB.fRRERate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set GPRRE @ " + db.DataConfigPortB.sRRERate;
                Thread.Sleep(iPauseTime);
            }

            // Write RTCM3 Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fRTCM3Rate > 0)) || (db.DataConfigPortB.fRTCM3Rate != db.OriginalConfigPortB.fRTCM3Rate))
            {
                // Uses the same pattern with RTCM3. The rate is formatted exactly as for the
                // NMEA-style names.
                this.OnWriteLine(cmdWithCR + "$JASC,RTCM3," + db.DataConfigPortB.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set RTCM3 @ " + db.DataConfigPortB.sRTCM3Rate;
                Thread.Sleep(iPauseTime);
            }

            // Write VTG Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fVTGRate > 0)) || (db.DataConfigPortB.fVTGRate != db.OriginalConfigPortB.fVTGRate))
            {
                // Uses the same pattern with GPVTG.
                this.OnWriteLine(cmdWithCR + "$JASC,GPVTG," + db.DataConfigPortB.fVTGRate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set GPVTG @ " + db.DataConfigPortB.sVTGRate;
                Thread.Sleep(iPauseTime);
            }

            // Write ZDA Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fZDARate > 0)) || (db.DataConfigPortB.fZDARate != db.OriginalConfigPortB.fZDARate))
            {
                // Uses the same pattern with GPZDA.
                this.OnWriteLine(cmdWithCR + "$JASC,GPZDA," + db.DataConfigPortB.fZDARate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set GPZDA @ " + db.DataConfigPortB.sZDARate;
                Thread.Sleep(iPauseTime);
            }

            // Write HDG Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fHDGRate > 0)) || (db.DataConfigPortB.fHDGRate != db.OriginalConfigPortB.fHDGRate))
            {
                // Uses the same pattern with GPHDG.
                this.OnWriteLine(cmdWithCR + "$JASC,GPHDG," + db.DataConfigPortB.fHDGRate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set GPHDG @ " + db.DataConfigPortB.sHDGRate;
                Thread.Sleep(iPauseTime);
            }

            // Write HDM Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fHDMRate > 0)) || (db.DataConfigPortB.fHDMRate != db.OriginalConfigPortB.fHDMRate))
            {
                // Sends GPHDM from fHDMRate under the same condition as the other blocks.
                this.OnWriteLine(cmdWithCR + "$JASC,GPHDM," + db.DataConfigPortB.fHDMRate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set GPHDM @ " + db.DataConfigPortB.sHDMRate;
                Thread.Sleep(iPauseTime);
            }

            // Write HDM Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fHDMRate > 0)) || (db.DataConfigPortB.fHDMRate != db.OriginalConfigPortB.fHDMRate))
            {
                this.OnWriteLine(cmdWithCR + "$JASC,GPHDM," + db.DataConfigPortB.fHDMRate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set GPHDM @ " + db.DataConfigPortB.sHDMRate;
                Thread.Sleep(iPauseTime);
            }

            // Write ALM Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fALMRate > 0)) || (db.DataConfigPortB.fALMRate != db.OriginalConfigPortB.fALMRate))
            {
                // Uses the same pattern with GPALM.
                this.OnWriteLine(cmdWithCR + "$JASC,GPALM," + db.DataConfigPortB.fALMRate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set GPALM @ " + db.DataConfigPortB.sALMRate;
                Thread.Sleep(iPauseTime);
            }

            // Write DTM Settings
            if (((db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (db.DataConfigPortB.fDTMRate > 0)) || (db.DataConfigPortB.fDTMRate != db.OriginalConfigPortB.fDTMRate))
            {
                // This is the last message block. A new message block should go above the baud
                // step so it is still sent before the port switch.
                this.OnWriteLine(cmdWithCR + "$JASC,GPDTM," + db.DataConfigPortB.fDTMRate.ToString(CultureInfo.InvariantCulture) + portB);
                db.SaveStatusString = "PORTB: set GPDTM @ " + db.DataConfigPortB.sDTMRate;
                Thread.Sleep(iPauseTime);
            }

            // The baud test differs from the message blocks. It needs both a positive value and a
            // change, with no resend when PORTB is the active port. Example: an original of 19200
            // and a new 115200 switches; a new 19200 is skipped; a new 0 is skipped even if the
            // original was nonzero.
            if ((db.DataConfigPortB.iBaudRate > 0)
                && (db.DataConfigPortB.iBaudRate != db.OriginalConfigPortB.iBaudRate))
            {
                db.SaveStatusString = "PORTB: set Baud rate @ " + db.DataConfigPortB.iBaudRate.ToString();
                db.SaveStatusString = "PORTB: Switching Baud rate to " + db.DataConfigPortB.iBaudRate.ToString();
                // The switch is the last step, so every message command above is issued before the
                // baud rate changes. ChangePortBaudRate receives the port as the plain string
                // "PORTB", not the ",PORTB" suffix used in the message commands.
                this.ChangePortBaudRate(db.DataConfigPortB.iBaudRate, "PORTB");

                // The final pause runs after the switch, so the method returns at least iPauseTime
                // milliseconds after ChangePortBaudRate, and anything the caller does next starts
                // after that delay.
                Thread.Sleep(iPauseTime);
            }

        }

        
    } // end class SerialConfigurator
} // end namespace CommonCode
