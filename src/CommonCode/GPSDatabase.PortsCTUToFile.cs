/*
 * Turns the per-port output settings held in DataConfigPortC, DataConfigPortT and DataConfigPortU
 * into text command lines on a StreamWriter that the caller supplies. There is one private method
 * per port. Each method reads its own settings object field by field and skips any value that is
 * not greater than zero. It writes one line for each remaining setting in a fixed order: the $JBIN
 * lines, then the $JASC lines, then a single $JBAUD line. Every line ends with a suffix naming its
 * port, so lines from all three methods can share one stream and still be told apart, and nothing
 * here flushes or closes the writer.
 */
using System.Globalization;
using System.IO;


namespace CommonCode
{
        public sealed partial class GPSDatabase
        {
            /// <summary>
            /// Writes the PortC lines. A setting produces a line only when its value is strictly
            /// greater than zero, so zero means off and a negative value is dropped without any
            /// report. When every value is zero, the method writes nothing and never touches the
            /// writer at all. The method writes each of its lines before returning, so PortC's
            /// block stays in one piece even when other ports share the stream.
            /// </summary>
            private void WriteOutPortCSettingsToFile(StreamWriter writeConfigStream)
            {
                // The prefix is empty in all three methods, so each line begins with the '$' of
                // its command. A non-empty prefix would go ahead of every line this method writes,
                // the baud line included.
                string rtkAveragingPortPrefix = "";
                // This suffix is appended to every command, so each line names the port it applies
                // to. With fBin1Rate = 5 the line is "$JBIN,1,5,PortC". The rate is formatted with
                // the invariant culture, so a fractional rate always has a decimal point.
                string portPostfix = ",PortC";

                // BIN Outputs
                if (DataConfigPortC.fBin100Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,100," + DataConfigPortC.fBin100Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                // Lines come out in statement order, not numeric order: message 100 is checked
                // first, then 1, 2, 62 and upwards to 99. Each id appears once, so each id yields
                // at most one line per port.
                if (DataConfigPortC.fBin1Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,1," + DataConfigPortC.fBin1Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fBin2Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,2," + DataConfigPortC.fBin2Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                // Every $JBIN line has the same three fields after the command: the message id,
                // the rate and the port name. With fBin62Rate = 0.2 the line is
                // "$JBIN,62,0.2,PortC".
                if (DataConfigPortC.fBin62Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,62," + DataConfigPortC.fBin62Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fBin65Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,65," + DataConfigPortC.fBin65Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fBin66Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,66," + DataConfigPortC.fBin66Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fBin69Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,69," + DataConfigPortC.fBin69Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fBin76Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,76," + DataConfigPortC.fBin76Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fBin80Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,80," + DataConfigPortC.fBin80Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fBin89Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,89," + DataConfigPortC.fBin89Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fBin93Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,93," + DataConfigPortC.fBin93Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fBin94Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,94," + DataConfigPortC.fBin94Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fBin95Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,95," + DataConfigPortC.fBin95Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fBin96Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,96," + DataConfigPortC.fBin96Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fBin97Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,97," + DataConfigPortC.fBin97Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fBin98Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,98," + DataConfigPortC.fBin98Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                // This is the last $JBIN line. The three methods keep separate lists and nothing
                // checks that they match, so a binary message added here produces no line for
                // PortT or PortU unless it is added to their methods as well.
                if (DataConfigPortC.fBin99Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,99," + DataConfigPortC.fBin99Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);

                // Text Output Setting
                if (DataConfigPortC.fCMRRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,CMR," + DataConfigPortC.fCMRRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                // On $JASC lines, the token after the command is the message name exactly as typed
                // in the string, which is not always the field name. For example, fHEVRate writes
                // GPHEV, while CMR, DFX and ROX are written with no two-letter lead.
                if (DataConfigPortC.fDFXRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,DFX," + DataConfigPortC.fDFXRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fHEVRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPHEV," + DataConfigPortC.fHEVRate.ToString(CultureInfo.InvariantCulture) + portPostfix);  
                if (DataConfigPortC.fGGARate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPGGA," + DataConfigPortC.fGGARate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fGLGSVRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GLGSV," + DataConfigPortC.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fGLLRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPGLL," + DataConfigPortC.fGLLRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                // fGNGNSRate writes GNGNS, while fGNSRate a little further down writes GPGNS.
                // These are separate settings, so both lines appear when both rates are positive.
                if (DataConfigPortC.fGNGNSRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GNGNS," + DataConfigPortC.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                // GNGSA here and GPGSA below are likewise two independent settings, fGNGSARate and
                // fGSARate, each tested on its own.
                if (DataConfigPortC.fGNGSARate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GNGSA," + DataConfigPortC.fGNGSARate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fGNSRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPGNS," + DataConfigPortC.fGNSRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fGRSRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPGRS," + DataConfigPortC.fGRSRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fGSARate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPGSA," + DataConfigPortC.fGSARate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fGSTRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPGST," + DataConfigPortC.fGSTRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fGSVRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPGSV," + DataConfigPortC.fGSVRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fHDTRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPHDT," + DataConfigPortC.fHDTRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fHPRRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPHPR," + DataConfigPortC.fHPRRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fPASHRRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,PASHR," + DataConfigPortC.fPASHRRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fPTSS1Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,PTSS1," + DataConfigPortC.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                // This line has a two-token name, PSAT and RTKSTAT, so it carries one more
                // comma-separated field than its neighbours. With fRTKSTATRate = 1 it reads
                // "$JASC,PSAT,RTKSTAT,1,PortC". When it is split on commas, the rate is the fourth
                // field here instead of the third.
                if (DataConfigPortC.fRTKSTATRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,PSAT,RTKSTAT," + DataConfigPortC.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                // fRD1Rate writes the name D1, without the R from the field name.
                if (DataConfigPortC.fRD1Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,D1," + DataConfigPortC.fRD1Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);                    
                if (DataConfigPortC.fRMCRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPRMC," + DataConfigPortC.fRMCRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fROTRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPROT," + DataConfigPortC.fROTRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fROXRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,ROX," + DataConfigPortC.fROXRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fRRERate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPRRE," + DataConfigPortC.fRRERate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fRTCM3Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,RTCM3," + DataConfigPortC.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortC.fVTGRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPVTG," + DataConfigPortC.fVTGRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                // ZDA is the last text line. After it, the $JBAUD line is the method's final
                // write. That value is formatted with ToString() and no culture, and since only
                // values above zero reach it, a whole number such as 19200 gives
                // "$JBAUD,19200,PortC".
                if (DataConfigPortC.fZDARate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPZDA," + DataConfigPortC.fZDARate.ToString(CultureInfo.InvariantCulture) + portPostfix);

                // Baud Rate
                if (DataConfigPortC.iBaudRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBAUD," + DataConfigPortC.iBaudRate.ToString() + portPostfix);
            }

            /// <summary>
            /// Writes the PortT lines from DataConfigPortT. The body matches the PortC method line
            /// for line: the same commands in the same order, the same greater-than-zero test and
            /// the same invariant-culture formatting. Only the settings object and the suffix
            /// differ. A command string changed here and not in the other two methods makes this
            /// port's lines differ from theirs.
            /// </summary>
            private void WriteOutPortTSettingsToFile(StreamWriter writeConfigStream)
            {
                // Empty, as in the PortC method, so each PortT line starts directly with its
                // command.
                string rtkAveragingPortPrefix = "";
                // This suffix is what separates PortT lines from PortC and PortU lines written to
                // the same stream. It must keep its leading comma, because no separator is added
                // between the rate and the suffix.
                string portPostfix = ",PortT";

                // BIN Outputs
                if (DataConfigPortT.fBin100Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,100," + DataConfigPortT.fBin100Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                // The binary list matches PortC exactly, with 100 first and 99 last. A rate of
                // zero leaves the message out rather than writing a line with a zero rate.
                if (DataConfigPortT.fBin1Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,1," + DataConfigPortT.fBin1Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fBin2Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,2," + DataConfigPortT.fBin2Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fBin62Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,62," + DataConfigPortT.fBin62Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fBin65Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,65," + DataConfigPortT.fBin65Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fBin66Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,66," + DataConfigPortT.fBin66Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fBin69Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,69," + DataConfigPortT.fBin69Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fBin76Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,76," + DataConfigPortT.fBin76Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fBin80Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,80," + DataConfigPortT.fBin80Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fBin89Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,89," + DataConfigPortT.fBin89Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fBin93Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,93," + DataConfigPortT.fBin93Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fBin94Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,94," + DataConfigPortT.fBin94Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fBin95Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,95," + DataConfigPortT.fBin95Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fBin96Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,96," + DataConfigPortT.fBin96Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fBin97Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,97," + DataConfigPortT.fBin97Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fBin98Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,98," + DataConfigPortT.fBin98Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fBin99Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,99," + DataConfigPortT.fBin99Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);

                // Text Output Setting
                if (DataConfigPortT.fCMRRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,CMR," + DataConfigPortT.fCMRRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fDFXRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,DFX," + DataConfigPortT.fDFXRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fHEVRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPHEV," + DataConfigPortT.fHEVRate.ToString(CultureInfo.InvariantCulture) + portPostfix);  
                // With fGGARate = 10 in DataConfigPortT, this writes "$JASC,GPGGA,10,PortT".
                if (DataConfigPortT.fGGARate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPGGA," + DataConfigPortT.fGGARate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fGLGSVRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GLGSV," + DataConfigPortT.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fGLLRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPGLL," + DataConfigPortT.fGLLRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                // GNGNS and GPGNS are again separate settings here. Setting only one of them on
                // PortT writes only that line.
                if (DataConfigPortT.fGNGNSRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GNGNS," + DataConfigPortT.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fGNGSARate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GNGSA," + DataConfigPortT.fGNGSARate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fGNSRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPGNS," + DataConfigPortT.fGNSRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fGRSRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPGRS," + DataConfigPortT.fGRSRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fGSARate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPGSA," + DataConfigPortT.fGSARate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fGSTRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPGST," + DataConfigPortT.fGSTRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fGSVRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPGSV," + DataConfigPortT.fGSVRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fHDTRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPHDT," + DataConfigPortT.fHDTRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fHPRRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPHPR," + DataConfigPortT.fHPRRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fPASHRRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,PASHR," + DataConfigPortT.fPASHRRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fPTSS1Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,PTSS1," + DataConfigPortT.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                // As on PortC, the two-token name PSAT,RTKSTAT puts the rate one field later than
                // on the other $JASC lines.
                if (DataConfigPortT.fRTKSTATRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,PSAT,RTKSTAT," + DataConfigPortT.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                // The name written is D1, as on PortC, even though the field is fRD1Rate.
                if (DataConfigPortT.fRD1Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,D1," + DataConfigPortT.fRD1Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);                    
                if (DataConfigPortT.fRMCRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPRMC," + DataConfigPortT.fRMCRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fROTRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPROT," + DataConfigPortT.fROTRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fROXRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,ROX," + DataConfigPortT.fROXRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fRRERate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPRRE," + DataConfigPortT.fRRERate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fRTCM3Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,RTCM3," + DataConfigPortT.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortT.fVTGRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPVTG," + DataConfigPortT.fVTGRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                // After ZDA only the baud line is left. If it is written, PortT's $JBAUD line ends
                // with ",PortT" like every other line of this method.
                if (DataConfigPortT.fZDARate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPZDA," + DataConfigPortT.fZDARate.ToString(CultureInfo.InvariantCulture) + portPostfix);

                // Baud Rate
                if (DataConfigPortT.iBaudRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBAUD," + DataConfigPortT.iBaudRate.ToString() + portPostfix);

            }
            /// <summary>
            /// Writes the PortU lines from DataConfigPortU with the same commands, order and rules
            /// as the PortC and PortT methods. Called alone, it writes only PortU lines. Called
            /// with the others on one writer, its lines form one unbroken block, because the method
            /// writes all of them before it returns.
            /// </summary>
            private void WriteOutPortUSettingsToFile(StreamWriter writeConfigStream)
            {
                // Empty, so PortU lines also begin with the command itself.
                string rtkAveragingPortPrefix = "";
                // The comma belongs to the suffix and joins straight onto the rate, so a rate of
                // 2.5 ends the line with "2.5,PortU".
                string portPostfix = ",PortU";

                // BIN Outputs
                if (DataConfigPortU.fBin100Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,100," + DataConfigPortU.fBin100Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fBin1Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,1," + DataConfigPortU.fBin1Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fBin2Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,2," + DataConfigPortU.fBin2Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fBin62Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,62," + DataConfigPortU.fBin62Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fBin65Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,65," + DataConfigPortU.fBin65Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fBin66Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,66," + DataConfigPortU.fBin66Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fBin69Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,69," + DataConfigPortU.fBin69Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fBin76Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,76," + DataConfigPortU.fBin76Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fBin80Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,80," + DataConfigPortU.fBin80Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fBin89Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,89," + DataConfigPortU.fBin89Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fBin93Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,93," + DataConfigPortU.fBin93Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fBin94Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,94," + DataConfigPortU.fBin94Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fBin95Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,95," + DataConfigPortU.fBin95Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fBin96Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,96," + DataConfigPortU.fBin96Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fBin97Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,97," + DataConfigPortU.fBin97Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fBin98Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,98," + DataConfigPortU.fBin98Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                // Seventeen binary ids are checked for each port, from 100 through 99 in this
                // order. Each method therefore writes between zero and seventeen $JBIN lines.
                if (DataConfigPortU.fBin99Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBIN,99," + DataConfigPortU.fBin99Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);

                // Text Output Setting
                if (DataConfigPortU.fCMRRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,CMR," + DataConfigPortU.fCMRRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                // Twenty-six text settings are checked for each port, from CMR through ZDA, and
                // each gives at most one $JASC line. Adding the single baud line, a port can
                // produce at most 17 + 26 + 1 = 44 lines.
                if (DataConfigPortU.fDFXRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,DFX," + DataConfigPortU.fDFXRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fHEVRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPHEV," + DataConfigPortU.fHEVRate.ToString(CultureInfo.InvariantCulture) + portPostfix);  
                if (DataConfigPortU.fGGARate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPGGA," + DataConfigPortU.fGGARate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                // GLGSV keeps its GL lead, and GNGNS and GNGSA their GN lead, while most other
                // names here begin with GP. The string is written exactly as typed, so renaming a
                // field leaves the output unchanged, while editing the string changes only the
                // output.
                if (DataConfigPortU.fGLGSVRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GLGSV," + DataConfigPortU.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fGLLRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPGLL," + DataConfigPortU.fGLLRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fGNGNSRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GNGNS," + DataConfigPortU.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fGNGSARate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GNGSA," + DataConfigPortU.fGNGSARate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fGNSRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPGNS," + DataConfigPortU.fGNSRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fGRSRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPGRS," + DataConfigPortU.fGRSRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fGSARate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPGSA," + DataConfigPortU.fGSARate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fGSTRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPGST," + DataConfigPortU.fGSTRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fGSVRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPGSV," + DataConfigPortU.fGSVRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fHDTRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPHDT," + DataConfigPortU.fHDTRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fHPRRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPHPR," + DataConfigPortU.fHPRRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fPASHRRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,PASHR," + DataConfigPortU.fPASHRRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fPTSS1Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,PTSS1," + DataConfigPortU.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                // The same two-token PSAT,RTKSTAT name is used for PortU, so all three ports write
                // this line in the same five-field shape.
                if (DataConfigPortU.fRTKSTATRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,PSAT,RTKSTAT," + DataConfigPortU.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fRD1Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,D1," + DataConfigPortU.fRD1Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);                    
                if (DataConfigPortU.fRMCRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPRMC," + DataConfigPortU.fRMCRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fROTRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPROT," + DataConfigPortU.fROTRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fROXRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,ROX," + DataConfigPortU.fROXRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fRRERate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPRRE," + DataConfigPortU.fRRERate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fRTCM3Rate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,RTCM3," + DataConfigPortU.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                if (DataConfigPortU.fVTGRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPVTG," + DataConfigPortU.fVTGRate.ToString(CultureInfo.InvariantCulture) + portPostfix);
                // ZDA closes the text block for PortU. The baud line after it is the last line
                // this method can write.
                if (DataConfigPortU.fZDARate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JASC,GPZDA," + DataConfigPortU.fZDARate.ToString(CultureInfo.InvariantCulture) + portPostfix);

                // Baud Rate
                if (DataConfigPortU.iBaudRate > 0) writeConfigStream.WriteLine(rtkAveragingPortPrefix + "$JBAUD," + DataConfigPortU.iBaudRate.ToString() + portPostfix);
            }

        }
}
