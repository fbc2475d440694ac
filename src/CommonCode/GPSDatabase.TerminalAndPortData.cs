/*
 * Keeps a rolling text log of receiver traffic for a terminal view, where one-shot flags can hide
 * single expected reply lines, and a separate ASCII-only link buffer. It converts port output
 * rates between float values and display labels, initializes the per-port configuration objects,
 * and copies the live Data* configurations into the Original* ones. The WriteOut* methods turn
 * DataRxConfig and the port A and B settings into "$J..." command lines on a caller-supplied
 * StreamWriter. They skip every empty field and every rate of zero or less.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Security.Permissions;
using System.Security;
using PM3;
using System.Drawing.Drawing2D;
using Microsoft.Win32.SafeHandles;
using System.Xml;
using System.Xml.Linq;   // For XElement
using System.Xml.XPath;  // For XPath
using Microsoft.Win32;

namespace CommonCode
{
    public sealed partial class GPSDatabase
    {
        #region Terminal Data
        /// <summary>
        /// When true, AddToTerminalData also appends its input to TemporaryLinkOutputData. That
        /// append runs after the terminal filtering. It therefore gets strings the non-verbose
        /// filter kept out of the terminal buffer, but not lines swallowed by a suppression flag,
        /// because those return early.
        /// </summary>
        public bool LinkOutput { get; set; }
        /// <summary>
        /// Works in three stages: filter (non-verbose mode only), trim the terminal buffer to its
        /// newest 15000 characters, then optionally copy to link output. Each bSupressNext* flag
        /// hides exactly one matching line and then clears itself. A flag set before a command
        /// therefore hides only the next matching reply.
        /// </summary>
        public void AddToTerminalData(string str)
        {
            // With verbose terminal enabled in the registry settings, every string is appended
            // unfiltered, and the suppression flags are neither checked nor cleared.
            if (!PocketMaxRegistryHandler.Instance.verboseTerminal)
            {
                // In non-verbose mode only strings beginning "$>" can reach the buffer. Anything
                // else is not appended here, but it still passes through the trim and link-output
                // steps below.
                if (str.StartsWith("$>"))
                {
                    // The trailing comma in this prefix matters. "$>JRTK,17,..." does not start
                    // with "$>JRTK,1," because its eighth character is 7, not a comma, so it falls
                    // to the 17 branch. A JRTK,1 line whose flag is clear leaves this block and is
                    // appended at the end of the chain.
                    if (str.StartsWith("$>JRTK,1,"))
                    {
                        // JRTK,1 has two independent flags, split by whether the line contains
                        // "OTHER". One variant of the reply can be hidden while the other still
                        // shows.
                        if (str.Contains("OTHER") && bSupressNextRTK1Other)
                        {
                            // Clearing the flag before returning is what makes suppression
                            // one-shot. Without it, every later matching line would be hidden too.
                            bSupressNextRTK1Other = false;
                            return;
                        }
                        else if (!str.Contains("OTHER") && bSupressNextRTK1)
                        {
                            // Applies only to JRTK,1 lines without "OTHER". The "OTHER" flag is
                            // untouched, so both flags can be pending at once and each waits for
                            // its own variant.
                            bSupressNextRTK1 = false;
                            return;
                        }
                    }
                    else if (str.StartsWith("$>JRTK,6,") && bSupressNextRTK6)
                    {
                        // The same one-shot pattern repeats for the remaining prefixes. A prefix
                        // whose flag is clear does not return, and its line is appended below.
                        bSupressNextRTK6 = false;
                        return;
                    }
                    else if (str.StartsWith("$>JRTK,17,") && bSupressNextRTK17)
                    {
                        bSupressNextRTK17 = false;
                        return;
                    }
                    else if (str.StartsWith("$>JRTK,18,") && bSupressNextRTK18)
                    {
                        bSupressNextRTK18 = false;
                        return;
                    }
                    else if (str.StartsWith("$>JGEO") && bSupressNextJGEO)
                    {
                        // This prefix has no trailing comma, so any line starting "$>JGEO"
                        // matches, whatever follows it.
                        bSupressNextJGEO = false;
                        return;
                    }
                    else if (str.StartsWith("$>JOMS") && bSupressNextJOMS)
                    {
                        bSupressNextJOMS = false;
                        return;
                    }
                    // Reached only for "$>" lines that no flag suppressed.
                    _myTerminalData += str;
                }
            }
            else
            {
                _myTerminalData += str;
            }
            // Runs after every call, in both modes, even when nothing was appended. Example: a
            // 15200-character buffer gives Remove(0, 200), which drops the oldest 200 characters
            // and keeps the newest 15000.
            if (_myTerminalData.Length > 15000)
            {
                // Remove keeps the characters from index Length - 15000 onward. The check above
                // guarantees that this count is positive.
                _myTerminalData = _myTerminalData.Remove(0, _myTerminalData.Length - 15000);
            }
            if (LinkOutput)
            {
                // The lock covers only the link-output append; the terminal buffer updates above
                // run outside it.
                lock (this)
                {
                    TemporaryLinkOutputData += str;
                }
            }
        }
        /// <summary>
        /// Resets only the terminal buffer. The link buffers and the suppression flags keep their
        /// state.
        /// </summary>
        public void ClearTerminalData()
        {
            _myTerminalData = "";
        }
        /// <summary>
        /// Read-only view of the buffer that AddToTerminalData fills and trims, so it is at most
        /// 15000 characters after any such call.
        /// </summary>
        public string TerminalData
        {
            get { return _myTerminalData; }
        }
        public string LinkData
        {
            get
            {
                // Returns the stored text, which is filtered and trimmed, not necessarily the last
                // value assigned.
                return _myLinkData;
            }
            set
            {
                // Equality is tested against the raw incoming value, while the stored value is the
                // filtered one. A value containing non-ASCII characters is therefore filtered
                // again each time it is assigned.
                if (_myLinkData != value)
                {
                    // The pattern matches every character outside U+0000 to U+007F and removes it,
                    // so "A°B" is stored as "AB".
                    _myLinkData = Regex.Replace(value, @"[^\u0000-\u007F]", string.Empty);
                    // The threshold and the kept length differ. Up to 10000 characters are kept
                    // whole, but once over that only the last 1500 remain. Example: 10001
                    // characters gives Remove(0, 8501), leaving 1500.
                    if (_myLinkData.Length > 10000)
                    {
                        _myLinkData = _myLinkData.Remove(0, _myLinkData.Length - 1500);
                    }
                }
            }
        }
        public bool PauseTerminal { get; set; }
        public bool PauseLinkTerminal { get; set; }
        #endregion
        #region PortData
        /// <summary>
        /// Maps a rate to its display label by exact float equality. Only the seven listed values
        /// produce a label; any other value, such as 0.5f, returns an empty string. 0.2f is shown
        /// as "5 sec" because 0.2 per second is one output every 1 / 0.2 = 5 seconds.
        /// </summary>
        string sGetPortRate(float fRate)
        {
            // Exact comparison also matches -0.0f, which equals 0.0f under IEEE float rules.
            if (fRate == (float)0.0f)
            {
                return "Off";
            }
            else if (fRate == 0.2f)
            {
                // The comparisons are against float literals, so a rate computed or parsed
                // elsewhere must equal the literal bit for bit to get a label.
                return "5 sec";
            }
            else if (fRate == 1.0f)
            {
                return "1 Hz";
            }
            else if (fRate == 2.0f)
            {
                return "2 Hz";
            }
            else if (fRate == 5.0f)
            {
                return "5 Hz";
            }
            else if (fRate == 10.0f)
            {
                return "10 Hz";
            }
            else if (fRate == 20.0f)
            {
                return "20 Hz";
            }
            return "";
        }
        /// <summary>
        /// Inverse of sGetPortRate for its seven labels. Unrecognized text returns 0.0f, the same
        /// as "OFF", so a caller cannot tell the two apart from the result.
        /// </summary>
        float fSetPortRate(string fRate)
        {
            // Normalizing first means "1 hz", "1 Hz" and " 1 HZ " all reach the same branch, and "
            // 5 sec " returns 0.2f. A null argument throws here, since ToUpper is called on it.
            fRate = fRate.ToUpper().Trim();
            if (fRate == "OFF")
            {
                return 0.0f;
            }
            else if (fRate == "5 SEC")
            {
                return 0.2f;
            }
            else if (fRate == "1 HZ")
            {
                return 1.0f;
            }
            else if (fRate == "2 HZ")
            {
                return 2.0f;
            }
            else if (fRate == "5 HZ")
            {
                return 5.0f;
            }
            else if (fRate == "10 HZ")
            {
                return 10.0f;
            }
            else if (fRate == "20 HZ")
            {
                return 20.0f;
            }
            // A 0.0f result makes the port writers skip that message, because they write only
            // rates above zero.
            return 0.0f;
        }

        /// <summary>
        /// The setter raises OnSaveStatusStringChanged on every assignment, including one that
        /// repeats the current value. LinkData, by contrast, skips equal values.
        /// </summary>
        public string SaveStatusString
        {
            get
            {
                return _mySaveStatusString;
            }
            set
            {
                _mySaveStatusString = value;
                // Raised after the field is updated, so handlers that read SaveStatusString see
                // the new value.
                OnSaveStatusStringChanged();
            }
        }

        /// <summary>
        /// Calls Initialize on eight Original port configurations, on LogMessagesConfig and on the
        /// eight matching DataConfig port objects. The receiver-level S320, Rx and Vector
        /// configurations are not initialized here.
        /// </summary>
        public void InitializeConfigPorts()
        {
            OriginalConfigPortA.Initialize();
            OriginalConfigPortB.Initialize();
            OriginalConfigPortC.Initialize();
            OriginalConfigPortU.Initialize();
            OriginalConfigPortT.Initialize();
            OriginalConfigBT1.Initialize();
            OriginalConfigBT2.Initialize();
            OriginalConfigPortM.Initialize();

            LogMessagesConfig.Initialize();

            DataConfigPortA.Initialize();
            DataConfigPortB.Initialize();
            DataConfigPortC.Initialize();
            DataConfigPortU.Initialize();
            DataConfigPortT.Initialize();
            DataConfigBT1.Initialize();
            DataConfigBT2.Initialize();
            DataConfigPortM.Initialize();

        }
        /// <summary>
        /// Snapshots the live configuration by copying each Data* object into its Original*
        /// partner: three receiver-level objects and eight ports. LogMessagesConfig is not copied.
        /// The snapshot reflects whatever the Data* objects hold at the moment of the call, so they
        /// need to be filled first.
        /// </summary>
        public void StoreOriginalReceiverConfig()
        {
            if (runningInDemoMode)
            {
                // Demo mode blocks the calling thread for 16 × 250 ms = 4 seconds before copying.
                // The loop only sleeps and changes no state.
                for (int counting = 0; counting < 16; counting++)
                {
                    Thread.Sleep(250);
                }
            }
            OriginalS320Config.Copy(DataS320Config);//DataS320Config is the device copy of the configuration that we can look at.
            OriginalRxConfig.Copy(DataRxConfig);
            OriginalVectorConfig.Copy(DataVectorConfig);
            OriginalConfigPortA.Copy(DataConfigPortA);
            OriginalConfigPortB.Copy(DataConfigPortB);
            OriginalConfigBT1.Copy(DataConfigBT1);
            OriginalConfigBT2.Copy(DataConfigBT2);
            OriginalConfigPortC.Copy(DataConfigPortC);
            OriginalConfigPortM.Copy(DataConfigPortM);
            OriginalConfigPortU.Copy(DataConfigPortU);
            OriginalConfigPortT.Copy(DataConfigPortT);
        }
        /// <summary>
        /// Writes one command line per non-empty DataRxConfig field, in a fixed order, and nothing
        /// for empty fields. Both str and commandAddOn stay empty, so these lines carry no port
        /// suffix, unlike the port writers. The method only writes; it neither flushes nor closes
        /// the stream.
        /// </summary>
        private void WriteOutGeneralSettingsToFile(StreamWriter writeConfigStream)
        {
            string str = "";
            string commandAddOn = "";
         
                // The "not set" marker is the empty string. A null field passes the != "" test and
                // is concatenated as empty text, so it still produces a line.
                if (DataRxConfig.DiffSource != "")
                {
                    // The value "SBAS" is written as "$JDIFF,WAAS". Any other source name is
                    // written verbatim after "$JDIFF,".
                    if (DataRxConfig.DiffSource == "SBAS")
                    {
                        writeConfigStream.WriteLine(str + "$JDIFF,WAAS" + commandAddOn);
                    }
                    else
                    {
                        writeConfigStream.WriteLine(str + "$JDIFF," + DataRxConfig.DiffSource + commandAddOn);
                    }
                }
                if (DataRxConfig.DiffType != "")
                {
                    writeConfigStream.WriteLine(str + "$JDIFF,TYPE," + DataRxConfig.DiffType + commandAddOn);
                }
                // Field values are inserted as stored, with no validation or trimming, so any
                // stray character in a value ends up in the command line.
                if (DataRxConfig.MaskAngle != "")
                {
                    writeConfigStream.WriteLine(str + "$JMASK," + DataRxConfig.MaskAngle + commandAddOn);
                }
                if (DataRxConfig.MaxDiffAge != "")
                {
                    writeConfigStream.WriteLine(str + "$JAGE," + DataRxConfig.MaxDiffAge + commandAddOn);
                }
                if (DataRxConfig.Decimals != "")
                {
                    writeConfigStream.WriteLine(str + "$JNP," + DataRxConfig.Decimals + commandAddOn);
                }
                if (DataRxConfig.SmoothingTime != "")
                {
                    writeConfigStream.WriteLine(str + "$JSMOOTH," + DataRxConfig.SmoothingTime + commandAddOn);
                }
                if (DataRxConfig.AltitudeAiding != "")
                {
                    // Matching is by case-insensitive prefix. SOMETIMES, SATS and ALWAYS append
                    // AidingNumericalValue; NEVER does not. Any other non-empty text writes no
                    // $JALT line. If AidingNumericalValue is empty, the line ends with a comma, as
                    // in "$JALT,SATS,".
                    if (DataRxConfig.AltitudeAiding.ToUpper().StartsWith("NEVER"))
                    {
                        writeConfigStream.WriteLine(str + "$JALT,NEVER" + commandAddOn);
                    }
                    else if (DataRxConfig.AltitudeAiding.ToUpper().StartsWith("SOMETIMES"))
                    {
                        // Example: AltitudeAiding "Sometimes" with AidingNumericalValue "10" gives
                        // "$JALT,SOMETIMES,10".
                        writeConfigStream.WriteLine(str + "$JALT,SOMETIMES," + DataRxConfig.AidingNumericalValue + commandAddOn);
                    }
                    else if (DataRxConfig.AltitudeAiding.ToUpper().StartsWith("SATS"))
                    {
                        writeConfigStream.WriteLine(str + "$JALT,SATS," + DataRxConfig.AidingNumericalValue + commandAddOn);
                    }
                    else if (DataRxConfig.AltitudeAiding.ToUpper().StartsWith("ALWAYS"))
                    {
                        writeConfigStream.WriteLine(str + "$JALT,ALWAYS," + DataRxConfig.AidingNumericalValue + commandAddOn);
                    }
                }
                if (DataRxConfig.Limit != "")
                {
                    writeConfigStream.WriteLine(str + "$JLIMIT," + DataRxConfig.Limit + commandAddOn);
                }
                if (DataRxConfig.GGAALLGNSSNMEA != "")
                {
                    writeConfigStream.WriteLine(str + "$JNMEA,GGAALLGNSS," + DataRxConfig.GGAALLGNSSNMEA + commandAddOn);
                }
                // Each $JMODE line names the mode and appends the stored field value, so
                // ForestMode holding V gives "$JMODE,FOREST,V". A mode whose field is empty is
                // left out entirely, not written with any default.
                if (DataRxConfig.ForestMode != "")
                {
                    writeConfigStream.WriteLine(str + "$JMODE,FOREST," + DataRxConfig.ForestMode + commandAddOn);
                }
                if (DataRxConfig.NullNMEAMode != "")
                {
                    writeConfigStream.WriteLine(str + "$JMODE,NULLNMEA," + DataRxConfig.NullNMEAMode + commandAddOn);
                }
                if (DataRxConfig.TunnelMode != "")
                {
                    writeConfigStream.WriteLine(str + "$JMODE,TUNNEL," + DataRxConfig.TunnelMode + commandAddOn);
                }
                if (DataRxConfig.GPSOnlyMode != "")
                {
                    writeConfigStream.WriteLine(str + "$JMODE,GPSONLY," + DataRxConfig.GPSOnlyMode + commandAddOn);
                }
                if (DataRxConfig.SBASRMode != "")
                {
                    writeConfigStream.WriteLine(str + "$JMODE,SBASR," + DataRxConfig.SBASRMode + commandAddOn);
                }
                if (DataRxConfig.MixedMode != "")
                {
                    writeConfigStream.WriteLine(str + "$JMODE,MIXED," + DataRxConfig.MixedMode + commandAddOn);
                }
                if (DataRxConfig.TimekeepMode != "")
                {
                    writeConfigStream.WriteLine(str + "$JMODE,TIMEKEEP," + DataRxConfig.TimekeepMode + commandAddOn);
                }
                if (DataRxConfig.BaseMode != "")
                {
                    writeConfigStream.WriteLine(str + "$JMODE,BASE," + DataRxConfig.BaseMode + commandAddOn);
                }
                if (DataRxConfig.GlofixMode != "")
                {
                    writeConfigStream.WriteLine(str + "$JMODE,GLOFIX," + DataRxConfig.GlofixMode + commandAddOn);
                }
                if (DataRxConfig.FixedLocationMode != "")
                {
                    writeConfigStream.WriteLine(str + "$JMODE,FIXLOC," + DataRxConfig.FixedLocationMode + commandAddOn);
                }
                if (DataRxConfig.L1OnlyMode != "")
                {
                    writeConfigStream.WriteLine(str + "$JMODE,L1ONLY," + DataRxConfig.L1OnlyMode + commandAddOn);
                }
                if (DataRxConfig.SBASNoRTKMode != "")
                {
                    writeConfigStream.WriteLine(str + "$JMODE,SBASNORTK," + DataRxConfig.SBASNoRTKMode + commandAddOn);
                }
                if (DataRxConfig.SuretrackMode != "")
                {
                    writeConfigStream.WriteLine(str + "$JMODE,SURETRACK," + DataRxConfig.SuretrackMode + commandAddOn);
                }

                // The SBAS PRN field is appended as one string after "$JWAASPRN,", so any
                // separators inside it pass through unchanged.
                if (DataRxConfig.SBASPRNS != "")
                {
                    string sbasCommand = "$JWAASPRN," + DataRxConfig.SBASPRNS;
                    writeConfigStream.WriteLine(str + sbasCommand + commandAddOn);
                }
                // Written when either coordinate is set. A missing coordinate leaves an empty
                // field: latitude only yields "$JPOS,<lat>," with nothing after the last comma.
                if ((DataRxConfig.ApproximateLatitude != "") || (DataRxConfig.ApproximateLongitude != ""))
                {
                    string approximatePosition = "$JPOS," + DataRxConfig.ApproximateLatitude + "," + DataRxConfig.ApproximateLongitude;
                    writeConfigStream.WriteLine(str + approximatePosition + commandAddOn);
                }
        }

        #region Port A
        /// <summary>
        /// For each message with a rate above zero, writes "$JBIN,&lt;id&gt;,&lt;rate&gt;,PORTA" or
        /// "$JASC,&lt;name&gt;,&lt;rate&gt;,PORTA". Zero and negative rates are skipped, so a rate
        /// that fSetPortRate mapped from "Off" produces no line. The order is fixed: binary
        /// messages, then ASCII messages, then the baud rate. Example: an fGGARate of 5 writes
        /// "$JASC,GPGGA,5,PORTA".
        /// </summary>
        private void WriteOutPortASettingsToFile(StreamWriter writeConfigStream)
        {

            string str = "";
            string commandAddOn = ",PORTA";

            // Rates are formatted with float ToString under the invariant culture. For example, 0.2
            // is written as "0.2".
            if (DataConfigPortA.fBin100Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,100," + DataConfigPortA.fBin100Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fBin1Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,1," + DataConfigPortA.fBin1Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fBin2Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,2," + DataConfigPortA.fBin2Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fBin62Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,62," + DataConfigPortA.fBin62Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fBin65Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,65," + DataConfigPortA.fBin65Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fBin66Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,66," + DataConfigPortA.fBin66Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fBin69Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,69," + DataConfigPortA.fBin69Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fBin76Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,76," + DataConfigPortA.fBin76Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fBin80Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,80," + DataConfigPortA.fBin80Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fBin89Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,89," + DataConfigPortA.fBin89Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fBin93Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,93," + DataConfigPortA.fBin93Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fBin94Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,94," + DataConfigPortA.fBin94Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fBin95Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,95," + DataConfigPortA.fBin95Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fBin96Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,96," + DataConfigPortA.fBin96Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fBin97Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,97," + DataConfigPortA.fBin97Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fBin98Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,98," + DataConfigPortA.fBin98Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fBin99Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,99," + DataConfigPortA.fBin99Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            // ASCII messages use $JASC. Some command names differ from their field names: fHEVRate
            // is written as GPHEV and fRD1Rate as D1, so searching by one will not find the other.
            if (DataConfigPortA.fCMRRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,CMR," + DataConfigPortA.fCMRRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fDFXRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,DFX," + DataConfigPortA.fDFXRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fHEVRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPHEV," + DataConfigPortA.fHEVRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fGGARate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPGGA," + DataConfigPortA.fGGARate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fGLGSVRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GLGSV," + DataConfigPortA.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fGLLRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPGLL," + DataConfigPortA.fGLLRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fGNGNSRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GNGNS," + DataConfigPortA.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fGNGSARate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GNGSA," + DataConfigPortA.fGNGSARate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fGNSRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPGNS," + DataConfigPortA.fGNSRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fGRSRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPGRS," + DataConfigPortA.fGRSRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fGSARate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPGSA," + DataConfigPortA.fGSARate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fGSTRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPGST," + DataConfigPortA.fGSTRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fGSVRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPGSV," + DataConfigPortA.fGSVRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fHDTRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPHDT," + DataConfigPortA.fHDTRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fHPRRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPHPR," + DataConfigPortA.fHPRRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fPASHRRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,PASHR," + DataConfigPortA.fPASHRRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fPTSS1Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,PTSS1," + DataConfigPortA.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            // This message is written with two name tokens, "PSAT,RTKSTAT", before the rate.
            if (DataConfigPortA.fRTKSTATRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,PSAT,RTKSTAT," + DataConfigPortA.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fRD1Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,D1," + DataConfigPortA.fRD1Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fRMCRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPRMC," + DataConfigPortA.fRMCRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fROTRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPROT," + DataConfigPortA.fROTRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fROXRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,ROX," + DataConfigPortA.fROXRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fRRERate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPRRE," + DataConfigPortA.fRRERate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fRTCM3Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,RTCM3," + DataConfigPortA.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fVTGRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPVTG," + DataConfigPortA.fVTGRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortA.fZDARate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPZDA," + DataConfigPortA.fZDARate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            // Baud comes last and is written as an integer with plain ToString. A value of 0 or
            // less writes no $JBAUD line.
            if (DataConfigPortA.iBaudRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBAUD," + DataConfigPortA.iBaudRate.ToString() + commandAddOn);
            }
        }
        #endregion
        #region Port B
        /// <summary>
        /// Same fields, order and format as the Port A writer, except that the suffix is written as
        /// ",PortB" in mixed case, where Port A writes ",PORTA". A change to the message list in
        /// one writer needs the same change in the other to keep both ports' output matching.
        /// </summary>
        private void WriteOutPortBSettingsToFile(StreamWriter writeConfigStream)
        {
            string str = "";
            string commandAddOn = ",PortB";

            // Rates here are also formatted with the invariant culture. A rate of 10 writes
            // "$JBIN,100,10,PortB" whatever the system's decimal separator.
            if (DataConfigPortB.fBin100Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,100," + DataConfigPortB.fBin100Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fBin1Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,1," + DataConfigPortB.fBin1Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fBin2Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,2," + DataConfigPortB.fBin2Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fBin62Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,62," + DataConfigPortB.fBin62Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fBin65Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,65," + DataConfigPortB.fBin65Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fBin66Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,66," + DataConfigPortB.fBin66Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fBin69Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,69," + DataConfigPortB.fBin69Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fBin76Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,76," + DataConfigPortB.fBin76Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fBin80Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,80," + DataConfigPortB.fBin80Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fBin89Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,89," + DataConfigPortB.fBin89Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fBin93Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,93," + DataConfigPortB.fBin93Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fBin94Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,94," + DataConfigPortB.fBin94Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fBin95Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,95," + DataConfigPortB.fBin95Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fBin96Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,96," + DataConfigPortB.fBin96Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fBin97Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,97," + DataConfigPortB.fBin97Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fBin98Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,98," + DataConfigPortB.fBin98Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fBin99Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBIN,99," + DataConfigPortB.fBin99Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            // ASCII messages follow the binary ones in the same order as Port A, with the same
            // field-to-name mapping, for example fRTKSTATRate written as "PSAT,RTKSTAT".
            if (DataConfigPortB.fCMRRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,CMR," + DataConfigPortB.fCMRRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fDFXRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,DFX," + DataConfigPortB.fDFXRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fHEVRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPHEV," + DataConfigPortB.fHEVRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fGGARate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPGGA," + DataConfigPortB.fGGARate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fGLGSVRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GLGSV," + DataConfigPortB.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fGLLRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPGLL," + DataConfigPortB.fGLLRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fGNGNSRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GNGNS," + DataConfigPortB.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fGNGSARate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GNGSA," + DataConfigPortB.fGNGSARate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fGNSRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPGNS," + DataConfigPortB.fGNSRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fGRSRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPGRS," + DataConfigPortB.fGRSRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fGSARate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPGSA," + DataConfigPortB.fGSARate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fGSTRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPGST," + DataConfigPortB.fGSTRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fGSVRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPGSV," + DataConfigPortB.fGSVRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fHDTRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPHDT," + DataConfigPortB.fHDTRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fHPRRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPHPR," + DataConfigPortB.fHPRRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fPASHRRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,PASHR," + DataConfigPortB.fPASHRRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fPTSS1Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,PTSS1," + DataConfigPortB.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fRTKSTATRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,PSAT,RTKSTAT," + DataConfigPortB.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fRD1Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,D1," + DataConfigPortB.fRD1Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fRMCRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPRMC," + DataConfigPortB.fRMCRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fROTRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPROT," + DataConfigPortB.fROTRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fROXRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,ROX," + DataConfigPortB.fROXRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fRRERate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPRRE," + DataConfigPortB.fRRERate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fRTCM3Rate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,RTCM3," + DataConfigPortB.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fVTGRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPVTG," + DataConfigPortB.fVTGRate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            if (DataConfigPortB.fZDARate > 0)
            {
                writeConfigStream.WriteLine(str + "$JASC,GPZDA," + DataConfigPortB.fZDARate.ToString(CultureInfo.InvariantCulture) + commandAddOn);
            }
            // Baud is the last line written for this port, and 0 or less skips it.
            if (DataConfigPortB.iBaudRate > 0)
            {
                writeConfigStream.WriteLine(str + "$JBAUD," + DataConfigPortB.iBaudRate.ToString() + commandAddOn);
            }
        }
        #endregion
        #endregion
    }
}
