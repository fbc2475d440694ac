/*
 * Builds the third port's output configuration as text commands and hands each one to OnWriteLine.
 * It compares the current settings in db.DataConfigPortC with the baseline in
 * db.OriginalConfigPortC and checks which port is in use to decide what to send. The single method
 * walks a fixed list: binary messages first, then named messages, then the baud rate. After each
 * command it writes a status string to db.SaveStatusString and pauses for iPauseTime. Every block
 * reads db.DataRxConfig.Thisport and both config objects, so all three must be set before the
 * call, and a null Thisport throws at the first block. The baud switch through ChangePortBaudRate
 * comes last, so every rate command is sent at the old baud rate.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;


namespace CommonCode
{
	public partial class SerialConfigurator : ISerialConfigurator
	{
        #region WriteChangedPortCSettings

        /// <summary>
        /// Sends one output-rate command per data message for the third port, then switches that
        /// port's baud rate if it changed. Commands go out in the order of the blocks below, each
        /// followed by a pause. Every block uses the same send rule: send when this is the port in
        /// use and the rate is above zero, or when the rate differs from the value originally read.
        /// So a rate changed back to zero is still sent, which turns that message off. On the port
        /// in use, every positive rate is sent again even when unchanged. This method blocks the
        /// calling thread for one pause per command sent.
        /// </summary>
        private void WriteOutChangedPortCSettings()
        {
            // Prefixed to every command sent below. It is empty here, so each command starts
            // directly with its "$" header.
            String sCommand1 = "";

            // Appended to every command so each rate applies to the third port rather than to the
            // port the command arrives on. Changing it would retarget every command in this
            // method.
            String sEnd = ",PORTC";

            //Check PortC //////////////////////////////////////////////////////////////
            //Bin100
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fBin100Rate > 0) ||
                 (db.DataConfigPortC.fBin100Rate != db.OriginalConfigPortC.fBin100Rate))
            {
                // The numeric field after "$JBIN," selects the binary message. The rate is
                // formatted with ToString() using the invariant culture, followed by the port
                // suffix.
                this.OnWriteLine(sCommand1 + "$JBIN,100," + db.DataConfigPortC.fBin100Rate.ToString(CultureInfo.InvariantCulture) + sEnd);
                // The status text shows the s-field, while the command above sends the f-field.
                // The two are separate fields, so the text shown is only a label. What the
                // receiver gets is the f-value.
                db.SaveStatusString = "PORTC: set Bin100 @ " + db.DataConfigPortC.sBin100Rate;
                // The pause after each command spaces the commands out so the receiver is not sent
                // the next one while it may still be handling the last. The pauses add up. For
                // example, with 40 blocks firing and iPauseTime of 200 ms, the method takes about
                // 8 seconds before the baud switch.
                Thread.Sleep(iPauseTime);
            }

            //Bin1
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fBin1Rate > 0) ||
                 (db.DataConfigPortC.fBin1Rate != db.OriginalConfigPortC.fBin1Rate))
            {
                // A worked example of the send rule. Say Thisport is "portc", which matches
                // because of ToUpper. If fBin1Rate is 0 and its original is also 0, nothing is
                // sent. If the original is 1 and the current value is 0, the second test fires and
                // "$JBIN,1,0,PORTC" goes out.
                this.OnWriteLine(sCommand1 + "$JBIN,1," + db.DataConfigPortC.fBin1Rate.ToString(CultureInfo.InvariantCulture) + sEnd);
                // Each block overwrites SaveStatusString. After the method ends it holds the text
                // of the last block that fired, not a record of all of them.
                db.SaveStatusString = "PORTC: set Bin1 @ " + db.DataConfigPortC.sBin1Rate;
                Thread.Sleep(iPauseTime);
            }

            //Bin2
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fBin2Rate > 0) ||
                 (db.DataConfigPortC.fBin2Rate != db.OriginalConfigPortC.fBin2Rate))
            {
                // The order of the blocks fixes the order of the commands handed to OnWriteLine.
                // Moving a block changes which command is sent first. Every rate block stays ahead
                // of the baud switch at the end, so all of them are sent before the port's speed
                // changes.
                this.OnWriteLine(sCommand1 + "$JBIN,2," + db.DataConfigPortC.fBin2Rate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set Bin2 @ " + db.DataConfigPortC.sBin2Rate;
                // This pause runs only inside the block, so a block that does not fire costs no
                // time. The total wait grows with the number of commands actually sent, not with
                // the number of blocks.
                Thread.Sleep(iPauseTime);
            }

            //Bin62
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fBin62Rate > 0) ||
                 (db.DataConfigPortC.fBin62Rate != db.OriginalConfigPortC.fBin62Rate))
            {
                // Take a fractional rate such as 0.2. The invariant culture yields
                // "$JBIN,62,0.2,PORTC". A culture that uses a comma as the decimal mark would give
                // "0,2", and that would split the rate into two fields, because the comma also
                // separates the fields.
                this.OnWriteLine(sCommand1 + "$JBIN,62," + db.DataConfigPortC.fBin62Rate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set Bin62 @ " + db.DataConfigPortC.sBin62Rate;
                Thread.Sleep(iPauseTime);
            }

            //Bin65
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fBin65Rate > 0) ||
                 (db.DataConfigPortC.fBin65Rate != db.OriginalConfigPortC.fBin65Rate))
            {
                // The change test compares the current and original values exactly. A rate edited
                // and then set back to its original value leaves this block silent when another
                // port is in use.
                this.OnWriteLine(sCommand1 + "$JBIN,65," + db.DataConfigPortC.fBin65Rate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set Bin65 @ " + db.DataConfigPortC.sBin65Rate;
                Thread.Sleep(iPauseTime);
            }

            //Bin66
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fBin66Rate > 0) ||
                 (db.DataConfigPortC.fBin66Rate != db.OriginalConfigPortC.fBin66Rate))
            {
                // When another port is in use, the first half of the condition is false for every
                // block, so only rates that differ from the originals are sent. For example,
                // original 1 and current 1 sends nothing, while current 5 sends
                // "$JBIN,66,5,PORTC".
                this.OnWriteLine(sCommand1 + "$JBIN,66," + db.DataConfigPortC.fBin66Rate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set Bin66 @ " + db.DataConfigPortC.sBin66Rate;
                Thread.Sleep(iPauseTime);
            }

            //Bin69
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fBin69Rate > 0) ||
                 (db.DataConfigPortC.fBin69Rate != db.OriginalConfigPortC.fBin69Rate))
            {
                // A zero or negative rate never passes the first half of the condition, even on
                // the port in use. It is sent only when it differs from the original value.
                this.OnWriteLine(sCommand1 + "$JBIN,69," + db.DataConfigPortC.fBin69Rate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set Bin69 @ " + db.DataConfigPortC.sBin69Rate;
                Thread.Sleep(iPauseTime);
            }

            //Bin76
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fBin76Rate > 0) ||
                 (db.DataConfigPortC.fBin76Rate != db.OriginalConfigPortC.fBin76Rate))
            {
                // No line terminator is added to the command here. Whatever ends the line and
                // performs the actual write happens inside OnWriteLine.
                this.OnWriteLine(sCommand1 + "$JBIN,76," + db.DataConfigPortC.fBin76Rate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set Bin76 @ " + db.DataConfigPortC.sBin76Rate;
                Thread.Sleep(iPauseTime);
            }

            //Bin80
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fBin80Rate > 0) ||
                 (db.DataConfigPortC.fBin80Rate != db.OriginalConfigPortC.fBin80Rate))
            {
                // On the port in use, a rate above zero is sent whether or not it changed. For
                // example, original 10 and current 10 still sends "$JBIN,80,10,PORTC", so every
                // active rate for this port is sent again each time the method runs.
                this.OnWriteLine(sCommand1 + "$JBIN,80," + db.DataConfigPortC.fBin80Rate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set Bin80 @ " + db.DataConfigPortC.sBin80Rate;
                Thread.Sleep(iPauseTime);
            }

            //Bin89
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fBin89Rate > 0) ||
                 (db.DataConfigPortC.fBin89Rate != db.OriginalConfigPortC.fBin89Rate))
            {
                this.OnWriteLine(sCommand1 + "$JBIN,89," + db.DataConfigPortC.fBin89Rate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set Bin89 @ " + db.DataConfigPortC.sBin89Rate;
                Thread.Sleep(iPauseTime);
            }

            //Bin93
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fBin93Rate > 0) ||
                 (db.DataConfigPortC.fBin93Rate != db.OriginalConfigPortC.fBin93Rate))
            {
                // A new message needs a block of this same shape. It also needs a matching f-rate
                // field on both DataConfigPortC and OriginalConfigPortC, plus an s-rate field for
                // the status text. The change test compares the two f-fields, so both must exist.
                this.OnWriteLine(sCommand1 + "$JBIN,93," + db.DataConfigPortC.fBin93Rate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set Bin93 @ " + db.DataConfigPortC.sBin93Rate;
                Thread.Sleep(iPauseTime);
            }

            //Bin94
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fBin94Rate > 0) ||
                 (db.DataConfigPortC.fBin94Rate != db.OriginalConfigPortC.fBin94Rate))
            {
                this.OnWriteLine(sCommand1 + "$JBIN,94," + db.DataConfigPortC.fBin94Rate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set Bin94 @ " + db.DataConfigPortC.sBin94Rate;
                Thread.Sleep(iPauseTime);
            }

            //Bin95
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fBin95Rate > 0) ||
                 (db.DataConfigPortC.fBin95Rate != db.OriginalConfigPortC.fBin95Rate))
            {
                // Nothing in this method catches exceptions. If OnWriteLine throws, this block's
                // status text is not set, no later block runs and the baud switch is skipped.
                this.OnWriteLine(sCommand1 + "$JBIN,95," + db.DataConfigPortC.fBin95Rate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set Bin95 @ " + db.DataConfigPortC.sBin95Rate;
                Thread.Sleep(iPauseTime);
            }

            //Bin96
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fBin96Rate > 0) ||
                 (db.DataConfigPortC.fBin96Rate != db.OriginalConfigPortC.fBin96Rate))
            {
                this.OnWriteLine(sCommand1 + "$JBIN,96," + db.DataConfigPortC.fBin96Rate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set Bin96 @ " + db.DataConfigPortC.sBin96Rate;
                Thread.Sleep(iPauseTime);
            }

            //Bin97
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fBin97Rate > 0) ||
                 (db.DataConfigPortC.fBin97Rate != db.OriginalConfigPortC.fBin97Rate))
            {
                // No range check is made on the rate here. Once a block fires, whatever value the
                // field holds, whether positive, zero or negative, is formatted with the invariant
                // culture and placed in the command.
                this.OnWriteLine(sCommand1 + "$JBIN,97," + db.DataConfigPortC.fBin97Rate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set Bin97 @ " + db.DataConfigPortC.sBin97Rate;
                Thread.Sleep(iPauseTime);
            }

            //Bin98
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fBin98Rate > 0) ||
                 (db.DataConfigPortC.fBin98Rate != db.OriginalConfigPortC.fBin98Rate))
            {
                this.OnWriteLine(sCommand1 + "$JBIN,98," + db.DataConfigPortC.fBin98Rate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set Bin98 @ " + db.DataConfigPortC.sBin98Rate;
                Thread.Sleep(iPauseTime);
            }

            //Bin99
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fBin99Rate > 0) ||
                 (db.DataConfigPortC.fBin99Rate != db.OriginalConfigPortC.fBin99Rate))
            {
                // Bin99 is the last binary block. The $JBIN section ends here, and every later
                // block sends a named message instead of a numeric id.
                this.OnWriteLine(sCommand1 + "$JBIN,99," + db.DataConfigPortC.fBin99Rate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set Bin99 @ " + db.DataConfigPortC.sBin99Rate;
                Thread.Sleep(iPauseTime);
            }

            //Other NMEA, etc.  ////////////////////////////////////////////////////////////
            //CMR //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fCMRRate > 0) ||
                 (db.DataConfigPortC.fCMRRate != db.OriginalConfigPortC.fCMRRate))
            {
                // From here on the commands switch from $JBIN with a numeric message id to $JASC
                // with a message name. The same send rule and pause still apply.
                this.OnWriteLine(sCommand1 + "$JASC,CMR," + db.DataConfigPortC.fCMRRate.ToString(CultureInfo.InvariantCulture) + sEnd);
                // Here the status label and the message name in the command match the field name
                // exactly. Several blocks below add a GP prefix to the command and status text
                // that the field names do not carry.
                db.SaveStatusString = "PORTC: set CMR @ " + db.DataConfigPortC.sCMRRate;
                Thread.Sleep(iPauseTime);
            }

            //DFX //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fDFXRate > 0) ||
                 (db.DataConfigPortC.fDFXRate != db.OriginalConfigPortC.fDFXRate))
            {
                // DFX uses the same bare-name form as CMR. Only some of the named messages that
                // follow add a talker prefix to what is sent.
                this.OnWriteLine(sCommand1 + "$JASC,DFX," + db.DataConfigPortC.fDFXRate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set DFX @ " + db.DataConfigPortC.sDFXRate;
                Thread.Sleep(iPauseTime);
            }

            //HEV //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fHEVRate > 0) ||
                 (db.DataConfigPortC.fHEVRate != db.OriginalConfigPortC.fHEVRate))
            {
                // The command and status text use GPHEV while the fields and block label use HEV.
                // The same prefixing applies to most NMEA blocks below, so search by field name
                // rather than by command text.
                this.OnWriteLine(sCommand1 + "$JASC,GPHEV," + db.DataConfigPortC.fHEVRate.ToString(CultureInfo.InvariantCulture) + sEnd);
                // The status text uses the same GPHEV name as the command. The label shown
                // therefore matches what was sent, not the HEV field name.
                db.SaveStatusString = "PORTC: set GPHEV @ " + db.DataConfigPortC.sHEVRate;
                Thread.Sleep(iPauseTime);
            }

            //GGA //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fGGARate > 0) ||
                 (db.DataConfigPortC.fGGARate != db.OriginalConfigPortC.fGGARate))
            {
                // As in every $JASC block except RTKSTAT, the rate is the third comma-separated
                // field and the port suffix is the fourth. For example, a rate of 1 gives
                // "$JASC,GPGGA,1,PORTC".
                this.OnWriteLine(sCommand1 + "$JASC,GPGGA," + db.DataConfigPortC.fGGARate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set GPGGA @ " + db.DataConfigPortC.sGGARate;
                Thread.Sleep(iPauseTime);
            }

            //GLGSV //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fGLGSVRate > 0) ||
                 (db.DataConfigPortC.fGLGSVRate != db.OriginalConfigPortC.fGLGSVRate))
            {
                // GLGSV, GNGNS and GNGSA keep their own GL or GN prefix in the command. Their
                // field names carry the same prefix, so the command text and field names agree for
                // these three.
                this.OnWriteLine(sCommand1 + "$JASC,GLGSV," + db.DataConfigPortC.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set GLGSV @ " + db.DataConfigPortC.sGLGSVRate;
                Thread.Sleep(iPauseTime);
            }

            //GLL //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fGLLRate > 0) ||
                 (db.DataConfigPortC.fGLLRate != db.OriginalConfigPortC.fGLLRate))
            {
                this.OnWriteLine(sCommand1 + "$JASC,GPGLL," + db.DataConfigPortC.fGLLRate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set GPGLL @ " + db.DataConfigPortC.sGLLRate;
                Thread.Sleep(iPauseTime);
            }

            //GNGNS //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fGNGNSRate > 0) ||
                 (db.DataConfigPortC.fGNGNSRate != db.OriginalConfigPortC.fGNGNSRate))
            {
                this.OnWriteLine(sCommand1 + "$JASC,GNGNS," + db.DataConfigPortC.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set GNGNS @ " + db.DataConfigPortC.sGNGNSRate;
                Thread.Sleep(iPauseTime);
            }

            //GNGSA //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fGNGSARate > 0) ||
                 (db.DataConfigPortC.fGNGSARate != db.OriginalConfigPortC.fGNGSARate))
            {
                this.OnWriteLine(sCommand1 + "$JASC,GNGSA," + db.DataConfigPortC.fGNGSARate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set GNGSA @ " + db.DataConfigPortC.sGNGSARate;
                Thread.Sleep(iPauseTime);
            }

            //GNS //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fGNSRate > 0) ||
                 (db.DataConfigPortC.fGNSRate != db.OriginalConfigPortC.fGNSRate))
            {
                // Two separate fields drive these two commands: fGNGNSRate sends GNGNS above, and
                // fGNSRate sends GPGNS here. Each has its own block and change test, so both can
                // be sent in one run.
                this.OnWriteLine(sCommand1 + "$JASC,GPGNS," + db.DataConfigPortC.fGNSRate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set GPGNS @ " + db.DataConfigPortC.sGNSRate;
                Thread.Sleep(iPauseTime);
            }
            
            //GRS //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fGRSRate > 0) ||
                 (db.DataConfigPortC.fGRSRate != db.OriginalConfigPortC.fGRSRate))
            {
                this.OnWriteLine(sCommand1 + "$JASC,GPGRS," + db.DataConfigPortC.fGRSRate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set GPGRS @ " + db.DataConfigPortC.sGRSRate;
                Thread.Sleep(iPauseTime);
            }

            //GSA //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fGSARate > 0) ||
                 (db.DataConfigPortC.fGSARate != db.OriginalConfigPortC.fGSARate))
            {
                // Likewise, fGSARate sends GPGSA while fGNGSARate above sends GNGSA. These are two
                // independent blocks that can both fire.
                this.OnWriteLine(sCommand1 + "$JASC,GPGSA," + db.DataConfigPortC.fGSARate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set GPGSA @ " + db.DataConfigPortC.sGSARate;
                Thread.Sleep(iPauseTime);
            }

            //GST //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fGSTRate > 0) ||
                 (db.DataConfigPortC.fGSTRate != db.OriginalConfigPortC.fGSTRate))
            {
                this.OnWriteLine(sCommand1 + "$JASC,GPGST," + db.DataConfigPortC.fGSTRate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set GPGST @ " + db.DataConfigPortC.sGSTRate;
                Thread.Sleep(iPauseTime);
            }

            //GSV //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fGSVRate > 0) ||
                 (db.DataConfigPortC.fGSVRate != db.OriginalConfigPortC.fGSVRate))
            {
                // fGSVRate sends GPGSV and is separate from fGLGSVRate, which sends GLGSV.
                // Changing one does not make the other block fire.
                this.OnWriteLine(sCommand1 + "$JASC,GPGSV," + db.DataConfigPortC.fGSVRate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set GPGSV @ " + db.DataConfigPortC.sGSVRate;
                Thread.Sleep(iPauseTime);
            }

            //HDT // 
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fHDTRate > 0) ||
                 (db.DataConfigPortC.fHDTRate != db.OriginalConfigPortC.fHDTRate))
            {
                this.OnWriteLine(sCommand1 + "$JASC,GPHDT," + db.DataConfigPortC.fHDTRate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set GPHDT @ " + db.DataConfigPortC.sHDTRate;
                Thread.Sleep(iPauseTime);
            }

            //HPR //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fHPRRate > 0) ||
                 (db.DataConfigPortC.fHPRRate != db.OriginalConfigPortC.fHPRRate))
            {
                // HPR, like HDT above it, is sent with a GP prefix as GPHPR, and the status text
                // repeats the prefixed name.
                this.OnWriteLine(sCommand1 + "$JASC,GPHPR," + db.DataConfigPortC.fHPRRate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set GPHPR @ " + db.DataConfigPortC.sHPRRate;
                Thread.Sleep(iPauseTime);
            }

            //PASHR //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fPASHRRate > 0) ||
                 (db.DataConfigPortC.fPASHRRate != db.OriginalConfigPortC.fPASHRRate))
            {
                // PASHR and PTSS1 are sent with no added prefix, so the command text matches their
                // field names as they stand.
                this.OnWriteLine(sCommand1 + "$JASC,PASHR," + db.DataConfigPortC.fPASHRRate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set PASHR @ " + db.DataConfigPortC.sPASHRRate;
                Thread.Sleep(iPauseTime);
            }

            //PTSS1 //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fPTSS1Rate > 0) ||
                 (db.DataConfigPortC.fPTSS1Rate != db.OriginalConfigPortC.fPTSS1Rate))
            {
                this.OnWriteLine(sCommand1 + "$JASC,PTSS1," + db.DataConfigPortC.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set PTSS1 @ " + db.DataConfigPortC.sPTSS1Rate;
                Thread.Sleep(iPauseTime);
            }

            //RTKSTAT //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fRTKSTATRate > 0) ||
                 (db.DataConfigPortC.fRTKSTATRate != db.OriginalConfigPortC.fRTKSTATRate))
            {
                // This command carries an extra PSAT field before the message name, unlike the
                // other $JASC commands. The rate still goes last, followed by the port suffix.
                this.OnWriteLine(sCommand1 + "$JASC,PSAT,RTKSTAT," + db.DataConfigPortC.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + sEnd);
                // The status text names only RTKSTAT and leaves out the extra PSAT field that the
                // command carries.
                db.SaveStatusString = "PORTC: set RTKSTAT @ " + db.DataConfigPortC.sRTKSTATRate;
                Thread.Sleep(iPauseTime);
            }

            //RD1 //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fRD1Rate > 0) ||
                 (db.DataConfigPortC.fRD1Rate != db.OriginalConfigPortC.fRD1Rate))
            {
                // The command sends "D1" while the field names and status text say RD1. Keep the
                // command string as it is when renaming fields.
                this.OnWriteLine(sCommand1 + "$JASC,D1," + db.DataConfigPortC.fRD1Rate.ToString(CultureInfo.InvariantCulture) + sEnd);
                // The status shows RD1 rather than the D1 actually sent. A search of the sent
                // commands must therefore look for "D1".
                db.SaveStatusString = "PORTC: set RD1 @ " + db.DataConfigPortC.sRD1Rate;
                Thread.Sleep(iPauseTime);
            }

            //RMC //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fRMCRate > 0) ||
                 (db.DataConfigPortC.fRMCRate != db.OriginalConfigPortC.fRMCRate))
            {
                this.OnWriteLine(sCommand1 + "$JASC,GPRMC," + db.DataConfigPortC.fRMCRate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set GPRMC @ " + db.DataConfigPortC.sRMCRate;
                Thread.Sleep(iPauseTime);
            }

            //ROT //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fROTRate > 0) ||
                 (db.DataConfigPortC.fROTRate != db.OriginalConfigPortC.fROTRate))
            {
                this.OnWriteLine(sCommand1 + "$JASC,GPROT," + db.DataConfigPortC.fROTRate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set GPROT @ " + db.DataConfigPortC.sROTRate;
                Thread.Sleep(iPauseTime);
            }

            //ROX //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fROXRate > 0) ||
                 (db.DataConfigPortC.fROXRate != db.OriginalConfigPortC.fROXRate))
            {
                // ROX is sent with no prefix, unlike its neighbors ROT and RRE, which go out as
                // GPROT and GPRRE.
                this.OnWriteLine(sCommand1 + "$JASC,ROX," + db.DataConfigPortC.fROXRate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set ROX @ " + db.DataConfigPortC.sROXRate;
                Thread.Sleep(iPauseTime);
            }

            //RRE //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fRRERate > 0) ||
                 (db.DataConfigPortC.fRRERate != db.OriginalConfigPortC.fRRERate))
            {
                this.OnWriteLine(sCommand1 + "$JASC,GPRRE," + db.DataConfigPortC.fRRERate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set GPRRE @ " + db.DataConfigPortC.sRRERate;
                Thread.Sleep(iPauseTime);
            }

            //RTCM3 //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fRTCM3Rate > 0) ||
                 (db.DataConfigPortC.fRTCM3Rate != db.OriginalConfigPortC.fRTCM3Rate))
            {
                // The RTCM3 rate uses the same invariant-culture formatting as every other block.
                // A fractional value such as 0.5 is sent as "0.5".
                this.OnWriteLine(sCommand1 + "$JASC,RTCM3," + db.DataConfigPortC.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set RTCM3 @ " + db.DataConfigPortC.sRTCM3Rate;
                Thread.Sleep(iPauseTime);
            }

            //VTG //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fVTGRate > 0) ||
                 (db.DataConfigPortC.fVTGRate != db.OriginalConfigPortC.fVTGRate))
            {
                this.OnWriteLine(sCommand1 + "$JASC,GPVTG," + db.DataConfigPortC.fVTGRate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set GPVTG @ " + db.DataConfigPortC.sVTGRate;
                Thread.Sleep(iPauseTime);
            }

            //ZDA //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fZDARate > 0) ||
                 (db.DataConfigPortC.fZDARate != db.OriginalConfigPortC.fZDARate))
            {
                this.OnWriteLine(sCommand1 + "$JASC,GPZDA," + db.DataConfigPortC.fZDARate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set GPZDA @ " + db.DataConfigPortC.sZDARate;
                Thread.Sleep(iPauseTime);
            }

            //HDG //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fHDGRate > 0) ||
                 (db.DataConfigPortC.fHDGRate != db.OriginalConfigPortC.fHDGRate))
            {
                // HDG and HDM come after ZDA rather than next to HDT. Commands go out in the order
                // the blocks appear here, not in alphabetical or grouped order.
                this.OnWriteLine(sCommand1 + "$JASC,GPHDG," + db.DataConfigPortC.fHDGRate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set GPHDG @ " + db.DataConfigPortC.sHDGRate;
                Thread.Sleep(iPauseTime);
            }

            //HDM //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fHDMRate > 0) ||
                 (db.DataConfigPortC.fHDMRate != db.OriginalConfigPortC.fHDMRate))
            {
                this.OnWriteLine(sCommand1 + "$JASC,GPHDM," + db.DataConfigPortC.fHDMRate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set GPHDM @ " + db.DataConfigPortC.sHDMRate;
                Thread.Sleep(iPauseTime);
            }

            //ALM //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fALMRate > 0) ||
                 (db.DataConfigPortC.fALMRate != db.OriginalConfigPortC.fALMRate))
            {
                // ALM and DTM are the last rate blocks. Any block added after DTM but before the
                // baud section still runs at the old baud rate.
                this.OnWriteLine(sCommand1 + "$JASC,GPALM," + db.DataConfigPortC.fALMRate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set GPALM @ " + db.DataConfigPortC.sALMRate;
                Thread.Sleep(iPauseTime);
            }

            //DTM //
            if ((db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.DataConfigPortC.fDTMRate > 0) ||
                 (db.DataConfigPortC.fDTMRate != db.OriginalConfigPortC.fDTMRate))
            {
                this.OnWriteLine(sCommand1 + "$JASC,GPDTM," + db.DataConfigPortC.fDTMRate.ToString(CultureInfo.InvariantCulture) + sEnd);
                db.SaveStatusString = "PORTC: set GPDTM @ " + db.DataConfigPortC.sDTMRate;
                Thread.Sleep(iPauseTime);
            }

            //PortC Baud Rate /////////////////////////////////////////////////////////////
            if ((db.DataConfigPortC.iBaudRate > 0) && (db.DataConfigPortC.iBaudRate != db.OriginalConfigPortC.iBaudRate))
            {
                // Both status assignments run back to back, so only the second one is left in
                // place once the switch starts.
                db.SaveStatusString = "PORTC: set Baud rate @ " + db.DataConfigPortC.iBaudRate.ToString();
                    
                // Unlike the rate blocks, the baud switch has no port-in-use case. It runs only
                // when the new value is above zero and differs from the original. For example,
                // original 19200 with current 19200 skips it, and a current value of 0 also skips
                // it, so a zero baud rate is never applied.
                db.SaveStatusString = "PORTC: Switching Baud rate to " + db.DataConfigPortC.iBaudRate.ToString();
                // The port name passed here must match the suffix used in the commands above, so
                // that the baud change applies to the same port whose rates were just set.
                ChangePortBaudRate(db.DataConfigPortC.iBaudRate, "PORTC");

                // Gives the receiver time to settle at the new baud rate before anything else is
                // sent. Nothing in this method follows the switch, so whatever the caller does
                // next follows this pause.
                Thread.Sleep(iPauseTime);
            }
        }




        #endregion WriteChangedPortCSettings





	}
}
