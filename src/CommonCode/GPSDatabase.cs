/*
 * Holds one shared store of receiver state: a lazily created singleton that parsers fill from
 * incoming packets and that display code reads when it refreshes. The binary and CAN parsers
 * decode fixed byte offsets into position and time fields and into two per-channel tracking
 * tables, _myChannelGPS_SNRs and _myChannelGLO_SNRs, which they share. ParseBinary99 fills GPS
 * slots 0 to 11 and ParseBinary89 fills slots 12 to 14. ParseBinary100 adds GPS L2 values and sets
 * the L2 flag that ParseCAN129540 consults. The receiver-family properties test the prefixes of
 * ReceiverEngine and ControlVersion, so those strings must be set before any of them is read,
 * including inside ParseBinary99.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


namespace CommonCode
{
    /// <summary>
    /// This class is used as a storage point for all the global data that
    /// is shown on my display.  It is used.
    /// </summary>
    public sealed partial class GPSDatabase
    {
        /// <summary>
        /// Counter for base reference queries; ResetSerialVariables sets it back to zero along with
        /// the validity flags.
        /// </summary>
        public int m_iBaseReferenceQueryCount { get; set; }
        /// <summary>
        /// Returns the serial-side state to "nothing confirmed yet" by zeroing the query counter
        /// and clearing the public bValid flags. It does not touch the private bValidRxCOG and
        /// bValidRxSpeed.
        /// </summary>
        public void ResetSerialVariables()
        {
            m_iBaseReferenceQueryCount = 0;
            // The chained assignment runs right to left, so each flag is written false in turn as
            // a separate volatile write. The group is not reset atomically, and another thread
            // reading mid-chain can see some flags already cleared and others still set.
            bValidThisport = bValidJSHOW = bValidJNP = bValidJK = bValidJI = bValidJT = bValidJLimit = bValidInclude = bValidJAPP = bValidJVersion
                = bValidGyroaid = bValidTiltaid = bValidNegativeTilt = bValidFlipBoard = bValidNMEAHE = bValidExact = bValidLevel = bValidHighMP
                = bValidMSEP = bValidCSEP = bValidAttSummary = bValidRAIM = bValidGGAALLGNSSNMEA = bValidRollConfig = bValidBin99Config = bValidMenuReply
                = bValidS320JAUTH = bValidS320JBuzzer = bValidS320Powerstate = bValidS320UTCOffset = bValidS320JTiltCalibrate = bValidS320JTiltConfig
                = bValidS320INTLT = bValidS320JBluetoothName = bValidS320JBluetoothPIN = bValidS320JBluetoothMAC = bValidS320APNCFG = bValidS320GSMCFG
                = bValidS320RadioVersion = bValidS320RadioBaseOutput = bValidS320RadioMode = bValidS320RadioValidModes = bValidS320JSMSCONFIG
                = bValidS320RadioFrequency = bValidS320RadioChannel = bValidS320RadioChannelSpacing = bValidS320RadioPower = bValidN2KMCODE
                = bValidN2KPCODE = bValidN2KModel = bValidN2KVersion = bValidJQueryMode = false;
        }

        /// <summary>
        /// Thin wrapper over portName, so reads and writes through this property and through the
        /// field always agree.
        /// </summary>
        public string SerialPortName { get { return portName; } set { portName = value; } }
        /// <summary>
        /// The bValid flags are volatile so a thread polling them sees writes made by the thread
        /// that handles replies, without taking a lock; each starts false until set.
        /// </summary>
        public volatile bool bValidThisport = false;
        public volatile bool bValidJSHOW = false;
        public volatile bool bValidJNP = false;
        public volatile bool bValidJK = false;
        public volatile bool bValidJI = false;
        public volatile bool bValidJT = false;
        public volatile bool bValidJLimit = false;
        public volatile bool bValidInclude = false;
        public volatile bool bValidJAPP = false;
        public volatile bool bValidJVersion = false;
        public volatile bool bValidGyroaid = false;
        public volatile bool bValidTiltaid = false;
        public volatile bool bValidNegativeTilt = false;
        public volatile bool bValidFlipBoard = false;
        public volatile bool bValidNMEAHE = false;
        public volatile bool bValidExact = false;
        public volatile bool bValidLevel = false;
        public volatile bool bValidHighMP = false;
        public volatile bool bValidMSEP = false;
        public volatile bool bValidCSEP = false;
        public volatile bool bValidAttSummary = false;
        public volatile bool bValidRAIM = false;
        public volatile bool bValidGGAALLGNSSNMEA = false;
        public volatile bool bValidRollConfig = false;
        public volatile bool bValidBin99Config = false;
        public volatile bool bValidMenuReply = false;
        public volatile bool bValidS320JAUTH = false;
        public volatile bool bValidS320JBuzzer = false;
        public volatile bool bValidS320Powerstate = false;
        public volatile bool bValidS320UTCOffset = false;
        public volatile bool bValidS320JTiltCalibrate = false;
        public volatile bool bValidS320JTiltConfig = false;
        public volatile bool bValidS320INTLT = false;
        public volatile bool bValidS320JBluetoothName = false;
        public volatile bool bValidS320JBluetoothPIN = false;
        public volatile bool bValidS320JBluetoothMAC = false;
        public volatile bool bValidS320APNCFG = false;
        public volatile bool bValidS320GSMCFG = false;
        public volatile bool bValidS320RadioVersion = false;
        public volatile bool bValidS320RadioBaseOutput = false;
        public volatile bool bValidS320RadioMode = false;
        public volatile bool bValidS320RadioValidModes = false;
        public volatile bool bValidS320JSMSCONFIG = false;
        public volatile bool bValidS320RadioFrequency = false;
        public volatile bool bValidS320RadioChannel = false;
        public volatile bool bValidS320RadioChannelSpacing = false;
        public volatile bool bValidS320RadioPower = false;
        public volatile bool bValidN2KMCODE = false;
        public volatile bool bValidN2KPCODE = false;
        public volatile bool bValidN2KModel = false;
        public volatile bool bValidN2KVersion = false;
        public volatile bool bValidJQueryMode = false;
        /// <summary>
        /// These two private flags are declared with their values fRxCOG and fRxSpeed, and
        /// ResetSerialVariables leaves them as they are.
        /// </summary>
        private bool bValidRxCOG;
        private bool bValidRxSpeed;

        public bool runningInFullPocketMax { get; set; }

        public bool RxKnowsJVERSION { get; set; }
        public bool RxKnowsJDIFFInclude { get; set; }
        public bool OriginalRxConfigChecked { get; set; }

        /// <summary>
        /// Velocity components written by ParseBinary1 from the floats at packet offsets 40, 44 and
        /// 48.
        /// </summary>
        public float fVNorth { get; set; }
        public float fVEast { get; set; }
        public float fVUp { get; set; }

        private float fRxCOG { get; set; }
        private float fRxSpeed { get; set; }

        public bool bNTRIPActive { get; set; }
        public bool bNTRIPServerActive { get; set; }

        /// <summary>
        /// Becomes true when ParseBinary100 runs, or when ParseCAN129540 writes a GPS L2 value.
        /// Once it is true, ParseCAN129540 writes GPS L2 from every GPS entry, even when the
        /// entry's L2 nibble is 0xF.
        /// </summary>
        private bool _mybHaveGPSL2Data = false;


        public event EventHandler DataUpdatedEvent;

        /* This can be used to keep from reporting errors too often
         * and thereby confusing us.
         */
        public bool bSupressNextRTK1 = false;
        /// <summary>
        /// Each suppress flag starts false and is a plain public field, so whatever checks it must
        /// also set and clear it.
        /// </summary>
        public bool bSupressNextRTK1Other = false;
        public bool bSupressNextRTK6 = false;
        public bool bSupressNextRTK17 = false;
        public bool bSupressNextRTK18 = false;
        public bool bSupressNextJGEO = false;
        public bool bSupressNextJOMS = false;
        private bool _mybHaveL5Data = false;

        public event EventHandler AcquiredObservationEvent;
        public event PropertyChangedEventHandler DatabasePropertyChanged;
        public event EventHandler NTRIPClientDisconnected;

        /* Storage of what we are seeing so we can show it */
        private List<int> _myLHistoricBER1 = new List<int>();
        /// <summary>
        /// The three BER history lists start empty rather than null, so callers can enumerate them
        /// before any data arrives.
        /// </summary>
        private List<int> _myLHistoricBER2 = new List<int>();
        private List<int> _myLHistoricBER3 = new List<int>();
        /// <summary>
        /// Starts null and stays null until a coordinate list is assigned, so readers must handle
        /// null.
        /// </summary>
        private stPosition[] _myKnownCoordinateList = null;
        private int _mySBASSatellitesTracked = 0;
        private int _mySBASSatellitesUsed = 0;
        /// <summary>
        /// Filled by ParseBinary99 from the low byte of the 16-bit value at offset 9.
        /// </summary>
        private int _myUTCGPSSecondsOffset = 0;
        private int _myARMStatus = 0;
        private int _myDSPStatus = 0;
        private int _myUTCDay = 0;
        private int _myUTCMonth = 0;
        private int _myUTCYear = 0;
        private int _mySubscriptions = 0;
        private float _myfErrorEllipseSigmaA = 0;
        private float _myfErrorEllipseSigmaB = 0;
        private float _myfErrorEllipseAzimuth = 0;
        private float _myfSigmaLat = 0;
        private float _myfSigmaLon = 0;
        private float _myfSigmaAlt = 0;
        private float _myfDistanceToBase = 0;
        private float _myPDOP = 0;
        private float _myHDOP = 0;
        private float _myVDOP = 0;
        private double _mydLatitude = 0;
        private double _mydLongitude = 0; 
        private float _myfHeight = 0;
        private int _myAgeOfDiff = 0;
        private int _myReferenceStationID = 0;
        private int _myGNSSNumOfSats = 0;
        private int _myGPSWeek = 0;
        private float _myfStdDevResiduals = 0;
        private int _myNavMode = 0;
        private double _myGPSTimeOfWeek = 0;
        private double _myReferenceLatitude = 0;
        private double _myReferenceLongitude = 0;
        private float _myReferenceHeight = 0;
        private List<float> _myReferenceLatError = new List<float>();
        private List<float> _myReferenceLonError = new List<float>();
        private List<float> _myReferenceHgtError = new List<float>();
        private double _myOmnistarFreqUsed = 0;
        private double _myOmnistarFreqSent = 0;
        private int _myOmnistarBaud = 0;
        private int _myOmnistarLongitude = 0;
        private float _myOmnistarElevation = 0;
        private float _myOmnistarAzimuth = 0;
        private int _myOmnistarBER = 0;
        private float _myKnownLBandFreq = 0;
        private int _myKnownLBandBaud = 0;
        private string _myOmnistarSubscriptionStart = "";
        private string _myOmnistarSubscriptionEnd = "";
        private string _myOmnistarLibrary = "";
        private string _myOmnistarType = "";
        private int _myBeaconSerialNumber = 0;
        private float _myBeaconFreq = 0;
        private char _myBeaconFreqMode = ' ';
        private int _myBeaconBaud = 0;
        private char _myBeaconBaudMode = ' ';
        private int _myBeaconSS = 0;
        private int _myBeaconSNR = 0;
        private int _myBeaconMTP = 0;
        private int _myBeaconWER = 0;
        private int _myBeaconID = 0;
        private int _myBeaconGain = 0;
        private int _myBeaconHealth = 0;
        private double _myBaseReferenceLatitude = 0;
        private double _myBaseReferenceLongitude = 0;
        private float _myBaseReferenceHeight = 0;
        private string _myBaseReferenceStatus = "";
        private int _myBaseReferenceTimeToConverge = 0;
        private string _myedifStatus = "";
        private bool _myedifOK = false;


        /// <summary>
        /// The concept of how our class database works is that all
        /// the receivers will send to us asynchronously any data they
        /// get.  We have a common store of all the variables here so
        /// that when we open or update any dialog on our own time we
        /// can refresh those variables or read them to get our current
        /// state
        /// </summary>
        public static GPSDatabase Instance
        {
            // Double-checked creation: the outer null test skips the lock once the object exists,
            // and the inner test stops a second thread that waited on the lock from building
            // another instance.
            get
            {
                if (instance == null)
                {
                    // Locking on syncRoot serialises the first creation, so threads racing on the
                    // first read all get the same object.
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new GPSDatabase();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Decodes a position packet by fixed offsets, reading through BitConverter in the
        /// machine's byte order. The highest read is the 16-bit value at offset 58, so the packet
        /// needs at least 60 bytes or BitConverter throws.
        /// </summary>
        public void ParseBinary1(byte[] packet)
        {
            // The Int16 is sign-extended to int before the mask, so the & 0xFF keeps only the low
            // byte, which is byte 9 on a little-endian machine; 0x010C gives 12.
            GNSSNumOfSats = BitConverter.ToInt16(packet, 9) & 0xFF;
            // The mask turns the sign-extended short back into 0 to 65535, so raw bytes FF FF give
            // 65535 rather than -1.
            GPSWeek = BitConverter.ToInt16(packet, 10) & 0xFFFF;
            GPSTimeOfWeek = BitConverter.ToDouble(packet, 12);
            Latitude = BitConverter.ToDouble(packet, 20);
            Longitude = BitConverter.ToDouble(packet, 28);
            Height = BitConverter.ToSingle(packet, 36);
            fVNorth = BitConverter.ToSingle(packet, 40);
            fVEast = BitConverter.ToSingle(packet, 44);
            fVUp = BitConverter.ToSingle(packet, 48);
            StdDevResiduals = BitConverter.ToSingle(packet, 52);
            // Clearing bit 4 keeps the other low-byte bits; for example, a raw 0x14 gives NavMode
            // 0x04.
            NavMode = BitConverter.ToInt16(packet, 56) & 0xEF;
            // A zero 16-bit value at offset 58 falls back to the low byte at offset 8, so raw 0
            // there with byte 8 = 5 gives AgeOfDiff 5; any non-zero value, such as 300, is used as
            // it is.
            if (BitConverter.ToInt16(packet, 58) == 0)
                AgeOfDiff = BitConverter.ToInt16(packet, 8) & 0xFF;
            else
                AgeOfDiff = BitConverter.ToInt16(packet, 58);
        }

        /// <summary>
        /// Updates the GLONASS tracking table for twelve channels from a 24-byte-stride block
        /// starting at offset 16. The last channel starts at 280 and reads up to byte 291, so the
        /// packet needs at least 292 bytes.
        /// </summary>
        public void ParseBinary69(byte[] packet)
        {
            // The offset advances with the channel index, so channel n starts at 16 + 24n; channel
            // 3, for example, starts at 88.
            for (int iChannel = 0, iChannelOffset = 16; iChannel < 12; iChannel++)
            {
                // Each field is written only when the decoded value differs from the stored one.
                // The end result is the same as a plain assignment.
                if (_myChannelGLO_SNRs.iSV[iChannel] !=
                    (BitConverter.ToInt16(packet, iChannelOffset) & 0x3F))
                    _myChannelGLO_SNRs.iSV[iChannel] = BitConverter.ToInt16(packet, iChannelOffset) & 0x3F;

                if (_myChannelGLO_SNRs.iElevation[iChannel] !=
                    (BitConverter.ToInt16(packet, iChannelOffset + 4) & 0xFF))
                    _myChannelGLO_SNRs.iElevation[iChannel] = BitConverter.ToInt16(packet, iChannelOffset + 4) & 0xFF;

                // The stored azimuth is twice the byte at +5, giving a range of 0 to 510; a byte
                // of 90 is stored as 180.
                if (_myChannelGLO_SNRs.iAzimuth[iChannel] !=
                    2 * (BitConverter.ToInt16(packet, iChannelOffset + 5) & 0xFF))
                    _myChannelGLO_SNRs.iAzimuth[iChannel] = 2 * (BitConverter.ToInt16(packet, iChannelOffset + 5) & 0xFF);

                // Raw SNR becomes 10·log10(4096·SNR/80000). For SNR 1000, 4096·1000/80000 = 51.2
                // and 10·log10(51.2) ≈ 17.09.
                ushort SNR = BitConverter.ToUInt16(packet, iChannelOffset + 8);
                // Zero is handled apart because Log10(0) is negative infinity; a raw zero stores 0
                // instead.
                if (SNR != 0)
                {
                    if (_myChannelGLO_SNRs.fL1SNR[iChannel] !=
                        (float)(10 * Math.Log10(4096.0 * SNR / 80000.0)))
                        _myChannelGLO_SNRs.fL1SNR[iChannel] = (float)(10 * Math.Log10(4096.0 * SNR / 80000.0));
                }
                else
                {
                    if (_myChannelGLO_SNRs.fL1SNR[iChannel] != 0)
                        _myChannelGLO_SNRs.fL1SNR[iChannel] = 0;
                }

                SNR = BitConverter.ToUInt16(packet, iChannelOffset + 10);
                if (SNR != 0)
                {
                    if (_myChannelGLO_SNRs.fL2SNR[iChannel] !=
                        (float)(10 * Math.Log10(4096.0 * SNR / 80000.0)))
                        _myChannelGLO_SNRs.fL2SNR[iChannel] = (float)(10 * Math.Log10(4096.0 * SNR / 80000.0));
                }
                else
                {
                    if (_myChannelGLO_SNRs.fL2SNR[iChannel] != 0)
                        _myChannelGLO_SNRs.fL2SNR[iChannel] = 0;
                }

                // Moves to the next channel's 24-byte record.
                iChannelOffset += 24;
            }
        }

        /// <summary>
        /// Fills only GPS slots 12 to 14, leaving slots 0 to 11 to ParseBinary99. The same 24-byte
        /// stride from offset 16 gives records at 16, 40 and 64, and the last read ends at byte 77,
        /// so at least 78 bytes are needed.
        /// </summary>
        public void ParseBinary89(byte[] packet)
        {
            /* Several satellites are reported in this packet type so we need
             * to handle each of them separately. */
            int iSBASSats = 0;

            // Starts at slot 12 and stops before 15, so three channels are decoded.
            int iChannel = 12;
            int iChannelOffset = 16;
            while (iChannel < 15)
            {
                if (_myChannelGPS_SNRs.iSV[iChannel] !=
                    (BitConverter.ToInt16(packet, iChannelOffset + 1) & 0xFF))
                {
                    _myChannelGPS_SNRs.iSV[iChannel] = BitConverter.ToInt16(packet, iChannelOffset + 1) & 0xFF;
                }

                // PRNs of 120 and up are counted as SBAS here. When several match, SBASUsedSVPRN
                // ends holding the last one in channel order.
                if (_myChannelGPS_SNRs.iSV[iChannel] >= 120)
                {
                    SBASUsedSVPRN = _myChannelGPS_SNRs.iSV[iChannel].ToString();
                    iSBASSats += 1;
                }
                if (_myChannelGPS_SNRs.iStatus[iChannel] !=
                    (BitConverter.ToInt16(packet, iChannelOffset + 2) & 0xFF))
                    _myChannelGPS_SNRs.iStatus[iChannel] = BitConverter.ToInt16(packet, iChannelOffset + 2) & 0xFF;

                if (_myChannelGPS_SNRs.iElevation[iChannel] !=
                    (BitConverter.ToInt16(packet, iChannelOffset + 8) & 0xFF))
                {
                    _myChannelGPS_SNRs.iElevation[iChannel] = BitConverter.ToInt16(packet, iChannelOffset + 8) & 0xFF;
                }

                if (_myChannelGPS_SNRs.iAzimuth[iChannel] !=
                    2 * (BitConverter.ToInt16(packet, iChannelOffset + 9) & 0xFF))
                {
                    _myChannelGPS_SNRs.iAzimuth[iChannel] = 2 * (BitConverter.ToInt16(packet, iChannelOffset + 9) & 0xFF);
                }

                ushort SNR = BitConverter.ToUInt16(packet, iChannelOffset + 12);
                if (SNR != 0)
                {
                    if (_myChannelGPS_SNRs.fL1SNR[iChannel] !=
                        (float)(10 * Math.Log10(4096.0 * SNR / 80000.0)))
                        _myChannelGPS_SNRs.fL1SNR[iChannel] = (float)(10 * Math.Log10(4096.0 * SNR / 80000.0));
                }
                else
                {
                    if (_myChannelGPS_SNRs.fL1SNR[iChannel] != 0)
                        _myChannelGPS_SNRs.fL1SNR[iChannel] = 0;
                }

                /* Point to next channel */
                iChannelOffset += 24;
                iChannel++;
            }

            // Tracked gets the real count, from 0 to 3, while Used is reduced to 1 if any SBAS
            // satellite was seen and 0 otherwise.
            iSBASSatellitesTracked = iSBASSats;

            if (iSBASSats > 0)
            {
                iSBASSatellitesUsed = 1;
            }
            else
            {
                iSBASSatellitesUsed = 0;
            }
        }

        /// <summary>
        /// Converts radians to degrees as value/(2π)·360; π gives 180 and 0.7854 gives about 45.0.
        /// </summary>
        private double RAD2DEG(double dValue)
        {
            return dValue / (2 * Math.PI) * 360;
        }

        /// <summary>
        /// Decodes a CAN satellite-view message: byte 2 holds the entry count, and 12-byte entries
        /// follow from offset 3. GPS and SBAS entries go into the GPS table at the entry's index i,
        /// and GLONASS entries go into the GLONASS table at a separate counter j. Per-entry counts
        /// are packed into NavCondition or written to UsedG1Sats at the end.
        /// </summary>
        public void ParseCAN129540(byte[] packet)
        {
            int iGSatsTracked = 0;

            int iGlonassSats = 0;
            int iWideLaneSats = 0;
            int iSBASSats = 0;
            int iGSatsTopTracked = 0;

            // Anything shorter than three bytes has no count byte, so nothing is changed.
            if (packet == null || packet.Length < 3)
                return;

            // Counts in this method are kept in the upper nibble of L2 and summed in the counters
            // above; iNumberObserved itself ranges 0 to 255 because it is one byte.
            int iNumberObserved = packet[2];

            int iOffset = 3;
            int i = 0;
            int j = 0;
            /* Bail out early if we see some strange data */
            if (iNumberObserved >= _myChannelGPS_SNRs.iSV.Length + _myChannelGLO_SNRs.iSV.Length)
                return;
            // Rejects packets too short for the claimed entries; five entries need at least 3 +
            // 5·12 = 63 bytes.
            if (packet.Length < iOffset + iNumberObserved * 12)
                return;

            // Starts true and flips to false at the first GLONASS entry, with nothing in the loop
            // setting it back. All later entries, whatever their id, then take the GLONASS branch
            // for their fields, and the final totals go to UsedG1Sats instead of NavCondition.
            bool bGSatellites = true;

            for (i = 0; i < iNumberObserved; i++)
            {
                // Byte 0 of each entry is the satellite id, and it chooses the branch: below 33 is
                // GPS, 33 to 64 is SBAS, 65 to 96 is GLONASS, and anything else is skipped.
                int iVal = packet[iOffset];

                // A GPS entry uses the packet position i as its table slot, so the table slot
                // follows the entry's place in the packet.
                if (iVal < 33) /* GPS satellite sats 1-32 */
                {
                    if (i >= _myChannelGPS_SNRs.iSV.Length)
                        return;
                    /* Initialize all the sat numbers if we are on our first sat number */
                    if (i == 0)
                    {
                        // The clearing loop borrows i, the outer loop counter, to wipe every GPS
                        // slot. This happens only when the first entry of the packet is a GPS id.
                        for (i = 0; i < _myChannelGPS_SNRs.iSV.Length; i++)
                        {
                            _myChannelGPS_SNRs.iSV[i] = 0;
                            _myChannelGPS_SNRs.iElevation[i] = 0;
                            _myChannelGPS_SNRs.iAzimuth[i] = 0;
                            _myChannelGPS_SNRs.fL1SNR[i] = 0;
                            _myChannelGPS_SNRs.fL2SNR[i] = 0;
                            _myChannelGPS_SNRs.iStatus[i] = 0;
                        }
                        // Restores i to 0 after the clearing loop; without it, the outer loop
                        // would resume past the table's end and return on the next bound check.
                        i = 0;
                    }
                    _myChannelGPS_SNRs.iSV[i] = iVal;
                }
                else if (iVal >= 33 && iVal <= 64) /* Crescent-style SBAS SVIDs on Eclipse */
                {
                    // Hitting the end of the GPS table returns mid-packet, so entries already
                    // decoded stay written and later ones are dropped.
                    if (i >= _myChannelGPS_SNRs.iSV.Length)
                        return;
                    // SBAS ids are shifted by 87, so 33 to 64 become 120 to 151. That range is
                    // what ParseBinary89 and ParseBinary99 count as SBAS.
                    _myChannelGPS_SNRs.iSV[i] = iVal + 87;
                    iSBASSats++;
                }
                else if (iVal >= 65 && iVal <= 96) /* Glonass satellite ids 1-32 */
                {
                    // Clearing the flag here means that this entry and every later one are decoded
                    // into the GLONASS arrays.
                    bGSatellites = false;

                    if (j >= _myChannelGLO_SNRs.iSV.Length)
                        return;

                    // The GLONASS table is wiped only when the first GLONASS entry of the packet
                    // arrives, which is when j is still 0; the loop then resets j to 0 for that
                    // entry.
                    if (j == 0)
                    {
                        for (j = 0; j < _myChannelGLO_SNRs.iSV.Length; j++)
                        {
                            _myChannelGLO_SNRs.iSV[j] = 0;
                            _myChannelGLO_SNRs.iElevation[j] = 0;
                            _myChannelGLO_SNRs.iAzimuth[j] = 0;
                            _myChannelGLO_SNRs.fL1SNR[j] = 0;
                            _myChannelGLO_SNRs.fL2SNR[j] = 0;
                            _myChannelGLO_SNRs.iStatus[j] = 0;
                        }
                        j = 0;
                    }
                    _myChannelGLO_SNRs.iSV[j] = iVal;
                }
                else
                {
                    /* Unknown satellite id, skip this entry */
                    iOffset += 12;
                    // Skipping still advances i through the for loop, so the GPS slot for this
                    // packet position is left as it was, and j does not move.
                    continue;
                }

                // Entry layout used below: Int16 elevation at +1 and azimuth at +3, both divided
                // by 10000 and converted from radians; Int16 SNR at +5 in hundredths; byte +11
                // holding an L2 value in the high nibble and a status code in the low nibble.
                if (bGSatellites)
                {
                    // A raw 7854 gives 0.7854 radians, which becomes 45.0 degrees and is truncated
                    // to 45.
                    _myChannelGPS_SNRs.iElevation[i] = (int)RAD2DEG(BitConverter.ToInt16(packet, iOffset + 1) / 10000.0);
                    _myChannelGPS_SNRs.iAzimuth[i] = (int)RAD2DEG(BitConverter.ToInt16(packet, iOffset + 3) / 10000.0);
                    // Hundredths are scaled and offset by 30, so a raw 5000 gives 20.0 and a raw
                    // 6000 gives 30.0, which the next line caps at 25.
                    _myChannelGPS_SNRs.fL1SNR[i] = (float)(BitConverter.ToInt16(packet, iOffset + 5) / 100.0) - 30;
                    if (_myChannelGPS_SNRs.fL1SNR[i] > 25)
                        _myChannelGPS_SNRs.fL1SNR[i] = 25;

                    /* Crescent doesn't send us L2 SNRs in this packet so don't wipe it out */
                    if (((packet[iOffset + 11] & 0xF0) >> 4) != 0xF || _mybHaveGPSL2Data)
                    {
                        // Only true GPS ids below 33 get an L2 value, never SBAS; a nibble of 0xA
                        // stores 20. When the nibble is 0xF and L2 data was seen earlier, 0xF·2 =
                        // 30 is stored.
                        if (iVal < 33)
                        {
                            _myChannelGPS_SNRs.fL2SNR[i] = ((packet[iOffset + 11] & 0xF0) >> 4) * 2;
                            _mybHaveGPSL2Data = true;
                        }
                    }

                    // Only low-nibble codes 1, 2, 4 and 5 count as tracked and set status 6; any
                    // other code leaves the counters and the status as they are, which after a
                    // clear is 0.
                    switch (packet[iOffset + 11] & 0xF)
                    {
                        case 0x1: /* L1 Only */
                            iGSatsTracked++;
                            _myChannelGPS_SNRs.iStatus[i] = 6;
                            break;
                        case 0x2: /* L2 Only */
                            iGSatsTracked++;
                            iGlonassSats++;
                            _myChannelGPS_SNRs.iStatus[i] = 6;
                            break;
                        case 0x4: /* Wide Lane Only */
                            iGSatsTracked++;
                            iWideLaneSats++;
                            _myChannelGPS_SNRs.iStatus[i] = 6;
                            break;
                        case 0x5: /* L2+Wide Lane */
                            iGSatsTracked++;
                            iGlonassSats++;
                            iWideLaneSats++;
                            _myChannelGPS_SNRs.iStatus[i] = 6;
                            break;
                        default:
                            break;
                    }

                    /* This test is arbitrary and just for counting not for using SVs */
                    if (_myChannelGPS_SNRs.iElevation[i] > DataRxConfig.iMaskAngle)
                        iGSatsTopTracked++;
                }
                else
                {
                    // Same decoding as the GPS branch, indexed by j so GLONASS entries fill their
                    // table from slot 0 in arrival order.
                    _myChannelGLO_SNRs.iElevation[j] = (int)RAD2DEG(BitConverter.ToInt16(packet, iOffset + 1) / 10000.0);
                    _myChannelGLO_SNRs.iAzimuth[j] = (int)RAD2DEG(BitConverter.ToInt16(packet, iOffset + 3) / 10000.0);

                    _myChannelGLO_SNRs.fL1SNR[j] = (float)(BitConverter.ToInt16(packet, iOffset + 5) / 100.0) - 30;
                    if (_myChannelGLO_SNRs.fL1SNR[j] > 25)
                        _myChannelGLO_SNRs.fL1SNR[j] = 25;

                    // Unlike the GPS branch, a 0xF nibble here always leaves GLONASS L2 as it was,
                    // whatever the L2 flag says.
                    if (((packet[iOffset + 11] & 0xF0) >> 4) != 0xF)
                    {
                        _myChannelGLO_SNRs.fL2SNR[j] = ((packet[iOffset + 11] & 0xF0) >> 4) * 2;
                    }

                    switch (packet[iOffset + 11] & 0xF)
                    {
                        case 0x1: /* L1 Only */
                            iGSatsTracked++;
                            _myChannelGLO_SNRs.iStatus[j] = 6;
                            break;
                        case 0x2: /* L2 Only */
                            iGSatsTracked++;
                            iGlonassSats++;
                            _myChannelGLO_SNRs.iStatus[j] = 6;
                            break;
                        case 0x4: /* Wide Lane Only */
                            iGSatsTracked++;
                            iWideLaneSats++;
                            _myChannelGLO_SNRs.iStatus[j] = 6;
                            break;
                        case 0x5: /* L2+Wide Lane */
                            iGSatsTracked++;
                            iGlonassSats++;
                            iWideLaneSats++;
                            _myChannelGLO_SNRs.iStatus[j] = 6;
                            break;
                        default:
                            break;
                    }

                    /* This test is arbitrary and just for counting not for using SVs */
                    if (_myChannelGLO_SNRs.iElevation[j] > DataRxConfig.iMaskAngle)
                        iGSatsTopTracked++;

                    // Only the GLONASS branch advances j, so GPS and SBAS entries never move it.
                    j++;
                }

                // Steps to the next 12-byte entry; the skip path above does the same before it
                // continues.
                iOffset += 12;

            }
            // Which summary is written depends on whether any GLONASS entry appeared in this
            // packet.
            if (bGSatellites)
            {
                // Packs the counts into hex nibbles. With 5 tracked, 3 above the mask angle and 2
                // wide-lane, the sum is 0x5 + 0x50 + 0x500 + 0x3000 + 0x30000 + 0x200000 =
                // 0x233555. A count above 15 carries into the next nibble.
                int iLockedOn = iGSatsTracked + (iGSatsTracked << 4) + (iGSatsTracked << 8) + (iGSatsTopTracked << 12) + (iGSatsTopTracked << 16) + (iWideLaneSats << 20);
                // Format "X" writes uppercase hex without leading zeros, so the example above
                // becomes "233555".
                NavCondition = iLockedOn.ToString("X");
                // iGlonassSats counts entries with status codes 2 or 5, whichever constellation
                // they came from.
                GNSSNumOfSats = iGlonassSats;
                iSBASSatellitesTracked = iSBASSats;
            }
            else
            {
                // In the GLONASS case only UsedG1Sats is updated; NavCondition, GNSSNumOfSats and
                // the SBAS count keep their previous values.
                DataRxConfig.UsedG1Sats = iGlonassSats.ToString();
            }

        }

        /// <summary>
        /// True when the upper-cased ReceiverEngine starts with SX2A or GX2A. ReceiverEngine must
        /// be non-null or the ToUpper call throws.
        /// </summary>
        public bool CrescentVector
        {
            get
            {
                if (ReceiverEngine.ToUpper().StartsWith("SX2A") || ReceiverEngine.ToUpper().StartsWith("GX2A"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Upper-cases before testing, so "df3a…" also matches. Any value that starts with DF3A or
        /// DF4A exactly also satisfies Eclipse2.
        /// </summary>
        public bool EclipseVector
        {
            get
            {

                if (ReceiverEngine.ToUpper().StartsWith("DF3A") || ReceiverEngine.ToUpper().StartsWith("DF4A"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// True when either vector test passes; both read ReceiverEngine, so it must be set first.
        /// </summary>
        public bool IsVector
        {
            get
            {
                if (CrescentVector || EclipseVector)
                    return true;
                else
                    return false;

            }

        }

        /// <summary>
        /// Reads time fields, then fills GPS slots 0 to 11 from 24-byte records starting at offset
        /// 20. The last record starts at 284 and reads to byte 297, so at least 298 bytes are
        /// needed. The SBAS summary is published only for receivers that are not Eclipse or
        /// Eclipse2.
        /// </summary>
        public void ParseBinary99(byte[] packet)
        {
            /* Several satellites are reported in this packet type so we need
             * to handle each of them separately */
            int iSBASSats = 0;
            
            /* We should never see more than 32 SVs since we have no structure to store
             * more than that in the packet. */
            _myUTCGPSSecondsOffset = BitConverter.ToInt16(packet, 9) & 0xFF;
            // Same mask as in ParseBinary1, so the week ranges 0 to 65535.
            GPSWeek = BitConverter.ToInt16(packet, 10) & 0xFFFF;
            GPSTimeOfWeek = BitConverter.ToDouble(packet, 12);

            int iChannel = 0;
            int iChannelOffset = 20;
            // Twelve channels fill slots 0 to 11; slots 12 to 14 belong to ParseBinary89.
            while (iChannel < 12)
            {
                if (_myChannelGPS_SNRs.iSV[iChannel] !=
                    (BitConverter.ToInt16(packet, iChannelOffset + 1) & 0xFF))
                {
                    _myChannelGPS_SNRs.iSV[iChannel] = BitConverter.ToInt16(packet, iChannelOffset + 1) & 0xFF;
                }

                // Counts PRNs of 120 and up, but unlike ParseBinary89 it does not set
                // SBASUsedSVPRN.
                if (_myChannelGPS_SNRs.iSV[iChannel] >= 120)
                {
                    iSBASSats += 1;
                }
                if (_myChannelGPS_SNRs.iStatus[iChannel] !=
                    (BitConverter.ToInt16(packet, iChannelOffset + 2) & 0xFF))
                    _myChannelGPS_SNRs.iStatus[iChannel] = BitConverter.ToInt16(packet, iChannelOffset + 2) & 0xFF;

                if (_myChannelGPS_SNRs.iElevation[iChannel] !=
                    (BitConverter.ToInt16(packet, iChannelOffset + 8) & 0xFF))
                {
                    _myChannelGPS_SNRs.iElevation[iChannel] = BitConverter.ToInt16(packet, iChannelOffset + 8) & 0xFF;
                }

                if (_myChannelGPS_SNRs.iAzimuth[iChannel] !=
                    2 * (BitConverter.ToInt16(packet, iChannelOffset + 9) & 0xFF))
                {
                    _myChannelGPS_SNRs.iAzimuth[iChannel] = 2 * (BitConverter.ToInt16(packet, iChannelOffset + 9) & 0xFF);
                }

                ushort SNR = BitConverter.ToUInt16(packet, iChannelOffset + 12);
                if (SNR != 0)
                {
                    if (_myChannelGPS_SNRs.fL1SNR[iChannel] !=
                        (float)(10 * Math.Log10(4096.0 * SNR / 80000.0)))
                        _myChannelGPS_SNRs.fL1SNR[iChannel] = (float)(10 * Math.Log10(4096.0 * SNR / 80000.0));
                }
                else
                {
                    if (_myChannelGPS_SNRs.fL1SNR[iChannel] != 0)
                        _myChannelGPS_SNRs.fL1SNR[iChannel] = 0;
                }

                iChannelOffset += 24;
                iChannel++;
            }

            // Reads Eclipse and Eclipse2, so a null ReceiverEngine makes this line throw after the
            // channel table has already been updated.
            if (!(Eclipse || Eclipse2))
            {
                this.iSBASSatellitesTracked = iSBASSats;

                if (iSBASSats > 0)
                {
                    iSBASSatellitesUsed = 1;
                }
                else
                {
                    iSBASSatellitesUsed = 0;
                }
            }
        }

        /// <summary>
        /// Parse the L2 signals from some Binary 100 output
        /// </summary>
        public void ParseBinary100(byte[] packet)
        {
            /* If we see this message assume we have a L2. */
            _mybHaveGPSL2Data = true;

            // Twelve L2 records start at offset 28 with a 20-byte stride, and the SNR is at +4.
            // The last read is bytes 252 and 253, so the packet needs at least 254 bytes.
            int iChannel = 0;
            int iChannelOffset = 28;
            while (iChannel < 12)
            {
                // Same conversion as the L1 parsers: a raw 1000 gives about 17.09, and a raw 0
                // stores 0.
                ushort SNR = BitConverter.ToUInt16(packet, iChannelOffset + 4);
                if (SNR != 0)
                {
                    if (_myChannelGPS_SNRs.fL2SNR[iChannel] !=
                        (float)(10 * Math.Log10(4096.0 * SNR / 80000.0)))
                        _myChannelGPS_SNRs.fL2SNR[iChannel] = (float)(10 * Math.Log10(4096.0 * SNR / 80000.0));
                }
                else
                {
                    if (_myChannelGPS_SNRs.fL2SNR[iChannel] != 0)
                        _myChannelGPS_SNRs.fL2SNR[iChannel] = 0;
                }

                iChannelOffset += 20;
                iChannel++;
            }

        }

        /// <summary>
        /// Starts null; every family test below calls string methods on it, so it must be assigned
        /// before they are read.
        /// </summary>
        public string ReceiverEngine { get; set; }

        /// <summary>
        /// Returns true if the receiver if a vector using a Crescent-based DSP
        /// </summary>
        public bool Crescent
        {
            // A case-sensitive prefix test, so it is true for any SX2 engine, including the SX2A
            // ones that CrescentVector also matches.
            get
            {
                if (ReceiverEngine.StartsWith("SX2"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Returns true if the receiver is an Eclipse-based Vector
        /// </summary>
        public bool Eclipse
        {
            get
            {
                // MF3 engines pass here as well, so miniEclipse being true implies Eclipse is
                // true.
                if (ReceiverEngine.StartsWith("DF2") || ReceiverEngine.StartsWith("MF3"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// A case-sensitive prefix test on ReceiverEngine; it is a subset of Eclipse.
        /// </summary>
        public bool miniEclipse
        {
            get
            {
                if (ReceiverEngine.StartsWith("MF3"))
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Returns true if the receiver is an Eclipse2 or later-based vector
        /// </summary>
        public bool Eclipse2
        {
            get
            {
                // Case-sensitive, unlike EclipseVector, so "df3a" satisfies EclipseVector but not
                // Eclipse2.
                if (ReceiverEngine.StartsWith("DF3") || ReceiverEngine.StartsWith("DF4") || ReceiverEngine.StartsWith("DM3") || ReceiverEngine.StartsWith("DM4"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Returns true if the receiver is an S320+
        /// </summary>
        public bool S320
        {
            get
            {
                // Tests ControlVersion, not ReceiverEngine, so ControlVersion must be non-null
                // before this is read.
                if (ControlVersion.StartsWith("S320"))
                    return true;
                else
                    return false;
            }
        }

        public bool miniV
        {
            get
            {
                if (ControlVersion.StartsWith("MINI_VECTOR"))
                    return true;
                else
                    return false;
            }
        }

        public bool VA320
        {
            get
            {
                // Needs the VA320 prefix and no lowercase "x" anywhere in the string; "VA320x2"
                // fails, while "VA320X" passes because Contains is case-sensitive.
                if (ControlVersion.StartsWith("VA320") && !ControlVersion.Contains("x"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// True if this receiver is one we have to send button events upstream for
        /// </summary>
        public bool bIsCANreceiver
        {
            get {
                // True for either of the two ControlVersion-based types, so reading it needs
                // ControlVersion to be set.
                return (miniV || VA320);
            }
        }

        public string sDebugString { get; set; }

        public double dUHFRadioFrequency { get; set; }

        public string sUHFRadioMode { get; set; }

        public int iUHFRadioRSSI { get; set; }

        public int iUHFRadioRxByteCount { get; set; }

        public string sUHFRadioVersion { get; set; }

        public string sUHFRadioSerialNumber { get; set; }

        public string InUseAppFWVersion { get; set; }

        public string InUseApplicationName { get; set; }

        public string OtherApplicationName { get; set; }

        public string OtherAppFWVersion { get; set; }

        public int iInUseApplicationNumber { get; set; }

        public string DSPVersion { get; set; }

        public string FleetNumber { get; set; }

        public int SerialNumber { get; set; }

        public string Sysver { get; set; }

        public string HardwareVersion { get; set; }

        public string ProductionDateCode { get; set; }

        public string BeaconVersion { get; set; }

        public string ControlVersion { get; set; }

        public bool bCANRx_ToggleAutoLogging { get; set; }

        public string sCANRx_AutoStartLoggingFilename { get; set; }

        /// <summary>
        /// Raw sensor readings, stored as given.
        /// </summary>
        public int iTemperature { get; set; }

        public int iRawGyroCount { get; set; }

        public int iRawGyroAccumulation { get; set; }

        public float fRawXTilt { get; set; }

        public float fRawYTilt { get; set; }


        /// <summary>
        /// Plain auto-properties with no link to SerialPortName or portName.
        /// </summary>
        public string CurrentPort { get; set; }
        public bool LinkInput { get; set; }
    }
}
