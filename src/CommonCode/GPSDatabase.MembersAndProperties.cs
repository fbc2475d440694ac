/*
 * Holds the state of a connected GPS receiver, with paired Original and Data copies of the
 * receiver, port, S320 and Vector settings. It also keeps per-channel SNR and SBAS arrays, a
 * reference position with its error lists, and base reference values. The reference and base
 * reference coordinates are shown and parsed as text in the degree and height format chosen by the
 * registry handler's DMSTypeIndex and HeightTypeIndex. GetDiffIncludeString and GetModesString
 * turn flags in DataRxConfig into comma-led token strings. The private constructor calls
 * Initialize, which clears or replaces the fields, so a new object and one reset later start from
 * the same values. CANPortDataLoggingConfig keeps one boolean per CAN log item, each also exposed
 * as "YES"/"NO" text, and all of them start enabled.
 */
using System.Collections.Generic;
using System;

namespace CommonCode
{
    /// <summary>
    /// Class to contain all the GPS data
    /// </summary>
    public sealed partial class GPSDatabase
    {
        #region Private Members
        //For port connect and for messages
        private string portName = "";

        //Common resources
        CommonResources cr = new CommonResources();

        //Original and New receiver config
        public GeneralReceiverConfig OriginalRxConfig = new GeneralReceiverConfig();
        /// <summary>
        /// DataRxConfig is the copy that GetDiffIncludeString and GetModesString read. Initialize
        /// resets both this and OriginalRxConfig, so after a reset the two hold the same starting
        /// values.
        /// </summary>
        public GeneralReceiverConfig DataRxConfig = new GeneralReceiverConfig();

        //Terminal Mode information
        private string _myTerminalData = "";
        /// <summary>
        /// Unlike _myTerminalData and _myLinkData, this public buffer is not cleared by Initialize,
        /// so its content survives a reset.
        /// </summary>
        public string TemporaryLinkOutputData = "";
        /// <summary>
        /// Cleared together with _myTerminalData by Initialize.
        /// </summary>
        private string _myLinkData = "";

        //Port Config information (current)
        public PortDataConfig DataConfigPortA = new PortDataConfig();
        /// <summary>
        /// Each port has a current config in this group and an Original copy in the next group, for
        /// the same eight ports A, B, C, U, T, BT1, BT2 and M.
        /// </summary>
        public PortDataConfig DataConfigPortB = new PortDataConfig();
        public PortDataConfig DataConfigPortC = new PortDataConfig();
        public PortDataConfig DataConfigPortU = new PortDataConfig();
        public PortDataConfig DataConfigPortT = new PortDataConfig();
        public PortDataConfig DataConfigBT1 = new PortDataConfig();
        public PortDataConfig DataConfigBT2 = new PortDataConfig();
        public PortDataConfig DataConfigPortM = new PortDataConfig();
        /// <summary>
        /// LogMessagesConfig and LogCANMessagesConfig have no Original counterpart among the
        /// fields.
        /// </summary>
        public PortDataConfig LogMessagesConfig = new PortDataConfig();
        /// <summary>
        /// A new CANPortDataLoggingConfig starts with all fifteen log items switched on, set by its
        /// constructor.
        /// </summary>
        public CANPortDataLoggingConfig LogCANMessagesConfig = new CANPortDataLoggingConfig();

        //Original Port Config information
        public PortDataConfig OriginalConfigPortA = new PortDataConfig();
        /// <summary>
        /// This group matches the current port group field for field, so a port's Original value
        /// can be compared with its current value.
        /// </summary>
        public PortDataConfig OriginalConfigPortB = new PortDataConfig();
        public PortDataConfig OriginalConfigPortC = new PortDataConfig();
        public PortDataConfig OriginalConfigPortU = new PortDataConfig();
        public PortDataConfig OriginalConfigPortT = new PortDataConfig();
        public PortDataConfig OriginalConfigBT1 = new PortDataConfig();
        public PortDataConfig OriginalConfigBT2 = new PortDataConfig();
        public PortDataConfig OriginalConfigPortM = new PortDataConfig();

        //S320 General config
        public S320GeneralConfig OriginalS320Config = new S320GeneralConfig();
        /// <summary>
        /// Initialize calls Initialize on both S320 copies, which brings them back to the same
        /// starting state.
        /// </summary>
        public S320GeneralConfig DataS320Config = new S320GeneralConfig();

        //Vector Config
        public VectorConfig OriginalVectorConfig = new VectorConfig();
        /// <summary>
        /// Both Vector copies are reset by Initialize in the same way as the S320 pair.
        /// </summary>
        public VectorConfig DataVectorConfig = new VectorConfig();

        /// <summary>
        /// Channel SNR Data class
        /// </summary>
        private class channelSNRdata
        {
            /// <summary>
            /// The seven arrays run in parallel: index i in each one describes the same channel,
            /// for indexes 0 to 15.
            /// </summary>
            public int[] iSV;
            public float[] fL1SNR;
            public float[] fL2SNR;
            public float[] fL5SNR;
            public int[] iElevation;
            public int[] iAzimuth;
            public int[] iStatus;

            /// <summary>
            /// The constructor calls Initialize, so a new object and a reset object take the same
            /// path.
            /// </summary>
            public channelSNRdata()
            {
                Initialize();
            }
            /// <summary>
            /// New arrays are allocated rather than the old ones being cleared. Code that kept a
            /// reference to an earlier array still sees the old values.
            /// </summary>
            public void Initialize()
            {
                iSV = new int[16];
                iElevation = new int[16];
                iAzimuth = new int[16];
                fL1SNR = new float[16];
                fL2SNR = new float[16];
                fL5SNR = new float[16];
                iStatus = new int[16];
                // The new arrays are already zero-filled, so this loop only writes the same zeros
                // again. All seven arrays hold 16 entries, one per channel.
                for (int i = 0; i < 16; i++)
                {
                    iSV[i] = iElevation[i] = iAzimuth[i] = iStatus[i] = 0;
                    fL1SNR[i] = fL2SNR[i] = fL5SNR[i] = 0;
                }
            }

        }

        /// <summary>
        /// Channel SBAS Data class
        /// </summary>
        private class channelSBASdata
        {
            /// <summary>
            /// Three parallel arrays: index i of iSV, iLongitude and iBER describes the same SBAS
            /// slot.
            /// </summary>
            public int[] iSV;
            public int[] iLongitude;
            public int[] iBER;
            public bool bAutomaticMode;

            public channelSBASdata()
            {
                Initialize();
            }
            /// <summary>
            /// As with the SNR data, a reset replaces the arrays instead of clearing them in place.
            /// </summary>
            public void Initialize()
            {
                iSV = new int[3];
                iLongitude = new int[3];
                iBER = new int[3];
                for (int i = 0; i < 3; i++)
                {
                    iSV[i] = iLongitude[i] = iBER[i] = 0;
                    // Automatic mode is set inside the loop, but it is a single flag and ends up
                    // true. There are three SBAS slots.
                    bAutomaticMode = true;
                }
            }

        }
        private string _mySaveStatusString = "";
        /// <summary>
        /// Public and not touched by Initialize, so a changed value stays in force across a reset.
        /// </summary>
        public int iPauseTime = 250;

        /// <summary>
        /// Starts true and is not reset by Initialize.
        /// </summary>
        private bool _myJshowMessagesUpdateEnabled = true;
        /// <summary>
        /// Cleared to an empty string by Initialize.
        /// </summary>
        private string _myTimeString = "";
        private string _myControlsLoadingStatus = "";

        /// <summary>
        /// Channel Data instances
        /// </summary>
        channelSNRdata _myChannelGPS_SNRs = new channelSNRdata();
        /// <summary>
        /// GLONASS uses the same 16-slot class as GPS, although iMaximumGLOChannels reports at most
        /// 12.
        /// </summary>
        channelSNRdata _myChannelGLO_SNRs = new channelSNRdata();
        /// <summary>
        /// Reset through its own Initialize during a database reset, which sets bAutomaticMode back
        /// to true.
        /// </summary>
        channelSBASdata _mySBASdata = new channelSBASdata();

        /// <summary>
        /// Structure position for known coordinates
        /// </summary>
        public struct stPosition
        {
            /// <summary>
            /// A value type, so copying an element of the known-coordinate array copies all four
            /// fields. The three elements Initialize creates start at zero with bInUse false.
            /// </summary>
            public double dLatitude;
            public double dLongitude;
            public float fHeight;
            public bool bInUse;
        }
        #endregion

        #region Private Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        private GPSDatabase()
        {
            // The constructor is private, so instances can only be created inside the class. It
            // runs Initialize after the field initializers, so any field that Initialize also sets
            // takes the Initialize value.
            Initialize();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Time when data was last received from a serial port or Internet
        /// </summary>
        public DateTime LastTimeDataReceived { get; set; }

        /// <summary>
        /// How long since last data was received?
        /// </summary>
        public int elapsedTimeInSeconds
        {
            // Convert.ToInt32 rounds to the nearest whole number, with halves going to the even
            // number. So 90.6 s gives 91 and 2.5 s gives 2. A LastTimeDataReceived later than now
            // gives a negative result.
            get
            {
                try
                {
                    if (this.LastTimeDataReceived != System.DateTime.MinValue)
                    {
                        // The elapsed time is rounded to whole seconds. The try returns 0 if the
                        // conversion overflows. MinValue means no data has arrived yet, so that
                        // case also reports 0 rather than a huge age.
                        return System.Convert.ToInt32((System.DateTime.Now - this.LastTimeDataReceived).TotalSeconds);
                    }
                    else
                    {
                        return 0;
                    }
                }
                catch (Exception)
                {
                    //Just a precaution
                    return 0;
                }
            }
        }

        /// <summary>
        /// The text form of the reference latitude. The getter formats it and the setter parses it
        /// in the style picked by DMSTypeIndex: 0 is degrees minutes seconds, 1 is degrees and
        /// decimal minutes, and 2 (or any other value, for the getter) is decimal degrees. Setting
        /// the text does not set ReferenceSet.
        /// </summary>
        public string sReferenceLatitude
        {
            get
            {
                // Until ReferenceSet is true the text getters show "Not set" in place of the
                // stored number. Initialize clears the flag along with the coordinates.
                if (ReferenceSet == false)
                {
                    return "Not set";
                }
                double value;
                switch (PM3.PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    // For -33.5125: the fraction .5125 × 60 gives 30.75 minutes, so minutes are 30
                    // and .75 × 60 gives 45 seconds. The result is "-33 30 45", separated by
                    // spaces, which the setter splits apart again.
                    case 0:
                        //Degrees minutes seconds
                        value = (Math.Abs(_myReferenceLatitude) - (int)Math.Abs(_myReferenceLatitude)) * 60;
                        // Seconds are taken from the fractional minutes before those minutes are
                        // truncated on the next line, so the order of these two lines matters.
                        double valueSeconds = ((value - (int)value)) * 60;
                        value = (int)value;
                        // The degree part is cast to int, which truncates toward zero, so the sign
                        // is written separately to keep a latitude between -1 and 0 negative.
                        return (_myReferenceLatitude < 0 ? "-" : "") + ((int)Math.Abs(_myReferenceLatitude)).ToString() + " " + ((int)value).ToString("0#") + " " + valueSeconds.ToString("0#.#####");
                    // For 33.5125 this gives "33 30.75". The "0#" part pads the minutes to two
                    // digits, so 5.5 minutes shows as "05.5".
                    case 1:
                        //Deg mins
                        value = (Math.Abs(_myReferenceLatitude) - (int)Math.Abs(_myReferenceLatitude)) * 60;
                        return (_myReferenceLatitude < 0 ? "-" : "") + ((int)Math.Abs(_myReferenceLatitude)).ToString() + " " + value.ToString("0#.######");
                    case 2:
                        //Decimal degrees
                    default:
                        // Every digit place in this format is optional, so 0.5 shows as ".5" and a
                        // latitude of exactly zero formats as an empty string.
                        return _myReferenceLatitude.ToString("###.########");
                }
            }
            // The parse uses cr.userNFI for the decimal separator, while the getters format with
            // the current culture.
            set
            {
                try
                {
                    switch (PM3.PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                    {
                        case 0:

                            string[] DMSvalue;
                            DMSvalue = value.Split(new Char[] { '\'', '"', '°', ' ' });
                            // The degrees are parsed first because their sign decides whether the
                            // minutes and seconds are added or subtracted.
                            _myReferenceLatitude = Convert.ToDouble(DMSvalue[0], cr.userNFI);
                            // A negative degree value means the minutes and seconds must be
                            // subtracted, not added. "-33 30 45" becomes -33 - 0.5 - 0.0125 =
                            // -33.5125. A text of "-0 30 0" is treated as negative and gives
                            // -0.5.
                            if (_myReferenceLatitude >= 0 && !DMSvalue[0].StartsWith("-"))
                            {
                                //positive
                                _myReferenceLatitude += Convert.ToDouble(DMSvalue[1], cr.userNFI) / 60.0;
                                // "33 30 45" gives 33 + 30/60 + 45/3600 = 33.5125. Parts after the
                                // third one are ignored.
                                _myReferenceLatitude += Convert.ToDouble(DMSvalue[2], cr.userNFI) / 3600.0;
                            }
                            else
                            {
                                //negative
                                _myReferenceLatitude += -1.0 * (Convert.ToDouble(DMSvalue[1], cr.userNFI) / 60.0 + Convert.ToDouble(DMSvalue[2], cr.userNFI) / 3600.0);
                            }
                            break;
                        case 1:
                            // Degrees-minutes form has no seconds part, so the double quote is not
                            // a separator here. Any element after the minutes is ignored.
                            DMSvalue = value.Split(new Char[] { '\'', '°', ' ' });
                            _myReferenceLatitude = Convert.ToDouble(DMSvalue[0], cr.userNFI);
                            // The same sign rule as the seconds form: "-12 15" gives -12 - 0.25 =
                            // -12.25.
                            if (_myReferenceLatitude >= 0 && !DMSvalue[0].StartsWith("-"))
                            {
                                //positive
                                _myReferenceLatitude += Convert.ToDouble(DMSvalue[1], cr.userNFI) / 60.0;
                            }
                            else
                            {
                                //negative
                                _myReferenceLatitude += -1.0 * (Convert.ToDouble(DMSvalue[1], cr.userNFI) / 60.0);
                            }
                            break;
                        case 2:
                            // Decimal degrees are parsed with the user's number format, so the
                            // decimal separator depends on cr.userNFI. Index values other than 0,
                            // 1 and 2 fall through the switch and leave the stored value
                            // unchanged.
                            _myReferenceLatitude = Convert.ToDouble(value, cr.userNFI);
                            break;
                    }

                }
                catch (Exception)
                {
                    // Any parse failure, including too few parts, a bad number or a null value,
                    // sets the latitude to 0 rather than keeping the old value. A later get then
                    // shows 0 and gives no sign of the failure.
                    _myReferenceLatitude = 0;
                }
            }
        }
        /// <summary>
        /// The raw stored degrees, with no ReferenceSet check and no formatting. The setter only
        /// writes when the value differs.
        /// </summary>
        public double dReferenceLatitude
        {
            get
            {
                return _myReferenceLatitude;
            }
            set
            {
                if (_myReferenceLatitude != value)
                {
                    _myReferenceLatitude = value;
                }
            }
        }
        /// <summary>
        /// Formats and parses exactly like sReferenceLatitude, but on the longitude field.
        /// </summary>
        public string sReferenceLongitude
        {
            get
            {
                if (ReferenceSet == false)
                {
                    return "Not set";
                }
                double value;
                switch (PM3.PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0:
                        //Degrees minutes seconds
                        value = (Math.Abs(_myReferenceLongitude) - (int)Math.Abs(_myReferenceLongitude)) * 60;
                        double valueSeconds = ((value - (int)value)) * 60;
                        value = (int)value;
                        // For -117.25 this gives "-117 15 00": the seconds are zero and the "0#"
                        // pattern pads them to two digits.
                        return (_myReferenceLongitude < 0 ? "-" : "") + ((int)Math.Abs(_myReferenceLongitude)).ToString() + " " + ((int)value).ToString("0#") + " " + valueSeconds.ToString("0#.#####");
                    case 1:
                        //Deg mins
                        value = (Math.Abs(_myReferenceLongitude) - (int)Math.Abs(_myReferenceLongitude)) * 60;
                        return (_myReferenceLongitude < 0 ? "-" : "") + ((int)Math.Abs(_myReferenceLongitude)).ToString() + " " + value.ToString("0#.######");
                    case 2:
                        //Decimal degrees
                    default:
                        return _myReferenceLongitude.ToString("###.########");
                }
            }
            set
            {
                try
                {
                    switch (PM3.PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                    {
                        case 0:

                            string[] DMSvalue;
                            DMSvalue = value.Split(new Char[] { '\'', '"', '°', ' ' });
                            _myReferenceLongitude = Convert.ToDouble(DMSvalue[0], cr.userNFI);
                            // Same sign test as for latitude, so a text such as "-0 30 0" still
                            // comes out negative.
                            if (_myReferenceLongitude >= 0 && !DMSvalue[0].StartsWith("-"))
                            {
                                //positive
                                _myReferenceLongitude += Convert.ToDouble(DMSvalue[1], cr.userNFI) / 60.0 + Convert.ToDouble(DMSvalue[2], cr.userNFI) / 3600.0;
                            }
                            else
                            {
                                //negative
                                _myReferenceLongitude += -1.0 * (Convert.ToDouble(DMSvalue[1], cr.userNFI) / 60.0 + Convert.ToDouble(DMSvalue[2], cr.userNFI) / 3600.0);
                            }
                            break;
                        case 1:
                            // As in the latitude setter, the double quote is not a separator in
                            // the degrees-minutes form.
                            DMSvalue = value.Split(new Char[] { '\'', '°', ' ' });
                            _myReferenceLongitude = Convert.ToDouble(DMSvalue[0], cr.userNFI);
                            if (_myReferenceLongitude >= 0 && !DMSvalue[0].StartsWith("-"))
                            {
                                //positive
                                _myReferenceLongitude += Convert.ToDouble(DMSvalue[1], cr.userNFI) / 60.0;
                            }
                            else
                            {
                                //negative
                                _myReferenceLongitude += -1.0 * (Convert.ToDouble(DMSvalue[1], cr.userNFI) / 60.0);
                            }
                            break;
                        case 2:
                            // Decimal degrees. An unknown DMSTypeIndex leaves the stored longitude
                            // as it was.
                            _myReferenceLongitude = Convert.ToDouble(value, cr.userNFI);
                            break;
                    }

                }
                catch (Exception)
                {
                    // Any parse failure sets the longitude to 0, so the old value is lost.
                    _myReferenceLongitude = 0;
                }
            }
        }
        public double dReferenceLongitude
        {
            get
            {
                return _myReferenceLongitude;
            }
            set
            {
                if (_myReferenceLongitude != value)
                {
                    _myReferenceLongitude = value;
                }
            }
        }
        /// <summary>
        /// Stored in metres. With HeightTypeIndex 0 the getter shows metres, and with any other
        /// value it shows feet. For 100 m it shows 328.08399 rounded by "#.###" to "328.084". A
        /// zero height formats as an empty string.
        /// </summary>
        public string sReferenceHeight
        {
            get
            {
                if (ReferenceSet == false)
                {
                    return "Not set";

                }
                if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                {
                    //Meters
                    return _myReferenceHeight.ToString("#.###");
                }
                else
                {
                    //Feet
                    return ((double)(_myReferenceHeight * 3.2808399)).ToString("#.###");
                }
            }
            // With HeightTypeIndex other than 0 the text is taken as feet and divided by 3.28084,
            // so "328.084" is stored as about 100 m.
            set
            {
                try
                {
                    if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                    {
                        //Meters
                        _myReferenceHeight = float.Parse(value, cr.userNFI);
                    }
                    else
                    {
                        //Feet
                        _myReferenceHeight = float.Parse(value, cr.userNFI) / 3.28084f;

                    }
                }
                catch (Exception)
                {
                    // A bad or null text sets the height to 0 rather than keeping the previous
                    // height.
                    _myReferenceHeight = 0;
                }
            }
        }
        /// <summary>
        /// Raw metres, with no unit conversion and no ReferenceSet check.
        /// </summary>
        public float fReferenceHeight
        {
            get
            {
                return _myReferenceHeight;
            }
            set
            {
                if (_myReferenceHeight != value)
                {
                    _myReferenceHeight = value;
                }
            }
        }

        /// <summary>
        /// Clears the stored reference error lists in place. References already taken from
        /// lRefErrorLat, lRefErrorLon and lRefErrorHgt therefore see them empty.
        /// </summary>
        public void vResetRefErrorLists()
        {
            // Clear keeps the same list objects. Initialize instead creates new lists, so a
            // reference taken before a reset no longer matches the stored one.
            _myReferenceLatError.Clear();
            _myReferenceLonError.Clear();
            _myReferenceHgtError.Clear();
        }
        /// <summary>
        /// Returns the live list, not a copy. A caller that adds to it changes the stored data.
        /// </summary>
        public List<float> lRefErrorLat
        {
            get
            {
                return _myReferenceLatError;
            }
        }
        /// <summary>
        /// Like lRefErrorLat, this returns the stored list itself.
        /// </summary>
        public List<float> lRefErrorLon
        {
            get
            {
                return _myReferenceLonError;
            }
        }
        /// <summary>
        /// Also the stored list, so Clear through vResetRefErrorLists empties it for every holder.
        /// </summary>
        public List<float> lRefErrorHgt
        {
            get
            {
                return _myReferenceHgtError;
            }
        }
        /// <summary>
        /// The base reference has no set flag: its getters always format the stored number, even
        /// right after Initialize zeroes it.
        /// </summary>
        public double BaseReferenceLatitude
        {
            get { return _myBaseReferenceLatitude; }
            set
            {
                if (_myBaseReferenceLatitude != value)
                {
                    _myBaseReferenceLatitude = value;
                }
            }
        }
        /// <summary>
        /// Read-only text form using the same DMSTypeIndex formats as sReferenceLatitude. After a
        /// reset the degrees-minutes-seconds form shows "0 00 00" instead of "Not set".
        /// </summary>
        public string sBaseReferenceLatitude
        {
            get
            {
                double value;
                switch (PM3.PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0:
                        //Degrees minutes seconds
                        value = (Math.Abs(_myBaseReferenceLatitude) - (int)Math.Abs(_myBaseReferenceLatitude)) * 60;
                        double valueSeconds = ((value - (int)value)) * 60;
                        value = (int)value;
                        return (_myBaseReferenceLatitude < 0 ? "-" : "") + ((int)Math.Abs(_myBaseReferenceLatitude)).ToString() + " " + ((int)value).ToString("0#") + " " + valueSeconds.ToString("0#.#####");
                    case 1:
                        //Deg mins
                        value = (Math.Abs(_myBaseReferenceLatitude) - (int)Math.Abs(_myBaseReferenceLatitude)) * 60;
                        return (_myBaseReferenceLatitude < 0 ? "-" : "") + ((int)Math.Abs(_myBaseReferenceLatitude)).ToString() + " " + value.ToString("0#.######");
                    case 2:
                        //Decimal degrees
                    default:
                        return _myBaseReferenceLatitude.ToString("###.########");
                }
            }
        }
        /// <summary>
        /// Raw base longitude in degrees. The setter writes only on a change.
        /// </summary>
        public double BaseReferenceLongitude
        {
            get { return _myBaseReferenceLongitude; }
            set
            {
                if (_myBaseReferenceLongitude != value)
                {
                    _myBaseReferenceLongitude = value;
                }
            }
        }
        /// <summary>
        /// Same read-only formatting as sBaseReferenceLatitude, applied to the base longitude.
        /// </summary>
        public string sBaseReferenceLongitude
        {
            get
            {
                double value;
                switch (PM3.PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0:
                        //Degrees minutes seconds
                        value = (Math.Abs(_myBaseReferenceLongitude) - (int)Math.Abs(_myBaseReferenceLongitude)) * 60;
                        double valueSeconds = ((value - (int)value)) * 60;
                        value = (int)value;
                        return (_myBaseReferenceLongitude < 0 ? "-" : "") + ((int)Math.Abs(_myBaseReferenceLongitude)).ToString() + " " + ((int)value).ToString("0#") + " " + valueSeconds.ToString("0#.#####");
                    case 1:
                        //Deg mins
                        value = (Math.Abs(_myBaseReferenceLongitude) - (int)Math.Abs(_myBaseReferenceLongitude)) * 60;
                        return (_myBaseReferenceLongitude < 0 ? "-" : "") + ((int)Math.Abs(_myBaseReferenceLongitude)).ToString() + " " + value.ToString("0#.######");
                    case 2:
                        //Decimal degrees
                    default:
                        return _myBaseReferenceLongitude.ToString("###.########");
                }
            }
        }
       
        public float BaseReferenceHeight
        {
            get { return _myBaseReferenceHeight; }
            set
            {
                if (_myBaseReferenceHeight != value)
                {
                    _myBaseReferenceHeight = value;
                }
            }
        }
        /// <summary>
        /// Read-only. It converts metres to feet the same way sReferenceHeight does, but does not
        /// check ReferenceSet.
        /// </summary>
        public string sBaseReferenceHeight
        {
            get
            {
                if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                {
                    //Meters
                    return _myBaseReferenceHeight.ToString("#.###");
                }
                else
                {
                    //Feet
                    return ((double)(_myBaseReferenceHeight * 3.2808399)).ToString("#.###");
                }
            }
        }
        /// <summary>
        /// The value must not be null, since TrimEnd is called on it before any compare.
        /// </summary>
        public string sBaseReferenceStatus
        {
            get { return _myBaseReferenceStatus; }
            set
            {
                // The trailing CR/LF is stripped before the compare, so a status line that arrives
                // with a line ending does not count as a change.
                value = value.TrimEnd(new char[] { '\r', '\n' });
                if (_myBaseReferenceStatus != value)
                {
                    _myBaseReferenceStatus = value;
                }
            }
        }
        /// <summary>
        /// Starts at 300 after Initialize. The setter writes only when the new value differs.
        /// </summary>
        public int BaseReferenceTimeToConverge
        {
            get { return _myBaseReferenceTimeToConverge; }
            set
            {
                if (_myBaseReferenceTimeToConverge != value)
                {
                    _myBaseReferenceTimeToConverge = value;
                }
            }
        }
        /// <summary>
        /// A fixed count that does not depend on any authorization flag.
        /// </summary>
        public int iMaximumChannels
        {
            get
            {
                return 16;
            }
        }

        /// <summary>
        /// AuthorizedGLONASS is read on every call, so a change in authorization shows up at once.
        /// </summary>
        public int iMaximumGLOChannels
        {
            get
            {
                if (AuthorizedGLONASS == true)
                {
                    // Twelve GLONASS channels are offered only when GLONASS is authorized;
                    // otherwise none are offered. GPS always has 16, matching the size of the
                    // channel SNR arrays.
                    return 12;
                }
                else
                {
                    return 0;
                }

            }
        }
        /// <summary>
        /// Each enabled correction source adds a token that begins with a comma, so the result
        /// starts with "," (for example ",SBAS,RTCM3"). The result is empty when none is enabled.
        /// Callers append it straight after a command name.
        /// </summary>
        public string GetDiffIncludeString()
        {
            // Tokens appear in the fixed order of these checks, not in the order the flags were
            // set. SBAS and RTCM3 together always give ",SBAS,RTCM3".
            string sResult = "";
            if (DataRxConfig.IncludeSBAS == true)
            {
                sResult += ",SBAS";
            }
            if (DataRxConfig.IncludeOmniVBS == true)
            {
                sResult += ",OMNIVBS";
            }
            if (DataRxConfig.IncludeOmniHP == true)
            {
                sResult += ",OMNIHP";
            }
            if (DataRxConfig.IncludeRTCM2 == true)
            {
                sResult += ",RTCM2";
            }
            if (DataRxConfig.IncludeEDIF == true)
            {
                sResult += ",EDIF";
            }
            if (DataRxConfig.IncludeDFX == true)
            {
                sResult += ",DFX";
            }
            if (DataRxConfig.IncludeCMR == true)
            {
                sResult += ",CMR";
            }
            if (DataRxConfig.IncludeRTCM3 == true)
            {
                sResult += ",RTCM3";
            }
            if (DataRxConfig.IncludeROX == true)
            {
                sResult += ",ROX";
            }
            return sResult;
        }
        /// <summary>
        /// Modes count as on only when the config value is exactly "YES"; "yes" or "Y" are skipped.
        /// Like the diff list, each token begins with a comma.
        /// </summary>
        public string GetModesString()
        {
            // Starts empty, so with no mode set the result is "". BASE and TUNNEL together give
            // ",BASE,TUNNEL", in the order of the checks below.
            string sResult = "";
            if (DataRxConfig.BaseMode == "YES")
            {
                sResult += ",BASE";
            }
            if (DataRxConfig.FixedLocationMode == "YES")
            {
                sResult += ",FIXLOC";
            }
            if (DataRxConfig.ForestMode == "YES")
            {
                // The token is spelled "FORREST" with a double R. Changing the spelling changes
                // the text produced.
                sResult += ",FORREST";
            }
            if (DataRxConfig.GlofixMode == "YES")
            {
                sResult += ",GLOFIX";
            }
            if (DataRxConfig.GPSOnlyMode == "YES")
            {
                sResult += ",GPSONLY";
            }
            if (DataRxConfig.L1OnlyMode == "YES")
            {
                sResult += ",L1ONLY";
            }
            if (DataRxConfig.MixedMode == "YES")
            {
                sResult += ",MIXED";
            }
            if (DataRxConfig.NullNMEAMode == "YES")
            {
                sResult += ",NULLNMEA";
            }
            if (DataRxConfig.SBASNoRTKMode == "YES")
            {
                sResult += ",SBASNORTK";
            }
            if (DataRxConfig.SBASRMode == "YES")
            {
                sResult += ",SBASR";
            }
            if (DataRxConfig.SuretrackMode == "YES")
            {
                sResult += ",SURETRACK";
            }
            if (DataRxConfig.TimekeepMode == "YES")
            {
                sResult += ",TIMEKEEP";
            }
            if (DataRxConfig.TunnelMode == "YES")
            {
                sResult += ",TUNNEL";
            }

            return sResult;
        }
        #endregion

        #region Public Methods



        /// <summary>
        /// Initialize the GPS database - clear all the fields - useful after issuing a reset
        /// </summary>
        public void Initialize()
        {
            //Initialize the serial port items
            ResetSerialVariables();

            //Create the list
            _myLHistoricBER1 = new List<int>();
            // New lists replace the three BER histories rather than clearing the old ones.
            _myLHistoricBER2 = new List<int>();
            _myLHistoricBER3 = new List<int>();
            _myKnownCoordinateList = new stPosition[3];
            // These new error lists are the ones lRefErrorLat, lRefErrorLon and lRefErrorHgt
            // return from now on.
            _myReferenceLatError = new List<float>();
            _myReferenceLonError = new List<float>();
            _myReferenceHgtError = new List<float>();

            // Logging is switched off on every reset, so a caller has to start it again after a
            // receiver restart.
            LoggingData = false;

            // All seven N2K identification strings return to empty.
            sN2Kmcode = "";
            sN2Kpcode = "";
            sN2Kload = "";
            sN2Kcert = "";
            sN2Kaddress = "";
            sN2Kversion = "";
            sN2Kmodel = "";

            //New Configuration Stuff
            OriginalRxConfig.Initialize();
            DataRxConfig.Initialize();
            OriginalS320Config.Initialize();
            DataS320Config.Initialize();
            OriginalVectorConfig.Initialize();
            DataVectorConfig.Initialize();
            // Port configs are reset through a separate helper rather than one by one here.
            InitializeConfigPorts();
            _myTerminalData = "";
            _myLinkData = "";
            ReceiverEngine = "";
            Sysver = "";
            InUseApplicationName = "";
            OtherApplicationName = "";
            InUseAppFWVersion = "";
            OtherAppFWVersion = "";
            sDebugString = "";
            sUHFRadioMode = "";
            sUHFRadioVersion = "";
            sUHFRadioSerialNumber = "";
            DSPVersion = "";
            FleetNumber = "";
            BeaconVersion = "";
            ControlVersion = "";
            _myTimeString = "";
            ProductionDateCode = "";
            HardwareVersion = "";
            NavCondition = "";
            _myDSPStatus = 0;
            _myARMStatus = 0;
            _myUTCDay = 0;
            _myUTCMonth = 0;
            _myUTCYear = 0;
            SBASUsedSVPRN = "";
            _mySBASSatellitesTracked = 0;
            _mySBASSatellitesUsed = 0;
            _myUTCGPSSecondsOffset = 0;
            // Set to 1 rather than 0, unlike the counters around it.
            iInUseApplicationNumber = 1;
            _myfErrorEllipseSigmaA = 0;
            _myfErrorEllipseSigmaB = 0;
            _myfErrorEllipseAzimuth = 0;
            _myfSigmaLat = 0;
            _myfSigmaLon = 0;
            _myfSigmaAlt = 0;
            _myfDistanceToBase = 0;
            _myPDOP = 0;
            _myHDOP = 0;
            _myVDOP = 0;
            _mydLatitude = 0;
            _mydLongitude = 0;
            _myfHeight = 0;
            _myAgeOfDiff = 0;
            _myReferenceStationID = 0;
            _myGNSSNumOfSats = 0;
            _myGPSWeek = 0;
            fVNorth = 0;
            fVEast = 0;
            fVUp = 0;
            fRxCOG = 0;
            // Each validity flag is cleared together with its value, so a speed or course of 0
            // reads as not valid rather than as a measured zero.
            bValidRxCOG = false;
            fRxSpeed = 0;
            bValidRxSpeed = false;
            _myfStdDevResiduals = 0;
            _myNavMode = 0;
            _myGPSTimeOfWeek = 0;
            bNTRIPActive = false;
            bNTRIPServerActive = false;
            _mybHaveGPSL2Data = false;
            _mybHaveL5Data = false;
            runningInCompactFramework = false;
            runningInDemoMode = false;
            // The channel containers reallocate their arrays, so all SNR, elevation, azimuth and
            // status entries read 0 and bAutomaticMode is true.
            _myChannelGPS_SNRs.Initialize();
            _myChannelGLO_SNRs.Initialize();
            _mySBASdata.Initialize();
            ReferenceSet = false;
            // Zeroing the reference values together with ReferenceSet keeps the text getters
            // showing "Not set" until a new reference is set.
            _myReferenceHeight = 0;
            _myReferenceLatitude = 0;
            _myReferenceLongitude = 0;
            _myOmnistarAzimuth = 0;
            // These are non-zero starting values, not "no data" markers: baud 1200, BER 500,
            // L-band 1535.1375 and base convergence time 300. Code that tests for zero will not
            // treat them as unset.
            _myOmnistarBaud = 1200;
            _myOmnistarElevation = 0;
            _myOmnistarFreqSent = 0;
            _myOmnistarFreqUsed = 0;
            _myOmnistarLongitude = 0;
            _myOmnistarBER = 500;
            _myKnownLBandFreq = 1535.1375f;
            _myKnownLBandBaud = 1200;
            _myOmnistarSubscriptionStart = "";
            _myOmnistarSubscriptionEnd = "";
            _myOmnistarLibrary = "";
            _myOmnistarType = "";
            _myBeaconSerialNumber = 0;
            _myBeaconFreq = 0;
            // 'A' is the starting mode for both the beacon frequency and baud setting.
            _myBeaconFreqMode = 'A';
            _myBeaconBaud = 0;
            _myBeaconBaudMode = 'A';
            _myBeaconSS = 0;
            _myBeaconSNR = 0;
            _myBeaconMTP = 0;
            _myBeaconWER = 0;
            _myBeaconID = 0;
            _myBeaconGain = 0;
            _myBeaconHealth = 0;
            _mySubscriptions = 0;
            // The base reference values are zeroed with no flag. Their getters show zero values,
            // not "Not set".
            _myBaseReferenceLatitude = 0;
            _myBaseReferenceLongitude = 0;
            _myBaseReferenceHeight = 0;
            _myBaseReferenceStatus = "";
            _myBaseReferenceTimeToConverge = 300;
            _myedifStatus = "";
            _myedifOK = false;
            // The known-coordinate array is created a second time here, at the end; the earlier
            // new stPosition[3] above is replaced by this one.
            _myKnownCoordinateList = new stPosition[3];
            // Both flags return to false on every reset.
            RxKnowsJDIFFInclude = false;
            RxKnowsJVERSION = false;

        }



        #endregion

        #region Singleton
        /// <summary>
        /// Static and readonly, so all instances and threads lock on the same object.
        /// </summary>
        private static readonly object syncRoot = new object();
        /// <summary>
        /// volatile lets a lazily created instance be read safely across threads without taking the
        /// lock on every read.
        /// </summary>
        private static volatile GPSDatabase instance = null;
        #endregion
    }

    /// <summary>
    ///CAN Port Data Logging configuration class
    /// </summary>
    public class CANPortDataLoggingConfig
    {
        /// <summary>
        /// Public fields, each mirrored by a "YES"/"NO" string property below. Writing either form
        /// changes the same flag.
        /// </summary>
        public bool bPosition;
        public bool bCOG;
        public bool bSpeed;
        public bool bDateTime;
        public bool bSatsUsed;
        public bool bDOPs;
        public bool bReferenceStation;
        public bool bAgeOfDiff;
        public bool bHeading;
        public bool bRateOfTurn;
        public bool bNoiseStats;
        public bool bPitch;
        public bool bRoll;
        public bool bRadioRSSI;
        public bool bRadioTemp;
        public string sPosition
        {
            get
            {
                // The text form is "YES" or "NO". On set, anything other than an exact "YES",
                // including null, turns the item off.
                return (bPosition == true ? "YES" : "NO");
            }
            set
            {
                bPosition = (value == "YES" ? true : false);
            }
        }
        /// <summary>
        /// Every string setter below uses the same case-sensitive match: only "YES" turns the item
        /// on, and any other text turns it off.
        /// </summary>
        public string sCOG
        {
            get
            {
                return (bCOG == true ? "YES" : "NO");
            }
            set
            {
                bCOG = (value == "YES" ? true : false);
            }
        }
        public string sSpeed
        {
            get
            {
                return (bSpeed == true ? "YES" : "NO");
            }
            set
            {
                bSpeed = (value == "YES" ? true : false);
            }
        }
        public string sDateTime
        {
            get
            {
                return (bDateTime == true ? "YES" : "NO");
            }
            set
            {
                bDateTime = (value == "YES" ? true : false);
            }
        }
        public string sSatsUsed
        {
            get
            {
                return (bSatsUsed == true ? "YES" : "NO");
            }
            set
            {
                bSatsUsed = (value == "YES" ? true : false);
            }
        }
        public string sDOPs
        {
            get
            {
                return (bDOPs == true ? "YES" : "NO");
            }
            set
            {
                bDOPs = (value == "YES" ? true : false);
            }
        }
        public string sReferenceStation
        {
            get
            {
                return (bReferenceStation == true ? "YES" : "NO");
            }
            set
            {
                bReferenceStation = (value == "YES" ? true : false);
            }
        }
        public string sAgeOfDiff
        {
            get
            {
                return (bAgeOfDiff == true ? "YES" : "NO");
            }
            set
            {
                bAgeOfDiff = (value == "YES" ? true : false);
            }
        }
        public string sHeading
        {
            get
            {
                return (bHeading == true ? "YES" : "NO");
            }
            set
            {
                bHeading = (value == "YES" ? true : false);
            }
        }
        public string sRateOfTurn
        {
            get
            {
                return (bRateOfTurn == true ? "YES" : "NO");
            }
            set
            {
                bRateOfTurn = (value == "YES" ? true : false);
            }
        }
        public string sNoiseStats
        {
            get
            {
                return (bNoiseStats == true ? "YES" : "NO");
            }
            set
            {
                bNoiseStats = (value == "YES" ? true : false);
            }
        }
        public string sPitch
        {
            get
            {
                return (bPitch == true ? "YES" : "NO");
            }
            set
            {
                bPitch = (value == "YES" ? true : false);
            }
        }
        public string sRoll
        {
            get
            {
                return (bRoll == true ? "YES" : "NO");
            }
            set
            {
                bRoll = (value == "YES" ? true : false);
            }
        }
        public string sRadioRSSI
        {
            get
            {
                return (bRadioRSSI == true ? "YES" : "NO");
            }
            set
            {
                bRadioRSSI = (value == "YES" ? true : false);
            }
        }
        public string sRadioTemp
        {
            get
            {
                return (bRadioTemp == true ? "YES" : "NO");
            }
            set
            {
                bRadioTemp = (value == "YES" ? true : false);
            }
        }

        /// <summary>
        /// Every item starts enabled. Turning one off needs a false flag or a text that is not
        /// exactly "YES".
        /// </summary>
        public CANPortDataLoggingConfig()
        {
            bPosition = true;
            bCOG = true;
            bSpeed = true;
            bDateTime = true;
            bSatsUsed = true;
            bDOPs = true;
            bReferenceStation = true;
            bAgeOfDiff = true;
            bHeading = true;
            bRateOfTurn = true;
            bNoiseStats = true;
            bPitch = true;
            bRoll = true;
            bRadioRSSI = true;
            bRadioTemp = true;

        }
    }
}
