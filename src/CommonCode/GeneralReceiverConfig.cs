/*
 * Holds one receiver's general settings as plain flags and strings, with a few properties that
 * translate between stored values and display text. Several string properties wrap numeric backing
 * values and parse or format them through cr.defaultNFI. SBASSelectedPRN and BindAltitudeAiding
 * map stored codes to labels and map those labels back on set, while DiffSource and DiffType
 * normalise or track changes as they are assigned. The constructor calls Initialize, so the stored
 * string properties start as "" or "NO" rather than null. Copy assigns another instance's values
 * one by one, and DiffSource and DiffType go through their setters there, so their side effects
 * run during a copy.
 */
using System;

namespace CommonCode
{
    public class GeneralReceiverConfig
    {
        /// <summary>
        /// One flag per output or correction format; Initialize clears these to false and Copy
        /// carries them over.
        /// </summary>
        public bool IncludeROX { get; set; }
        public bool IncludeCMR { get; set; }
        public bool IncludeSBAS { get; set; }
        public bool IncludeDFX { get; set; }
        public bool IncludeRTCM2 { get; set; }
        public bool IncludeRTCM3 { get; set; }
        public bool IncludeOmniVBS { get; set; }
        public bool IncludeOmniHP { get; set; }
        public bool IncludeEDIF { get; set; }

        public Boolean IncludeGNSSOut_GPS { get; set; }
        public Boolean IncludeGNSSOut_GLONASS { get; set; }

        public bool IncludeRTCM3_1004 { get; set; }
        public bool IncludeRTCM3_1005 { get; set; }
        public bool IncludeRTCM3_1006 { get; set; }
        public bool IncludeRTCM3_1007 { get; set; }
        public bool IncludeRTCM3_1008 { get; set; }
        public bool IncludeRTCM3_1012 { get; set; }
        public bool IncludeRTCM3_1033 { get; set; }

        /// <summary>
        /// Supplies defaultNFI, the number format used when parsing MaskAngle and when converting
        /// latitude, longitude and FrequencySetup.
        /// </summary>
        private CommonResources cr = new CommonResources();

        public int iCurrentBaudRate { get; set; }
        public int iMaskAngle { get; set; }
        /// <summary>
        /// Text view of iMaskAngle: int.Parse with cr.defaultNFI throws on non-integer text such as
        /// "10.5", and the getter formats with the current culture.
        /// </summary>
        public string MaskAngle
        {
            get { return iMaskAngle.ToString(); }
            set { iMaskAngle = int.Parse(value, cr.defaultNFI); }
        }
        public string FrequencyBitRate { get; set; }
        public string MaxDiffAge { get; set; }
        public string Thisport { get; set; }
        private string _myDiffSource = "";
        /// <summary>
        /// Stores "WAAS" as "SBAS", so reading back after setting "WAAS" returns "SBAS"; any other
        /// value is kept as given.
        /// </summary>
        public string DiffSource
        {
            get { return _myDiffSource;}
            set {
                if (value == "WAAS")
                {
                    _myDiffSource = "SBAS";
                } else {
                    _myDiffSource = value;
                }
            }
        }
        private string _myDiffType = "";
        /// <summary>
        /// Raises DiffTypeChanged only when an already non-empty type is replaced by a different
        /// one. The first assignment from "" (for example "" to "RTCM") leaves the flag alone,
        /// while "RTCM" to "CMR" or "RTCM" to "" sets it. Nothing here clears the flag; Initialize
        /// and Copy overwrite it afterwards.
        /// </summary>
        public string DiffType
        {
            get { return _myDiffType; }
            set
            {
                if (_myDiffType != value)
                {
                    if (_myDiffType != "")
                    {
                        _myDiffType = value;
                        DiffTypeChanged = true;
                    }
                    else
                    {
                        _myDiffType = value;
                    }
                }
            }
        }
        public Boolean DiffTypeChanged { get; set; }
        public string DiffMode { get; set; }

        public string UsedL1Sats { get; set; }
        public string UsedL2Sats { get; set; }
        public string UsedG1Sats { get; set; }
        public string UsedG2Sats { get; set; }
        public string SmoothingTime { get; set; }
        public string GGAALLGNSSNMEA { get; set; }
        public string BaseMode { get; set; }
        public string FixedLocationMode { get; set; }
        public string ForestMode { get; set; }
        public string GlofixMode { get; set; }
        public string GPSOnlyMode { get; set; }
        public string L1OnlyMode { get; set; }
        public string MixedMode { get; set; }
        public string NullNMEAMode { get; set; }
        public string SBASNoRTKMode { get; set; }
        public string SBASRMode { get; set; }
        public string SuretrackMode { get; set; }
        public string TimekeepMode { get; set; }
        public string TunnelMode { get; set; }
        public string Decimals { get; set; }
        public string Limit { get; set; }
        public string AltitudeAiding { get; set; }
        public string AidingNumericalValue { get; set; }
        public string SBASPRNS { get; set; }

        /// <summary>
        /// The getter turns the stored PRN list into a labelled group, testing the groups in the
        /// order WAAS, EGNOS, GAGAN, MSAS and appending ", AUTO" when AUTO is present. For example,
        /// "120,124,126,136,AUTO" reads as "EGNOS: 120, 124, 126, 136, AUTO". Matching is by
        /// substring, so the first group with any member present wins.
        /// </summary>
        public string SBASSelectedPRN
        {
            get
            {
                string AUTOstr = "";
                if (SBASPRNS.Contains("AUTO")) AUTOstr = ", AUTO";
                if (SBASPRNS.Contains("133") || SBASPRNS.Contains("135") || SBASPRNS.Contains("138")) return "WAAS: 133, 135, 138" + AUTOstr;
                if (SBASPRNS.Contains("120") || SBASPRNS.Contains("124") || SBASPRNS.Contains("126") || SBASPRNS.Contains("136")) return "EGNOS: 120, 124, 126, 136" + AUTOstr;
                if (SBASPRNS.Contains("127") || SBASPRNS.Contains("128")) return "GAGAN: 127, 128" + AUTOstr;
                if (SBASPRNS.Contains("129") || SBASPRNS.Contains("137")) return "MSAS: 129, 137" + AUTOstr;
                if (SBASPRNS.Contains("AUTO")) return "AUTO";
                return "";
            }
            // The setter accepts those labels back and stores the whole group without spaces, so
            // "GAGAN: 127, 128, AUTO" becomes "127,128,AUTO". AUTO alone stores "AUTO", and text
            // naming no known PRN and no AUTO leaves SBASPRNS unchanged.
            set
            {
                string AUTOstr = "";
                if ((value.Contains("AUTO")))
                {
                    AUTOstr = ",AUTO";       // can be AUTO alone or AUTO along with others
                    SBASPRNS = "AUTO";
                }
                if ((value.Contains("133")) || (value.Contains("135")) || (value.Contains("138")))
                {
                    SBASPRNS = "133,135,138" + AUTOstr;
                    return;
                }
                if ((value.Contains("120")) || (value.Contains("124")) || (value.Contains("126")) || (value.Contains("136")))
                {
                    SBASPRNS = "120,124,126,136" + AUTOstr;
                    return;
                }
                if ((value.Contains("127")) || (value.Contains("128")))
                {
                    SBASPRNS = "127,128" + AUTOstr;
                    return;
                }
                if ((value.Contains("129")) || (value.Contains("137")))
                {
                    SBASPRNS = "129,137" + AUTOstr;
                    return;
                }
            }
        }

        /// <summary>
        /// The getter maps the stored mode to a display label. SATS with AidingNumericalValue "4"
        /// is the one case that depends on the number, and it shows as "AUTO 2D/3D". Unknown modes
        /// read as "".
        /// </summary>
        public string BindAltitudeAiding
        {
            get
            {            
                if (AltitudeAiding == "NEVER")
                {
                    return "NEVER (3D ONLY)";
                }
                else if ((AltitudeAiding == "SATS") && (AidingNumericalValue == "4"))
                {
                    return "AUTO 2D/3D";
                }
                else if (AltitudeAiding == "SATS")
                {
                    return "SATS";
                }
                else if (AltitudeAiding == "SOMETIMES")
                {
                    return "SOMETIMES (PDOP)";
                }
                else if (AltitudeAiding == "ALWAYS")
                {
                    return "ALWAYS (ELL HGT)";
                }
                else
                {
                    return "";
                }
            }
            // The setter matches by prefix, so each label from the getter maps back: "SOMETIMES
            // (PDOP)" becomes SOMETIMES with an empty number, and "AUTO 2D/3D" becomes SATS with
            // "4". Only the AUTO branch sets a number, so SATS with any other number comes back
            // with the number cleared.
            set
            {
                if (value.StartsWith("NEVER"))
                {
                    AltitudeAiding = "NEVER";
                    AidingNumericalValue = "";
                }
                else if (value.StartsWith("AUTO"))
                {
                    AltitudeAiding = "SATS";
                    AidingNumericalValue = "4";
                }
                else if (value.StartsWith("SATS"))
                {
                    AltitudeAiding = "SATS";
                    AidingNumericalValue = "";
                }
                else if (value.StartsWith("SOMETIMES"))
                {
                    AltitudeAiding = "SOMETIMES";
                    AidingNumericalValue = "";
                }
                else if (value.StartsWith("ALWAYS"))
                {
                    AltitudeAiding = "ALWAYS";
                    AidingNumericalValue = "";
                }
                else
                {
                    AltitudeAiding = "";
                    AidingNumericalValue = "";
                }
            }
        }
        public string AirMode { get; set; }
        public float fApproximateLatitude { get; set; }
        public string ApproximateLatitude
        {
            get { return fApproximateLatitude.ToString(cr.defaultNFI); }
            // Both ways use cr.defaultNFI, so the text keeps its decimal point under any culture.
            set { fApproximateLatitude = float.Parse(value, cr.defaultNFI); }
        }
        public float fApproximateLongitude { get; set; }
        public string ApproximateLongitude
        {
            get { return fApproximateLongitude.ToString(cr.defaultNFI); }
            set { fApproximateLongitude = float.Parse(value, cr.defaultNFI); }
        }
        /// <summary>
        /// Private backing value for FrequencySetup; Copy reads it directly from the other
        /// instance.
        /// </summary>
        private float fFrequencySetup { get; set; }    // the current bit rate
        public string FrequencySetup
        {
            get { return fFrequencySetup.ToString(cr.defaultNFI); }
            set { fFrequencySetup = float.Parse(value, cr.defaultNFI); }
        }

        /// <summary>
        /// Runs Initialize, so a new instance has the same defaults as one that has been reset.
        /// </summary>
        public GeneralReceiverConfig()
        {
            Initialize();
        }

        /// <summary>
        /// Resets the settings: mode flags to "NO", most other text to "", numbers to 0 and format
        /// flags to false.
        /// </summary>
        public void Initialize()
        {
            UsedG1Sats = "0";
            UsedG2Sats = "0";
            UsedL1Sats = "0";
            UsedL2Sats = "0";
            Decimals = "";
            ForestMode = "NO";
            NullNMEAMode = "NO";
            Limit = "";
            iCurrentBaudRate = 0;
            MaxDiffAge = "";
            iMaskAngle = 0;
            FrequencyBitRate = "";
            Thisport = "";
            DiffSource = "";
            DiffType = "";
            DiffMode = "";
            SmoothingTime = "";
            TunnelMode = "NO";
            MixedMode = "NO";
            SBASRMode = "NO";
            TimekeepMode = "NO";
            GPSOnlyMode = "NO";
            GGAALLGNSSNMEA = "NO";
            BaseMode = "";
            GlofixMode = "NO";
            FixedLocationMode = "NO";
            L1OnlyMode = "NO";
            SBASNoRTKMode = "NO";
            SuretrackMode = "NO";
            AltitudeAiding = "";
            AidingNumericalValue = "";
            AirMode = "";
            fApproximateLatitude = 0;
            fApproximateLongitude = 0;
            fFrequencySetup = 0;
            // Must stay after the DiffType reset above, because clearing a non-empty DiffType sets
            // DiffTypeChanged and this line clears it again.
            DiffTypeChanged = false;
            SBASPRNS = "";
            IncludeROX = false;
            IncludeCMR = false;
            IncludeSBAS = false;
            IncludeDFX = false;
            IncludeRTCM2 = false;
            IncludeRTCM3 = false;
            IncludeOmniVBS = false;
            IncludeOmniHP = false;
            IncludeEDIF = false;
            IncludeGNSSOut_GPS = false;
            IncludeGNSSOut_GLONASS = false;
            IncludeRTCM3_1004 = false;
            IncludeRTCM3_1005 = false;
            IncludeRTCM3_1006 = false;
            IncludeRTCM3_1007 = false;
            IncludeRTCM3_1008 = false;
            IncludeRTCM3_1012 = false;
            IncludeRTCM3_1033 = false;
        }

        /// <summary>
        /// Copies inConfig's values onto this instance; inConfig must not be null. The DiffType
        /// assignment may raise DiffTypeChanged, and the later copy of that flag then overwrites it
        /// with inConfig's value.
        /// </summary>
        public void Copy(GeneralReceiverConfig inConfig)
        {
            Decimals = inConfig.Decimals;
            ForestMode = inConfig.ForestMode;
            NullNMEAMode = inConfig.NullNMEAMode;
            Limit = inConfig.Limit;
            iCurrentBaudRate = inConfig.iCurrentBaudRate;
            MaxDiffAge = inConfig.MaxDiffAge;
            iMaskAngle = inConfig.iMaskAngle;
            FrequencyBitRate = inConfig.FrequencyBitRate;
            Thisport = inConfig.Thisport;
            DiffSource = inConfig.DiffSource;
            DiffType = inConfig.DiffType;
            DiffMode = inConfig.DiffMode;
            SmoothingTime = inConfig.SmoothingTime;
            GPSOnlyMode = inConfig.GPSOnlyMode;
            TunnelMode = inConfig.TunnelMode;
            MixedMode = inConfig.MixedMode;
            SBASRMode = inConfig.SBASRMode;
            TimekeepMode = inConfig.TimekeepMode;
            GGAALLGNSSNMEA = inConfig.GGAALLGNSSNMEA;
            BaseMode = inConfig.BaseMode;
            GlofixMode = inConfig.GlofixMode;
            FixedLocationMode = inConfig.FixedLocationMode;
            L1OnlyMode = inConfig.L1OnlyMode;
            SBASNoRTKMode = inConfig.SBASNoRTKMode;
            SuretrackMode = inConfig.SuretrackMode;
            AltitudeAiding = inConfig.AltitudeAiding;
            AidingNumericalValue = inConfig.AidingNumericalValue;
            AirMode = inConfig.AirMode;
            fApproximateLatitude = inConfig.fApproximateLatitude;
            fApproximateLongitude = inConfig.fApproximateLongitude;
            fFrequencySetup = inConfig.fFrequencySetup;
            UsedL1Sats = inConfig.UsedL1Sats;
            UsedL2Sats = inConfig.UsedL2Sats;
            UsedG1Sats = inConfig.UsedG1Sats;
            UsedG2Sats = inConfig.UsedG2Sats;
            DiffTypeChanged = inConfig.DiffTypeChanged;
            // Copies the raw PRN list rather than going through SBASSelectedPRN, so AUTO-only
            // lists and unmatched lists carry over exactly.
            SBASPRNS = inConfig.SBASPRNS;
            IncludeROX = inConfig.IncludeROX;
            IncludeCMR = inConfig.IncludeCMR;
            IncludeSBAS = inConfig.IncludeSBAS;
            IncludeDFX = inConfig.IncludeDFX;
            IncludeRTCM2 = inConfig.IncludeRTCM2;
            IncludeRTCM3 = inConfig.IncludeRTCM3;
            IncludeOmniVBS = inConfig.IncludeOmniVBS;
            IncludeOmniHP = inConfig.IncludeOmniHP;
            IncludeEDIF = inConfig.IncludeEDIF;
            IncludeGNSSOut_GPS = inConfig.IncludeGNSSOut_GPS;
            IncludeGNSSOut_GLONASS = inConfig.IncludeGNSSOut_GLONASS;
            IncludeRTCM3_1004 = inConfig.IncludeRTCM3_1004;
            IncludeRTCM3_1005 = inConfig.IncludeRTCM3_1005;
            IncludeRTCM3_1006 = inConfig.IncludeRTCM3_1006;
            IncludeRTCM3_1007 = inConfig.IncludeRTCM3_1007;
            IncludeRTCM3_1008 = inConfig.IncludeRTCM3_1008;
            IncludeRTCM3_1012 = inConfig.IncludeRTCM3_1012;
            IncludeRTCM3_1033 = inConfig.IncludeRTCM3_1033;
        }
    }
}
