/*
 * System supplies the String type used for each command, and System.Globalization supplies
 * CultureInfo. Every rate is formatted with invariant culture rules, so a fractional rate (where a
 * field holds one) gets a dot as its decimal separator whatever the machine's regional settings
 * are. That keeps a stray comma out of the comma-separated command fields.
 */
using System;
using System.Globalization;

namespace CommonCode
{
    public partial class SerialConfigurator : CommonCode.ISerialConfigurator
    {
        /// <summary>
        /// Sends one command per output whose rate changed from the stored original, then switches
        /// the baud rate last. The calling thread blocks for iPauseTime after every command sent,
        /// so a full resend of all 46 outputs blocks for 46 times iPauseTime.
        /// </summary>
        private void WriteOutChangedBT2Settings()
        {
            // Goes in front of every command. While it is empty, each command starts directly with
            // its '$' header.
            String sClocK = "";
            // Holds the command being built. Each block overwrites it before use, so no text
            // carries over from one output to the next, and nothing reads it once the method
            // returns.
            String sOut;
            // Appended to every command so the receiver applies the rate to BT2, whichever port
            // this connection uses.
            String sPort = ",BT2";

            // Each block below follows the same rule. A rate is sent if it differs from the
            // original, and that includes a change to zero. When this connection is BT2 itself,
            // every rate above zero is also sent again, even if it is unchanged. An unchanged zero
            // is never sent. The port name comparison ignores case, so "bt2" also matches.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fBin100Rate > 0) || db.DataConfigBT2.fBin100Rate != db.OriginalConfigBT2.fBin100Rate)
            {
                // The numeric f-field builds the command, but the status line below shows the
                // matching s-field text. Keep the two in step when adding an output.
                sOut = sClocK + "$JBIN,100," + db.DataConfigBT2.fBin100Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                // The command goes out before the status line changes, so in this block the status
                // names a command already handed to OnWriteLine. Trace on a BT1 connection:
                // original 0 and new 10 gives "$JBIN,100,10,BT2"; original 10 and new 0 gives
                // "$JBIN,100,0,BT2"; both 0 sends nothing.
                OnWriteLine(sOut);
                // Each sent output assigns a new status text. If no rate qualifies and the baud
                // rate is unchanged, this method assigns no status at all.
                db.SaveStatusString = "BT2: set Bin100 @ " + db.DataConfigBT2.sBin100Rate;
               
                // The pause after each command gives the receiver time before the next line
                // arrives. Removing it would send the commands back to back.
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // Same rule as above. Binary message 1 on BT2.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fBin1Rate > 0) || db.DataConfigBT2.fBin1Rate != db.OriginalConfigBT2.fBin1Rate)
            {
                // Example: a rate of 5 gives "$JBIN,1,5,BT2".
                sOut = sClocK + "$JBIN,1," + db.DataConfigBT2.fBin1Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                // Trace for the BT2-port case: Thisport "Bt2", fBin1Rate 5 and original 5. ToUpper
                // gives "BT2" and 5 > 0, so the unchanged rate is sent again. With rate 0 and
                // original 0, both sides of || are false and the block is skipped.
                OnWriteLine(sOut);
                // The status shows sBin1Rate, the text form held alongside the number. So the
                // shown value is whatever that string holds, not the number formatted on the line
                // above.
                db.SaveStatusString = "BT2: set Bin1 @ " + db.DataConfigBT2.sBin1Rate;
                
                // The wait is paid once per command actually sent, not once per block. With three
                // changed outputs plus a baud change, the thread sleeps four times; with nothing
                // changed on a non-BT2 connection, it never sleeps.
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // Same rule. Binary message 2.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fBin2Rate > 0) || db.DataConfigBT2.fBin2Rate != db.OriginalConfigBT2.fBin2Rate)
            {
                // Only the rate varies here; the message number is fixed text. A rate of 2 gives
                // "$JBIN,2,2,BT2", where the first 2 is the message and the second is the rate.
                sOut = sClocK + "$JBIN,2," + db.DataConfigBT2.fBin2Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                // OnWriteLine is the only call in each block that receives the command text. The
                // rest of the block updates the status and waits.
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set Bin2 @ " + db.DataConfigBT2.sBin2Rate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // Same rule. Binary message 62.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fBin62Rate > 0) || db.DataConfigBT2.fBin62Rate != db.OriginalConfigBT2.fBin62Rate)
            {
                // Each condition compares one field against its own original, so changing only
                // this rate on a non-BT2 connection sends this one command and skips every other
                // rate block.
                sOut = sClocK + "$JBIN,62," + db.DataConfigBT2.fBin62Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set Bin62 @ " + db.DataConfigBT2.sBin62Rate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // Same rule. Binary message 65.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fBin65Rate > 0) || db.DataConfigBT2.fBin65Rate != db.OriginalConfigBT2.fBin65Rate)
            {
                // The port test sits on the left of ||. On a BT2 connection with a positive rate,
                // the comparison with the original is never evaluated and the command is sent at
                // once.
                sOut = sClocK + "$JBIN,65," + db.DataConfigBT2.fBin65Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set Bin65 @ " + db.DataConfigBT2.sBin65Rate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // Same rule. Binary message 66.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fBin66Rate > 0) || db.DataConfigBT2.fBin66Rate != db.OriginalConfigBT2.fBin66Rate)
            {
                // Trace: original 1, new 1, connection BT1 means no command. The same values on
                // connection BT2 send "$JBIN,66,1,BT2".
                sOut = sClocK + "$JBIN,66," + db.DataConfigBT2.fBin66Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set Bin66 @ " + db.DataConfigBT2.sBin66Rate;
              
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // Same rule. Binary message 69.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fBin69Rate > 0) || db.DataConfigBT2.fBin69Rate != db.OriginalConfigBT2.fBin69Rate)
            {
                // Raising a rate from 0 on a non-BT2 connection counts as a change, so
                // "$JBIN,69,<rate>,BT2" is sent even though the output was off before.
                sOut = sClocK + "$JBIN,69," + db.DataConfigBT2.fBin69Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set Bin69 @ " + db.DataConfigBT2.sBin69Rate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // Same rule. Binary message 76.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fBin76Rate > 0) || db.DataConfigBT2.fBin76Rate != db.OriginalConfigBT2.fBin76Rate)
            {
                // Message 76 follows the same shape, "$JBIN,76,<rate>,BT2". Its status line reads
                // sBin76Rate.
                sOut = sClocK + "$JBIN,76," + db.DataConfigBT2.fBin76Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set Bin76 @ " + db.DataConfigBT2.sBin76Rate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // Same rule. Binary message 80.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fBin80Rate > 0) || db.DataConfigBT2.fBin80Rate != db.OriginalConfigBT2.fBin80Rate)
            {
                // The blocks run in source order, so the receiver sees message 80 after 76 and
                // before 89 whenever all three qualify. Reordering the blocks changes the order of
                // the commands on the wire.
                sOut = sClocK + "$JBIN,80," + db.DataConfigBT2.fBin80Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set Bin80 @ " + db.DataConfigBT2.sBin80Rate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // Same rule. Binary message 89.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fBin89Rate > 0) || db.DataConfigBT2.fBin89Rate != db.OriginalConfigBT2.fBin89Rate)
            {
                // Trace: rate 0 with original 0 on a BT2 connection. The port test fails because 0
                // is not above 0, and the values are equal, so no command is sent.
                sOut = sClocK + "$JBIN,89," + db.DataConfigBT2.fBin89Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set Bin89 @ " + db.DataConfigBT2.sBin89Rate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // Same rule. Binary message 93.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fBin93Rate > 0) || db.DataConfigBT2.fBin93Rate != db.OriginalConfigBT2.fBin93Rate)
            {
                // Message 93 begins a run of consecutive message numbers, 93 through 99. Each has
                // its own field pair and its own block.
                sOut = sClocK + "$JBIN,93," + db.DataConfigBT2.fBin93Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set Bin93 @ " + db.DataConfigBT2.sBin93Rate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // Same rule. Binary message 94.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fBin94Rate > 0) || db.DataConfigBT2.fBin94Rate != db.OriginalConfigBT2.fBin94Rate)
            {
                // A negative rate, if the field ever held one, would still differ from a positive
                // original and would be sent as written; only the BT2 resend path requires a value
                // above zero.
                sOut = sClocK + "$JBIN,94," + db.DataConfigBT2.fBin94Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set Bin94 @ " + db.DataConfigBT2.sBin94Rate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // Same rule. Binary message 95.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fBin95Rate > 0) || db.DataConfigBT2.fBin95Rate != db.OriginalConfigBT2.fBin95Rate)
            {
                // Message 95 uses fBin95Rate for the command and sBin95Rate for the status, the
                // same pairing as every block.
                sOut = sClocK + "$JBIN,95," + db.DataConfigBT2.fBin95Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set Bin95 @ " + db.DataConfigBT2.sBin95Rate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // Same rule. Binary message 96.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fBin96Rate > 0) || db.DataConfigBT2.fBin96Rate != db.OriginalConfigBT2.fBin96Rate)
            {
                // Trace: original 2, new 4 sends "$JBIN,96,4,BT2" and sets the status to "BT2: set
                // Bin96 @ " followed by sBin96Rate.
                sOut = sClocK + "$JBIN,96," + db.DataConfigBT2.fBin96Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set Bin96 @ " + db.DataConfigBT2.sBin96Rate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // Same rule. Binary message 97.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fBin97Rate > 0) || db.DataConfigBT2.fBin97Rate != db.OriginalConfigBT2.fBin97Rate)
            {
                // The command is built by plain concatenation with no checksum or line terminator
                // added here. Whatever framing the receiver needs is left to OnWriteLine.
                sOut = sClocK + "$JBIN,97," + db.DataConfigBT2.fBin97Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set Bin97 @ " + db.DataConfigBT2.sBin97Rate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // Same rule. Binary message 98.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fBin98Rate > 0) || db.DataConfigBT2.fBin98Rate != db.OriginalConfigBT2.fBin98Rate)
            {
                // When this block sends, its wait delays the message 99 block and every text
                // output that follows.
                sOut = sClocK + "$JBIN,98," + db.DataConfigBT2.fBin98Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set Bin98 @ " + db.DataConfigBT2.sBin98Rate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // Same rule. Binary message 99. This is the last $JBIN command; the text outputs below
            // use $JASC.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fBin99Rate > 0) || db.DataConfigBT2.fBin99Rate != db.OriginalConfigBT2.fBin99Rate)
            {
                // The binary section holds 17 blocks, from message 100 through 99 in the order
                // shown. The text section uses the same three-step pattern of send, status and
                // pause.
                sOut = sClocK + "$JBIN,99," + db.DataConfigBT2.fBin99Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set Bin99 @ " + db.DataConfigBT2.sBin99Rate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // Text outputs follow, each using the same send rule as the binary ones.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fCMRRate > 0) || db.DataConfigBT2.fCMRRate != db.OriginalConfigBT2.fCMRRate)
            {

                // Example: a rate of 1 gives "$JASC,CMR,1,BT2".
                sOut = sClocK + "$JASC,CMR," + db.DataConfigBT2.fCMRRate.ToString(CultureInfo.InvariantCulture) + sPort;
                // Here the status prefix "BT2: set CMR @ " matches the name used in the command.
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set CMR @ " + db.DataConfigBT2.sCMRRate;
              
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // DFX is sent and shown without any talker prefix, like CMR. Trace: rate 1 gives
            // "$JASC,DFX,1,BT2".
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fDFXRate > 0) || db.DataConfigBT2.fDFXRate != db.OriginalConfigBT2.fDFXRate)
            {
                sOut = sClocK + "$JASC,DFX," + db.DataConfigBT2.fDFXRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set DFX @ " + db.DataConfigBT2.sDFXRate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // The field fHEVRate is read here, while the command text uses the longer name. Search
            // by field name and command name separately when tracing this output.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fHEVRate > 0) || db.DataConfigBT2.fHEVRate != db.OriginalConfigBT2.fHEVRate)
            {
                // The data field is named HEV, but the command and status line use the GPHEV name.
                sOut = sClocK + "$JASC,GPHEV," + db.DataConfigBT2.fHEVRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set GPHEV @ " + db.DataConfigBT2.sHEVRate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // The field is named GGA, but both the command and the status text add the GP prefix,
            // so a rate of 1 gives "$JASC,GPGGA,1,BT2".
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fGGARate > 0) || db.DataConfigBT2.fGGARate != db.OriginalConfigBT2.fGGARate)
            {
                sOut = sClocK + "$JASC,GPGGA," + db.DataConfigBT2.fGGARate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set GPGGA @ " + db.DataConfigBT2.sGGARate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // The field name already carries the GL prefix, so the command uses it unchanged. This
            // output is separate from GPGSV, which comes from fGSVRate further down.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fGLGSVRate > 0) || db.DataConfigBT2.fGLGSVRate != db.OriginalConfigBT2.fGLGSVRate)
            {
                sOut = sClocK + "$JASC,GLGSV," + db.DataConfigBT2.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set GLGSV @ " + db.DataConfigBT2.sGLGSVRate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // fGLLRate is sent as GPGLL. The GP prefix appears only in the strings, not in the
            // field name.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fGLLRate > 0) || db.DataConfigBT2.fGLLRate != db.OriginalConfigBT2.fGLLRate)
            {
                sOut = sClocK + "$JASC,GPGLL," + db.DataConfigBT2.fGLLRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set GPGLL @ " + db.DataConfigBT2.sGLLRate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // GNGNS is driven by fGNGNSRate, which is a separate field from fGNSRate.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fGNGNSRate > 0) || db.DataConfigBT2.fGNGNSRate != db.OriginalConfigBT2.fGNGNSRate)
            {
                sOut = sClocK + "$JASC,GNGNS," + db.DataConfigBT2.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set GNGNS @ " + db.DataConfigBT2.sGNGNSRate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // GNGSA comes from fGNGSARate and is separate from GPGSA, which is driven by fGSARate.
            // Changing one leaves the other unsent unless it also changed.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fGNGSARate > 0) || db.DataConfigBT2.fGNGSARate != db.OriginalConfigBT2.fGNGSARate)
            {
                sOut = sClocK + "$JASC,GNGSA," + db.DataConfigBT2.fGNGSARate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set GNGSA @ " + db.DataConfigBT2.sGNGSARate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // This block reads fGNSRate; the one above reads fGNGNSRate. The names differ by two
            // letters, so check which field a change belongs to.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fGNSRate > 0) || db.DataConfigBT2.fGNSRate != db.OriginalConfigBT2.fGNSRate)
            {
                // fGNSRate maps to GPGNS. fGNGNSRate above maps to GNGNS, so these are two
                // separate outputs.
                sOut = sClocK + "$JASC,GPGNS," + db.DataConfigBT2.fGNSRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set GPGNS @ " + db.DataConfigBT2.sGNSRate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // fGRSRate is sent as "$JASC,GPGRS,<rate>,BT2", with the GP prefix added in both
            // strings.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fGRSRate > 0) || db.DataConfigBT2.fGRSRate != db.OriginalConfigBT2.fGRSRate)
            {
                sOut = sClocK + "$JASC,GPGRS," + db.DataConfigBT2.fGRSRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set GPGRS @ " + db.DataConfigBT2.sGRSRate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // fGSARate feeds GPGSA. The GN variant comes from its own field in the earlier block.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fGSARate > 0) || db.DataConfigBT2.fGSARate != db.OriginalConfigBT2.fGSARate)
            {
                sOut = sClocK + "$JASC,GPGSA," + db.DataConfigBT2.fGSARate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set GPGSA @ " + db.DataConfigBT2.sGSARate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // fGSTRate is sent as GPGST. Trace: original 0, new 1 on BT1 gives
            // "$JASC,GPGST,1,BT2".
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fGSTRate > 0) || db.DataConfigBT2.fGSTRate != db.OriginalConfigBT2.fGSTRate)
            {
                sOut = sClocK + "$JASC,GPGST," + db.DataConfigBT2.fGSTRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set GPGST @ " + db.DataConfigBT2.sGSTRate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // fGSVRate feeds GPGSV, distinct from the GLGSV output sent earlier from fGLGSVRate.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fGSVRate > 0) || db.DataConfigBT2.fGSVRate != db.OriginalConfigBT2.fGSVRate)
            {
                sOut = sClocK + "$JASC,GPGSV," + db.DataConfigBT2.fGSVRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set GPGSV @ " + db.DataConfigBT2.sGSVRate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // fHDTRate is sent as GPHDT. GPHDG and GPHDM come from their own fields near the end
            // and are not tied to this one.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fHDTRate > 0) || db.DataConfigBT2.fHDTRate != db.OriginalConfigBT2.fHDTRate)
            {
                sOut = sClocK + "$JASC,GPHDT," + db.DataConfigBT2.fHDTRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set GPHDT @ " + db.DataConfigBT2.sHDTRate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // fHPRRate is sent as GPHPR, with the GP prefix added in both strings.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fHPRRate > 0) || db.DataConfigBT2.fHPRRate != db.OriginalConfigBT2.fHPRRate)
            {
                sOut = sClocK + "$JASC,GPHPR," + db.DataConfigBT2.fHPRRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set GPHPR @ " + db.DataConfigBT2.sHPRRate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // PASHR is sent with no prefix added, so the field suffix and the command name match.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fPASHRRate > 0) || db.DataConfigBT2.fPASHRRate != db.OriginalConfigBT2.fPASHRRate)
            {
                sOut = sClocK + "$JASC,PASHR," + db.DataConfigBT2.fPASHRRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set PASHR @ " + db.DataConfigBT2.sPASHRRate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // PTSS1 keeps its name as written in the field, with no prefix added.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fPTSS1Rate > 0) || db.DataConfigBT2.fPTSS1Rate != db.OriginalConfigBT2.fPTSS1Rate)
            {
                sOut = sClocK + "$JASC,PTSS1," + db.DataConfigBT2.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set PTSS1 @ " + db.DataConfigBT2.sPTSS1Rate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // RTKSTAT is the only block shown whose command inserts an extra field between $JASC
            // and the message name.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fRTKSTATRate > 0) || db.DataConfigBT2.fRTKSTATRate != db.OriginalConfigBT2.fRTKSTATRate)
            {
                // This command has an extra PSAT field before the message name. Example: a rate of
                // 1 gives "$JASC,PSAT,RTKSTAT,1,BT2".
                sOut = sClocK + "$JASC,PSAT,RTKSTAT," + db.DataConfigBT2.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set RTKSTAT @ " + db.DataConfigBT2.sRTKSTATRate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // Trace: rate 1 gives "$JASC,D1,1,BT2", while the status line reads "BT2: set RD1 @ "
            // plus sRD1Rate. Searching logs for RD1 finds the status but not the command.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fRD1Rate > 0) || db.DataConfigBT2.fRD1Rate != db.OriginalConfigBT2.fRD1Rate)
            {
                // The field is named RD1, but the command sends D1 while the status line says RD1.
                sOut = sClocK + "$JASC,D1," + db.DataConfigBT2.fRD1Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set RD1 @ " + db.DataConfigBT2.sRD1Rate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // fRMCRate is sent as GPRMC, with the GP prefix added in both strings.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fRMCRate > 0) || db.DataConfigBT2.fRMCRate != db.OriginalConfigBT2.fRMCRate)
            {
                sOut = sClocK + "$JASC,GPRMC," + db.DataConfigBT2.fRMCRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set GPRMC @ " + db.DataConfigBT2.sRMCRate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // fROTRate is sent as GPROT with the prefix added. The next block, fROXRate, is a
            // different output sent as ROX with no prefix.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fROTRate > 0) || db.DataConfigBT2.fROTRate != db.OriginalConfigBT2.fROTRate)
            {
                sOut = sClocK + "$JASC,GPROT," + db.DataConfigBT2.fROTRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set GPROT @ " + db.DataConfigBT2.sROTRate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // ROX uses no GP prefix, unlike the GPROT block just above, although the two field
            // names differ by one letter.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fROXRate > 0) || db.DataConfigBT2.fROXRate != db.OriginalConfigBT2.fROXRate)
            {
                sOut = sClocK + "$JASC,ROX," + db.DataConfigBT2.fROXRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set ROX @ " + db.DataConfigBT2.sROXRate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // fRRERate is sent as GPRRE.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fRRERate > 0) || db.DataConfigBT2.fRRERate != db.OriginalConfigBT2.fRRERate)
            {
                sOut = sClocK + "$JASC,GPRRE," + db.DataConfigBT2.fRRERate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set GPRRE @ " + db.DataConfigBT2.sRRERate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // RTCM3 is sent under its field name with no prefix. Trace: original 1, new 0 gives
            // "$JASC,RTCM3,0,BT2".
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fRTCM3Rate > 0) || db.DataConfigBT2.fRTCM3Rate != db.OriginalConfigBT2.fRTCM3Rate)
            {
                sOut = sClocK + "$JASC,RTCM3," + db.DataConfigBT2.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set RTCM3 @ " + db.DataConfigBT2.sRTCM3Rate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // fVTGRate is sent as GPVTG, with the GP prefix added in both strings.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fVTGRate > 0) || db.DataConfigBT2.fVTGRate != db.OriginalConfigBT2.fVTGRate)
            {
                sOut = sClocK + "$JASC,GPVTG," + db.DataConfigBT2.fVTGRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set GPVTG @ " + db.DataConfigBT2.sVTGRate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // fZDARate is sent as GPZDA, with the same prefix rule as the other GP outputs.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fZDARate > 0) || db.DataConfigBT2.fZDARate != db.OriginalConfigBT2.fZDARate)
            {
                sOut = sClocK + "$JASC,GPZDA," + db.DataConfigBT2.fZDARate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set GPZDA @ " + db.DataConfigBT2.sZDARate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // fHDGRate is sent as GPHDG. It follows GPZDA in sending order even though other
            // heading outputs appear earlier.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fHDGRate > 0) || db.DataConfigBT2.fHDGRate != db.OriginalConfigBT2.fHDGRate)
            {
                sOut = sClocK + "$JASC,GPHDG," + db.DataConfigBT2.fHDGRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set GPHDG @ " + db.DataConfigBT2.sHDGRate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // fHDMRate is sent as GPHDM, after GPHDG whenever both qualify.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fHDMRate > 0) || db.DataConfigBT2.fHDMRate != db.OriginalConfigBT2.fHDMRate)
            {
                sOut = sClocK + "$JASC,GPHDM," + db.DataConfigBT2.fHDMRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set GPHDM @ " + db.DataConfigBT2.sHDMRate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // fALMRate is sent as GPALM. Only GPDTM and the baud step remain after it.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fALMRate > 0) || db.DataConfigBT2.fALMRate != db.OriginalConfigBT2.fALMRate)
            {
                sOut = sClocK + "$JASC,GPALM," + db.DataConfigBT2.fALMRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set GPALM @ " + db.DataConfigBT2.sALMRate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }

            // This is the last rate block. Any wait here is finished before the baud check runs,
            // so the switch never overlaps a pending rate command's pause.
            if ((db.DataRxConfig.Thisport.ToUpper() == "BT2" && db.DataConfigBT2.fDTMRate > 0) || db.DataConfigBT2.fDTMRate != db.OriginalConfigBT2.fDTMRate)
            {
                sOut = sClocK + "$JASC,GPDTM," + db.DataConfigBT2.fDTMRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sOut);
                db.SaveStatusString = "BT2: set GPDTM @ " + db.DataConfigBT2.sDTMRate;
               
                System.Threading.Thread.Sleep(iPauseTime);
            }


            // The baud rate goes last because switching it changes the link speed. Every rate
            // command above has to go out at the old speed first. A baud rate of zero or below is
            // never applied. Unlike the rates, an unchanged baud rate is not resent, even when
            // this connection is BT2.
            if ((db.DataConfigBT2.iBaudRate > 0) && db.DataConfigBT2.iBaudRate != db.OriginalConfigBT2.iBaudRate)
            {
                // Both status lines are written in turn. The second one replaces the first as the
                // current status.
                db.SaveStatusString = "BT2: set Baud rate @ " + db.DataConfigBT2.iBaudRate.ToString();
                // Trace: original 9600 and new 19200 writes both status lines, switches BT2 and
                // then waits. New 19200 with original 19200 skips the whole block. New 0 also
                // skips it, whatever the original was.
                db.SaveStatusString = "BT2: Switching Baud rate to " + db.DataConfigBT2.iBaudRate.ToString();

                // After this call, BT2 runs at the new speed.
                ChangePortBaudRate(db.DataConfigBT2.iBaudRate, "BT2");
                // Gives the port time to settle at the new speed before the caller goes on.
                System.Threading.Thread.Sleep(iPauseTime);
            }



        }
    }
}
