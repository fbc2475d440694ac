/*
 * Sends the edited PORTU output settings to the receiver as text commands, one message at a time.
 * The single method checks each rate in db.DataConfigPortU against the matching field in
 * db.OriginalConfigPortU and against the port named in db.DataRxConfig.Thisport. For each message
 * that qualifies, it writes a $JBIN or $JASC line through OnWriteLine, records a status line in
 * db.SaveStatusString, and sleeps iPauseTime. Message rates are handled first, in a fixed order.
 * The baud-rate change comes last, through ChangePortBaudRate.
 */
using System; using System.Collections; using System.Diagnostics; using System.Threading; using System.IO.Ports; using System.Globalization;
using System.Text; using System.Xml; using System.Net.Sockets; using System.Net; using System.IO;
using System.Windows.Forms; using System.Drawing; using System.Drawing.Imaging; using System.Collections.Generic;

namespace CommonCode
{
  public partial class SerialConfigurator : ISerialConfigurator
  {
    /// <summary>
    /// Runs synchronously on the calling thread, and every command sent is followed by
    /// Thread.Sleep(iPauseTime), so the running time grows with the number of commands. For
    /// example, if 12 messages qualify and the pause is 100 ms, the method blocks for at least 1.2
    /// s, plus one more pause if the baud rate changes. Every block reads db.DataRxConfig,
    /// db.DataConfigPortU and db.OriginalConfigPortU, so all three must be populated before the
    /// call.
    /// </summary>
    private void WriteOutChangedPortUSettings()
    {
      // Prefix placed in front of every command. It is empty here, so each line starts directly
      // with the dollar sign. Setting it would change every command in this method at once.
      string cs_command = "";
      // Appended as the final field of every command, so each line ends in ,PORTU whichever port
      // Thisport names.
      string cs_comma_port = ",PORTU";
        // A command is sent when either clause holds. The first holds when the connected port,
        // upper-cased, is PORTU and the new rate is positive; the rate is then re-sent even if it
        // is unchanged. The second holds when the new rate differs from the original by exact
        // comparison, on any port, and also covers a change down to 0. Example: Thisport "portu",
        // rate 1, original 1 is true by the first clause. Another port, rate 0, original 5 is true
        // by the second and sends 0. Both rates 0 is false, so nothing is sent.
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fBin100Rate > 0)
          || (db.DataConfigPortU.fBin100Rate != db.OriginalConfigPortU.fBin100Rate))
        {
          // The command carries the numeric rate through ToString, which formats it with the
          // invariant culture. The status line below shows the matching s-prefixed string instead.
          // The command and the displayed text can therefore differ in form.
          OnWriteLine(cs_command + "$JBIN,100," + db.DataConfigPortU.fBin100Rate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          // Status is set only after OnWriteLine returns, so an exception from the write leaves
          // the previous status text in place and skips the pause.
          db.SaveStatusString = "PORTU: set Bin100 @ " + db.DataConfigPortU.sBin100Rate;
          // Every block ends with this same sleep, so consecutive commands are spaced at least
          // iPauseTime apart.
          Thread.Sleep(iPauseTime);
        }
        // Same test as the block above, applied to the Bin1 pair. Each following block repeats the
        // pattern with its own f field, s field and command token. A new message therefore needs
        // its own block with all three kept consistent.
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fBin1Rate > 0)
          || (db.DataConfigPortU.fBin1Rate != db.OriginalConfigPortU.fBin1Rate))
        {
          // With fBin1Rate 0.2 this writes $JBIN,1,0.2,PORTU; the binary message number sits
          // between $JBIN and the rate.
          OnWriteLine(cs_command + "$JBIN,1," + db.DataConfigPortU.fBin1Rate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set Bin1 @ " + db.DataConfigPortU.sBin1Rate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fBin2Rate > 0)
          || (db.DataConfigPortU.fBin2Rate != db.OriginalConfigPortU.fBin2Rate))
        {
          OnWriteLine(cs_command + "$JBIN,2," + db.DataConfigPortU.fBin2Rate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set Bin2 @ " + db.DataConfigPortU.sBin2Rate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fBin62Rate > 0)
          || (db.DataConfigPortU.fBin62Rate != db.OriginalConfigPortU.fBin62Rate))
        {
          OnWriteLine(cs_command + "$JBIN,62," + db.DataConfigPortU.fBin62Rate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set Bin62 @ " + db.DataConfigPortU.sBin62Rate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fBin65Rate > 0)
          || (db.DataConfigPortU.fBin65Rate != db.OriginalConfigPortU.fBin65Rate))
        {
          OnWriteLine(cs_command + "$JBIN,65," + db.DataConfigPortU.fBin65Rate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set Bin65 @ " + db.DataConfigPortU.sBin65Rate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fBin66Rate > 0)
          || (db.DataConfigPortU.fBin66Rate != db.OriginalConfigPortU.fBin66Rate))
        {
          OnWriteLine(cs_command + "$JBIN,66," + db.DataConfigPortU.fBin66Rate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set Bin66 @ " + db.DataConfigPortU.sBin66Rate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fBin69Rate > 0)
          || (db.DataConfigPortU.fBin69Rate != db.OriginalConfigPortU.fBin69Rate))
        {
          OnWriteLine(cs_command + "$JBIN,69," + db.DataConfigPortU.fBin69Rate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set Bin69 @ " + db.DataConfigPortU.sBin69Rate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fBin76Rate > 0)
          || (db.DataConfigPortU.fBin76Rate != db.OriginalConfigPortU.fBin76Rate))
        {
          OnWriteLine(cs_command + "$JBIN,76," + db.DataConfigPortU.fBin76Rate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set Bin76 @ " + db.DataConfigPortU.sBin76Rate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fBin80Rate > 0)
          || (db.DataConfigPortU.fBin80Rate != db.OriginalConfigPortU.fBin80Rate))
        {
          OnWriteLine(cs_command + "$JBIN,80," + db.DataConfigPortU.fBin80Rate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set Bin80 @ " + db.DataConfigPortU.sBin80Rate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fBin89Rate > 0)
          || (db.DataConfigPortU.fBin89Rate != db.OriginalConfigPortU.fBin89Rate))
        {
          OnWriteLine(cs_command + "$JBIN,89," + db.DataConfigPortU.fBin89Rate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set Bin89 @ " + db.DataConfigPortU.sBin89Rate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fBin93Rate > 0)
          || (db.DataConfigPortU.fBin93Rate != db.OriginalConfigPortU.fBin93Rate))
        {
          OnWriteLine(cs_command + "$JBIN,93," + db.DataConfigPortU.fBin93Rate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set Bin93 @ " + db.DataConfigPortU.sBin93Rate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fBin94Rate > 0)
          || (db.DataConfigPortU.fBin94Rate != db.OriginalConfigPortU.fBin94Rate))
        {
          OnWriteLine(cs_command + "$JBIN,94," + db.DataConfigPortU.fBin94Rate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set Bin94 @ " + db.DataConfigPortU.sBin94Rate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fBin95Rate > 0)
          || (db.DataConfigPortU.fBin95Rate != db.OriginalConfigPortU.fBin95Rate))
        {
          OnWriteLine(cs_command + "$JBIN,95," + db.DataConfigPortU.fBin95Rate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set Bin95 @ " + db.DataConfigPortU.sBin95Rate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fBin96Rate > 0)
          || (db.DataConfigPortU.fBin96Rate != db.OriginalConfigPortU.fBin96Rate))
        {
          OnWriteLine(cs_command + "$JBIN,96," + db.DataConfigPortU.fBin96Rate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set Bin96 @ " + db.DataConfigPortU.sBin96Rate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fBin97Rate > 0)
          || (db.DataConfigPortU.fBin97Rate != db.OriginalConfigPortU.fBin97Rate))
        {
          OnWriteLine(cs_command + "$JBIN,97," + db.DataConfigPortU.fBin97Rate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set Bin97 @ " + db.DataConfigPortU.sBin97Rate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fBin98Rate > 0)
          || (db.DataConfigPortU.fBin98Rate != db.OriginalConfigPortU.fBin98Rate))
        {
          OnWriteLine(cs_command + "$JBIN,98," + db.DataConfigPortU.fBin98Rate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set Bin98 @ " + db.DataConfigPortU.sBin98Rate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fBin99Rate > 0)
          || (db.DataConfigPortU.fBin99Rate != db.OriginalConfigPortU.fBin99Rate))
        {
          OnWriteLine(cs_command + "$JBIN,99," + db.DataConfigPortU.fBin99Rate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set Bin99 @ " + db.DataConfigPortU.sBin99Rate;
          Thread.Sleep(iPauseTime);
        }
        // Binary messages end here. From this block on, commands use $JASC with a message name
        // token instead of a $JBIN number, but the send test, suffix and pause stay the same.
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fCMRRate > 0)
          || (db.DataConfigPortU.fCMRRate != db.OriginalConfigPortU.fCMRRate))
        {
          // CMR, DFX, ROX, PASHR, PTSS1 and RTCM3 go out without a GP, GN or GL prefix, while most
          // sentence-style names carry one. Each token is written literally in its block.
          OnWriteLine(cs_command + "$JASC,CMR," + db.DataConfigPortU.fCMRRate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set CMR @ " + db.DataConfigPortU.sCMRRate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fDFXRate > 0)
          || (db.DataConfigPortU.fDFXRate != db.OriginalConfigPortU.fDFXRate))
        {
          OnWriteLine(cs_command + "$JASC,DFX," + db.DataConfigPortU.fDFXRate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set DFX @ " + db.DataConfigPortU.sDFXRate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fHEVRate > 0)
          || (db.DataConfigPortU.fHEVRate != db.OriginalConfigPortU.fHEVRate))
        {
          // The field pair is named HEV, while the command token and the status label both use
          // GPHEV. The token, not the field name, is what goes out on the line.
          OnWriteLine(cs_command + "$JASC,GPHEV," + db.DataConfigPortU.fHEVRate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set GPHEV @ " + db.DataConfigPortU.sHEVRate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fGGARate > 0)
          || (db.DataConfigPortU.fGGARate != db.OriginalConfigPortU.fGGARate))
        {
          OnWriteLine(cs_command + "$JASC,GPGGA," + db.DataConfigPortU.fGGARate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set GPGGA @ " + db.DataConfigPortU.sGGARate;
          Thread.Sleep(iPauseTime);
        }
        // GLGSV, GNGNS and GNGSA carry GL or GN prefixes in the token, while fields such as
        // fGNSRate map to GPGNS. The prefix is not derived from the field name, so any renaming
        // must be done by hand in both places.
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fGLGSVRate > 0)
          || (db.DataConfigPortU.fGLGSVRate != db.OriginalConfigPortU.fGLGSVRate))
        {
          OnWriteLine(cs_command + "$JASC,GLGSV," + db.DataConfigPortU.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set GLGSV @ " + db.DataConfigPortU.sGLGSVRate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fGLLRate > 0)
          || (db.DataConfigPortU.fGLLRate != db.OriginalConfigPortU.fGLLRate))
        {
          OnWriteLine(cs_command + "$JASC,GPGLL," + db.DataConfigPortU.fGLLRate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set GPGLL @ " + db.DataConfigPortU.sGLLRate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fGNGNSRate > 0)
          || (db.DataConfigPortU.fGNGNSRate != db.OriginalConfigPortU.fGNGNSRate))
        {
          OnWriteLine(cs_command + "$JASC,GNGNS," + db.DataConfigPortU.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set GNGNS @ " + db.DataConfigPortU.sGNGNSRate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fGNGSARate > 0)
          || (db.DataConfigPortU.fGNGSARate != db.OriginalConfigPortU.fGNGSARate))
        {
          OnWriteLine(cs_command + "$JASC,GNGSA," + db.DataConfigPortU.fGNGSARate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set GNGSA @ " + db.DataConfigPortU.sGNGSARate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fGNSRate > 0)
          || (db.DataConfigPortU.fGNSRate != db.OriginalConfigPortU.fGNSRate))
        {
          OnWriteLine(cs_command + "$JASC,GPGNS," + db.DataConfigPortU.fGNSRate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set GPGNS @ " + db.DataConfigPortU.sGNSRate;
          Thread.Sleep(iPauseTime);
        }
        // Example through the test: Thisport PORTU, fGRSRate 1, original 1 sends
        // $JASC,GPGRS,1,PORTU again, because the first clause ignores whether the value changed.
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fGRSRate > 0)
          || (db.DataConfigPortU.fGRSRate != db.OriginalConfigPortU.fGRSRate))
        {
          OnWriteLine(cs_command + "$JASC,GPGRS," + db.DataConfigPortU.fGRSRate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set GPGRS @ " + db.DataConfigPortU.sGRSRate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fGSARate > 0)
          || (db.DataConfigPortU.fGSARate != db.OriginalConfigPortU.fGSARate))
        {
          OnWriteLine(cs_command + "$JASC,GPGSA," + db.DataConfigPortU.fGSARate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set GPGSA @ " + db.DataConfigPortU.sGSARate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fGSTRate > 0)
          || (db.DataConfigPortU.fGSTRate != db.OriginalConfigPortU.fGSTRate))
        {
          OnWriteLine(cs_command + "$JASC,GPGST," + db.DataConfigPortU.fGSTRate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set GPGST @ " + db.DataConfigPortU.sGSTRate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fGSVRate > 0)
          || (db.DataConfigPortU.fGSVRate != db.OriginalConfigPortU.fGSVRate))
        {
          OnWriteLine(cs_command + "$JASC,GPGSV," + db.DataConfigPortU.fGSVRate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set GPGSV @ " + db.DataConfigPortU.sGSVRate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fHDTRate > 0)
          || (db.DataConfigPortU.fHDTRate != db.OriginalConfigPortU.fHDTRate))
        {
          OnWriteLine(cs_command + "$JASC,GPHDT," + db.DataConfigPortU.fHDTRate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set GPHDT @ " + db.DataConfigPortU.sHDTRate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fHPRRate > 0)
          || (db.DataConfigPortU.fHPRRate != db.OriginalConfigPortU.fHPRRate))
        {
          OnWriteLine(cs_command + "$JASC,GPHPR," + db.DataConfigPortU.fHPRRate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set GPHPR @ " + db.DataConfigPortU.sHPRRate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fPASHRRate > 0)
          || (db.DataConfigPortU.fPASHRRate != db.OriginalConfigPortU.fPASHRRate))
        {
          OnWriteLine(cs_command + "$JASC,PASHR," + db.DataConfigPortU.fPASHRRate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set PASHR @ " + db.DataConfigPortU.sPASHRRate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fPTSS1Rate > 0)
          || (db.DataConfigPortU.fPTSS1Rate != db.OriginalConfigPortU.fPTSS1Rate))
        {
          OnWriteLine(cs_command + "$JASC,PTSS1," + db.DataConfigPortU.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set PTSS1 @ " + db.DataConfigPortU.sPTSS1Rate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fRTKSTATRate > 0)
          || (db.DataConfigPortU.fRTKSTATRate != db.OriginalConfigPortU.fRTKSTATRate))
        {
          // The message name spans two comma-separated fields, PSAT and RTKSTAT, so this command
          // has one more field before the rate than the others. For example, a rate of 1 gives
          // $JASC,PSAT,RTKSTAT,1,PORTU.
          OnWriteLine(cs_command + "$JASC,PSAT,RTKSTAT," + db.DataConfigPortU.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set RTKSTAT @ " + db.DataConfigPortU.sRTKSTATRate;
          Thread.Sleep(iPauseTime);
        }	
       if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fRD1Rate > 0)
          || (db.DataConfigPortU.fRD1Rate != db.OriginalConfigPortU.fRD1Rate))
        {
          // The command token is D1, while the fields and the status label use RD1, so searching
          // the written commands for RD1 will not find this message.
          OnWriteLine(cs_command + "$JASC,D1," + db.DataConfigPortU.fRD1Rate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set RD1 @ " + db.DataConfigPortU.sRD1Rate;
          Thread.Sleep(iPauseTime);
        }	
       if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fRMCRate > 0)
          || (db.DataConfigPortU.fRMCRate != db.OriginalConfigPortU.fRMCRate))
        {
          OnWriteLine(cs_command + "$JASC,GPRMC," + db.DataConfigPortU.fRMCRate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set GPRMC @ " + db.DataConfigPortU.sRMCRate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fROTRate > 0)
          || (db.DataConfigPortU.fROTRate != db.OriginalConfigPortU.fROTRate))
        {
          OnWriteLine(cs_command + "$JASC,GPROT," + db.DataConfigPortU.fROTRate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set GPROT @ " + db.DataConfigPortU.sROTRate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fROXRate > 0)
          || (db.DataConfigPortU.fROXRate != db.OriginalConfigPortU.fROXRate))
        {
          OnWriteLine(cs_command + "$JASC,ROX," + db.DataConfigPortU.fROXRate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set ROX @ " + db.DataConfigPortU.sROXRate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fRRERate > 0)
          || (db.DataConfigPortU.fRRERate != db.OriginalConfigPortU.fRRERate))
        {
          OnWriteLine(cs_command + "$JASC,GPRRE," + db.DataConfigPortU.fRRERate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set GPRRE @ " + db.DataConfigPortU.sRRERate;
          Thread.Sleep(iPauseTime);
        }
        // Same rule as the sentence blocks: a session on PORTU re-sends any positive RTCM3 rate on
        // every call, even when it matches the original.
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fRTCM3Rate > 0)
          || (db.DataConfigPortU.fRTCM3Rate != db.OriginalConfigPortU.fRTCM3Rate))
        {
          OnWriteLine(cs_command + "$JASC,RTCM3," + db.DataConfigPortU.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set RTCM3 @ " + db.DataConfigPortU.sRTCM3Rate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fVTGRate > 0)
          || (db.DataConfigPortU.fVTGRate != db.OriginalConfigPortU.fVTGRate))
        {
          OnWriteLine(cs_command + "$JASC,GPVTG," + db.DataConfigPortU.fVTGRate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set GPVTG @ " + db.DataConfigPortU.sVTGRate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fZDARate > 0)
          || (db.DataConfigPortU.fZDARate != db.OriginalConfigPortU.fZDARate))
        {
          OnWriteLine(cs_command + "$JASC,GPZDA," + db.DataConfigPortU.fZDARate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set GPZDA @ " + db.DataConfigPortU.sZDARate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fHDGRate > 0)
          || (db.DataConfigPortU.fHDGRate != db.OriginalConfigPortU.fHDGRate))
        {
          // GPHDG, GPHDM, GPALM and GPDTM follow the same pattern and come after GPZDA, so on a
          // PORTU session they are the last message commands to reach the port.
          OnWriteLine(cs_command + "$JASC,GPHDG," + db.DataConfigPortU.fHDGRate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set GPHDG @ " + db.DataConfigPortU.sHDGRate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fHDMRate > 0)
          || (db.DataConfigPortU.fHDMRate != db.OriginalConfigPortU.fHDMRate))
        {
          OnWriteLine(cs_command + "$JASC,GPHDM," + db.DataConfigPortU.fHDMRate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set GPHDM @ " + db.DataConfigPortU.sHDMRate;
          Thread.Sleep(iPauseTime);
        }
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fALMRate > 0)
          || (db.DataConfigPortU.fALMRate != db.OriginalConfigPortU.fALMRate))
        {
          OnWriteLine(cs_command + "$JASC,GPALM," + db.DataConfigPortU.fALMRate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set GPALM @ " + db.DataConfigPortU.sALMRate;
          Thread.Sleep(iPauseTime);
        }
        // Last message block. Anything added after it still runs before the baud-rate step below,
        // which keeps the order of message commands followed by the port speed change.
        if ((db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.DataConfigPortU.fDTMRate > 0)
          || (db.DataConfigPortU.fDTMRate != db.OriginalConfigPortU.fDTMRate))
        {
          OnWriteLine(cs_command + "$JASC,GPDTM," + db.DataConfigPortU.fDTMRate.ToString(CultureInfo.InvariantCulture) + cs_comma_port);
          db.SaveStatusString = "PORTU: set GPDTM @ " + db.DataConfigPortU.sDTMRate;
          Thread.Sleep(iPauseTime);
        } 

        // Unlike the message blocks, this test has no Thisport clause and requires a positive
        // value, so the baud rate is sent only when it is above 0 and differs from the original. A
        // value of 0 is never sent. For example, new 115200 with original 19200 switches, while
        // new 19200 with original 19200 skips.
        if (db.DataConfigPortU.iBaudRate > 0 && db.DataConfigPortU.iBaudRate !=
          db.OriginalConfigPortU.iBaudRate)
        {
          // Both status lines are set before ChangePortBaudRate runs, so the status reports the
          // switch even if that call throws.
          db.SaveStatusString = "PORTU: set Baud rate @ " + db.DataConfigPortU.iBaudRate.ToString();
          db.SaveStatusString = "PORTU: Switching Baud rate to " + db.DataConfigPortU.iBaudRate.ToString();
          // This runs after every message-rate command, so all those lines are written before the
          // port speed changes. Moving this block earlier would send the remaining commands after
          // the switch. The port name is passed as a literal that matches the suffix in
          // cs_comma_port.
          ChangePortBaudRate(db.DataConfigPortU.iBaudRate, "PORTU");
          // The method also pauses after the switch, so it does not return to its caller until at
          // least iPauseTime has passed since the baud change was issued.
          Thread.Sleep(iPauseTime);
        }
    }
  }
}
