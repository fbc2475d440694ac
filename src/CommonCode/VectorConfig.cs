/*
 * Holds heading, attitude and related receiver settings, most stored as strings and some as bools
 * exposed as YES/NO text. The YES/NO properties keep private bools and convert through
 * ConvertBoolToYesNo and ConvertYesNoToBool, so any text other than a trimmed, case-insensitive
 * "YES" is stored as false. Readings such as heading, pitch, roll, heave and rate of turn are
 * stored as numbers and formatted to two decimals on read, and Yaw combines the stored heading
 * with GPSDatabase.Instance.fCOG. The constructor runs Initialize, and Copy assigns another
 * instance's values, passing the flag-backed ones through their text properties.
 */
using System;

namespace CommonCode
{
    public class VectorConfig
    {
        public String RollConfig { get; set; }
        // This variable is bound to the roll/pitch parameter
        public string BindRollConfig
        {
            get
            {
                if (RollConfig.ToUpper() == "YES")
                    {
                    return "Roll";
                }
                else
                {
                    return "Pitch";
                }
            }
            set
            {
                if (value.ToUpper() == "ROLL")
                {
                    RollConfig = "YES";
                } 
                else 
                { 
                    RollConfig = "NO"; 
                }
            }
        }
        public bool MasterSNR { get; set; }
        public bool ValidHeading { get; set; }
        public bool HeadingFromGPS { get; set; }

        public String PTAU { get; set; }
		public String HTAU { get; set; }
        public String MSEP { get; set; }
        public String CSEP { get; set; }
        public String HRTAU { get; set; }
        public String SPDTAU { get; set; }

        public String HBias { get; set; }
        public String PBias { get; set; }
        public String COGTAU { get; set; }
        public String RAIMHPR { get; set; }

      // RAIM probabilities that can be set
        public String RAIMProbHPR { get; set; }
        public String RAIMProbFalse { get; set; }

        private bool bNMEAHE;
        /// <summary>
        /// Stored as a bool: "1", "HE" or "YES" (exact case) select "HE", and any other text
        /// selects "GP", so Initialize's "" reads back as "GP".
        /// </summary>
        public String NMEAHE
        {
            get {
                if (bNMEAHE == true)
                {
                    return "HE";
                }
                else
                {
                    return "GP";
                }
            }
            set {
                if ((value == "1") || (value == "HE") || (value == "YES"))
                {
                    bNMEAHE = true;
                }
                else
                {
                    bNMEAHE = false;
                }
            }
        }

        private Boolean bHIGHMP;
        /// <summary>
        /// Like the flag properties below, this keeps only a bool, so " yes " reads back as "YES"
        /// and "" or "ON" read back as "NO".
        /// </summary>
        public String HIGHMP
        {
            get {
				return ConvertBoolToYesNo(bHIGHMP);
            }
            set {
				bHIGHMP = ConvertYesNoToBool(value);
            }
        }
        private bool bGyroAid;
        public String GyroAid
        {
            get { 
                return ConvertBoolToYesNo(bGyroAid);
            }
            set {
                bGyroAid = ConvertYesNoToBool(value);
            }
        }
        private bool bExact;
        public String Exact
        {
            get
            {
                return ConvertBoolToYesNo(bExact);
            }
            set
            {
                bExact = ConvertYesNoToBool(value);
            }
        }
        bool bNegativeTilt;
        public String NegativeTilt
        {
            get { return ConvertBoolToYesNo(bNegativeTilt); }
            set { bNegativeTilt = ConvertYesNoToBool(value); }
        }
        bool bTiltAid;
        public String TiltAid
        {
            get { return ConvertBoolToYesNo(bTiltAid); }
            set { bTiltAid = ConvertYesNoToBool(value); }
        }
        bool bFlipBoard;
        public String FlipBoard
        {
            get { return ConvertBoolToYesNo(bFlipBoard); }
            set { bFlipBoard = ConvertYesNoToBool(value); }
        }

        bool bLevel;
        public String Level
        {
            get { return ConvertBoolToYesNo(bLevel); }
            set { bLevel = ConvertYesNoToBool(value); }
        }

        public float fHeading { get; set; }
        public string Heading
        {
            // The getter uses a fixed two-decimal format, and both the getter and the setter
            // use cr.defaultNFI.
            get { return fHeading.ToString("#0.00", cr.defaultNFI); }
            set { fHeading = float.Parse(value, cr.defaultNFI); }
        }
        public double dPitch { get; set; }
        public string Pitch
        {
            // Pitch, Roll and Heave have no setter and format with the current culture, unlike
            // Heading, so their decimal separator follows the culture.
            get { return dPitch.ToString("0.00"); }
        }
        public double dRoll { get; set; }
		public String Roll
		{
            get { return dRoll.ToString("0.00"); }
		}
        public double dHeave { get; set; }
        public string Heave
        {
            get { return dHeave.ToString("0.00"); }
        }
        /// <summary>
        /// Subtracts the stored heading from GPSDatabase.Instance.fCOG and wraps the difference
        /// into -180..180 with one 360-degree shift. For example, COG 350 and heading 10 give 340,
        /// shown as "-20.00"; COG 10 and heading 350 give -340, shown as "20.00". The final "" is
        /// reached only when the difference is NaN, since every other float meets one of the
        /// branches.
        /// </summary>
        public string Yaw
        {
            get {
                float fYaw = GPSDatabase.Instance.fCOG - fHeading;
                if (((fYaw >= 0.0) && (fYaw <= 180.0)) ||
                (((fYaw <= 0.0) && (fYaw >= -180.0))))
                {
                    return fYaw.ToString("0.00");
                }
                else if (fYaw > 180.0)
                {
                    fYaw = fYaw - 360;
                    return fYaw.ToString("0.00");
                }
                else if (fYaw < -180.0)
                {
                    fYaw = fYaw + 360;
                    return fYaw.ToString("0.00");
                }
            return "";
            }
        }
        public float fROT { get; set; }
        /// <summary>
        /// Reads PocketMaxRegistryHandler's ROTTypeIndex on each call. With index 0 the stored
        /// value is divided by 60 (fROT 120 gives "2.00"); with any other index it is shown
        /// unchanged.
        /// </summary>
        public string ROT
        {
            get { 
              if (PM3.PocketMaxRegistryHandler.Instance.ROTTypeIndex == 0)
              {
                    float fROT_RAD = fROT / 60;
                    return fROT_RAD.ToString("#0.00");
              }
              else
              {
                  return fROT.ToString("#0.00");
              }
            }
        }

        public String N2KMCODE { get; set; }
        public String N2KPCODE { get; set; }
        public String N2KModel { get; set; }
        public String N2KVersion { get; set; }

        public String QueryMode { get; set; }

        /// <summary>
        /// Supplies defaultNFI, used both when parsing Heading and when formatting it.
        /// </summary>
        private CommonResources cr = new CommonResources();

        public VectorConfig()
        {
            Initialize();
        }

        /// <summary>
        /// Resets numbers to 0 and text to "". The YES/NO and NMEAHE properties then read as "NO"
        /// and "GP", because "" converts to false.
        /// </summary>
        public void Initialize()
        {
            HeadingFromGPS = false;
            MasterSNR = false;
            ValidHeading = false;
            fHeading = 0;
            fROT = 0;
            COGTAU = "";
            CSEP = "";
            FlipBoard = "";
            GyroAid = "";
            HBias = "";
            dHeave = 0;
            HIGHMP = "";
            HRTAU = "";
			HTAU = "";
            Level = "";
            MSEP = "";
            NegativeTilt = "";
            PBias = "";
            dPitch = 0;
			PTAU = "";
            dRoll = 0;
			RollConfig = "";
            SPDTAU = "";
            TiltAid = "";
            N2KMCODE = "";
            N2KModel = "";
            N2KPCODE = "";
            N2KVersion = "";
            QueryMode = "";
            NMEAHE = "";
            Exact = "";

            RAIMHPR = "";
            RAIMProbHPR = "";
            RAIMProbFalse = "";
        }

        /// <summary>
        /// Copies inConfig's values onto this instance; inConfig must not be null. The flag-backed
        /// properties pass through their text form, which carries each bool over unchanged.
        /// </summary>
        public void Copy(VectorConfig inConfig)
        {
            HeadingFromGPS = inConfig.HeadingFromGPS;
            MasterSNR = inConfig.MasterSNR;
            ValidHeading = inConfig.ValidHeading;
            fHeading = inConfig.fHeading;
            fROT = inConfig.fROT;
            COGTAU = inConfig.COGTAU;
            CSEP = inConfig.CSEP;
            FlipBoard = inConfig.FlipBoard;
            GyroAid = inConfig.GyroAid;
            HBias = inConfig.HBias;
            dHeave = inConfig.dHeave;
            HIGHMP = inConfig.HIGHMP;
            HRTAU = inConfig.HRTAU;
			HTAU = inConfig.HTAU;
            Level = inConfig.Level;
            MSEP = inConfig.MSEP;
            NegativeTilt = inConfig.NegativeTilt;
            PBias = inConfig.PBias;
            dPitch = inConfig.dPitch;
			PTAU = inConfig.PTAU;
            dRoll = inConfig.dRoll;
			RollConfig = inConfig.RollConfig;
            SPDTAU = inConfig.SPDTAU;
            TiltAid = inConfig.TiltAid;
            N2KMCODE = inConfig.N2KMCODE;
            N2KModel = inConfig.N2KModel;
            N2KPCODE = inConfig.N2KPCODE;
            N2KVersion = inConfig.N2KVersion;
            QueryMode = inConfig.QueryMode;
            NMEAHE = inConfig.NMEAHE;
            Exact = inConfig.Exact;
            RAIMHPR = inConfig.RAIMHPR;
            // RAIM probabilities that can be set
            RAIMProbHPR = inConfig.RAIMProbHPR;
            RAIMProbFalse = inConfig.RAIMProbFalse;
        }

        private string ConvertBoolToOnOff(bool input)
        {
            if (input)
            {
                return "ON";
            }
            return "OFF";
        }
        private bool ConvertOnOffToBool(string input)
        {
            if (input.ToUpper().Trim() == "ON")
            {
                return true;
            }
            return false;
        }
        private string ConvertBoolToYesNo(bool input)
        {
            if (input) {
                return "YES";
            }
            return "NO";
        }
        
        	/// <summary>
        	/// Trims and upper-cases before comparing, so "Yes " counts as true; input must not be
        	/// null, since ToUpper is called on it.
        	/// </summary>
        	private bool ConvertYesNoToBool(string input) {
			if(input.ToUpper().Trim() == "YES") {
				return true;
			}
			return false;
		}
    }
}
