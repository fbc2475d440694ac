/*
 * Gives each panel view a 1-based position number under two orderings, PM and ConfigMin, and picks
 * between them by GPSDatabase.Instance.runningInFullPocketMax. The constructor fills two parallel
 * sets of fields. OrderControlsForPM numbers all 31 views from 1 to 31. OrderControlsForConfigMin
 * numbers 17 of them from 1 to 17 and leaves the other 14 at -1. Each public property returns the
 * PM number while the flag is true and the ConfigMin number otherwise, so a view absent from
 * ConfigMin reads -1 there. The flag is checked on every read, so changing it later changes the
 * answers without rebuilding the object.
 */
using CommonCode;

namespace PM3
{
    public class ControlTypes
    {
        /// <summary>
        /// Only the runningInFullPocketMax flag is read from this singleton, and it is read on
        /// every property get rather than once at construction.
        /// </summary>
        private GPSDatabase db = GPSDatabase.Instance;

        /// <summary>
        /// PM numbers. -1 is the default for any field that OrderControlsForPM does not assign, and
        /// that method assigns all of these.
        /// </summary>
        private int _pmAboutControlView = -1;
        private int _pmBaseControlView = -1;
        private int _pmBeaconStatusControlView = -1;
        private int _pmBeaconTuneControlView = -1;
        private int _pmEDiffSetupControlView = -1;
        private int _pmHeadingSetupControlView = -1;
        private int _pmHeadingStatusControlView = -1;
        private int _pmLBandStatusControlView = -1;
        private int _pmLBandSubscriptionControlView = -1;
        private int _pmLBandTuneControlView = -1;
        private int _pmLinkPortsControlView = -1;
        private int _pmLogMessagesControlView = -1;
        private int _pmPlotControlView = -1;
        private int _pmPositionControlView = -1;
        private int _pmPrecisionControlView = -1;
        private int _pmReceiverConfigControlView = -1;
        private int _pmRTKControlView = -1;
        private int _pmS320AboutControlView = -1;
        private int _pmS320UIControlView = -1;
        private int _pmSatellitesControlView = -1;
        private int _pmSBASControlView = -1;
        private int _pmSetupPortAControlView = -1;
        private int _pmSetupPortBControlView = -1;
        private int _pmSetupPortBT1ControlView = -1;
        private int _pmSetupPortBT2ControlView = -1;
        private int _pmSetupPortCControlView = -1;
        private int _pmSetupPortUControlView = -1;
        private int _pmTerminalControlView = -1;
        private int _pmNtripControlView = -1;
        private int _pmminiVControlView = -1;
        private int _pmuhfRadioControlView = -1;

        /// <summary>
        /// ConfigMin numbers. Fields that OrderControlsForConfigMin skips, such as Position,
        /// Satellites, RTK or Plot, keep -1.
        /// </summary>
        private int _configminAboutControlView = -1;
        private int _configminBaseControlView = -1;
        private int _configminBeaconStatusControlView = -1;
        private int _configminBeaconTuneControlView = -1;
        private int _configminEDiffSetupControlView = -1;
        private int _configminHeadingSetupControlView = -1;
        private int _configminHeadingStatusControlView = -1;
        private int _configminLBandStatusControlView = -1;
        private int _configminLBandSubscriptionControlView = -1;
        private int _configminLBandTuneControlView = -1;
        private int _configminLinkPortsControlView = -1;
        private int _configminLogMessagesControlView = -1;
        private int _configminPlotControlView = -1;
        private int _configminPositionControlView = -1;
        private int _configminPrecisionControlView = -1;
        private int _configminReceiverConfigControlView = -1;
        private int _configminRTKControlView = -1;
        private int _configminS320AboutControlView = -1;
        private int _configminS320UIControlView = -1;
        private int _configminSatellitesControlView = -1;
        private int _configminSBASControlView = -1;
        private int _configminSetupPortAControlView = -1;
        private int _configminSetupPortBControlView = -1;
        private int _configminSetupPortBT1ControlView = -1;
        private int _configminSetupPortBT2ControlView = -1;
        private int _configminSetupPortCControlView = -1;
        private int _configminSetupPortUControlView = -1;
        private int _configminTerminalControlView = -1;
        private int _configminNtripControlView = -1;
        private int _configminminiVControlView = -1;
        private int _configminuhfRadioControlView = -1;

        /// <summary>
        /// The two ordering calls write disjoint fields, so their order does not matter. Both
        /// finish before any property can be read.
        /// </summary>
        public ControlTypes()
        {
            OrderControlsForPM();

            OrderControlsForConfigMin();
        }

        private void OrderControlsForPM()
        {
            // Post-increment hands out the current n and then raises it, so the first line gets 1,
            // the next 2, and line order alone sets each number. Inserting a line renumbers every
            // view after it: one added before Satellites would move Satellites from 2 to 3 and
            // miniV from 31 to 32.
            int n = 1;

            _pmPositionControlView = n++;
            _pmSatellitesControlView = n++;
            _pmSetupPortAControlView = n++;
            _pmSetupPortBControlView = n++;
            _pmSetupPortBT1ControlView = n++;
            _pmSetupPortBT2ControlView = n++;
            _pmSetupPortCControlView = n++;
            _pmSetupPortUControlView = n++;
            _pmS320UIControlView = n++;
            _pmS320AboutControlView = n++;
            _pmReceiverConfigControlView = n++;
            _pmLBandStatusControlView = n++;
            _pmLBandSubscriptionControlView = n++;
            _pmLBandTuneControlView = n++;
            _pmBeaconStatusControlView = n++;
            _pmBeaconTuneControlView = n++;
            _pmSBASControlView = n++;
            _pmHeadingStatusControlView = n++;
            _pmHeadingSetupControlView = n++;
            _pmRTKControlView = n++;
            _pmBaseControlView = n++;
            _pmEDiffSetupControlView = n++;
            _pmTerminalControlView = n++;
            _pmLinkPortsControlView = n++;
            _pmPrecisionControlView = n++;
            _pmPlotControlView = n++;
            _pmLogMessagesControlView = n++;
            _pmNtripControlView = n++;
            _pmuhfRadioControlView = n++;
            _pmAboutControlView = n++;
            _pmminiVControlView = n++;
        }

        private void OrderControlsForConfigMin()
        {
            // Numbering restarts at 1 independently of the PM list, so one view can hold different
            // numbers in each mode. SetupPortA is 3 under PM but 1 here, and the 17 values run 1
            // to 17 with no gaps.
            int n = 1;

            _configminSetupPortAControlView = n++;
            _configminSetupPortBControlView = n++;
            _configminSetupPortBT1ControlView = n++;
            _configminSetupPortBT2ControlView = n++;
            _configminSetupPortCControlView = n++;
            _configminSetupPortUControlView = n++;
            _configminReceiverConfigControlView = n++;
            _configminS320UIControlView = n++;
            _configminS320AboutControlView = n++;
            _configminHeadingSetupControlView = n++;
            _configminTerminalControlView = n++;
            _configminLinkPortsControlView = n++;
            _configminLogMessagesControlView = n++;
            _configminNtripControlView = n++;
            _configminuhfRadioControlView = n++;
            _configminAboutControlView = n++;
            _configminminiVControlView = n++;
        }
         
        /// <summary>
        /// Returns 30 under PM and 16 under ConfigMin, second to last in both lists.
        /// </summary>
        public int AboutControlView
        {
            get 
            {
                if ( db.runningInFullPocketMax )
                    return _pmAboutControlView;
                else return _configminAboutControlView;
            }
        }

        /// <summary>
        /// Base is numbered only under PM, as 21. ConfigMin never assigns it, so it returns -1.
        /// </summary>
        public int BaseControlView
        {
            get 
            {
                if ( db.runningInFullPocketMax )
                    return _pmBaseControlView;
                else return _configminBaseControlView;
            }
        }

        /// <summary>
        /// Returns 15 under PM. ConfigMin leaves it at -1.
        /// </summary>
        public int BeaconStatusControlView
        {
            get 
            {
                if ( db.runningInFullPocketMax )
                    return _pmBeaconStatusControlView;
                else return _configminBeaconStatusControlView;
            }
        }

        /// <summary>
        /// Returns 16 under PM, directly after BeaconStatus, and -1 under ConfigMin.
        /// </summary>
        public int BeaconTuneControlView
        {
            get 
            {
                if ( db.runningInFullPocketMax )
                    return _pmBeaconTuneControlView;
                else return _configminBeaconTuneControlView;
            }
        }

        /// <summary>
        /// Returns 22 under PM and -1 under ConfigMin.
        /// </summary>
        public int EDiffSetupControlView
        {
            get 
            {
                if ( db.runningInFullPocketMax )
                    return _pmEDiffSetupControlView;
                else return _configminEDiffSetupControlView;
            }
        }

        /// <summary>
        /// One of the few non-port views kept in both lists. It returns 19 under PM and 10 under
        /// ConfigMin, where it follows the S320 pair.
        /// </summary>
        public int HeadingSetupControlView
        {
            get 
            {
                if ( db.runningInFullPocketMax )
                    return _pmHeadingSetupControlView;
                else return _configminHeadingSetupControlView;
            }
        }


        /// <summary>
        /// Returns 18 under PM. Unlike HeadingSetup, it has no ConfigMin number and returns -1
        /// there.
        /// </summary>
        public int HeadingStatusControlView
        {
            get 
            {
                if ( db.runningInFullPocketMax )
                    return _pmHeadingStatusControlView;
                else return _configminHeadingStatusControlView;
            }
        }

        /// <summary>
        /// Returns 12 under PM, first of the three LBand views, and -1 under ConfigMin.
        /// </summary>
        public int LBandStatusControlView
        {
            get 
            {
                if ( db.runningInFullPocketMax )
                    return _pmLBandStatusControlView;
                else return _configminLBandStatusControlView;
            }
        }

        /// <summary>
        /// Returns 13 under PM and -1 under ConfigMin.
        /// </summary>
        public int LBandSubscriptionControlView
        {
            get 
            {
                if ( db.runningInFullPocketMax )
                    return _pmLBandSubscriptionControlView;
                else return _configminLBandSubscriptionControlView;
            }
        }

        /// <summary>
        /// Returns 14 under PM and -1 under ConfigMin.
        /// </summary>
        public int LBandTuneControlView
        {
            get 
            {
                if ( db.runningInFullPocketMax )
                    return _pmLBandTuneControlView;
                else return _configminLBandTuneControlView;
            }
        }

        /// <summary>
        /// Returns 24 under PM and 12 under ConfigMin.
        /// </summary>
        public int LinkPortsControlView
        {
            get
            {
                if (db.runningInFullPocketMax)
                    return _pmLinkPortsControlView;
                else return _configminLinkPortsControlView;
            }
        }

        /// <summary>
        /// Returns 27 under PM and 13 under ConfigMin.
        /// </summary>
        public int LogMessagesControlView
        {
            get
            {
                if (db.runningInFullPocketMax)
                    return _pmLogMessagesControlView;
                else return _configminLogMessagesControlView;
            }
        }

        /// <summary>
        /// Returns 26 under PM and -1 under ConfigMin.
        /// </summary>
        public int PlotControlView
        {
            get
            {
                if (db.runningInFullPocketMax)
                    return _pmPlotControlView;
                else return _configminPlotControlView;
            }
        }

        /// <summary>
        /// First under PM with 1. It is absent from ConfigMin, so it returns -1 there.
        /// </summary>
        public int PositionControlView
        {
            get
            {
                if (db.runningInFullPocketMax)
                    return _pmPositionControlView;
                else return _configminPositionControlView;
            }
        }

        /// <summary>
        /// Returns 25 under PM and -1 under ConfigMin.
        /// </summary>
        public int PrecisionControlView
        {
            get
            {
                if (db.runningInFullPocketMax)
                    return _pmPrecisionControlView;
                else return _configminPrecisionControlView;
            }
        }

        /// <summary>
        /// Returns 11 under PM and 7 under ConfigMin, where it comes right after the six port setup
        /// views.
        /// </summary>
        public int ReceiverConfigControlView
        {
            get
            {
                if (db.runningInFullPocketMax)
                    return _pmReceiverConfigControlView;
                else return _configminReceiverConfigControlView;
            }
        }

        /// <summary>
        /// Returns 20 under PM and -1 under ConfigMin.
        /// </summary>
        public int RTKControlView
        {
            get
            {
                if (db.runningInFullPocketMax)
                    return _pmRTKControlView;
                else return _configminRTKControlView;
            }
        }

        /// <summary>
        /// Returns 10 under PM and 9 under ConfigMin.
        /// </summary>
        public int S320AboutControlView
        {
            get
            {
                if ( db.runningInFullPocketMax )
                    return _pmS320AboutControlView;
                else return _configminS320AboutControlView;
            }
        }

        /// <summary>
        /// Returns 9 under PM and 8 under ConfigMin. UI comes just before About in both lists.
        /// </summary>
        public int S320UIControlView
        {
            get
            {
                if ( db.runningInFullPocketMax )
                    return _pmS320UIControlView;
                else return _configminS320UIControlView;
            }
        }

        /// <summary>
        /// Returns 2 under PM and -1 under ConfigMin.
        /// </summary>
        public int SatellitesControlView
        {
            get
            {
                if (db.runningInFullPocketMax)
                    return _pmSatellitesControlView;
                else return _configminSatellitesControlView;
            }
        }

        /// <summary>
        /// Returns 17 under PM and -1 under ConfigMin.
        /// </summary>
        public int SBASControlView
        {
            get
            {
                if (db.runningInFullPocketMax)
                    return _pmSBASControlView;
                else return _configminSBASControlView;
            }
        }

        /// <summary>
        /// Returns 3 under PM and 1 under ConfigMin, where the port setup views lead the list.
        /// </summary>
        public int SetupPortAControlView
        {
            get
            {
                if (db.runningInFullPocketMax)
                    return _pmSetupPortAControlView;
                else return _configminSetupPortAControlView;
            }
        }

        /// <summary>
        /// Returns 4 under PM and 2 under ConfigMin.
        /// </summary>
        public int SetupPortBControlView
        {
            get
            {
                if (db.runningInFullPocketMax)
                    return _pmSetupPortBControlView;
                else return _configminSetupPortBControlView;
            }
        }

        /// <summary>
        /// Returns 5 under PM and 3 under ConfigMin.
        /// </summary>
        public int SetupPortBT1ControlView
        {
            get
            {
                if ( db.runningInFullPocketMax )
                    return _pmSetupPortBT1ControlView;
                else return _configminSetupPortBT1ControlView;
            }
        }

        /// <summary>
        /// Returns 6 under PM and 4 under ConfigMin.
        /// </summary>
        public int SetupPortBT2ControlView
        {
            get
            {
                if ( db.runningInFullPocketMax )
                    return _pmSetupPortBT2ControlView;
                else return _configminSetupPortBT2ControlView;
            }
        }
        /// <summary>
        /// Returns 7 under PM and 5 under ConfigMin.
        /// </summary>
        public int SetupPortCControlView
        {
            get
            {
                if (db.runningInFullPocketMax)
                    return _pmSetupPortCControlView;
                else return _configminSetupPortCControlView;
            }
        }

        /// <summary>
        /// Returns 8 under PM and 6 under ConfigMin, the last of the port setup views in both
        /// lists.
        /// </summary>
        public int SetupPortUControlView
        {
            get
            {
                if (db.runningInFullPocketMax)
                    return _pmSetupPortUControlView;
                else return _configminSetupPortUControlView;
            }
        }

        /// <summary>
        /// Returns 23 under PM and 11 under ConfigMin.
        /// </summary>
        public int TerminalControlView
        {
            get
            {
                if (db.runningInFullPocketMax)
                    return _pmTerminalControlView;
                else return _configminTerminalControlView;
            }
        }

        /// <summary>
        /// Returns 28 under PM and 14 under ConfigMin.
        /// </summary>
        public int NtripControlView
        {
            get
            {
                if (db.runningInFullPocketMax)
                    return _pmNtripControlView;
                else return _configminNtripControlView;
            }
        }

        /// <summary>
        /// Last in both lists, with 31 under PM and 17 under ConfigMin.
        /// </summary>
        public int miniVControlView
        {
            get
            {
                if ( db.runningInFullPocketMax )
                    return _pmminiVControlView;
                else return _configminminiVControlView;
            }
        }

        /// <summary>
        /// Returns 29 under PM and 15 under ConfigMin.
        /// </summary>
        public int uhfRadioControlView
        {
            get
            {
                if (db.runningInFullPocketMax)
                    return _pmuhfRadioControlView;
                else return _configminuhfRadioControlView;
            }
        }

    }
}
