/*
 * Puts back the output message rates saved for the BT1 port by sending the receiver one text
 * command per message and waiting after each. The saved rates come from db.OriginalConfigBT1. Each
 * rate above zero becomes a $JBIN line for a numbered binary message or a $JASC line for a named
 * one. It is sent through OnWriteLine, reported in db.SaveStatusString, and then the thread sleeps
 * for iPauseTime. There is no loop or table, so the order of the blocks below is the order of the
 * commands on the link. The saved set must be filled in before the call, and
 * db.DataRxConfig.Thisport must read BT1 for anything to be sent.
 */
using System;
using System.Globalization;

namespace CommonCode
{
    public partial class SerialConfigurator : ISerialConfigurator
    {
        #region private methods - SX-BLUE

        // hardware thread
        private void RestoreOriginalBT1Settings()
        {
            // only to maintain the first direct connection over BT module,
            // restores the <ALM> - <ZDA> 'factory' messages.
            // must leave the original BT1 message set, otherwise the connection will be lost, since
            // the windows PC serial port emulation for BT1 is based on <ALM>



            string sNulString = "";
            // Every command ends with this suffix, so each rate is applied to the BT1 port itself
            // and not to whichever port the command arrives on.
            string sPort = ",BT1";
            // The same port test guards each block, so when the active port is not BT1 nothing is
            // sent, no status changes and the method returns at once. The comparison ignores case,
            // so "bt1" also passes.
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                // A rate of zero or less means the message was not on in the saved BT1 set, so no
                // command is sent for it. Turning it off is left to whatever state the receiver is
                // already in.
                if (db.OriginalConfigBT1.fBin100Rate > 0)
                {
                    // The command takes the form "$JBIN,<message number>,<rate><port>", for
                    // example "$JBIN,100,1,BT1" when the stored rate is 1. The rate text comes
                    // from the float's ToString in the invariant culture.
                    OnWriteLine(sNulString + "$JBIN,100," + db.OriginalConfigBT1.fBin100Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                    // The status shows the stored text form of the rate, while the command is
                    // built from the float. The two can differ in format for the same setting.
                    db.SaveStatusString = "BT1: restore Bin100 @ " + db.OriginalConfigBT1.sBin100Rate;
                    // The pause after each command gives the receiver time to take it before the
                    // next line arrives. Removing or shortening it makes back-to-back commands on
                    // the same link more likely to be lost.
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            // Thisport is read again for every message. If other code changes it away from BT1
            // while this thread sleeps, the remaining blocks send nothing and the method simply
            // runs on to its end. A null Thisport makes ToUpper throw a NullReferenceException at
            // the very first check, before any command goes out.
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                // A saved rate of 0.5 passes this test and is sent as "$JBIN,1,0.5,BT1". A rate of
                // 0 or any negative rate sends nothing for Bin1.
                if (db.OriginalConfigBT1.fBin1Rate > 0)
                {
                    // The binary messages are restored in a fixed order of ascending message
                    // number, with 100 sent first. The same pattern follows for each number: check
                    // the saved rate, send, report and pause.
                    OnWriteLine(sNulString + "$JBIN,1," + db.OriginalConfigBT1.fBin1Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                    // If the string rate is null, the concatenation treats it as an empty string.
                    // The status then ends in "@ " with no error, while the command still carries
                    // the float value.
                    db.SaveStatusString = "BT1: restore Bin1 @ " + db.OriginalConfigBT1.sBin1Rate;
                    // The method holds its thread for one pause per message it sends. A saved set
                    // with ten positive rates keeps it busy for ten pauses in total before it
                    // returns.
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                // A NaN rate fails this comparison, because every comparison with NaN is false. It
                // is skipped the same way as zero.
                if (db.OriginalConfigBT1.fBin2Rate > 0)
                {
                    // Only the rate changes with the saved data. The message number and the port
                    // suffix are fixed text in each line.
                    OnWriteLine(sNulString + "$JBIN,2," + db.OriginalConfigBT1.fBin2Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore Bin2 @ " + db.OriginalConfigBT1.sBin2Rate;
                    // A pause belongs to its own block. Changing it here alters only the gap
                    // before the next command that is sent, and the other gaps stay as they are.
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fBin62Rate > 0)
                {
                    // The invariant culture keeps the decimal point as a period. So 0.2 is sent as
                    // "0.2", even where the system culture would write "0,2" and add a stray
                    // comma-separated field to the command.
                    OnWriteLine(sNulString + "$JBIN,62," + db.OriginalConfigBT1.fBin62Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore Bin62 @ " + db.OriginalConfigBT1.sBin62Rate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fBin65Rate > 0)
                {
                    // ToString may write very small or very large values in exponent form, for
                    // example 1E-05. That text goes into the command unchanged.
                    OnWriteLine(sNulString + "$JBIN,65," + db.OriginalConfigBT1.fBin65Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore Bin65 @ " + db.OriginalConfigBT1.sBin65Rate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            // The blocks do not depend on each other. Skipping one message has no effect on
            // whether later ones are sent, and the only thing carried from block to block is the
            // status text.
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fBin66Rate > 0)
                {
                    OnWriteLine(sNulString + "$JBIN,66," + db.OriginalConfigBT1.fBin66Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore Bin66 @ " + db.OriginalConfigBT1.sBin66Rate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            // A rate that is positive but tiny, such as 0.001, still counts as on here and is
            // sent.
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fBin69Rate > 0)
                {
                    OnWriteLine(sNulString + "$JBIN,69," + db.OriginalConfigBT1.fBin69Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore Bin69 @ " + db.OriginalConfigBT1.sBin69Rate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            // Each block reads two fields of the saved set: the float that decides the case and
            // forms the command, and the string shown in the status. Adding a message therefore
            // needs both fields filled when the set is saved.
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fBin76Rate > 0)
                {
                    OnWriteLine(sNulString + "$JBIN,76," + db.OriginalConfigBT1.fBin76Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore Bin76 @ " + db.OriginalConfigBT1.sBin76Rate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            // Only the float decides whether a command is sent. A saved string rate with text,
            // next to a float of zero, still sends nothing for Bin80.
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fBin80Rate > 0)
                {
                    OnWriteLine(sNulString + "$JBIN,80," + db.OriginalConfigBT1.fBin80Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore Bin80 @ " + db.OriginalConfigBT1.sBin80Rate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            // If OnWriteLine throws, the exception leaves the method at once and later messages
            // are not restored. Because the status is set after the write, it still names the last
            // step that completed.
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fBin89Rate > 0)
                {
                    OnWriteLine(sNulString + "$JBIN,89," + db.OriginalConfigBT1.fBin89Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore Bin89 @ " + db.OriginalConfigBT1.sBin89Rate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fBin93Rate > 0)
                {
                    // A saved fBin93Rate of 5 is written without a decimal part, giving
                    // "$JBIN,93,5,BT1".
                    OnWriteLine(sNulString + "$JBIN,93," + db.OriginalConfigBT1.fBin93Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore Bin93 @ " + db.OriginalConfigBT1.sBin93Rate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fBin94Rate > 0)
                {
                    OnWriteLine(sNulString + "$JBIN,94," + db.OriginalConfigBT1.fBin94Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore Bin94 @ " + db.OriginalConfigBT1.sBin94Rate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            // Each assignment replaces the previous status text. A reader of SaveStatusString sees
            // only the latest step, not a list of what was sent.
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fBin95Rate > 0)
                {
                    OnWriteLine(sNulString + "$JBIN,95," + db.OriginalConfigBT1.fBin95Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore Bin95 @ " + db.OriginalConfigBT1.sBin95Rate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            // A skipped block does no sleep. If Bin96 and Bin98 are sent but Bin97 is skipped,
            // only one pause lies between the two commands.
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fBin96Rate > 0)
                {
                    OnWriteLine(sNulString + "$JBIN,96," + db.OriginalConfigBT1.fBin96Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore Bin96 @ " + db.OriginalConfigBT1.sBin96Rate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fBin97Rate > 0)
                {
                    OnWriteLine(sNulString + "$JBIN,97," + db.OriginalConfigBT1.fBin97Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore Bin97 @ " + db.OriginalConfigBT1.sBin97Rate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fBin98Rate > 0)
                {
                    OnWriteLine(sNulString + "$JBIN,98," + db.OriginalConfigBT1.fBin98Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore Bin98 @ " + db.OriginalConfigBT1.sBin98Rate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fBin99Rate > 0)
                {
                    OnWriteLine(sNulString + "$JBIN,99," + db.OriginalConfigBT1.fBin99Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore Bin99 @ " + db.OriginalConfigBT1.sBin99Rate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                // After the binary messages come the ASCII outputs, set with $JASC and a message
                // name in place of a number. The same zero-means-skip rule and pause apply.
                if (db.OriginalConfigBT1.fCMRRate > 0)
                {
                    // The message name is sent exactly as written in the literal. A saved CMR rate
                    // of 1 becomes "$JASC,CMR,1,BT1".
                    OnWriteLine(sNulString + "$JASC,CMR," + db.OriginalConfigBT1.fCMRRate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore CMR @ " + db.OriginalConfigBT1.sCMRRate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fDFXRate > 0)
                {
                    OnWriteLine(sNulString + "$JASC,DFX," + db.OriginalConfigBT1.fDFXRate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore DFX @ " + db.OriginalConfigBT1.sDFXRate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fHEVRate > 0)
                {
                    // The field is named HEV, but the command and the status both say GPHEV. The
                    // name the receiver gets comes from this literal, not from the field name.
                    OnWriteLine(sNulString + "$JASC,GPHEV," + db.OriginalConfigBT1.fHEVRate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore GPHEV @ " + db.OriginalConfigBT1.sHEVRate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fGGARate > 0)
                {
                    // A saved fGGARate of 1 with sGGARate "1" gives the command
                    // "$JASC,GPGGA,1,BT1" and the status "BT1: restore GPGGA @ 1".
                    OnWriteLine(sNulString + "$JASC,GPGGA," + db.OriginalConfigBT1.fGGARate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore GPGGA @ " + db.OriginalConfigBT1.sGGARate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fGLGSVRate > 0)
                {
                    OnWriteLine(sNulString + "$JASC,GLGSV," + db.OriginalConfigBT1.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore GLGSV @ " + db.OriginalConfigBT1.sGLGSVRate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fGLLRate > 0)
                {
                    // Here too the field name fGLLRate lacks the GP prefix that the command and
                    // the status carry.
                    OnWriteLine(sNulString + "$JASC,GPGLL," + db.OriginalConfigBT1.fGLLRate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore GPGLL @ " + db.OriginalConfigBT1.sGLLRate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fGNGNSRate > 0)
                {
                    OnWriteLine(sNulString + "$JASC,GNGNS," + db.OriginalConfigBT1.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore GNGNS @ " + db.OriginalConfigBT1.sGNGNSRate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fGNGSARate > 0)
                {
                    // GNGSA here and GPGSA further down are separate entries with separate saved
                    // rates, so both can be sent in one run.
                    OnWriteLine(sNulString + "$JASC,GNGSA," + db.OriginalConfigBT1.fGNGSARate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore GNGSA @ " + db.OriginalConfigBT1.sGNGSARate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fGNSRate > 0)
                {
                    // This GPGNS block reads fGNSRate and is separate from the GNGNS block above,
                    // which reads fGNGNSRate.
                    OnWriteLine(sNulString + "$JASC,GPGNS," + db.OriginalConfigBT1.fGNSRate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore GPGNS @ " + db.OriginalConfigBT1.sGNSRate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fGRSRate > 0)
                {
                    OnWriteLine(sNulString + "$JASC,GPGRS," + db.OriginalConfigBT1.fGRSRate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore GPGRS @ " + db.OriginalConfigBT1.sGRSRate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fGSARate > 0)
                {
                    OnWriteLine(sNulString + "$JASC,GPGSA," + db.OriginalConfigBT1.fGSARate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore GPGSA @ " + db.OriginalConfigBT1.sGSARate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fGSTRate > 0)
                {
                    OnWriteLine(sNulString + "$JASC,GPGST," + db.OriginalConfigBT1.fGSTRate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore GPGST @ " + db.OriginalConfigBT1.sGSTRate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fGSVRate > 0)
                {
                    // GPGSV here and GLGSV above have separate saved rates and separate commands.
                    // One can be sent while the other is skipped.
                    OnWriteLine(sNulString + "$JASC,GPGSV," + db.OriginalConfigBT1.fGSVRate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore GPGSV @ " + db.OriginalConfigBT1.sGSVRate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fHDTRate > 0)
                {
                    OnWriteLine(sNulString + "$JASC,GPHDT," + db.OriginalConfigBT1.fHDTRate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore GPHDT @ " + db.OriginalConfigBT1.sHDTRate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fHPRRate > 0)
                {
                    OnWriteLine(sNulString + "$JASC,GPHPR," + db.OriginalConfigBT1.fHPRRate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore GPHPR @ " + db.OriginalConfigBT1.sHPRRate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fPASHRRate > 0)
                {
                    // Like CMR, DFX, ROX, RTCM3 and PTSS1, this name is sent as it stands, with no
                    // GP or GN prefix.
                    OnWriteLine(sNulString + "$JASC,PASHR," + db.OriginalConfigBT1.fPASHRRate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore PASHR @ " + db.OriginalConfigBT1.sPASHRRate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fPTSS1Rate > 0)
                {
                    OnWriteLine(sNulString + "$JASC,PTSS1," + db.OriginalConfigBT1.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore PTSS1 @ " + db.OriginalConfigBT1.sPTSS1Rate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fRTKSTATRate > 0)
                {
                    // This message name has two fields, so the command reads
                    // "$JASC,PSAT,RTKSTAT,<rate>,BT1" and carries one more comma-separated field
                    // than the others.
                    OnWriteLine(sNulString + "$JASC,PSAT,RTKSTAT," + db.OriginalConfigBT1.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + sPort);
                    // The status text here is built from the float rate rather than from a stored
                    // string.
                    db.SaveStatusString = "BT1: restore RTKSTAT @ " + db.OriginalConfigBT1.fRTKSTATRate;
                    // The pause follows the RTKSTAT command as it does for every other message,
                    // even though its status line is built differently.
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }

            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fRD1Rate > 0)
                {
                    // The receiver's message name is "D1", while the status text calls it RD1.
                    OnWriteLine(sNulString + "$JASC,D1," + db.OriginalConfigBT1.fRD1Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore RD1 @ " + db.OriginalConfigBT1.sRD1Rate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fRMCRate > 0)
                {
                    OnWriteLine(sNulString + "$JASC,GPRMC," + db.OriginalConfigBT1.fRMCRate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore GPRMC @ " + db.OriginalConfigBT1.sRMCRate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fROTRate > 0)
                {
                    OnWriteLine(sNulString + "$JASC,GPROT," + db.OriginalConfigBT1.fROTRate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore GPROT @ " + db.OriginalConfigBT1.sROTRate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fROXRate > 0)
                {
                    OnWriteLine(sNulString + "$JASC,ROX," + db.OriginalConfigBT1.fROXRate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore ROX @ " + db.OriginalConfigBT1.sROXRate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fRRERate > 0)
                {
                    OnWriteLine(sNulString + "$JASC,GPRRE," + db.OriginalConfigBT1.fRRERate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore GPRRE @ " + db.OriginalConfigBT1.sRRERate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fRTCM3Rate > 0)
                {
                    // A fractional RTCM3 rate such as 0.5 is sent as "$JASC,RTCM3,0.5,BT1", in the
                    // same way as any other message.
                    OnWriteLine(sNulString + "$JASC,RTCM3," + db.OriginalConfigBT1.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore RTCM3 @ " + db.OriginalConfigBT1.sRTCM3Rate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fVTGRate > 0)
                {
                    OnWriteLine(sNulString + "$JASC,GPVTG," + db.OriginalConfigBT1.fVTGRate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore GPVTG @ " + db.OriginalConfigBT1.sVTGRate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fZDARate > 0)
                {
                    // According to the header comment, the messages from ALM to ZDA make up the
                    // factory set that must be put back for the BT1 connection to stay up.
                    OnWriteLine(sNulString + "$JASC,GPZDA," + db.OriginalConfigBT1.fZDARate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore GPZDA @ " + db.OriginalConfigBT1.sZDARate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fHDGRate > 0)
                {
                    // GPHDG, GPHDM, GPALM and GPDTM follow GPZDA in this sequence, so on the link
                    // they arrive after it.
                    OnWriteLine(sNulString + "$JASC,GPHDG," + db.OriginalConfigBT1.fHDGRate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore GPHDG @ " + db.OriginalConfigBT1.sHDGRate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fHDMRate > 0)
                {
                    OnWriteLine(sNulString + "$JASC,GPHDM," + db.OriginalConfigBT1.fHDMRate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore GPHDM @ " + db.OriginalConfigBT1.sHDMRate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            // According to the comment at the top, the Windows serial emulation for BT1 depends on
            // this message. If its saved rate is zero or less, no command is sent and the link
            // relies on the receiver's current setting.
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                if (db.OriginalConfigBT1.fALMRate > 0)
                {
                    // GPALM is the second-to-last command, so every earlier positive rate has
                    // already been sent and paused on before it. If any earlier step throws, this
                    // line is never reached.
                    OnWriteLine(sNulString + "$JASC,GPALM," + db.OriginalConfigBT1.fALMRate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore GPALM @ " + db.OriginalConfigBT1.sALMRate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
                // This is the last restore step. When the method returns, the status string still
                // holds the last message that was sent, or its earlier value if no rate was above
                // zero.
                if (db.OriginalConfigBT1.fDTMRate > 0)
                {
                    // The pause also follows this final command, so the method returns only after
                    // one more full wait of iPauseTime.
                    OnWriteLine(sNulString + "$JASC,GPDTM," + db.OriginalConfigBT1.fDTMRate.ToString(CultureInfo.InvariantCulture) + sPort);
                    db.SaveStatusString = "BT1: restore GPDTM @ " + db.OriginalConfigBT1.sDTMRate;
                    System.Threading.Thread.Sleep(iPauseTime);
                }
            }
        }
        #endregion
    }
}
