/*
 * Holds general settings as text: authorisation and power flags, a buzzer setting, tilt values and
 * calibration, Bluetooth and access-point details, UHF radio parameters, GSM link numbers, and
 * NTRIP and server credentials. Yes/no and on/off flags are private bools behind string properties
 * that convert through the four helpers at the end. Tilt is stored as floats behind text parsed
 * and formatted with cr.defaultNFI, and everything else is stored exactly as given. The
 * constructor runs Initialize, which gives every string property a non-null value so that the
 * getters and the radio checks never meet null. Copy takes all values over from another instance.
 */
using System;

namespace CommonCode
{
    public class S320GeneralConfig
    {
        #region Properties

        /// <summary>
        /// Each instance has its own CommonResources; the code shown uses only its defaultNFI
        /// number format, for the tilt strings.
        /// </summary>
        CommonResources cr = new CommonResources();

        #region Authorisation Settings
        /// <summary>
        /// Kept as raw text with no conversion, unlike the authorisation flags that follow.
        /// </summary>
        public string sGSMMode { get; set; }

        /// <summary>
        /// Authorisation flags start false and are exposed as "YES" or "NO". Any text other than
        /// "yes" in any case, with surrounding spaces allowed, stores false, so "", "Y" and "true"
        /// all give false. Writing null throws NullReferenceException in ConvertYesNoToBool.
        /// </summary>
        private bool bS320AuthBT = false;
        public string S320AuthBT
        {
            get
            {
                return ConvertBoolToYesNo(bS320AuthBT);
            }
            set
            {
                bS320AuthBT = ConvertYesNoToBool(value);
            }
        }
        private bool bS320AuthGSM = false;
        public string S320AuthGSM
        {
            get
            {
                return ConvertBoolToYesNo(bS320AuthGSM);
            }
            set
            {
                bS320AuthGSM = ConvertYesNoToBool(value);
            }
        }
        private bool bS320AuthUHFRadio = false;
        public string S320AuthUHFRadio
        {
            get
            {
                return ConvertBoolToYesNo(bS320AuthUHFRadio);
            }
            set
            {
                bS320AuthUHFRadio = ConvertYesNoToBool(value);
            }
        }
        private bool bS320AuthSD = false;
        public string S320AuthSD
        {
            get
            {
                return ConvertBoolToYesNo(bS320AuthSD);
            }
            set
            {
                bS320AuthSD = ConvertYesNoToBool(value);
            }
        }
        private bool bS320AuthBridge = false;
        public string S320AuthBridge
        {
            get
            {
                return ConvertBoolToYesNo(bS320AuthBridge);
            }
            set
            {
                bS320AuthBridge = ConvertYesNoToBool(value);
            }
        }
        /// <summary>
        /// The buzzer uses the ON/OFF helper pair instead of YES/NO, so it reads back "ON" or "OFF"
        /// and only "on" in any case turns it on.
        /// </summary>
        private bool bS320Buzzer = false;
        public string S320Buzzer
        {
            get
            {
                return ConvertBoolToOnOff(bS320Buzzer);
            }
            set
            {
                bS320Buzzer = ConvertOnOffToBool(value);
            }
        }
        public string S320UTCOffset { get; set; }
        /// <summary>
        /// The power-state flags are private auto-properties rather than fields, but work the same
        /// way: only the public ON/OFF strings below reach them from outside.
        /// </summary>
        private bool bS320PowerstateUHFRadio { get; set; }
        private bool bS320PowerstateGSM { get; set; }
        private bool bS320PowerstateBluetooth { get; set; }
        public string S320PowerstateUHFRadio
        {
            get
            {
                return ConvertBoolToOnOff(bS320PowerstateUHFRadio);
            }
            set
            {
                bS320PowerstateUHFRadio = ConvertOnOffToBool(value);
            }
        }
        public string S320PowerstateGSM
        {
            get
            {
                return ConvertBoolToOnOff(bS320PowerstateGSM);
            }
            set
            {
                bS320PowerstateGSM = ConvertOnOffToBool(value);
            }
        }
        public string S320PowerstateBluetooth
        {
            get
            {
                return ConvertBoolToOnOff(bS320PowerstateBluetooth);
            }
            set
            {
                bS320PowerstateBluetooth = ConvertOnOffToBool(value);
            }
        }
        /// <summary>
        /// Formatted into 4-2-2 digit groups by S320AuthExpiry. That property has no setter, so
        /// this int is the only writable form of the expiry.
        /// </summary>
        public int iS320AuthExpiry { get; set; }
        public string S320AuthExpiry
        {
            get
            {
                // The '#' placeholders fill from the right and skip missing digits. 12345678 gives
                // "1234-56-78", 1234567 gives "123-45-67", and 0 gives "--" because '#' prints no
                // zero.
                return string.Format("{0:####-##-##}", iS320AuthExpiry);
            }
        }
        #endregion

        #region Tilt Sensor
        /// <summary>
        /// Tilt values are parsed with cr.defaultNFI so the decimal separator does not depend on
        /// the user's culture. They are written back with ToString("0.0") using cr.defaultNFI,
        /// rounded to one decimal place, so 1.26 reads back as "1.3".
        /// </summary>
        public float fS320TiltX { get; set; }
        public string S320TiltX
        {
            get
            {
                return fS320TiltX.ToString("0.0", cr.defaultNFI);
            }
            set
            {
                // float.Parse throws FormatException on text that is not a number, including "",
                // which is why Initialize writes "0" here rather than the "" it uses elsewhere.
                // Null throws ArgumentNullException.
                fS320TiltX = float.Parse(value, cr.defaultNFI);
            }
        }
        public float fS320TiltY { get; set; }
        public string S320TiltY
        {
            get
            {
                return fS320TiltY.ToString("0.0", cr.defaultNFI);
            }
            set
            {
                fS320TiltY = float.Parse(value, cr.defaultNFI);
            }
        }
        /// <summary>
        /// Calibration values stay as raw text; only the reset request below is converted to a
        /// bool.
        /// </summary>
        public string S320CalibrateX { get; set; }
        public string S320CalibrateY { get; set; }
        public string S320ResetTiltCalibration
        {
            get
            {
                return ConvertBoolToYesNo(bS320ResetTiltCalibration);
            }
            set
            {
                bS320ResetTiltCalibration = ConvertYesNoToBool(value);
            }
        }
        /// <summary>
        /// Declared after its property, which C# allows. It starts false, so the property reads
        /// "NO" until "YES" is written.
        /// </summary>
        private bool bS320ResetTiltCalibration = false;
        #endregion

        #region Bluetooth
        public string BluetoothName { get; set; }
        public string BluetoothMAC { get; set; }
        public string BluetoothPIN { get; set; }
        #endregion

        #region Access Point
        public string AccessPointName { get; set; }
        public string AccessPointUsername { get; set; }
        public string AccessPointPassword { get; set; }
        #endregion

        #region UHF Radio Settings
        public string RadioVersion { get; set; }
        public string RadioPower { get; set; }
        public string RadioBaseOutput { get; set; }
        public string RadioMode { get; set; }
        public string RadioValidModes { get; set; }
        public string RadioChannel { get; set; }
        public string RadioFrequency { get; set; }
        public string RadioChannelSpacing { get; set; }
        /// <summary>
        /// Case-sensitive suffix test on the trimmed version text: "Radio NanoL400 " gives true and
        /// "Radio NANOL400" gives false. A null RadioVersion throws NullReferenceException;
        /// Initialize sets it to "", so a new instance returns false.
        /// </summary>
        public bool Is400MHzRadio
        {
            get
            {
                if (RadioVersion.Trim().EndsWith("NanoL400")) return true;
                else return false;
            }
        }
        /// <summary>
        /// Same suffix test, but the suffix is upper case, so "NANO920A" gives true while
        /// "Nano920A" gives false.
        /// </summary>
        public bool Is900MHzRadio
        {
            get
            {
                if (RadioVersion.Trim().EndsWith("NANO920A")) return true;
                else return false;
            }
        }
        #endregion

        #region GSM Settings
        public string GSMIP { get; set; }
        public string GSMStatus { get; set; }
        public string DirectIP { get; set; }
        public string DirectPort { get; set; }
        public string LINKPhoneNumber { get; set; }
        public string LINKNumber1 { get; set; }
        public string LINKNumber2 { get; set; }
        public string LINKNumber3 { get; set; }
        public string LINKName1 { get; set; }
        public string LINKName2 { get; set; }
        public string LINKName3 { get; set; }

        /// <summary>
        /// The link status flags follow the same ON/OFF pattern as the power states, with private
        /// backing properties.
        /// </summary>
        private bool bLinkStatusMessages1 { get; set; }
        private bool bLinkStatusMessages2 { get; set; }
        private bool bLinkStatusMessages3 { get; set; }

        public string LinkStatusMessages1
        {
            get
            {
                return ConvertBoolToOnOff(bLinkStatusMessages1);
            }
            set
            {
                bLinkStatusMessages1 = ConvertOnOffToBool(value);
            }
        }

        public string LinkStatusMessages2
        {
            get
            {
                return ConvertBoolToOnOff(bLinkStatusMessages2);
            }
            set
            {
                bLinkStatusMessages2 = ConvertOnOffToBool(value);
            }
        }

        public string LinkStatusMessages3
        {
            get
            {
                return ConvertBoolToOnOff(bLinkStatusMessages3);
            }
            set
            {
                bLinkStatusMessages3 = ConvertOnOffToBool(value);
            }
        }

        #endregion

        #region Third Party Services Settings
        /// <summary>
        /// NTRIP and server settings are plain strings with no parsing here, so a port number stays
        /// text and is not range-checked.
        /// </summary>
        public string NTRIPUsername { get; set; }
        public string NTRIPPassword { get; set; }
        public string NTRIPMountPoint { get; set; }
        public string NTRIPAddress { get; set; }
        public string NTRIPPort { get; set; }

        public string ServerUsername { get; set; }
        public string ServerPassword { get; set; }
        public string ServerMountPoint { get; set; }
        public string ServerAddress { get; set; }
        public string ServerPort { get; set; }
        #endregion
        #endregion

        /// <summary>
        /// Initialize runs here, so every string property starts as "", the flags start false and
        /// the tilts start at 0, even if the caller never calls Initialize.
        /// </summary>
        public S320GeneralConfig()
        {
            Initialize();
        }

        #region Helper Functions

        /// <summary>
        /// Resets through the public string properties. Flags written as "" convert to false and
        /// read back "NO" or "OFF", the tilts become 0 through "0", and the expiry becomes 0.
        /// </summary>
        public void Initialize()
        {
            S320AuthBT = "";
            S320AuthGSM = "";
            S320AuthUHFRadio = "";
            S320AuthSD = "";
            S320AuthBridge = "";
            S320Buzzer = "";
            S320UTCOffset = "";
            S320PowerstateUHFRadio = "";
            S320PowerstateGSM = "";
            S320PowerstateBluetooth = "";
            iS320AuthExpiry = 0;
            S320TiltX = "0";
            S320TiltY = "0";
            BluetoothName = "";
            BluetoothMAC = "";
            BluetoothPIN = "";
            AccessPointName = "";
            AccessPointUsername = "";
            AccessPointPassword = "";
            S320CalibrateX = "";
            S320CalibrateY = "";
            S320ResetTiltCalibration = "";
            RadioVersion = "";
            RadioPower = "";
            RadioBaseOutput = "";
            RadioMode = "";
            RadioValidModes = "";
            RadioChannel = "";
            RadioFrequency = "";
            RadioChannelSpacing = "";
            GSMIP = "";
            GSMStatus = "";
            sGSMMode = "";
            DirectIP = "";
            DirectPort = "";
            LINKPhoneNumber = "";
            LINKNumber1 = "";
            LINKNumber2 = "";
            LINKNumber3 = "";
            LINKName1 = "";
            LINKName2 = "";
            LINKName3 = "";
            LinkStatusMessages1 = "";
            LinkStatusMessages2 = "";
            LinkStatusMessages3 = "";
            NTRIPUsername = "";
            NTRIPPassword = "";
            NTRIPMountPoint = "";
            NTRIPAddress = "";
            NTRIPPort = "";
            ServerUsername = "";
            ServerPassword = "";
            ServerMountPoint = "";
            ServerAddress = "";
            ServerPort = "";
        }

        /// <summary>
        /// Copies through the string properties, so each flag is converted to text and back. Tilts
        /// are copied as one-decimal text and re-parsed, so precision beyond one decimal is lost.
        /// The tilt setter parses and the getter formats with cr.defaultNFI, so the text does not
        /// depend on the current culture. Nothing is shared with inConfig afterwards, because
        /// strings are immutable.
        /// </summary>
        public void Copy(S320GeneralConfig inConfig)
        {
            S320AuthBT = inConfig.S320AuthBT;
            S320AuthGSM = inConfig.S320AuthGSM;
            S320AuthUHFRadio = inConfig.S320AuthUHFRadio;
            S320AuthSD = inConfig.S320AuthSD;
            S320AuthBridge = inConfig.S320AuthBridge;
            S320Buzzer = inConfig.S320Buzzer;
            S320UTCOffset = inConfig.S320UTCOffset;
            S320PowerstateUHFRadio = inConfig.S320PowerstateUHFRadio;
            S320PowerstateGSM = inConfig.S320PowerstateGSM;
            S320PowerstateBluetooth = inConfig.S320PowerstateBluetooth;
            // The expiry is copied as the int, because its string form is read-only.
            iS320AuthExpiry = inConfig.iS320AuthExpiry;
            S320TiltX = inConfig.S320TiltX;
            S320TiltY = inConfig.S320TiltY;
            BluetoothName = inConfig.BluetoothName;
            BluetoothMAC = inConfig.BluetoothMAC;
            BluetoothPIN = inConfig.BluetoothPIN;
            AccessPointName = inConfig.AccessPointName;
            AccessPointUsername = inConfig.AccessPointUsername;
            AccessPointPassword = inConfig.AccessPointPassword;
            S320CalibrateX = inConfig.S320CalibrateX;
            S320CalibrateY = inConfig.S320CalibrateY;
            S320ResetTiltCalibration = inConfig.S320ResetTiltCalibration;
            RadioPower = inConfig.RadioPower;
            RadioVersion = inConfig.RadioVersion;
            RadioBaseOutput = inConfig.RadioBaseOutput;
            RadioMode = inConfig.RadioMode;
            RadioValidModes = inConfig.RadioValidModes;
            RadioChannel = inConfig.RadioChannel;
            RadioFrequency = inConfig.RadioFrequency;
            RadioChannelSpacing = inConfig.RadioChannelSpacing;
            GSMIP = inConfig.GSMIP;
            GSMStatus = inConfig.GSMStatus;
            sGSMMode = inConfig.sGSMMode;
            DirectIP = inConfig.DirectIP;
            DirectPort = inConfig.DirectPort;
            LINKPhoneNumber = inConfig.LINKPhoneNumber;
            LINKNumber1 = inConfig.LINKNumber1;
            LINKNumber2 = inConfig.LINKNumber2;
            LINKNumber3 = inConfig.LINKNumber3;
            LINKName1 = inConfig.LINKName1;
            LINKName2 = inConfig.LINKName2;
            LINKName3 = inConfig.LINKName3;
            LinkStatusMessages1 = inConfig.LinkStatusMessages1;
            LinkStatusMessages2 = inConfig.LinkStatusMessages2;
            LinkStatusMessages3 = inConfig.LinkStatusMessages3;
            NTRIPUsername = inConfig.NTRIPUsername;
            NTRIPPassword = inConfig.NTRIPPassword;
            NTRIPAddress = inConfig.NTRIPAddress;
            NTRIPMountPoint = inConfig.NTRIPMountPoint;
            NTRIPPort = inConfig.NTRIPPort;
            ServerUsername = inConfig.ServerUsername;
            ServerPassword = inConfig.ServerPassword;
            ServerAddress = inConfig.ServerAddress;
            ServerMountPoint = inConfig.ServerMountPoint;
            ServerPort = inConfig.ServerPort;
        }
        private string ConvertBoolToYesNo(bool input)
        {
            if (input) return "YES";
            return "NO";
        }
        /// <summary>
        /// Case-insensitive after trimming: " YES" and "yes" give true, and anything else, ""
        /// included, gives false.
        /// </summary>
        private bool ConvertYesNoToBool(string input)
        {
            if (input.ToUpper().Trim() == "YES") return true;
            return false;
        }
        /// <summary>
        /// Same rule for "ON": only that word, in any case and with spaces trimmed, gives true, so
        /// "OFF", "" and "1" all give false.
        /// </summary>
        private bool ConvertOnOffToBool(string input)
        {
            if (input.ToUpper().Trim() == "ON") return true;
            return false;
        }
        private string ConvertBoolToOnOff(bool input)
        {
            if (input) return "ON";
            return "OFF";
        }
        #endregion

    }
}
