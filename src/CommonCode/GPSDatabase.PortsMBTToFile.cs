/*
 * Turns the per-port output settings held in three configuration objects into text command lines,
 * written to a StreamWriter that the caller supplies, with one method per port. Each method walks
 * a fixed list of message rates on its object. It writes a $JBIN or $JASC line for each rate above
 * zero, then a $JBAUD line when the baud value is positive. Every line ends with a field naming
 * the port, so lines for different ports can share one file. The three methods share no state and
 * only append, so their blocks appear in the order a caller invokes them. The caller keeps
 * ownership of opening, flushing and closing the stream.
 */
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace CommonCode
{
    public sealed partial class GPSDatabase
    {
        /// <summary>
        /// Emits the Port M block by reading DataConfigPortM, which must be non-null because every
        /// check below dereferences it. The output holds at most 44 lines: 17 $JBIN rates, 26 $JASC
        /// rates and one $JBAUD. Each appears at most once, in the order of the checks below. When
        /// every value is zero or negative, nothing is written, so an empty block leaves no trace
        /// in the file. In that case the writer is never touched, so a null writer only fails once
        /// some value is positive. An exception from WriteLine stops the method, and the lines
        /// already written stay in the stream.
        /// </summary>
        private void WriteOutPortMSettingsToFile(StreamWriter writeConfigStream)
        {
            // Holds a prefix that is placed in front of every line this method writes.
            string methodName;
            // Holds the trailing port field that ends every line this method writes.
            string portSpecifier;

            // The prefix is the empty string, so each line starts directly with the '$' of its
            // command and no extra text precedes it.
            methodName = "";
            // The tag carries its own leading comma so it can be concatenated straight after the
            // rate, which makes the port name the final field. For example, a GGA rate of 5 gives
            // "$JASC,GPGGA,5,PortM".
            portSpecifier = ",PortM";

            #region Port M Settings output

            // Each check uses a strict greater-than-zero test, so a rate of zero is treated as
            // off, just like a negative rate. Such a rate produces no line at all, rather than a
            // line carrying a zero rate.
            if (DataConfigPortM.fBin100Rate > 0)
            {
                // The rate is formatted with the invariant culture, so a fractional rate such as
                // 0.5 comes out as "0.5" and never as "0,5", which would split the rate into an
                // extra field of the line.
                writeConfigStream.WriteLine(methodName + "$JBIN,100," + DataConfigPortM.fBin100Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            // The message 100 line is emitted before message 1, so the $JBIN lines are not in
            // numeric order. The order in the file is simply the order of these checks, so a new
            // check inserted here places its line at this point in every Port M block.
            if (DataConfigPortM.fBin1Rate > 0)
            {
                // With a rate of 2 this writes "$JBIN,1,2,PortM", so the message number and the
                // rate sit in the second and third fields.
                writeConfigStream.WriteLine(methodName + "$JBIN,1," + DataConfigPortM.fBin1Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fBin2Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,2," + DataConfigPortM.fBin2Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fBin62Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,62," + DataConfigPortM.fBin62Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fBin65Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,65," + DataConfigPortM.fBin65Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fBin66Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,66," + DataConfigPortM.fBin66Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fBin69Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,69," + DataConfigPortM.fBin69Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fBin76Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,76," + DataConfigPortM.fBin76Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fBin80Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,80," + DataConfigPortM.fBin80Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fBin89Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,89," + DataConfigPortM.fBin89Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fBin93Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,93," + DataConfigPortM.fBin93Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fBin94Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,94," + DataConfigPortM.fBin94Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fBin95Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,95," + DataConfigPortM.fBin95Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fBin96Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,96," + DataConfigPortM.fBin96Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fBin97Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,97," + DataConfigPortM.fBin97Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fBin98Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,98," + DataConfigPortM.fBin98Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fBin99Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,99," + DataConfigPortM.fBin99Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            // From here on the lines use the $JASC command, with a text message name in the second
            // field instead of a number. The rate and the port tag still follow the name.
            if (DataConfigPortM.fCMRRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,CMR," + DataConfigPortM.fCMRRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fDFXRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,DFX," + DataConfigPortM.fDFXRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            // The written name does not always match the field name: fHEVRate writes GPHEV, so
            // searching the output for the field's own letters would miss this line.
            if (DataConfigPortM.fHEVRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPHEV," + DataConfigPortM.fHEVRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fGGARate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPGGA," + DataConfigPortM.fGGARate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            // fGLGSVRate writes GLGSV and is separate from fGSVRate, which writes GPGSV further
            // down. Setting one leaves the other's line unaffected.
            if (DataConfigPortM.fGLGSVRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GLGSV," + DataConfigPortM.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fGLLRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPGLL," + DataConfigPortM.fGLLRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            // fGNGNSRate writes GNGNS, while the similarly named fGNSRate further down writes
            // GPGNS. Each has its own line, and both lines can appear in the same block.
            if (DataConfigPortM.fGNGNSRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GNGNS," + DataConfigPortM.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            // Likewise, fGNGSARate writes GNGSA and is independent of fGSARate, which writes GPGSA
            // a few checks later.
            if (DataConfigPortM.fGNGSARate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GNGSA," + DataConfigPortM.fGNGSARate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fGNSRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPGNS," + DataConfigPortM.fGNSRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fGRSRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPGRS," + DataConfigPortM.fGRSRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fGSARate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPGSA," + DataConfigPortM.fGSARate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fGSTRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPGST," + DataConfigPortM.fGSTRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fGSVRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPGSV," + DataConfigPortM.fGSVRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fHDTRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPHDT," + DataConfigPortM.fHDTRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fHPRRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPHPR," + DataConfigPortM.fHPRRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fPASHRRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,PASHR," + DataConfigPortM.fPASHRRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fPTSS1Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,PTSS1," + DataConfigPortM.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            // This message name spans two fields, PSAT and RTKSTAT. A rate of 1 therefore gives
            // "$JASC,PSAT,RTKSTAT,1,PortM", with five comma-separated fields instead of the four
            // on other $JASC lines. Anything that reads the rate by field position must allow for
            // this.
            if (DataConfigPortM.fRTKSTATRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,PSAT,RTKSTAT," + DataConfigPortM.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            // The field fRD1Rate writes the short name D1, not a name with the GP prefix that most
            // neighbouring lines use.
            if (DataConfigPortM.fRD1Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,D1," + DataConfigPortM.fRD1Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier); 
            }

            if (DataConfigPortM.fRMCRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPRMC," + DataConfigPortM.fRMCRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fROTRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPROT," + DataConfigPortM.fROTRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fROXRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,ROX," + DataConfigPortM.fROXRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fRRERate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPRRE," + DataConfigPortM.fRRERate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fRTCM3Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,RTCM3," + DataConfigPortM.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigPortM.fVTGRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPVTG," + DataConfigPortM.fVTGRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            // This is the last rate check in the block. A new rate check placed after this one
            // still comes before the baud line, as long as it stays above that check.
            if (DataConfigPortM.fZDARate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPZDA," + DataConfigPortM.fZDARate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            // The baud line comes last in the block, after every rate line. Unlike the rates, the
            // value is appended by plain string concatenation, without the invariant-culture
            // formatting used above. A value of 19200 gives "$JBAUD,19200,PortM".
            if (DataConfigPortM.iBaudRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBAUD," + DataConfigPortM.iBaudRate + portSpecifier);
            }

            #endregion
        }

        /// <summary>
        /// Emits the PortBT1 block from DataConfigBT1, using the same checks, message names and
        /// order as the Port M method. Only the source object and the trailing tag differ. As
        /// there, an all-zero configuration writes nothing, and otherwise the block holds at most
        /// 44 lines. A message added to one of the three methods appears only for that port, so
        /// each method needs its own matching check to keep the port blocks alike.
        /// </summary>
        private void WriteOutPortBT1SettingsToFile(StreamWriter writeConfigStream)
        {
            string methodName;
            string portSpecifier;

            // The prefix is empty, as in the Port M method, so these lines also begin with '$'.
            methodName = "";
            // This tag is the only textual difference from the Port M output. A message 2 rate of
            // 10 here gives "$JBIN,2,10,PortBT1".
            portSpecifier = ",PortBT1";

            #region Port BT1 Settings output

            // A positive rate is written with no scaling applied by this code. A value of 0.2
            // comes out as "$JBIN,100,0.2,PortBT1".
            if (DataConfigBT1.fBin100Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,100," + DataConfigBT1.fBin100Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fBin1Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,1," + DataConfigBT1.fBin1Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fBin2Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,2," + DataConfigBT1.fBin2Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fBin62Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,62," + DataConfigBT1.fBin62Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fBin65Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,65," + DataConfigBT1.fBin65Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fBin66Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,66," + DataConfigBT1.fBin66Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fBin69Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,69," + DataConfigBT1.fBin69Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fBin76Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,76," + DataConfigBT1.fBin76Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fBin80Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,80," + DataConfigBT1.fBin80Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fBin89Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,89," + DataConfigBT1.fBin89Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fBin93Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,93," + DataConfigBT1.fBin93Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fBin94Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,94," + DataConfigBT1.fBin94Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fBin95Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,95," + DataConfigBT1.fBin95Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fBin96Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,96," + DataConfigBT1.fBin96Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fBin97Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,97," + DataConfigBT1.fBin97Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fBin98Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,98," + DataConfigBT1.fBin98Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fBin99Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,99," + DataConfigBT1.fBin99Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            // The $JASC section starts at the same point in the sequence as in the Port M block. A
            // file holding several port blocks therefore lists the messages in the same relative
            // order for each port.
            if (DataConfigBT1.fCMRRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,CMR," + DataConfigBT1.fCMRRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fDFXRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,DFX," + DataConfigBT1.fDFXRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            // As for Port M, fHEVRate writes the name GPHEV here.
            if (DataConfigBT1.fHEVRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPHEV," + DataConfigBT1.fHEVRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fGGARate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPGGA," + DataConfigBT1.fGGARate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fGLGSVRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GLGSV," + DataConfigBT1.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fGLLRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPGLL," + DataConfigBT1.fGLLRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fGNGNSRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GNGNS," + DataConfigBT1.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fGNGSARate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GNGSA," + DataConfigBT1.fGNGSARate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            // fGNSRate writes GPGNS, and fGNGNSRate above writes GNGNS, independently for this
            // port as well.
            if (DataConfigBT1.fGNSRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPGNS," + DataConfigBT1.fGNSRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fGRSRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPGRS," + DataConfigBT1.fGRSRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fGSARate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPGSA," + DataConfigBT1.fGSARate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fGSTRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPGST," + DataConfigBT1.fGSTRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fGSVRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPGSV," + DataConfigBT1.fGSVRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fHDTRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPHDT," + DataConfigBT1.fHDTRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fHPRRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPHPR," + DataConfigBT1.fHPRRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fPASHRRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,PASHR," + DataConfigBT1.fPASHRRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fPTSS1Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,PTSS1," + DataConfigBT1.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            // As in the Port M block, this line carries the extra PSAT field before RTKSTAT, so it
            // has one more field than its neighbours.
            if (DataConfigBT1.fRTKSTATRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,PSAT,RTKSTAT," + DataConfigBT1.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            // fRD1Rate again writes the short name D1.
            if (DataConfigBT1.fRD1Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,D1," + DataConfigBT1.fRD1Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fRMCRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPRMC," + DataConfigBT1.fRMCRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fROTRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPROT," + DataConfigBT1.fROTRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fROXRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,ROX," + DataConfigBT1.fROXRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fRRERate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPRRE," + DataConfigBT1.fRRERate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fRTCM3Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,RTCM3," + DataConfigBT1.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fVTGRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPVTG," + DataConfigBT1.fVTGRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT1.fZDARate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPZDA," + DataConfigBT1.fZDARate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            // The baud value is checked last, after every rate line, as in the Port M block. A
            // zero or negative value writes no $JBAUD line, so the file then carries no baud
            // setting for PortBT1.
            if (DataConfigBT1.iBaudRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBAUD," + DataConfigBT1.iBaudRate + portSpecifier);
            }

            #endregion
        }

        /// <summary>
        /// Emits the PortBT2 block from DataConfigBT2, again with identical checks and ordering.
        /// Calling it twice on the same stream writes the block twice, since nothing here records
        /// what was already written. DataConfigBT2 must be non-null, because its first rate is read
        /// before any line is written.
        /// </summary>
        private void WriteOutPortBT2SettingsToFile(StreamWriter writeConfigStream)
        {
            string methodName;
            string portSpecifier;

            // The prefix is empty, so every PortBT2 line starts with '$' like the other ports.
            methodName = "";
            // With this tag, a GGA rate of 1 gives "$JASC,GPGGA,1,PortBT2". Here the port name is
            // the only field that tells this line apart from the same setting on Port M.
            portSpecifier = ",PortBT2";

            #region Port BT2 Settings output

            // Suppose only fBin100Rate is 1 and iBaudRate is 115200, with every other value zero.
            // The block is then exactly two lines: "$JBIN,100,1,PortBT2" and then
            // "$JBAUD,115200,PortBT2".
            if (DataConfigBT2.fBin100Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,100," + DataConfigBT2.fBin100Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fBin1Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,1," + DataConfigBT2.fBin1Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fBin2Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,2," + DataConfigBT2.fBin2Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fBin62Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,62," + DataConfigBT2.fBin62Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fBin65Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,65," + DataConfigBT2.fBin65Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fBin66Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,66," + DataConfigBT2.fBin66Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fBin69Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,69," + DataConfigBT2.fBin69Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fBin76Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,76," + DataConfigBT2.fBin76Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fBin80Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,80," + DataConfigBT2.fBin80Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fBin89Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,89," + DataConfigBT2.fBin89Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fBin93Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,93," + DataConfigBT2.fBin93Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fBin94Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,94," + DataConfigBT2.fBin94Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fBin95Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,95," + DataConfigBT2.fBin95Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fBin96Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,96," + DataConfigBT2.fBin96Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fBin97Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,97," + DataConfigBT2.fBin97Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fBin98Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,98," + DataConfigBT2.fBin98Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fBin99Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBIN,99," + DataConfigBT2.fBin99Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            // The $JASC lines for this port begin here, in the same sequence as for the other two
            // ports.
            if (DataConfigBT2.fCMRRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,CMR," + DataConfigBT2.fCMRRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fDFXRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,DFX," + DataConfigBT2.fDFXRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            // fHEVRate writes GPHEV for this port too.
            if (DataConfigBT2.fHEVRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPHEV," + DataConfigBT2.fHEVRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fGGARate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPGGA," + DataConfigBT2.fGGARate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fGLGSVRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GLGSV," + DataConfigBT2.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fGLLRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPGLL," + DataConfigBT2.fGLLRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fGNGNSRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GNGNS," + DataConfigBT2.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            // fGNGSARate writes GNGSA, separate from fGSARate, which writes GPGSA below.
            if (DataConfigBT2.fGNGSARate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GNGSA," + DataConfigBT2.fGNGSARate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fGNSRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPGNS," + DataConfigBT2.fGNSRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fGRSRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPGRS," + DataConfigBT2.fGRSRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fGSARate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPGSA," + DataConfigBT2.fGSARate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fGSTRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPGST," + DataConfigBT2.fGSTRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fGSVRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPGSV," + DataConfigBT2.fGSVRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fHDTRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPHDT," + DataConfigBT2.fHDTRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fHPRRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPHPR," + DataConfigBT2.fHPRRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fPASHRRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,PASHR," + DataConfigBT2.fPASHRRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fPTSS1Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,PTSS1," + DataConfigBT2.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            // The RTKSTAT line again carries the PSAT field ahead of the message name, giving five
            // fields.
            if (DataConfigBT2.fRTKSTATRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,PSAT,RTKSTAT," + DataConfigBT2.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            // fRD1Rate writes the short name D1 here as well.
            if (DataConfigBT2.fRD1Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,D1," + DataConfigBT2.fRD1Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fRMCRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPRMC," + DataConfigBT2.fRMCRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fROTRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPROT," + DataConfigBT2.fROTRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fROXRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,ROX," + DataConfigBT2.fROXRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fRRERate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPRRE," + DataConfigBT2.fRRERate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fRTCM3Rate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,RTCM3," + DataConfigBT2.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            if (DataConfigBT2.fVTGRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPVTG," + DataConfigBT2.fVTGRate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            // This is the final rate check for PortBT2. The baud line below is the only line that
            // can follow it.
            if (DataConfigBT2.fZDARate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JASC,GPZDA," + DataConfigBT2.fZDARate.ToString(CultureInfo.InvariantCulture) + portSpecifier);
            }

            // As for the other ports, the baud line is written last and only for a positive value.
            // It is appended by concatenation, without the invariant-culture formatting used for
            // the rates.
            if (DataConfigBT2.iBaudRate > 0)
            {
                writeConfigStream.WriteLine(methodName + "$JBAUD," + DataConfigBT2.iBaudRate + portSpecifier);
            }

            #endregion
        }
    }
}
