/*
 * Keeps a serial port's speed and, for each output message type, how often that message is sent.
 * The speed is stored as an int and every rate as a float in hertz. Each rate also has a string
 * property that converts between the float and a fixed set of labels such as "Off", "2 sec" or "10
 * Hz", using sGetPortRate and fSetPortRate, so text-based callers never handle the numbers. The
 * constructor zeroes everything through Initialize, Initialize(false) turns every message off but
 * keeps the speed, and Copy takes all numeric values from another instance.
 */
using System;

namespace CommonCode
{
    /// <summary>
    /// Every stored value is a value type, so two instances share no state.
    /// </summary>
    public class PortDataConfig
    {
        #region Properties

        /// <summary>
        /// Port speed as a plain integer, 0 after construction or Initialize(true). Only sBaudRate
        /// converts it to and from text, and Initialize(false) leaves it untouched.
        /// </summary>
        public int iBaudRate { get; set; }
        /// <summary>
        /// Message rate in hertz. 0 means off, values below 1 are slower than once a second (0.2 is
        /// one message every 1 / 0.2 = 5 seconds), and values of 1 and above are messages per
        /// second. Every rate field down to fBin100Rate uses this scale, because each one goes
        /// through the same sGetPortRate and fSetPortRate pair.
        /// </summary>
        public float fGGARate { get; set; }
        public float fGLLRate { get; set; }
        public float fGNSRate { get; set; }
        public float fGRSRate { get; set; }
        public float fGSARate { get; set; }
        public float fGSTRate { get; set; }
        public float fGSVRate { get; set; }
        public float fRD1Rate { get; set; }
        public float fRMCRate { get; set; }
        public float fRRERate { get; set; }
        public float fVTGRate { get; set; }
        public float fZDARate { get; set; }
        public float fHPRRate { get; set; }
        public float fROTRate { get; set; }
        public float fHDTRate { get; set; }
        public float fHEVRate { get; set; }
        public float fHDGRate { get; set; }
        public float fGNGNSRate { get; set; }
        public float fGNGSARate { get; set; }
        public float fGLGSVRate { get; set; }
        public float fRTCM3Rate { get; set; }
        public float fDFXRate { get; set; }
        public float fROXRate { get; set; }
        public float fCMRRate { get; set; }
        public float fPASHRRate { get; set; }
        public float fPTSS1Rate { get; set; }
        public float fRTKSTATRate { get; set; }
        public float fGBSRate { get; set; }
        public float fALMRate { get; set; }
        public float fDTMRate { get; set; }
        public float fHDMRate { get; set; }
        /// <summary>
        /// The fBin rates share the scale and labels of the rates above, and Initialize(bool) and
        /// Copy reset and copy them together with the others.
        /// </summary>
        public float fBin1Rate { get; set; }
        public float fBin2Rate { get; set; }
        public float fBin62Rate { get; set; }
        public float fBin65Rate { get; set; }
        public float fBin66Rate { get; set; }
        public float fBin69Rate { get; set; }
        public float fBin76Rate { get; set; }
        public float fBin80Rate { get; set; }
        public float fBin89Rate { get; set; }
        public float fBin93Rate { get; set; }
        public float fBin94Rate { get; set; }
        public float fBin95Rate { get; set; }
        public float fBin96Rate { get; set; }
        public float fBin97Rate { get; set; }
        public float fBin98Rate { get; set; }
        public float fBin99Rate { get; set; }
        public float fBin100Rate { get; set; }

        /// <summary>
        /// Text view of iBaudRate. The getter prints plain digits with no grouping, so 115200 gives
        /// "115200". The setter uses int.Parse with the current culture: text that is not a whole
        /// number, such as "Auto" or "", throws FormatException, and null throws
        /// ArgumentNullException, leaving iBaudRate unchanged in both cases.
        /// </summary>
        public string sBaudRate
        {
            get
            {
                return iBaudRate.ToString();
            }
            set
            {
                iBaudRate = int.Parse(value);
            }
        }

        /// <summary>
        /// Text view of fGGARate; every string rate property below repeats this pattern for its own
        /// field. Reading returns the label from sGetPortRate, or "" when the stored float matches
        /// none of its values. Writing maps the label back through fSetPortRate, where unknown text
        /// stores 0 and so reads back as "Off".
        /// </summary>
        public string sGGARate
        {
            get
            {
                // Example: fGGARate = 0.5f reads as "2 sec", while fGGARate = 3 reads as ""
                // because 3 is not in the table.
                return sGetPortRate(fGGARate);
            }
            set
            {
                // Writing "  5 hz " is upper-cased and trimmed to "5 HZ" and stores 5. Writing
                // null throws NullReferenceException inside fSetPortRate before the field changes.
                fGGARate = fSetPortRate(value);
            }
        }

        public string sGLLRate
        {
            get
            {
                return sGetPortRate(fGLLRate);
            }
            set
            {
                fGLLRate = fSetPortRate(value);
            }
        }

        public string sGNSRate
        {
            get
            {
                return sGetPortRate(fGNSRate);
            }
            set
            {
                fGNSRate = fSetPortRate(value);
            }
        }

        public string sGRSRate
        {
            get
            {
                return sGetPortRate(fGRSRate);
            }
            set
            {
                fGRSRate = fSetPortRate(value);
            }
        }

        public string sGSARate
        {
            get
            {
                return sGetPortRate(fGSARate);
            }
            set
            {
                fGSARate = fSetPortRate(value);
            }
        }

        public string sGSTRate
        {
            get
            {
                return sGetPortRate(fGSTRate);
            }
            set
            {
                fGSTRate = fSetPortRate(value);
            }
        }

        public string sGSVRate
        {
            get
            {
                return sGetPortRate(fGSVRate);
            }
            set
            {
                fGSVRate = fSetPortRate(value);
            }
        }

        public string sRD1Rate
        {
            get
            {
                return sGetPortRate(fRD1Rate);
            }
            set
            {
                fRD1Rate = fSetPortRate(value);
            }
        }

        public string sRMCRate
        {
            get
            {
                return sGetPortRate(fRMCRate);
            }
            set
            {
                fRMCRate = fSetPortRate(value);
            }
        }

        public string sRRERate
        {
            get
            {
                return sGetPortRate(fRRERate);
            }
            set
            {
                fRRERate = fSetPortRate(value);
            }
        }

        public string sVTGRate
        {
            get
            {
                return sGetPortRate(fVTGRate);
            }
            set
            {
                fVTGRate = fSetPortRate(value);
            }
        }

        public string sZDARate
        {
            get
            {
                return sGetPortRate(fZDARate);
            }
            set
            {
                fZDARate = fSetPortRate(value);
            }
        }

        public string sHPRRate
        {
            get
            {
                return sGetPortRate(fHPRRate);
            }
            set
            {
                fHPRRate = fSetPortRate(value);
            }
        }

        public string sROTRate
        {
            get
            {
                return sGetPortRate(fROTRate);
            }
            set
            {
                fROTRate = fSetPortRate(value);
            }
        }

        public string sHDTRate
        {
            get
            {
                return sGetPortRate(fHDTRate);
            }
            set
            {
                fHDTRate = fSetPortRate(value);
            }
        }

        public string sHEVRate
        {
            get
            {
                return sGetPortRate(fHEVRate);
            }
            set
            {
                fHEVRate = fSetPortRate(value);
            }
        }

        public string sHDGRate
        {
            get
            {
                return sGetPortRate(fHDGRate);
            }
            set
            {
                fHDGRate = fSetPortRate(value);
            }
        }

        public string sGNGNSRate
        {
            get
            {
                return sGetPortRate(fGNGNSRate);
            }
            set
            {
                fGNGNSRate = fSetPortRate(value);
            }
        }

        public string sGNGSARate
        {
            get
            {
                return sGetPortRate(fGNGSARate);
            }
            set
            {
                fGNGSARate = fSetPortRate(value);
            }
        }

        public string sGLGSVRate
        {
            get
            {
                return sGetPortRate(fGLGSVRate);
            }
            set
            {
                fGLGSVRate = fSetPortRate(value);
            }
        }

        public string sRTCM3Rate
        {
            get
            {
                return sGetPortRate(fRTCM3Rate);
            }
            set
            {
                fRTCM3Rate = fSetPortRate(value);
            }
        }

        public string sDFXRate
        {
            get
            {
                return sGetPortRate(fDFXRate);
            }
            set
            {
                fDFXRate = fSetPortRate(value);
            }
        }

        public string sROXRate
        {
            get
            {
                return sGetPortRate(fROXRate);
            }
            set
            {
                fROXRate = fSetPortRate(value);
            }
        }

        public string sCMRRate
        {
            get
            {
                return sGetPortRate(fCMRRate);
            }
            set
            {
                fCMRRate = fSetPortRate(value);
            }
        }

        public string sPASHRRate
        {
            get
            {
                return sGetPortRate(fPASHRRate);
            }
            set
            {
                fPASHRRate = fSetPortRate(value);
            }
        }

        public string sPTSS1Rate
        {
            get
            {
                return sGetPortRate(fPTSS1Rate);
            }
            set
            {
                fPTSS1Rate = fSetPortRate(value);
            }
        }

        public string sRTKSTATRate
        {
            get
            {
                return sGetPortRate(fRTKSTATRate);
            }
            set
            {
                fRTKSTATRate = fSetPortRate(value);
            }
        }

        public string sGBSRate
        {
            get
            {
                return sGetPortRate(fGBSRate);
            }
            set
            {
                fGBSRate = fSetPortRate(value);
            }
        }

        public string sALMRate
        {
            get
            {
                return sGetPortRate(fALMRate);
            }
            set
            {
                fALMRate = fSetPortRate(value);
            }
        }

        public string sDTMRate
        {
            get
            {
                return sGetPortRate(fDTMRate);
            }
            set
            {
                fDTMRate = fSetPortRate(value);
            }
        }

        public string sHDMRate
        {
            get
            {
                return sGetPortRate(fHDMRate);
            }
            set
            {
                fHDMRate = fSetPortRate(value);
            }
        }

        /// <summary>
        /// Binary outputs accept the same labels as the text messages, from "Off" up to "20 Hz".
        /// </summary>
        public string sBin1Rate
        {
            get
            {
                return sGetPortRate(fBin1Rate);
            }
            set
            {
                fBin1Rate = fSetPortRate(value);
            }
        }

        public string sBin2Rate
        {
            get
            {
                return sGetPortRate(fBin2Rate);
            }
            set
            {
                fBin2Rate = fSetPortRate(value);
            }
        }

        public string sBin62Rate
        {
            get
            {
                return sGetPortRate(fBin62Rate);
            }
            set
            {
                fBin62Rate = fSetPortRate(value);
            }
        }

        public string sBin65Rate
        {
            get
            {
                return sGetPortRate(fBin65Rate);
            }
            set
            {
                fBin65Rate = fSetPortRate(value);
            }
        }

        public string sBin66Rate
        {
            get
            {
                return sGetPortRate(fBin66Rate);
            }
            set
            {
                fBin66Rate = fSetPortRate(value);
            }
        }

        public string sBin69Rate
        {
            get
            {
                return sGetPortRate(fBin69Rate);
            }
            set
            {
                fBin69Rate = fSetPortRate(value);
            }
        }

        public string sBin76Rate
        {
            get
            {
                return sGetPortRate(fBin76Rate);
            }
            set
            {
                fBin76Rate = fSetPortRate(value);
            }
        }

        public string sBin80Rate
        {
            get
            {
                return sGetPortRate(fBin80Rate);
            }
            set
            {
                fBin80Rate = fSetPortRate(value);
            }
        }

        public string sBin89Rate
        {
            get
            {
                return sGetPortRate(fBin89Rate);
            }
            set
            {
                fBin89Rate = fSetPortRate(value);
            }
        }

        public string sBin93Rate
        {
            get
            {
                return sGetPortRate(fBin93Rate);
            }
            set
            {
                fBin93Rate = fSetPortRate(value);
            }
        }

        public string sBin94Rate
        {
            get
            {
                return sGetPortRate(fBin94Rate);
            }
            set
            {
                fBin94Rate = fSetPortRate(value);
            }
        }

        public string sBin95Rate
        {
            get
            {
                return sGetPortRate(fBin95Rate);
            }
            set
            {
                fBin95Rate = fSetPortRate(value);
            }
        }

        public string sBin96Rate
        {
            get
            {
                return sGetPortRate(fBin96Rate);
            }
            set
            {
                fBin96Rate = fSetPortRate(value);
            }
        }

        public string sBin97Rate
        {
            get
            {
                return sGetPortRate(fBin97Rate);
            }
            set
            {
                fBin97Rate = fSetPortRate(value);
            }
        }

        public string sBin98Rate
        {
            get
            {
                return sGetPortRate(fBin98Rate);
            }
            set
            {
                fBin98Rate = fSetPortRate(value);
            }
        }

        public string sBin99Rate
        {
            get
            {
                return sGetPortRate(fBin99Rate);
            }
            set
            {
                fBin99Rate = fSetPortRate(value);
            }
        }

        /// <summary>
        /// Last of the string views. A new rate needs its float field, a string view like this one,
        /// and a line in both Initialize(bool) and Copy; otherwise it keeps its old value across a
        /// reset or a copy.
        /// </summary>
        public string sBin100Rate
        {
            get
            {
                return sGetPortRate(fBin100Rate);
            }
            set
            {
                fBin100Rate = fSetPortRate(value);
            }
        }
        #endregion

        /// <summary>
        /// Construction goes through Initialize(), so a new instance has iBaudRate 0 and every rate
        /// 0, which every string rate getter shows as "Off".
        /// </summary>
        public PortDataConfig()
        {
            Initialize();
        }

        #region Helper Functions

        /// <summary>
        /// Full reset, identical to Initialize(true): the speed and every rate go to 0.
        /// </summary>
        public void Initialize()
        {
            Initialize(true);
        }

        /// <summary>
        /// With ClearBaudRate false, only the message rates are zeroed, so a caller can turn off
        /// every output while the port keeps its current speed. With true, iBaudRate is set to 0 as
        /// well.
        /// </summary>
        public void Initialize(bool ClearBaudRate)
        {
            if (ClearBaudRate)
            {
                iBaudRate = 0;
            }
            fGGARate = 0;
            fGLLRate = 0;
            fGNSRate = 0;
            fGRSRate = 0;
            fGSARate = 0;
            fGSTRate = 0;
            fGSVRate = 0;
            fRD1Rate = 0;
            fRMCRate = 0;
            fRRERate = 0;
            fVTGRate = 0;
            fZDARate = 0;
            fHPRRate = 0;
            fROTRate = 0;
            fHDTRate = 0;
            fHEVRate = 0;
            fHDGRate = 0;
            fGNGNSRate = 0;
            fGNGSARate = 0;
            fGLGSVRate = 0;
            fRTCM3Rate = 0;
            fDFXRate = 0;
            fROXRate = 0;
            fCMRRate = 0;
            fPTSS1Rate = 0;
            fRTKSTATRate = 0;
            fPASHRRate = 0;
            fGBSRate = 0;
            fALMRate = 0;
            fDTMRate = 0;
            fHDMRate = 0;
            fBin1Rate = 0;
            fBin2Rate = 0;
            fBin62Rate = 0;
            fBin65Rate = 0;
            fBin66Rate = 0;
            fBin69Rate = 0;
            fBin76Rate = 0;
            fBin80Rate = 0;
            fBin89Rate = 0;
            fBin93Rate = 0;
            fBin94Rate = 0;
            fBin95Rate = 0;
            fBin96Rate = 0;
            fBin97Rate = 0;
            fBin98Rate = 0;
            fBin99Rate = 0;
            fBin100Rate = 0;

        }

        /// <summary>
        /// Takes every numeric field from inConfig, the baud rate included, by plain assignment.
        /// Because all of them are value types, later changes to either instance do not reach the
        /// other. A null inConfig throws NullReferenceException at the first assignment, before
        /// anything is changed.
        /// </summary>
        public void Copy(PortDataConfig inConfig)
        {
            iBaudRate = inConfig.iBaudRate;
            fGGARate = inConfig.fGGARate;
            fGLLRate = inConfig.fGLLRate;
            fGNSRate = inConfig.fGNSRate;
            fGRSRate = inConfig.fGRSRate;
            fGSARate = inConfig.fGSARate;
            fGSTRate = inConfig.fGSTRate;
            fGSVRate = inConfig.fGSVRate;
            fRD1Rate = inConfig.fRD1Rate;
            fRMCRate = inConfig.fRMCRate;
            fRRERate = inConfig.fRRERate;
            fVTGRate = inConfig.fVTGRate;
            fZDARate = inConfig.fZDARate;
            fHPRRate = inConfig.fHPRRate;
            fROTRate = inConfig.fROTRate;
            fHDTRate = inConfig.fHDTRate;
            fHEVRate = inConfig.fHEVRate;
            fHDGRate = inConfig.fHDGRate;
            fGNGNSRate = inConfig.fGNGNSRate;
            fGNGSARate = inConfig.fGNGSARate;
            fGLGSVRate = inConfig.fGLGSVRate;
            fRTCM3Rate = inConfig.fRTCM3Rate;
            fDFXRate = inConfig.fDFXRate;
            fROXRate = inConfig.fROXRate;
            fCMRRate = inConfig.fCMRRate;
            fPTSS1Rate = inConfig.fPTSS1Rate;
            fRTKSTATRate = inConfig.fRTKSTATRate;
            fPASHRRate = inConfig.fPASHRRate;
            fGBSRate = inConfig.fGBSRate;
            fALMRate = inConfig.fALMRate;
            fDTMRate = inConfig.fDTMRate;
            fHDMRate = inConfig.fHDMRate;
            fBin1Rate = inConfig.fBin1Rate;
            fBin2Rate = inConfig.fBin2Rate;
            fBin62Rate = inConfig.fBin62Rate;
            fBin65Rate = inConfig.fBin65Rate;
            fBin66Rate = inConfig.fBin66Rate;
            fBin69Rate = inConfig.fBin69Rate;
            fBin76Rate = inConfig.fBin76Rate;
            fBin80Rate = inConfig.fBin80Rate;
            fBin89Rate = inConfig.fBin89Rate;
            fBin93Rate = inConfig.fBin93Rate;
            fBin94Rate = inConfig.fBin94Rate;
            fBin95Rate = inConfig.fBin95Rate;
            fBin96Rate = inConfig.fBin96Rate;
            fBin97Rate = inConfig.fBin97Rate;
            fBin98Rate = inConfig.fBin98Rate;
            fBin99Rate = inConfig.fBin99Rate;
            fBin100Rate = inConfig.fBin100Rate;
        }

        /// <summary>
        /// Maps a stored rate to its label by exact float equality, so only values equal to these
        /// literals get a name. Values written through fSetPortRate always match, because it
        /// returns the same literals: "10 sec" stores 0.1f and reads back as "10 sec". Any other
        /// value, such as 3 or 0.3, falls through to "".
        /// </summary>
        private string sGetPortRate(float fRate)
        {
            // 0 is checked first, so a rate that was never set, or was cleared by Initialize,
            // shows as "Off".
            if (fRate == 0) return "Off";
            if (fRate == 0.1f) return "10 sec";
            if (fRate == 0.2f) return "5 sec";
            if (fRate == 0.25f) return "4 sec";
            if (fRate == 0.5f) return "2 sec";
            if (fRate == 1) return "1 Hz";
            if (fRate == 2) return "2 Hz";
            if (fRate == 4) return "4 Hz";
            if (fRate == 5) return "5 Hz";
            if (fRate == 10) return "10 Hz";
            if (fRate == 20) return "20 Hz";  // This is mostly for Binary ports.
            // Returns empty text rather than a number, so a caller displaying the label shows a
            // blank for any rate outside the table.
            return "";
        }

        /// <summary>
        /// Inverse of sGetPortRate. The text is upper-cased and trimmed, then must match one label
        /// exactly, with a single space between number and unit. "10 sec" gives 0.1 and "1 Hz"
        /// gives 1, but "10sec" or "1  Hz" match nothing and give 0, the same value as "Off". Null
        /// input throws NullReferenceException at the ToUpper call.
        /// </summary>
        private float fSetPortRate(string fRate)
        {
            fRate = fRate.ToUpper().Trim();
            if (fRate == "OFF") return 0;
            // Each value returned here is the same literal sGetPortRate compares against, which
            // lets every label survive a write and read unchanged.
            if (fRate == "10 SEC") return 0.1f;
            if (fRate == "5 SEC") return 0.2f;
            if (fRate == "4 SEC") return 0.25f;
            if (fRate == "2 SEC") return 0.5f;
            if (fRate == "1 HZ") return 1;
            if (fRate == "2 HZ") return 2;
            if (fRate == "4 HZ") return 4;
            if (fRate == "5 HZ") return 5;
            if (fRate == "10 HZ") return 10;
            if (fRate == "20 HZ") return 20;
            // Any unrecognised text, empty text included, ends here and turns the message off.
            return 0;  // Shouldn't happen.
        }
        #endregion
    }
}
