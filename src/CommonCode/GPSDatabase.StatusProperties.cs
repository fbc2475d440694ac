/*
 * Presents the receiver state kept by GPSDatabase as display-ready properties. These cover
 * position error against a stored reference, dilution and precision figures, clock text, fix type,
 * satellite counts, subscription rights, and SBAS, Omnistar and beacon readings. Most getters read
 * private fields filled elsewhere in the class. They derive their display forms from bit masks,
 * receiver status strings and the unit, precision and clock choices held by
 * PocketMaxRegistryHandler. Setters mostly store silently, so bound views learn of changes through
 * one blanket refresh call. Two writers keep extra state: one places parsed base coordinates into
 * a three-slot array, and the SBAS error-rate setters grow capped history lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;
using PM3;
using System.ComponentModel;

namespace CommonCode
{
    public sealed partial class GPSDatabase : INotifyPropertyChanged
    {
        // Property changed routines
        #region Events
        private PropertyChangedEventHandler propertyChanged;
        private EventHandler saveStatusStringChanged;
        /// <summary>
        /// Explicit accessors forward subscriptions to the private delegate fields above, so
        /// OnPropertyChanged and UpdateAllProperties can test and invoke the delegate directly.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                propertyChanged += value;
            }
            remove
            {
                propertyChanged -= value;
            }
        }
        /// <summary>
        /// Same pattern for the save-status event; it is raised only through
        /// OnSaveStatusStringChanged.
        /// </summary>
        public event EventHandler SaveStatusStringChanged
        {
            add
            {
                saveStatusStringChanged += value;
            }
            remove
            {
                saveStatusStringChanged -= value;
            }
        }
        /// <summary>
        /// Raises PropertyChanged for one named property, and does nothing when nobody is
        /// subscribed. In this file only the ControlsLoadingStatus setter calls it, so the other
        /// properties here reach bound views only through UpdateAllProperties.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Notifies listeners with a fresh empty EventArgs; no payload is carried, so a listener
        /// has to read the status it cares about from this object.
        /// </summary>
        private void OnSaveStatusStringChanged()
        {
            if (saveStatusStringChanged != null)
            {
                saveStatusStringChanged(this, new EventArgs());
            }
        }
        #endregion Events
        
        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the new text equals the
        /// old, unlike the guarded setters further down, which never notify.
        /// </summary>
        public string ControlsLoadingStatus
        {
            get
            {
                return _myControlsLoadingStatus;
            }
            set
            {
                _myControlsLoadingStatus = value;
                OnPropertyChanged("ControlsLoadingStatus");
            }
        }
       
        /// <summary>
        /// Raises PropertyChanged with a null argument object rather than a
        /// PropertyChangedEventArgs, as a blanket refresh. Every handler must tolerate e being
        /// null. Within this file it is the only signal for properties other than
        /// ControlsLoadingStatus.
        /// </summary>
        public void UpdateAllProperties()
        {
            if (propertyChanged != null)
            {
                propertyChanged(this, null);
            }
        }
        
        public Boolean runningInCompactFramework
        {
            get;
            set;
        }
        
        public Boolean runningInDemoMode
        {
            get;
            set;
        }
        
        public Boolean LoggingData
        {
            get;
            set;
        }

        public int iDIFFStatus
        {
            get;
            set;
        }

        /// <summary>
        /// Snapshots the current latitude, longitude and height fields as the reference point and
        /// marks ReferenceSet. Later movement does not shift the reference until this is called
        /// again.
        /// </summary>
        public void SetCurrentPositionAsReference()
        {
            this.dReferenceLatitude = _mydLatitude;
            this.dReferenceLongitude = _mydLongitude;
            this.fReferenceHeight = _myfHeight;
            this.ReferenceSet = true;
        }

        /// <summary>
        /// Set to true by SetCurrentPositionAsReference; nothing in this file clears it.
        /// </summary>
        public bool ReferenceSet { get; set; }

        /// <summary>
        /// Returns the newest entry of the latitude error history, and 0 when the history is empty.
        /// The value is left as stored when HeightTypeIndex is 0 and multiplied by 3.28084 (metres
        /// to feet) for any other index. Example: a last entry of 0.5 with index 1 gives 1.64042.
        /// </summary>
        public float CurrentLatError
        {
            get
            {
                if (_myReferenceLatError.Count > 0)
                {
                    if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                    {
                        return this._myReferenceLatError[this._myReferenceLatError.Count - 1];
                    }
                    return this._myReferenceLatError[this._myReferenceLatError.Count - 1] * 3.28084f;
                }
                return 0f;
            }
        }

        /// <summary>
        /// Same rule as CurrentLatError, applied to the newest longitude error entry.
        /// </summary>
        public float CurrentLonError
        {
            get
            {
                if (_myReferenceLonError.Count > 0)
                {
                    if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                    {
                        return this._myReferenceLonError[this._myReferenceLonError.Count - 1];
                    }
                    return this._myReferenceLonError[this._myReferenceLonError.Count - 1] * 3.28084f;
                }
                return 0f;
            }
        }

        /// <summary>
        /// Same rule again for the newest height error entry; an empty list gives 0 before the unit
        /// setting is even read.
        /// </summary>
        public float CurrentHgtError
        {
            get
            {
                if (_myReferenceHgtError.Count > 0)
                {
                    if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                    {
                        return this._myReferenceHgtError[this._myReferenceHgtError.Count - 1];
                    }
                    return this._myReferenceHgtError[this._myReferenceHgtError.Count - 1] * 3.28084f;
                }
                return 0f;
            }
        }
        
        #region N2KStrings
        
        /// <summary>
        /// Plain auto-properties with no parsing, validation or change notification; readers get
        /// exactly the text last assigned.
        /// </summary>
        public string sN2Kmcode
        {
        	get;
        	set;
        }
        
        public string sN2Kpcode
        {
        	get;
        	set;
        }
        
        public string sN2Kload
        {
        	get;
        	set;
        }
        
        public string sN2Kcert
        {
        	get;
        	set;
        }
        
        public string sN2Kaddress
        {
        	get;
        	set;
        }
        
        public string sN2Kversion
        {
        	get;
        	set;
        }

        public string sN2Kmodel
        {
            get;
            set;
        }
        
        #endregion N2KStrings
        
        #region Receiver_Control_Info
        //**************************************
        //Receiver Control
        //**************************************
        public System.Drawing.Bitmap ImageGPSStatus
        {
            // Green when bit value 1 of _myARMStatus is set, grey otherwise. For example, status 3
            // lights this and ImageDiffStatus, while status 8 lights neither.
            get
            {
                if ((_myARMStatus & 1) == 1)
                {
                    return PM3.Properties.Resources.green_indicator;
                }
                else
                {
                    return PM3.Properties.Resources.grey_indicator;
                }
            }
        }

        public System.Drawing.Bitmap ImageDiffStatus
        {
            // Tests bit value 2 of the same status word.
            get
            {
                if ((_myARMStatus & 2) == 2)
                {
                    return PM3.Properties.Resources.green_indicator;
                }
                else
                {
                    return PM3.Properties.Resources.grey_indicator;
                }
            }
        }

        public System.Drawing.Bitmap ImageDGPSStatus
        {
            // Three states: bit 16 wins and gives green, otherwise bit 8 gives yellow, otherwise
            // grey. So status 24 is green, 8 is yellow and 4 is grey.
            get
            {
                if ((_myARMStatus & 16) == 16)
                {
                    return PM3.Properties.Resources.green_indicator;
                }
                else if ((_myARMStatus & 8) == 8)
                {
                    return PM3.Properties.Resources.yellow_indicator;
                }
                else
                {
                    return PM3.Properties.Resources.grey_indicator;
                }
            }
        }

        public Bitmap ImageHDGStatus
        {
            // Driven by DataVectorConfig rather than the status word. No valid heading shows grey;
            // a valid heading shows green when it comes from GPS and yellow otherwise.
            get
            {
                if (DataVectorConfig.ValidHeading)
                {
                    if (DataVectorConfig.HeadingFromGPS)
                    {
                        return PM3.Properties.Resources.green_indicator;
                    }
                    else
                    {
                        return PM3.Properties.Resources.yellow_indicator;
                    }
                }
                else
                {
                    return PM3.Properties.Resources.grey_indicator;
                }
            }
        }
        
        public System.Drawing.Bitmap ImageeDifStatus
        {
            // Uses red rather than grey for the off state, so edifOK being false looks different
            // from the inactive indicators above.
            get
            {
                if (_myedifOK)
                {
                    return PM3.Properties.Resources.green_indicator;
                }
                else
                {
                    return PM3.Properties.Resources.red_indicator;
                }
            }
        }

        public string edifStatus
        {
            get
            {
                return _myedifStatus;
            }
            set
            {
                if (_myedifStatus != value)
                {
                    _myedifStatus = value;
                }
            }
        }
        public bool edifOK
        {
            get { return _myedifOK; }
            set { _myedifOK = value; }
        }

        public int iARMStatus
        {
            // Raw status word that the indicator images above test bit by bit.
            get
            {
                return _myARMStatus;
            }
            // The inequality check only skips a redundant store; no change notification follows.
            // The same pattern recurs in the guarded setters below.
            set
            {
                if (_myARMStatus != value)
                {
                    _myARMStatus = value;
                }
            }
        }

        public int iDSPStatus
        {
            get
            {
                return _myDSPStatus;
            }
            set
            {
                if (_myDSPStatus != value)
                {
                    _myDSPStatus = value;
                }
            }
        }

        public float PDOP
        {
            get
            {
                return _myPDOP;
            }
            set
            {
                if (_myPDOP != value)
                {
                    _myPDOP = value;
                }
            }
        }

        public string sHDOP
        {
            // Formats HDOP with float.ToString(), which uses the current culture, unlike the
            // parsing in this file, which uses cr.defaultNFI.
            get
            {
                return HDOP.ToString();
            }
        }

        public float HDOP
        {
            get
            {
                return _myHDOP;
            }
            set
            {
                if (_myHDOP != value)
                {
                    _myHDOP = value;
                }
            }
        }

        public float VDOP
        {
            get
            {
                return _myVDOP;
            }
            set
            {
                if (_myVDOP != value)
                {
                    _myVDOP = value;
                }
            }
        }

        public string sPrecision
        {
            // Scales the residual standard deviation by 3.2808399 only when HeightTypeIndex is
            // exactly 1, then by the precision multiplier, and formats to three decimals. Example:
            // residual 0.5, height index 1 and precision index 2 give 0.5 × 3.2808399 × 2 =
            // 3.28084, shown as "3.281". Here height index 2 stays unscaled, whereas
            // CurrentLatError scales every index other than 0.
            get
            {
                double numberAdjustment = 1.0;
                if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 1)
                {
                    numberAdjustment = numberAdjustment * 3.2808399;
                }
                numberAdjustment = numberAdjustment * dGetPrecisionMultiplier();
                return (_myfStdDevResiduals * numberAdjustment).ToString("0.000");
            }
        }

        private double dGetPrecisionMultiplier()
        {
            // Any index outside 0–3 falls back to 1.0, the same as RMS.
            switch (PM3.PocketMaxRegistryHandler.Instance.PrecisionTypeIndex)
            {
                case 0:   // 80% CEP
                    return 0.8;
                case 1:   // RMS
                    return 1.0;
                case 2:   // 95% CEP
                    return 2.0;
                case 3:   // 99.9% CEP
                    return 3.0;
                default:
                    return 1.0;
            }
        }

        public int NavMode
        {
            get
            {
                return _myNavMode;
            }
            set
            {
                if (_myNavMode != value)
                {
                    _myNavMode = value;
                }
            }
        }

        public string sTimeString
        {
            // Chooses the output by ClockTypeIndex. Index 0 gives UTC shifted by the configured
            // offset, index 1 gives the first six characters split into three colon-joined pairs,
            // and any other value gives the time of week. Every exception that escapes ends in the
            // outer catch and yields an empty string, for example a stored string shorter than six
            // characters under index 1.
            get
            {
                try
                {
                    // An empty stored string returns empty before any parsing, whichever clock
                    // type is selected, including the time-of-week case.
                    if (_myTimeString.Length == 0)
                    {
                        return "";
                    }

                    int day;
                    int month;
                    int year;

                    int selectedClockIndex = PocketMaxRegistryHandler.Instance.ClockTypeIndex;

                    switch (selectedClockIndex)
                    {
                        case 0:
                            //UTC
                            try
                            {
                                // The pairs held in day, month and year are passed below as hour,
                                // minute and second of a DateTime on the stored UTC date, so
                                // "123456" becomes 12:34:56.
                                day = int.Parse(this._myTimeString.Substring(0, 2), cr.defaultNFI);
                                month = int.Parse(this._myTimeString.Substring(2, 2), cr.defaultNFI);
                                year = int.Parse(this._myTimeString.Substring(4, 2), cr.defaultNFI);

                                // If the stored UTC date is not a valid date, or a pair is out of
                                // range for a time field, the constructor throws and the catch
                                // below shows the raw pairs instead.
                                DateTime now = new DateTime(this._myUTCYear, _myUTCMonth, _myUTCDay, day, month, year);

                                try
                                {
                                    // ClockOffset is read as hours and may be fractional: "2"
                                    // turns 12:34:56 into 14:34:56, and "-5.5" into 07:04:56. If
                                    // the parse fails, the unshifted time is kept.
                                    now = now.AddHours(Double.Parse(PocketMaxRegistryHandler.Instance.ClockOffset, cr.defaultNFI));
                                }
                                catch (Exception)
                                {
                                    // don't really care if this fails, so long as we
                                    // have default for clock offset.
                                    // the original time string will be displayed
                                }

                                // Only the time of day is shown, so an offset that crosses
                                // midnight wraps with no visible date change; "0#" pads each field
                                // to two digits.
                                return (now.Hour.ToString("0#") + ":" + now.Minute.ToString("0#") + ":" + now.Second.ToString("0#"));
                            }
                            catch (Exception)
                            {
                                // Last ditch attempt
                                return this._myTimeString.Substring(0, 2) + ":" + this._myTimeString.Substring(2, 2) + ":" + this._myTimeString.Substring(4, 2);
                            }

                        case 1:
                            //GPS
                            return (this._myTimeString.Substring(0, 2) + ":" + this._myTimeString.Substring(2, 2) + ":" + this._myTimeString.Substring(4, 2));

                        // Clock index 2 and any unknown index show the time of week using the "#"
                        // format, which rounds to a whole number and gives an empty string for
                        // exactly zero.
                        case 2:
                        default:
                            //GPSTime
                            return this._myGPSTimeOfWeek.ToString("#");
                    }
                }
                catch (Exception)
                {
                }
                return "";
            }
            set
            {
                if (this._myTimeString != value)
                {
                    this._myTimeString = value;
                }
            }
        }

        public double GPSTimeOfWeek
        {
            get
            {
                return this._myGPSTimeOfWeek;
            }
            set
            {
                if (this._myGPSTimeOfWeek != value)
                {
                    this._myGPSTimeOfWeek = value;
                }
            }
        }

        public float StdDevResiduals
        {
            // Raw residual figure; sPrecision applies the unit and precision scaling for display.
            get
            {
                return this._myfStdDevResiduals;
            }
            set
            {
                if (this._myfStdDevResiduals != value)
                {
                    this._myfStdDevResiduals = value;
                }
            }
        }

        /// <summary>
        /// Text whose trailing characters iSatsTracked, iStasAboveMask and iCorrections each read
        /// as a single hex digit; those counts call Length on it before any try block.
        /// </summary>
        public string NavCondition
        {
            get;
            set;
        }

        public string DiffStatus
        {
            // Maps the three-letter DiffMode codes to display names; any other code, including one
            // in a different letter case, gives an empty string.
            get
            {
                switch (this.DataRxConfig.DiffMode)
                {
                    case "NO":
                        return "No Fix";
                    case "AUT":
                        return "Autonomous";
                    case "DIF":
                        return "DGPS";
                    case "FLT":
                        return "Float";
                    case "FIX":
                        return "Fixed";
                    default:
                        return "";
                }
            }
        }

        public int iSatsTracked
        {
            // Reads the last character of NavCondition as one hex digit, so the count ranges from
            // 0 to 15. A trailing 'B' gives 11, while a non-hex character is caught and gives 0,
            // as does an empty string.
            get
            {
                int satsTracked;
                if (NavCondition.Length > 0)
                {
                    try
                    {
                        satsTracked = int.Parse(NavCondition[NavCondition.Length - 1].ToString(), System.Globalization.NumberStyles.AllowHexSpecifier);
                    }
                    catch (Exception)
                    {
                        satsTracked = 0;
                    }
                }
                else
                {
                    return 0;
                }
                return satsTracked;
            }
        }

        public int iStasAboveMask
        {
            // Uses the fifth character from the end, hence the length check of more than four;
            // shorter strings give 0.
            get
            {
                int satsAboveMask;
                if (NavCondition.Length > 4)
                {
                    try
                    {
                        satsAboveMask = int.Parse(NavCondition[NavCondition.Length - 5].ToString(), System.Globalization.NumberStyles.AllowHexSpecifier);
                    }
                    catch (Exception)
                    {
                        satsAboveMask = 0;
                    }
                }
                else
                {
                    return 0;
                }
                return satsAboveMask;
            }
        }

        public int iCorrections
        {
            // Reads the sixth character from the end and caps it at iSatsTracked. Example:
            // NavCondition "C0000A" gives a reported value of 12 and a tracked count of 10, so 10
            // is returned.
            get
            {
                int corrections;
                if (NavCondition.Length > 5)
                {
                    try
                    {
                        int reported = int.Parse(NavCondition[NavCondition.Length - 6].ToString(), System.Globalization.NumberStyles.AllowHexSpecifier);
                        if (reported > iSatsTracked)
                        {
                            corrections = iSatsTracked;
                        }
                        else
                        {
                            corrections = reported;
                        }
                    }
                    catch (Exception)
                    {
                        corrections = 0;
                    }
                }
                else
                {
                    return 0;
                }
                return corrections;
            }
        }

        public Boolean Beacon
        {
            // Exact, case-sensitive match of DiffSource or DiffType against "BEACON". The source
            // flags below are tested independently, so more than one of Beacon, SBAS, EDIFF,
            // RTKRover and Omnistar can be true at once.
            get
            {
                if (this.DataRxConfig.DiffSource == "BEACON" || this.DataRxConfig.DiffType == "BEACON")
                {
                    return true;
                }
                return false;
            }
        }

        public Boolean SBAS
        {
            // Treats "WAAS" and "SBAS" alike in either field.
            get
            {
                if (this.DataRxConfig.DiffSource == "WAAS" || this.DataRxConfig.DiffSource == "SBAS" || this.DataRxConfig.DiffType == "WAAS" || this.DataRxConfig.DiffType == "SBAS")
                {
                    return true;
                }
                return false;
            }
        }

        public Boolean EDIFF
        {
            // Prefix test, so any value beginning with "AUTO" counts. A null DiffSource or
            // DiffType throws here instead of returning false, unlike the == comparisons above.
            get
            {
                if (this.DataRxConfig.DiffSource.StartsWith("AUTO") || this.DataRxConfig.DiffType.StartsWith("AUTO"))
                {
                    return true;
                }
                return false;
            }
        }

        public Boolean RTKRover
        {
            // Source names are matched exactly while type names match by prefix, so a DiffType of
            // "RTCM3" or "CMR+" counts, and a DiffSource of "PORTB" alone is enough.
            get
            {
                if (this.DataRxConfig.DiffSource == "RTK" || this.DataRxConfig.DiffSource == "PORTA" || this.DataRxConfig.DiffSource == "PORTB" || this.DataRxConfig.DiffSource == "PORTC" || this.DataRxConfig.DiffType.StartsWith("CMR") || this.DataRxConfig.DiffType.StartsWith("RTCM") || this.DataRxConfig.DiffType.StartsWith("ROX") || this.DataRxConfig.DiffType.StartsWith("DFX"))
                {
                    return true;
                }
                return false;
            }
        }

        public Boolean BaseStation
        {
            // Decided from InUseApplicationName rather than the differential settings: "MFA"
            // anywhere in the name, or one of four prefixes at its start. Every name that IsMFA
            // accepts also counts as a base station here.
            get
            {
                if (this.InUseApplicationName.Contains("MFA") || this.InUseApplicationName.StartsWith("RTKBAS") || this.InUseApplicationName.StartsWith("WAASRTKB") || this.InUseApplicationName.StartsWith("SBASRTKB") || this.InUseApplicationName.StartsWith("RTKSBAS"))
                {
                    return true;
                }
                return false;
            }
        }

        public Boolean IsMFA
        {
            get
            {
                if (this.InUseApplicationName.Contains("MFA"))
                {
                    return true;
                }
                return false;
            }
        }

        public Boolean Omnistar
        {
            // Exact "LBAND" in either field, or a DiffType starting with "OMNI".
            get
            {
                if (this.DataRxConfig.DiffType == "LBAND" || this.DataRxConfig.DiffSource == "LBAND" || this.DataRxConfig.DiffType.StartsWith("OMNI"))
                {
                    return true;
                }
                return false;
            }
        }
        public Boolean ControlSW
        {
            // True whenever ControlVersion holds any text at all.
            get
            {
                if (this.ControlVersion.Length > 0)
                {
                    return true;
                }
                return false;
            }
        }

        public bool AuthorizedRTK
        {
            // Either bit 4 or bit 8 grants RTK, matching the single "RTK" label that
            // SubscriptionString emits for both.
            get
            {
                return ((this._mySubscriptions & 4) == 4 || (this._mySubscriptions & 8) == 8);
            }
        }

        public bool AuthorizedGLONASS
        {
            get
            {
                return (this._mySubscriptions & 64) == 64;
            }
        }

        public bool AuthorizedL2
        {
            get
            {
                return (this._mySubscriptions & 32) == 32;
            }
        }

        public bool AuthorizedBeiDou_B1B2
        {
            get
            {
                return (this._mySubscriptions & 128) == 128;
            }
        }

        public bool AuthorizedBeiDou_B3
        {
            get
            {
                return (this._mySubscriptions & 256) == 256;
            }
        }

        /// <summary>
        /// Fixed at false; no subscription bit is consulted.
        /// </summary>
        public bool AuthorizedGalileo
        {
            get
            {
                return false;
            }
        }

        public string SubscriptionString
        {
            // Builds a space-separated list of labels from the subscription bits in ascending bit
            // order, then trims the leading space. Example: 0x46 gives "eDif RTK GLO". Zero gives
            // "NONE", but a non-zero value holding only unlisted bits, such as 0x200, gives an
            // empty string.
            get
            {
                string tmpString = "";
                if (this._mySubscriptions == 0)
                {
                    tmpString = "NONE";
                }
                else
                {
                    if ((_mySubscriptions & 0x1) == 0x1)
                    {
                        tmpString = tmpString + " 20Hz";
                    }
                    if ((_mySubscriptions & 0x2) == 0x2)
                    {
                        tmpString = tmpString + " eDif";
                    }
                    if (((_mySubscriptions & 0x4) == 0x4) || ((_mySubscriptions & 0x8) == 0x8))
                    {
                        tmpString = tmpString + " RTK";
                    }
                    if ((_mySubscriptions & 0x10) == 0x10)
                    {
                        tmpString = tmpString + " RAW";
                    }
                    if ((_mySubscriptions & 0x20) == 0x20)
                    {
                        tmpString = tmpString + " L2";
                    }
                    if ((_mySubscriptions & 0x40) == 0x40)
                    {
                        tmpString = tmpString + " GLO";
                    }
                    if ((_mySubscriptions & 0x80) == 0x80)
                    {
                        tmpString = tmpString + " BD";
                    }
                    if ((_mySubscriptions & 0x100) == 0x100)
                    {
                        tmpString = tmpString + " B3";
                    }
                    if ((_mySubscriptions & 0x1000) == 0x1000)
                    {
                        tmpString = tmpString + " 1Hz";
                    }
                    if ((_mySubscriptions & 0x2000) == 0x2000)
                    {
                        tmpString = tmpString + " 2Hz";
                    }
                    if ((_mySubscriptions & 0x4000) == 0x4000)
                    {
                        tmpString = tmpString + " L1";
                    }
                }
                return tmpString.Trim();
            }
        }

        /// <summary>
        /// Raw bit mask behind every Authorized property and SubscriptionString; assigning it
        /// changes all of them at once, with no notification.
        /// </summary>
        public int RxSubscriptionValue
        {
            get
            {
                return _mySubscriptions;
            }
            set
            {
                _mySubscriptions = value;
            }
        }

        public float DistanceToBase
        {
            // The getter converts to feet for any HeightTypeIndex other than 0, but the setter
            // stores the value unconverted. Reading back can therefore differ: set 10 with index 1
            // and the getter returns 32.8084.
            get
            {
                if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                {
                	return this._myfDistanceToBase;
                }
                
                return this._myfDistanceToBase * 3.28084f;

            }
            set
            {
                if (this._myfDistanceToBase != value)
                {
                    this._myfDistanceToBase = value;
                }
            }
        }
        #endregion Receiver_Control_Info

        #region Raw_GPS_Data
        //**************************************
        //Raw GPS DATA
        //**************************************

        public void AddPointToBaseList(string sLat, string sLon, string sHeight, string sMsgType)
        {
            // Parses all three coordinates with cr.defaultNFI before looking at the message type,
            // so null or malformed text throws and nothing is stored. Each recognised type
            // overwrites one fixed slot of the known-coordinate array, which must hold at least
            // three entries. Any other message type is parsed and then discarded.
            stPosition tmpPosition = new stPosition();
            tmpPosition.dLatitude = double.Parse(sLat, cr.defaultNFI);
            tmpPosition.dLongitude = double.Parse(sLon, cr.defaultNFI);
            tmpPosition.fHeight = float.Parse(sHeight, cr.defaultNFI);

            // Slot 0 holds the in-use base point, and only this message type also updates the
            // BaseReference values.
            if (sMsgType == "$JRTK,17")
            {
                // Normal point, in use at base
                this.BaseReferenceLatitude = tmpPosition.dLatitude;
                this.BaseReferenceLongitude = tmpPosition.dLongitude;
                this.BaseReferenceHeight = tmpPosition.fHeight;
                tmpPosition.bInUse = true;
                this._myKnownCoordinateList[0] = tmpPosition;
                return;

            }
            else if (sMsgType == "$JRTK,1")
            {
                // MRK point, Stored remotely
                tmpPosition.bInUse = false;
                // Slot 1 takes the plain "$JRTK,1" point and slot 2 the one tagged OTHER; both are
                // marked as not in use.
                this._myKnownCoordinateList[1] = tmpPosition;
                return;
            }
            else if (sMsgType == "$JRTK,1,OTHER")
            {
                // MRK point, Stored remotely
                tmpPosition.bInUse = false;
                this._myKnownCoordinateList[2] = tmpPosition;
                return;
            }
        }

        public stPosition[] BaseKnownCoordinatesList
        {
            // Returns the live array rather than a copy, so callers see later AddPointToBaseList
            // writes and can alter entries themselves.
            get
            {
                return _myKnownCoordinateList;
            }
        }
        #endregion Raw_GPS_Data

        #region SBAS_Stuff

        public int iSBAS_PRN1
        {
            // SBAS satellites sit in fixed channels of the GPS SNR table: 12 and 13 (plus 14 for a
            // third) on Eclipse or Eclipse2 receivers, and 10 and 11 otherwise. The azimuth and
            // elevation properties below use the same indices.
            get
            {
                if (Eclipse || Eclipse2)
                {
                    return _myChannelGPS_SNRs.iSV[12];
                }
                else
                {
                    return _myChannelGPS_SNRs.iSV[10];
                }
            }
        }

        public int iSBAS_PRN1_Az
        {
            get
            {
                if (Eclipse || Eclipse2)
                {
                    return _myChannelGPS_SNRs.iAzimuth[12];
                }
                else
                {
                    return _myChannelGPS_SNRs.iAzimuth[10];
                }
            }
        }

        public int iSBAS_PRN1_Ele
        {
            get
            {
                if (Eclipse || Eclipse2)
                {
                    return _myChannelGPS_SNRs.iElevation[12];
                }
                else
                {
                    return _myChannelGPS_SNRs.iElevation[10];
                }
            }
        }

        public int iSBAS_PRN1_Lon
        {
            // Longitude slots 0–2 are stored and returned directly, with no receiver-type check.
            get
            {
                return _mySBASdata.iLongitude[0];
            }
            set
            {
                if (_mySBASdata.iLongitude[0] != value)
                {
                    _mySBASdata.iLongitude[0] = value;
                }
            }
        }

        public int iSBAS_PRN1_BER
        {
            // Both branches read slot 0, so the receiver type makes no difference for the first
            // two channels.
            get
            {
                if (Eclipse || Eclipse2)
                {
                    return _mySBASdata.iBER[0];
                }
                else
                {
                    return _mySBASdata.iBER[0];
                }
            }
            // Appends the getter's result to the history even when the value is unchanged, so the
            // list grows by one per write rather than per change. Once it passes 7200 entries, the
            // oldest are dropped from the front.
            set
            {
                if (_mySBASdata.iBER[0] != value)
                {
                    _mySBASdata.iBER[0] = value;
                }
                _myLHistoricBER1.Add(iSBAS_PRN1_BER);
                while (_myLHistoricBER1.Count > 7200)
                {
                    _myLHistoricBER1.RemoveAt(0);
                }
            }
        }

        public int iSBAS_PRN2
        {
            get
            {
                if (Eclipse || Eclipse2)
                {
                    return _myChannelGPS_SNRs.iSV[13];
                }
                else
                {
                    return _myChannelGPS_SNRs.iSV[11];
                }
            }
        }

        public int iSBAS_PRN2_Az
        {
            get
            {
                if (Eclipse || Eclipse2)
                {
                    return _myChannelGPS_SNRs.iAzimuth[13];
                }
                else
                {
                    return _myChannelGPS_SNRs.iAzimuth[11];
                }
            }
        }

        public int iSBAS_PRN2_Ele
        {
            get
            {
                if (Eclipse || Eclipse2)
                {
                    return _myChannelGPS_SNRs.iElevation[13];
                }
                else
                {
                    return _myChannelGPS_SNRs.iElevation[11];
                }
            }
        }

        public int iSBAS_PRN2_Lon
        {
            get
            {
                return _mySBASdata.iLongitude[1];
            }
            set
            {
                if (_mySBASdata.iLongitude[1] != value)
                {
                    _mySBASdata.iLongitude[1] = value;
                }
            }
        }

        public int iSBAS_PRN2_BER
        {
            get
            {
                if (Eclipse || Eclipse2)
                {
                    return _mySBASdata.iBER[1];
                }
                else
                {
                    return _mySBASdata.iBER[1];
                }
            }
            set
            {
                if (_mySBASdata.iBER[1] != value)
                {
                    _mySBASdata.iBER[1] = value;
                }
                _myLHistoricBER2.Add(iSBAS_PRN2_BER);
                while (_myLHistoricBER2.Count > 7200)
                {
                    _myLHistoricBER2.RemoveAt(0);
                }
            }
        }

        public int iSBAS_PRN3
        {
            // A third SBAS channel exists only on Eclipse or Eclipse2; other receivers report 0
            // for its PRN, azimuth and elevation.
            get
            {
                if (Eclipse || Eclipse2)
                {
                    return _myChannelGPS_SNRs.iSV[14];
                }
                else
                {
                    return 0;
                }
            }
        }

        public int iSBAS_PRN3_Az
        {
            get
            {
                if (Eclipse || Eclipse2)
                {
                    return _myChannelGPS_SNRs.iAzimuth[14];
                }
                else
                {
                    return 0;
                }
            }
        }

        public int iSBAS_PRN3_Ele
        {
            get
            {
                if (Eclipse || Eclipse2)
                {
                    return _myChannelGPS_SNRs.iElevation[14];
                }
                else
                {
                    return 0;
                }
            }
        }

        public int iSBAS_PRN3_Lon
        {
            get
            {
                return _mySBASdata.iLongitude[2];
            }
            set
            {
                if (_mySBASdata.iLongitude[2] != value)
                {
                    _mySBASdata.iLongitude[2] = value;
                }
            }
        }

        public int iSBAS_PRN3_BER
        {
            // Non-Eclipse receivers get a fixed 500 whatever is stored in slot 2.
            get
            {
                if (Eclipse || Eclipse2)
                {
                    return _mySBASdata.iBER[2];
                }
                else
                {
                    return 500;
                }
            }
            // Because the history records the getter's result, every write on a non-Eclipse
            // receiver appends 500 rather than the value passed in.
            set
            {
                if (_mySBASdata.iBER[2] != value)
                {
                    _mySBASdata.iBER[2] = value;
                }
                _myLHistoricBER3.Add(iSBAS_PRN3_BER);
                while (_myLHistoricBER3.Count > 7200)
                {
                    _myLHistoricBER3.RemoveAt(0);
                }
            }
        }

        public bool bSBAS_AutoMode
        {
            // bSBAS_ManualMode is derived as the negation of this flag, so the two never agree.
            get
            {
                return _mySBASdata.bAutomaticMode;
            }
            set
            {
                if (this._mySBASdata.bAutomaticMode != value)
                {
                    _mySBASdata.bAutomaticMode = value;
                }
            }
        }

        public string SBASUsedSVPRN
        {
            get;
            set;
        }

        public bool bSBAS_ManualMode
        {
            get
            {
                return !(_mySBASdata.bAutomaticMode);
            }
        }

        public int iSBASSatellitesTracked
        {
            get
            {
                return _mySBASSatellitesTracked;
            }
            set
            {
                if (_mySBASSatellitesTracked != value)
                {
                    _mySBASSatellitesTracked = value;
                }
            }
        }

        public int iSBASSatellitesUsed
        {
            // Reports 0 while _myAgeOfDiff is zero or negative, regardless of the stored count.
            // The stored value is kept and reappears once that age turns positive.
            get
            {
                if (_myAgeOfDiff > 0)
                {
                    return _mySBASSatellitesUsed;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                if (_mySBASSatellitesUsed != value)
                {
                    _mySBASSatellitesUsed = value;
                }
            }
        }

        public List<int> lSBASBER1
        {
            // Returns the live history list that the PRN1 BER setter appends to and trims, so its
            // contents change under the caller.
            get
            {
                return _myLHistoricBER1;
            }
        }

        public List<int> lSBASBER2
        {
            get
            {
                return _myLHistoricBER2;
            }
        }

        public List<int> lSBASBER3
        {
            get
            {
                return _myLHistoricBER3;
            }
        }
        #endregion SBAS_Stuff

        #region Omnistar_Stuff

        /// <summary>
        /// Omnistar values are stored as given; only this setter guards its assignment, and none of
        /// them raise notifications.
        /// </summary>
        public double Omnistar_FreqSent
        {
            get
            {
                return _myOmnistarFreqSent;
            }
            set
            {
                if (_myOmnistarFreqSent != value)
                {
                    _myOmnistarFreqSent = value;
                }
            }
        }

        public double Omnistar_FreqUsed
        {
            get
            {
                return _myOmnistarFreqUsed;
            }
            set
            {
                _myOmnistarFreqUsed = value;
            }
        }

        public int Omnistar_baud
        {
            get
            {
                return _myOmnistarBaud;
            }
            set
            {
                _myOmnistarBaud = value;
            }
        }

        public int Omnistar_Longitude
        {
            get
            {
                return _myOmnistarLongitude;
            }
            set
            {
                _myOmnistarLongitude = value;
            }
        }

        public float Omnistar_Elevation
        {
            get
            {
                return _myOmnistarElevation;
            }
            set
            {
                _myOmnistarElevation = value;
            }
        }

        public float Omnistar_Azimuth
        {
            get
            {
                return _myOmnistarAzimuth;
            }
            set
            {
                _myOmnistarAzimuth = value;
            }
        }

        public int Omnistar_BER
        {
            get
            {
                return _myOmnistarBER;
            }
            set
            {
                _myOmnistarBER = value;
            }
        }

        public float RxKnownLBandFreq
        {
            get
            {
                return _myKnownLBandFreq;
            }
            set
            {
                _myKnownLBandFreq = value;
            }
        }

        public int RxKnownLBandBaud
        {
            get
            {
                return _myKnownLBandBaud;
            }
            set
            {
                _myKnownLBandBaud = value;
            }
        }

        public string OmnistarSubscriptionStart
        {
            get
            {
                return _myOmnistarSubscriptionStart;
            }
            set
            {
                _myOmnistarSubscriptionStart = value;
            }
        }

        public string OmnistarSubscriptionEnd
        {
            get
            {
                return _myOmnistarSubscriptionEnd;
            }
            set
            {
                _myOmnistarSubscriptionEnd = value;
            }
        }

        public string OmnistarLibraryVersion
        {
            get
            {
                return _myOmnistarLibrary;
            }
            set
            {
                _myOmnistarLibrary = value;
            }
        }
        public string OmnistarType
        {
            get
            {
                return _myOmnistarType;
            }
            set
            {
                _myOmnistarType = value;
            }
        }

        #endregion Omnistar_Stuff

        #region Beacon_Stuff

        /// <summary>
        /// Beacon fields are stored as given; the two mode fields hold one-letter codes that the
        /// s-prefixed properties expand into words.
        /// </summary>
        public int BeaconSerialNumber
        {
            get
            {
                return _myBeaconSerialNumber;
            }
            set
            {
                _myBeaconSerialNumber = value;
            }
        }

        public float BeaconFrequency
        {
            get
            {
                return _myBeaconFreq;
            }
            set
            {
                _myBeaconFreq = value;
            }
        }

        public char BeaconFrequencyMode
        {
            get
            {
                return _myBeaconFreqMode;
            }
            set
            {
                _myBeaconFreqMode = value;
            }
        }

        public string sBeaconFrequencyMode
        {
            // Maps 'A', 'D' and 'M' (case-sensitive) to words; any other character, including an
            // unassigned field's default '\0', gives "Unknown".
            get
            {
                switch (_myBeaconFreqMode)
                {
                    case 'A':
                        return "AUTO";
                    
                    case 'D':
                        return "DATABASE";
                    
                    case 'M':
                        return "MANUAL";
                }         
                return "Unknown";
            }
        }

        public int BeaconBaudrate
        {
            get
            {
                return _myBeaconBaud;
            }
            set
            {
                _myBeaconBaud = value;
            }
        }

        public char BeaconBaudMode
        {
            get
            {
                return _myBeaconBaudMode;
            }
            set
            {
                _myBeaconBaudMode = value;
            }
        }

        public string sBeaconBaudMode
        {
            // Same mapping as sBeaconFrequencyMode, applied to the baud-rate mode code.
            get
            {
                switch (_myBeaconBaudMode)
                {
                    case 'A':
                        return "AUTO";

                    case 'D':
                        return "DATABASE";

                    case 'M':
                        return "MANUAL";
                }
                return "Unknown";
            }
        }

        public int BeaconSS
        {
            get
            {
                return _myBeaconSS;
            }
            set
            {
                _myBeaconSS = value;
            }
        }

        public int BeaconSNR
        {
            get
            {
                return _myBeaconSNR;
            }
            set
            {
                _myBeaconSNR = value;
            }
        }

        public int BeaconMTP
        {
            get
            {
                return _myBeaconMTP;
            }
            set
            {
                _myBeaconMTP = value;
            }
        }

        public int BeaconWER
        {
            get
            {
                return _myBeaconWER;
            }
            set
            {
                _myBeaconWER = value;
            }
        }

        public int BeaconID
        {
            get
            {
                return _myBeaconID;
            }
            set
            {
                _myBeaconID = value;
            }
        }

        public int BeaconGain
        {
            get
            {
                return _myBeaconGain;
            }
            set
            {
                _myBeaconGain = value;
            }
        }

        public int BeaconHealth
        {
            get
            {
                return _myBeaconHealth;
            }
            set
            {
                _myBeaconHealth = value;
            }
        }

        #endregion Beacon_Stuff
    }
}
