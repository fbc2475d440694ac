/*
 * Keeps the tool's persisted settings and usage counters in one per-user registry key, and builds
 * text reports from that key and from read-only system keys. A lazily created singleton opens
 * every key once, in the constructor, and keeps the handles for the life of the process; no member
 * closes them. Each accessor first checks its handle for null, so a key that failed to open turns
 * reads into defaults and writes into no-ops rather than exceptions. String reports such as
 * SystemInformation, DotNetVersions and PocketMaxSpecifics are built by reading the individual
 * properties, so they reflect the registry at the moment they are read. The text-valued unit
 * properties (sClockTypeIndex and the like) translate between display labels and the integer
 * indexes stored in the key.
 */
namespace PM3
{
    using System;
    using Microsoft.Win32;


    /// <summary>
    /// Process-wide store for the tool's settings under HKCU\Software\DorviVo\PocketMax3, plus
    /// read-only views of system, owner and .NET registry data. Reach it only through Instance.
    /// Every accessor tolerates a key that could not be opened: getters then return an empty or
    /// zero value, and setters do nothing.
    /// </summary>
    public class PocketMaxRegistryHandler
    {
        /// <summary>
        /// Written only inside the lock in Instance. volatile makes the first, unlocked null test
        /// see a fully published object and not a stale or half-built reference.
        /// </summary>
        private static volatile PocketMaxRegistryHandler instance = null;
        /// <summary>
        /// Private lock object for the double-checked creation in Instance; no other member locks
        /// on it.
        /// </summary>
        private static object syncRoot = new Object();
        /// <summary>
        /// Read-only handle on the Windows NT CurrentVersion key, source of the owner,
        /// organization, product and service-pack strings; null when opening failed or the key is
        /// absent.
        /// </summary>
        private RegistryKey _myRegHKLMCurrentVer;
        /// <summary>
        /// Owner key from the current user hive; it is opened only on Windows CE, so on desktop
        /// platforms it stays null and the three Mobile* getters return empty strings.
        /// </summary>
        private RegistryKey _myRegHKCUMobile;
        /// <summary>
        /// Handle whose subkey and value names InstalledCompactDotNetVersions lists; null if the
        /// key is missing.
        /// </summary>
        private RegistryKey _myRegHKLMdotnetcompact;
        /// <summary>
        /// Handle whose subkey and value names InstalledDotNetVersions lists; null if the key is
        /// missing.
        /// </summary>
        private RegistryKey _myRegHKLMdotnet;
        /// <summary>
        /// The only writable handle, created in the current user hive. Every settings getter and
        /// setter goes through it, so if it is null every setting reads as its fallback and every
        /// write is dropped.
        /// </summary>
        private RegistryKey _myRegPocketMax;


        private CommonCode.CommonResources cr = new CommonCode.CommonResources();

        /// <summary>
        /// Private so that Instance is the only way to build the object. Each key is opened inside
        /// its own try block, so one failure (missing rights, for example) nulls only that handle
        /// and leaves the others usable.
        /// </summary>
        private PocketMaxRegistryHandler()
        {
            try
            {
                // OpenSubKey with just a name opens the key read-only and returns null, without
                // throwing, when the key does not exist; the catch covers access failures.
                _myRegHKLMCurrentVer = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion");
            }
            catch (Exception)
            {
                _myRegHKLMCurrentVer = null;
            }
            try
            {
                // The owner path exists in this form only on Windows CE, so other platforms skip
                // the lookup and keep the handle null.
                if(System.Environment.OSVersion.Platform == System.PlatformID.WinCE)
                {
                    _myRegHKCUMobile = Registry.CurrentUser.OpenSubKey("ControlPanel\\Owner");
                }
                else
                {
                    _myRegHKCUMobile = null;
                }
            }
            catch (Exception)
            {
                _myRegHKCUMobile = null;
            }

            try
            {
                _myRegHKLMdotnetcompact = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\.NetCompactFramework");
            }
            catch (Exception)
            {
                _myRegHKLMdotnetcompact = null;
            }

            try
            {
                _myRegHKLMdotnet = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\.NETFramework");
            }
            catch (Exception)
            {
                _myRegHKLMdotnet = null;
            }

            try
            {
                // CreateSubKey opens the key for writing and creates it first if it is missing, so
                // on a first run the key exists from here on and the getters below return their
                // built-in defaults until a value is written.
                _myRegPocketMax = Registry.CurrentUser.CreateSubKey("Software\\DorviVo\\PocketMax3");
            }
            catch (Exception)
            {
                _myRegPocketMax = null;
            }
        }

        /// <summary>
        /// Single shared instance, built on first access. Double-checked locking: the outer null
        /// test avoids taking the lock on every call, and the inner test stops a second thread that
        /// was waiting on the lock from building another object.
        /// </summary>
        public static PocketMaxRegistryHandler Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new PocketMaxRegistryHandler();
                    }
                }
                return instance;
            }
        }


        /// <summary>
        /// True when RegisteredOwner, ProductName or CSDVersion reads as empty. Because those
        /// getters return an empty string when the CurrentVersion handle is null, an unreadable key
        /// also yields true.
        /// </summary>
        public bool MobileEnvironment
        {
            get
            {
                if ((RegisteredOrganization.Length < 0) || (RegisteredOwner.Length <= 0) || (ProductName.Length <= 0) || (CSDVersion.Length <= 0)) return true;

                return false;
            }
        }

        /// <summary>
        /// One line per field, each of the form "&amp;Name=value" ending in CRLF. For example, with
        /// owner "Ann" and all else empty, the second line is "&amp;RegisteredOwner=Ann". Values
        /// are concatenated as they are, with no escaping.
        /// </summary>
        public string SystemInformation
        {
            get
            {
                string systemInfo = "&RegisteredOrganization=" + RegisteredOrganization
                                    + "\r\n&RegisteredOwner=" + RegisteredOwner
                                    + "\r\n&ProductName=" + ProductName
                                    + "\r\n&CSDVersion=" + CSDVersion
                                    + "\r\n&MobileUserEmail=" + MobileEmail
                                    + "\r\n&MobileUserName=" + MobileName
                                    + "\r\n&MobileUserPhone=" + MobilePhoneNumber
                                    + "\r\n";
                return systemInfo;
            }
        }

        /// <summary>
        /// Returns the owner E-mail value, or an empty string when the value is absent or the owner
        /// key was not opened. The cast expects a string value; a value stored as another kind
        /// would fail the cast.
        /// </summary>
        public string MobileEmail
        {
            get
            {
                string strRes = "";

                if (_myRegHKCUMobile != null)
                {
                    strRes = (string)_myRegHKCUMobile.GetValue("E-mail", "");
                }
                return strRes;
            }
        }

        /// <summary>
        /// Owner Name value read the same way as MobileEmail, empty when absent or unavailable.
        /// </summary>
        public string MobileName
        {
            get
            {
                string strRes = "";

                if (_myRegHKCUMobile != null)
                {
                    strRes = (string)_myRegHKCUMobile.GetValue("Name", "");
                }
                return strRes;
            }
        }

        /// <summary>
        /// Owner Telephone value, empty when absent or when not running on Windows CE.
        /// </summary>
        public string MobilePhoneNumber
        {
            get
            {
                string strRes = "";

                if (_myRegHKCUMobile != null)
                {
                    strRes = (string)_myRegHKCUMobile.GetValue("Telephone", "");
                }

                return strRes;
            }
        }

        /// <summary>
        /// GetValue's second argument is the fallback for a missing value, so an absent entry and
        /// an unopened key both give an empty string.
        /// </summary>
        public string RegisteredOrganization
        {
            get
            {
                string strRes = "";

                if (_myRegHKLMCurrentVer != null)
                {
                    strRes = (string)_myRegHKLMCurrentVer.GetValue("RegisteredOrganization", "");
                }
                return strRes;
            }
        }

        /// <summary>
        /// Same pattern as RegisteredOrganization; MobileEnvironment and SystemInformation both
        /// read it.
        /// </summary>
        public string RegisteredOwner
        {
            get
            {
                string strRes = "";

                if (_myRegHKLMCurrentVer != null)
                {
                    strRes = (string)_myRegHKLMCurrentVer.GetValue("RegisteredOwner", "");
                }
                return strRes;
            }
        }

        /// <summary>
        /// Product name from CurrentVersion, or empty; one of the fields MobileEnvironment tests
        /// for emptiness.
        /// </summary>
        public string ProductName
        {
            get
            {
                string strRes = "";

                if (_myRegHKLMCurrentVer != null)
                {
                    strRes = (string)_myRegHKLMCurrentVer.GetValue("ProductName", "");
                }
                return strRes;
            }
        }

        /// <summary>
        /// Service-pack text from CurrentVersion. It is empty on systems where no service pack is
        /// recorded, which by itself makes MobileEnvironment true.
        /// </summary>
        public string CSDVersion
        {
            get
            {
                string strRes = "";

                if (_myRegHKLMCurrentVer != null)
                {
                    strRes = (string)_myRegHKLMCurrentVer.GetValue("CSDVersion", "");
                }
                return strRes;
            }
        }

        /// <summary>
        /// Joins the two listings with no separator between them. For example, if both keys are
        /// unavailable the result is
        /// "&amp;InstalledDotNetVersions=&amp;InstalledCompactDotNetVersions=".
        /// </summary>
        public string DotNetVersions
        {
            get
            {
                string strRes = "&InstalledDotNetVersions=" +  InstalledDotNetVersions
                        + "&InstalledCompactDotNetVersions=" +  InstalledCompactDotNetVersions;
                        

                return strRes;
            }
        }

        /// <summary>
        /// Produces a flat, comma-terminated listing: the literal "Subkeys," then each subkey name,
        /// then "ValueNames," then each value name. A key with subkeys A and B and a value C gives
        /// "Subkeys,A,B,ValueNames,C,".
        /// </summary>
        public string InstalledDotNetVersions
        {
            get
            {
                string dotnetInstalled = "";
                // A missing key yields an empty string, while a key that exists but is empty
                // yields "Subkeys,ValueNames,", so callers can tell the two cases apart.
                if (_myRegHKLMdotnet != null)
                {

                    dotnetInstalled = dotnetInstalled + "Subkeys,";
                    // Names come back in the order the registry enumerates them; no sorting or
                    // filtering is applied.
                    foreach (string key_name in _myRegHKLMdotnet.GetSubKeyNames())
                    {
                            dotnetInstalled = dotnetInstalled + key_name + ",";
                    }

                    dotnetInstalled = dotnetInstalled + "ValueNames,";
                    foreach (string key_name in _myRegHKLMdotnet.GetValueNames())
                    {
                        dotnetInstalled = dotnetInstalled + key_name + ",";
                    }
                }

                return dotnetInstalled;
            }
        }
        /// <summary>
        /// Same listing format as InstalledDotNetVersions, applied to the compact-framework key.
        /// </summary>
        public string InstalledCompactDotNetVersions
        {
            get
            {
                string dotnetInstalled = "";
                if (_myRegHKLMdotnetcompact != null)
                {

                    dotnetInstalled = dotnetInstalled + "Subkeys,";
                    foreach (string key_name in _myRegHKLMdotnetcompact.GetSubKeyNames())
                    {
                        dotnetInstalled = dotnetInstalled + key_name + ",";
                    }

                    dotnetInstalled = dotnetInstalled + "ValueNames,";
                    foreach (string key_name in _myRegHKLMdotnetcompact.GetValueNames())
                    {
                        dotnetInstalled = dotnetInstalled + key_name + ",";
                    }
                }

                return dotnetInstalled;
            }
        }

        /// <summary>
        /// Builds one query-style string from the usage counters and the last good connection. Each
        /// getter reads the registry separately, so a concurrent write can land between fields. The
        /// AutoBaudSearch field carries the ConnectionMode value.
        /// </summary>
        public string PocketMaxSpecifics
        {
            get
            {
                string strRes = "&Startups=" + Startups.ToString()
                        + "&GNSSClicks=" + GNSSClicks.ToString()
                        + "&DiffClicks=" + DiffClicks.ToString()
                        + "&LoggingClicks=" + LoggingClicks.ToString()
                        + "&TerminalClicks=" + TerminalClicks.ToString()
                        + "&BaseVectorClicks=" + BaseVectorClicks.ToString()
                        + "&LastGoodSerialPort=" +  LastGoodSerialPort
                        + "&LastGoodBaudRate=" +  LastGoodBaudRate.ToString()
                        + "&AutoBaudSearch=" +  ConnectionMode.ToString();
                        

                return strRes;
            }
        }


        /// <summary>
        /// Stored under the value name "NTRIPSourceAddress", not the property name; the server
        /// variant below uses a separate value, so client and server addresses are kept apart.
        /// </summary>
        public string NTRIPSourceAddressClient
        {
            get
            {
                string strRes = "";

                if (_myRegPocketMax != null)
                {
                    strRes = (string)_myRegPocketMax.GetValue("NTRIPSourceAddress", "");
                }
                return strRes;
            }
            // The value is written as REG_SZ. When the key is not available the assignment is
            // dropped silently, so a later read returns an empty string instead of what was set.
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPSourceAddress", value, RegistryValueKind.String);
                }
            }
        }

        /// <summary>
        /// Server-side counterpart of NTRIPSourceAddressClient, kept in its own value with the same
        /// empty fallback.
        /// </summary>
        public string NTRIPSourceAddressServer
        {
            get
            {
                string strRes = "";

                if (_myRegPocketMax != null)
                {
                    strRes = (string)_myRegPocketMax.GetValue("NTRIPSourceAddressServer", "");
                }
                return strRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPSourceAddressServer", value, RegistryValueKind.String);
                }
            }
        }


        /// <summary>
        /// String setting read and written directly. When the key is unavailable the getter returns
        /// an empty string and the setter does nothing.
        /// </summary>
        public string NTRIPUsername
        {
            get
            {
                string strRes = "";

                if (_myRegPocketMax != null)
                {
                    strRes = (string)_myRegPocketMax.GetValue("NTRIPUsername", "");
                }
                return strRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPUsername", value, RegistryValueKind.String);
                }
            }
        }

        /// <summary>
        /// String setting with the same empty fallback and silent drop on an unavailable key.
        /// </summary>
        public string NTRIPPassword
        {
            get
            {
                string strRes = "";

                if (_myRegPocketMax != null)
                {
                    strRes = (string)_myRegPocketMax.GetValue("NTRIPPassword", "");
                }
                return strRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPPassword", value, RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// Kept separately from NTRIPPassword so the client and server sides each hold their own
        /// value.
        /// </summary>
        public string NTRIPServerPassword
        {
            get
            {
                string strRes = "";

                if (_myRegPocketMax != null)
                {
                    strRes = (string)_myRegPocketMax.GetValue("NTRIPServerPassword", "");
                }
                return strRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPServerPassword", value, RegistryValueKind.String);
                }
            }
        }

        /// <summary>
        /// Mount point names below each map to their own value; all fall back to an empty string.
        /// </summary>
        public string NTRIPLastMountPointName
        {
            get
            {
                string strRes = "";

                if (_myRegPocketMax != null)
                {
                    strRes = (string)_myRegPocketMax.GetValue("NTRIPLastMountPointName", "");
                }
                return strRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPLastMountPointName", value, RegistryValueKind.String);
                }
            }
        }

        /// <summary>
        /// Same string pattern as NTRIPLastMountPointName, under its own value name.
        /// </summary>
        public string NTRIPROXMountPointName
        {
            get
            {
                string strRes = "";

                if (_myRegPocketMax != null)
                {
                    strRes = (string)_myRegPocketMax.GetValue("NTRIPROXMountPointName", "");
                }
                return strRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPROXMountPointName", value, RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// Same string pattern, under its own value name.
        /// </summary>
        public string NTRIPRTCM3MountPointName
        {
            get
            {
                string strRes = "";

                if (_myRegPocketMax != null)
                {
                    strRes = (string)_myRegPocketMax.GetValue("NTRIPRTCM3MountPointName", "");
                }
                return strRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPRTCM3MountPointName", value, RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// Same string pattern, under its own value name.
        /// </summary>
        public string NTRIPCMRMountPointName
        {
            get
            {
                string strRes = "";

                if (_myRegPocketMax != null)
                {
                    strRes = (string)_myRegPocketMax.GetValue("NTRIPCMRMountPointName", "");
                }
                return strRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPCMRMountPointName", value, RegistryValueKind.String);
                }
            }
        }

        /// <summary>
        /// Stored under "NTRIPSourcePort". An absent value reads as 2101, but an unopened key reads
        /// as 0, so callers cannot treat 0 as a valid port.
        /// </summary>
        public int NTRIPSourcePortClient
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    // DWORD values come back from GetValue as boxed int, so the unboxing cast
                    // matches what the setter writes with RegistryValueKind.DWord.
                    iRes = (int)_myRegPocketMax.GetValue("NTRIPSourcePort", 2101);
                }
                return iRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPSourcePort", value, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Server port, with the same 2101 fallback for a missing value and 0 for an unavailable
        /// key.
        /// </summary>
        public int NTRIPSourcePortServer
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    iRes = (int)_myRegPocketMax.GetValue("NTRIPSourcePortServer", 2101);
                }
                return iRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPSourcePortServer", value, RegistryValueKind.DWord);
                }
            }
        }


        /// <summary>
        /// Index setting defaulting to 0 whether the value or the key is missing.
        /// </summary>
        public int NTRIPGGAIndex
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    iRes = (int)_myRegPocketMax.GetValue("NTRIPGGAIndex", 0);
                }
                return iRes;
            }

            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPGGAIndex", value, RegistryValueKind.DWord);
                }
            }
        }


        /// <summary>
        /// Counter setting. Reading and writing are separate calls, so an increment done as
        /// get-then-set by two callers at once can lose a count.
        /// </summary>
        public int Startups
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    iRes = (int)_myRegPocketMax.GetValue("Startups", 0);
                }
                return iRes;
            }

            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("Startups", value, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Counter reported through PocketMaxSpecifics; defaults to 0.
        /// </summary>
        public int GNSSClicks
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    iRes = (int)_myRegPocketMax.GetValue("GNSSClicks", 0);
                }
                return iRes;
            }

            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("GNSSClicks", value, RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// Counter with the same read-modify-write caveat as Startups.
        /// </summary>
        public int DiffClicks
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    iRes = (int)_myRegPocketMax.GetValue("DiffClicks", 0);
                }
                return iRes;
            }

            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("DiffClicks", value, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Counter, 0 when absent.
        /// </summary>
        public int LoggingClicks
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    iRes = (int)_myRegPocketMax.GetValue("LoggingClicks", 0);
                }
                return iRes;
            }

            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("LoggingClicks", value, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Counter, 0 when absent.
        /// </summary>
        public int TerminalClicks
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    iRes = (int)_myRegPocketMax.GetValue("TerminalClicks", 0);
                }
                return iRes;
            }

            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("TerminalClicks", value, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Counter, 0 when absent.
        /// </summary>
        public int BaseVectorClicks
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    iRes = (int)_myRegPocketMax.GetValue("BaseVectorClicks", 0);
                }
                return iRes;
            }

            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("BaseVectorClicks", value, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Reads the "Status" DWORD and treats only the exact value 1 as true; 0, 2 or any other
        /// number reads as false.
        /// </summary>
        public bool StatusInfoSentOnce
        {
            get
            {
                bool bRes = false;
                if (_myRegPocketMax != null)
                {
                    bRes = ((int)_myRegPocketMax.GetValue("Status", 0)) == 1;
                }
                else
                {
                    // With no usable key the flag reads as true, so logic that checks it behaves
                    // as if the status had already been sent.
                    bRes = true;
                }
                return bRes;
            }

            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("Status", value, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Port name string, empty until one is stored; it is included in PocketMaxSpecifics.
        /// </summary>
        public string LastGoodSerialPort
        {
            get
            {
                string strRes = "";
                
                if (_myRegPocketMax != null)
                {
                    strRes = (string)_myRegPocketMax.GetValue("LastGoodSerialPort", "");
                }
                return strRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("LastGoodSerialPort", value, RegistryValueKind.String);
                }
            }
        }

        /// <summary>
        /// Falls back to 19200 when the value was never written, and to 0 when the key is
        /// unavailable.
        /// </summary>
        public int LastGoodBaudRate
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    iRes = (int)_myRegPocketMax.GetValue("LastGoodBaudRate", 19200);
                }
                return iRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("LastGoodBaudRate", value, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Integer mode, 0 by default; PocketMaxSpecifics reports it under the AutoBaudSearch
        /// label.
        /// </summary>
        public int ConnectionMode
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    iRes = (int)_myRegPocketMax.GetValue("ConnectionMode", 0);
                }
                return iRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("ConnectionMode", value, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Integer setting, 0 when absent; none of the shown reports include it.
        /// </summary>
        public int ConnectionType
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    iRes = (int)_myRegPocketMax.GetValue("ConnectionType", 0);
                }
                return iRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("ConnectionType", value, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Address string, empty until stored.
        /// </summary>
        public string SocketAddress
        {
            get
            {
                string strRes = "";

                if (_myRegPocketMax != null)
                {
                    strRes = (string)_myRegPocketMax.GetValue("SocketAddress", "");
                }
                return strRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("SocketAddress", value, RegistryValueKind.String);
                }
            }
        }

        /// <summary>
        /// Unlike the NTRIP ports, the socket port is kept as a REG_SZ string, and it reads as an
        /// empty string rather than a number when absent.
        /// </summary>
        public string SocketPort
        {
            get
            {
                string strRes = "";

                if (_myRegPocketMax != null)
                {
                    strRes = (string)_myRegPocketMax.GetValue("SocketPort", "");
                }
                return strRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("SocketPort", value, RegistryValueKind.String);
                }
            }
        }

       
        /// <summary>
        /// The getter does not touch the registry: it returns systemTimeZoneUTC from the
        /// CommonResources object held in the field. The setter stores a "ClockOffset" string
        /// value.
        /// </summary>
        public string ClockOffset
        {
            get
            {
                string strRes = "0.0";
                strRes = cr.systemTimeZoneUTC;
                return strRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("ClockOffset", value, RegistryValueKind.String);
                }
            }
        }



        /// <summary>
        /// Maps the stored ClockTypeIndex to a label: 0 gives "Local", 1 gives "UTC", 2 gives
        /// "GPS". Any other stored number gives an empty string.
        /// </summary>
        public string sClockTypeIndex
        {
            get
            {
                switch (ClockTypeIndex)
                {
                    case 0:
                        return "Local";
                    case 1:
                        return "UTC";
                    case 2:
                        return "GPS";

                }

                return "";
            }
            set
            {
                // Matching is exact and case-sensitive, so "utc" falls through to the default and
                // stores 0 (Local).
                switch (value)
                {
                    case "Local":
                        {
                            ClockTypeIndex = 0;
                            break;
                        }
                    case "UTC":
                        {
                            ClockTypeIndex = 1;
                            break;
                        }
                    case "GPS":
                        {
                            ClockTypeIndex = 2;
                            break;
                        }
                    default:
                        {
                            ClockTypeIndex = 0;
                            break;
                        }

                }
            }
        }

        /// <summary>
        /// Backing integer for sClockTypeIndex; labels exist for 0 to 2, while the setter accepts
        /// any int.
        /// </summary>
        public int ClockTypeIndex
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    iRes = (int)_myRegPocketMax.GetValue("ClockTypeIndex", 0);
                }
                return iRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("ClockTypeIndex", value, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Maps the stored DMSTypeIndex to a label: 0 is "DMS", 1 is "DMM", 2 is "DDD". Any other
        /// stored number gives an empty string.
        /// </summary>
        public string sDMSTypeIndex
        {
            get
            {
                switch (DMSTypeIndex)
                {
                    case 0:
                        return "DMS";
                    case 1:
                        return "DMM";
                    case 2:
                        return "DDD";

                }

                return "";
            }
            set
            {
                // This switch has no default branch, so an unrecognised string leaves the stored
                // index unchanged instead of resetting it to 0 as the other label setters do.
                switch (value)
                {
                    case "DMS":
                        {
                            DMSTypeIndex = 0;
                            break;
                        }
                    case "DMM":
                        {
                            DMSTypeIndex = 1;
                            break;
                        }
                    case "DDD":
                        {
                            DMSTypeIndex = 2;
                            break;
                        }

                }
            }
        }

        /// <summary>
        /// Backing integer for sDMSTypeIndex, 0 when absent or unavailable.
        /// </summary>
        public int DMSTypeIndex
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    iRes = (int)_myRegPocketMax.GetValue("DMSTypeIndex", 0);
                }
                return iRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("DMSTypeIndex", value, RegistryValueKind.DWord);
                }
            }
        }


        /// <summary>
        /// Two labels only: 0 gives "m", 1 gives "ft". Any other stored number reads as an empty
        /// string.
        /// </summary>
        public string sHeightTypeIndex
        {
            get
            {
                switch (HeightTypeIndex)
                {
                    case 0:
                        return "m";
                    case 1:
                        return "ft";

                }

                return "";
            }
            set
            {
                // Any text other than "m" or "ft", including an empty string, stores 0.
                switch (value)
                {
                    case "m":
                        {
                            HeightTypeIndex = 0;
                            break;
                        }
                    case "ft":
                        {
                            HeightTypeIndex = 1;
                            break;
                        }
                    default:
                        {
                            HeightTypeIndex = 0;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Backing integer for sHeightTypeIndex.
        /// </summary>
        public int HeightTypeIndex
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    iRes = (int)_myRegPocketMax.GetValue("HeightTypeIndex", 0);
                }
                return iRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("HeightTypeIndex", value, RegistryValueKind.DWord);
                }
            }
        }


        /// <summary>
        /// Index-to-label table: 0 is "m/s", 1 "km/h", 2 "mph", 3 "knots"; anything else reads as
        /// an empty string.
        /// </summary>
        public string sSpeedTypeIndex
        {
            get
            {
                switch (SpeedTypeIndex)
                {
                    case 0:
                        return "m/s";
                    case 1:
                        return "km/h";
                    case 2:
                        return "mph";
                    case 3:
                        return "knots";

                }

                return "";
            }
            set
            {
                // Labels must match the getter's strings exactly. For example "kph" is not
                // recognised and resets the index to 0 (m/s).
                switch (value)
                {
                    case "m/s":
                        {
                            SpeedTypeIndex = 0;
                            break;
                        }
                    case "km/h":
                        {
                            SpeedTypeIndex = 1;
                            break;
                        }
                    case "mph":
                        {
                            SpeedTypeIndex = 2;
                            break;
                        }
                    case "knots":
                        {
                            SpeedTypeIndex = 3;
                            break;
                        }
                    default:
                        {
                            SpeedTypeIndex = 0;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Backing integer for sSpeedTypeIndex, 0 when absent.
        /// </summary>
        public int SpeedTypeIndex
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    iRes = (int)_myRegPocketMax.GetValue("SpeedTypeIndex", 0);
                }
                return iRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("SpeedTypeIndex", value, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Labels contain the degree sign, so a caller must pass the same character for the setter
        /// to match. Index 0 is "°/s" and 1 is "°/m"; other values read as an empty string.
        /// </summary>
        public string sROTTypeIndex
        {            
            get
            {
                switch (ROTTypeIndex)
                {
                    case 0:
                        return "°/s";
                    case 1:
                        return "°/m";
                    
                }

                return "";
            }
            set
            {
                // Unmatched text, for example one spelled without the degree sign, falls to the
                // default and stores 0.
                switch (value)
                {
                    case "°/s":
                        {
                            ROTTypeIndex = 0;
                            break;
                        }
                    case "°/m":
                        {
                            ROTTypeIndex = 1;
                            break;
                        }
                    default:
                        {
                            ROTTypeIndex = 0;
                            break;
                        }                 
                }
            }
        }

        /// <summary>
        /// Backing integer for sROTTypeIndex.
        /// </summary>
        public int ROTTypeIndex
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    iRes = (int)_myRegPocketMax.GetValue("ROTTypeIndex", 0);
                }
                return iRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("ROTTypeIndex", value, RegistryValueKind.DWord);
                }
            }
        }


        /// <summary>
        /// Reads PrecisionTypeIndex 0 to 3 as the full labels shown, each containing the σ
        /// character; any other stored number reads as an empty string.
        /// </summary>
        public string sPrecisionTypeIndex
        {
            get
            {
                switch (PrecisionTypeIndex)
                {
                    case 0:
                        return "CEP (50%)";
                    case 1:
                        return "1σ (66%)";
                    case 2:
                        return "2σ (95%)";
                    case 3:
                        return "3σ (99%)";

                }

                return "";
            }
            set
            {
                // Besides the full labels, each index has one short alias: "CEP", "1σ", "95%" and
                // "99%". A string such as "2σ" matches neither form and falls to the default,
                // storing 0.
                switch (value)
                {
                    case "CEP (50%)":
                    case "CEP":                        
                        {
                            PrecisionTypeIndex = 0;
                            break;
                        }
                    case "1σ (66%)":
                    case "1σ":
                        {
                            PrecisionTypeIndex = 1;
                            break;
                        }
                    case "2σ (95%)":
                    case "95%":
                        {
                            PrecisionTypeIndex = 2;
                            break;
                        }
                    case "3σ (99%)":
                    case "99%":
                        {
                            PrecisionTypeIndex = 3;
                            break;
                        }
                    default:
                        {
                            PrecisionTypeIndex = 0;
                            break;
                        }
                      
                }
            }
        }

        /// <summary>
        /// Backing integer for sPrecisionTypeIndex, 0 when absent.
        /// </summary>
        public int PrecisionTypeIndex
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    iRes = (int)_myRegPocketMax.GetValue("PrecisionTypeIndex", 0);
                }
                return iRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("PrecisionTypeIndex", value, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Plain integer setting with no text counterpart in this class; 0 by default.
        /// </summary>
        public int AreaTypeIndex
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    iRes = (int)_myRegPocketMax.GetValue("AreaTypeIndex", 0);
                }
                return iRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("AreaTypeIndex", value, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Only a stored 1 reads as true. With no usable key it reads as true, the reverse of the
        /// default of 0 (false) that applies when the value is merely absent.
        /// </summary>
        public bool verboseTerminal
        {
            get
            {
                bool bRes = false;
                if (_myRegPocketMax != null)
                {
                    bRes = ((int)_myRegPocketMax.GetValue("verboseTerminal", 0)) == 1;
                }
                else
                {
                    bRes = true;
                }
                return bRes;
            }

            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("verboseTerminal", value, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Same tri-state reading as verboseTerminal: a stored 1 is true, a missing value is false,
        /// and an unavailable key is true.
        /// </summary>
        public bool miniVTestPage
        {
            get
            {
                bool bRes = false;
                if (_myRegPocketMax != null)
                {
                    bRes = ((int)_myRegPocketMax.GetValue("miniVTestPage", 0)) == 1;
                }
                else
                {
                    bRes = true;
                }
                return bRes;
            }

            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("miniVTestPage", value, RegistryValueKind.DWord);
                }
            }
        }


        /// <summary>
        /// Unlike most string settings, a missing value reads as the built-in fallback given in
        /// GetValue, not as an empty string. An unavailable key still reads as empty.
        /// </summary>
        public string miniV_contollerName
        {
            get
            {
                string strRes = "";

                if (_myRegPocketMax != null)
                {
                    strRes = (string)_myRegPocketMax.GetValue("miniV_contollerName", "MINI_VECTOR");
                }
                return strRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("miniV_contollerName", value, RegistryValueKind.String);
                }
            }
        }

        /// <summary>
        /// Falls back to the fixed version string passed to GetValue when nothing is stored.
        /// </summary>
        public string miniV_contollerVersion
        {
            get
            {
                string strRes = "";

                if (_myRegPocketMax != null)
                {
                    strRes = (string)_myRegPocketMax.GetValue("miniV_contollerVersion", "1.0.0.4");
                }
                return strRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("miniV_contollerVersion", value, RegistryValueKind.String);
                }
            }
        }

        /// <summary>
        /// Falls back to the fixed name passed to GetValue when nothing is stored.
        /// </summary>
        public string miniV_appName
        {
            get
            {
                string strRes = "";

                if (_myRegPocketMax != null)
                {
                    strRes = (string)_myRegPocketMax.GetValue("miniV_appName", "ATTITUD2");
                }
                return strRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("miniV_appName", value, RegistryValueKind.String);
                }
            }
        }

        /// <summary>
        /// Built-in fallback string applies only when the value is missing from an opened key.
        /// </summary>
        public string miniV_appVersion
        {
            get
            {
                string strRes = "";

                if (_myRegPocketMax != null)
                {
                    strRes = (string)_myRegPocketMax.GetValue("miniV_appVersion", "1.5Qe_C");
                }
                return strRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("miniV_appVersion", value, RegistryValueKind.String);
                }
            }
        }

        /// <summary>
        /// Stored as text even though the fallback is "0", so callers parse it themselves if they
        /// need a number.
        /// </summary>
        public string miniV_subscode
        {
            get
            {
                string strRes = "";

                if (_myRegPocketMax != null)
                {
                    strRes = (string)_myRegPocketMax.GetValue("miniV_subscode", "0");
                }
                return strRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("miniV_subscode", value, RegistryValueKind.String);
                }
            }
        }

        /// <summary>
        /// Integer setting with fallback 20 when the value is absent and 0 when the key is
        /// unavailable.
        /// </summary>
        public int miniV_minSNR
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    iRes = (int)_myRegPocketMax.GetValue("miniV_minSNR", 20);
                }
                return iRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("miniV_minSNR", value, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Fallback 180 for a missing value. The setter accepts any int, with no range check.
        /// </summary>
        public int miniV_Heading
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    iRes = (int)_myRegPocketMax.GetValue("miniV_Heading", 180);
                }
                return iRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("miniV_Heading", value, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Fallback 10 for a missing value, 0 for an unavailable key.
        /// </summary>
        public int miniV_HeadingTolerance
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    iRes = (int)_myRegPocketMax.GetValue("miniV_HeadingTolerance", 10);
                }
                return iRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("miniV_HeadingTolerance", value, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Fallback 88 for a missing value; stored as a DWORD like the other integers.
        /// </summary>
        public int miniV_mcode
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    iRes = (int)_myRegPocketMax.GetValue("miniV_mcode", 88);
                }
                return iRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("miniV_mcode", value, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Fallback 8750 for a missing value; 0 when the key is unavailable.
        /// </summary>
        public int miniV_gyro
        {
            get
            {
                int iRes = 0;
                if (_myRegPocketMax != null)
                {
                    iRes = (int)_myRegPocketMax.GetValue("miniV_gyro", 8750);
                }
                return iRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("miniV_gyro", value, RegistryValueKind.DWord);
                }
            }
        }


        /// <summary>
        /// The rinex_ strings below are free text, empty until set, and are stored exactly as
        /// given.
        /// </summary>
        public string rinex_SiteName
        {
            get
            {
                string strRes = "";

                if (_myRegPocketMax != null)
                {
                    strRes = (string)_myRegPocketMax.GetValue("rinex_SiteName", "");
                }
                return strRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("rinex_SiteName", value, RegistryValueKind.String);
                }
            }
        }


        /// <summary>
        /// Stored as text, so leading zeros are kept as given.
        /// </summary>
        public string rinex_SiteNumber
        {
            get
            {
                string strRes = "";

                if (_myRegPocketMax != null)
                {
                    strRes = (string)_myRegPocketMax.GetValue("rinex_SiteNumber", "");
                }
                return strRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("rinex_SiteNumber", value, RegistryValueKind.String);
                }
            }
        }


        /// <summary>
        /// Free-text string, empty when absent.
        /// </summary>
        public string rinex_ObserverAgency
        {
            get
            {
                string strRes = "";

                if (_myRegPocketMax != null)
                {
                    strRes = (string)_myRegPocketMax.GetValue("rinex_ObserverAgency", "");
                }
                return strRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("rinex_ObserverAgency", value, RegistryValueKind.String);
                }
            }
        }

        /// <summary>
        /// Free-text string, empty when absent.
        /// </summary>
        public string rinex_AntennaNumberType
        {
            get
            {
                string strRes = "";

                if (_myRegPocketMax != null)
                {
                    strRes = (string)_myRegPocketMax.GetValue("rinex_AntennaNumberType", "");
                }
                return strRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("rinex_AntennaNumberType", value, RegistryValueKind.String);
                }
            }
        }

        /// <summary>
        /// Held as one string and not split into components here; any parsing is left to the
        /// reader.
        /// </summary>
        public string rinex_AntennaDeltaHEN
        {
            get
            {
                string strRes = "";

                if (_myRegPocketMax != null)
                {
                    strRes = (string)_myRegPocketMax.GetValue("rinex_AntennaDeltaHEN", "");
                }
                return strRes;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("rinex_AntennaDeltaHEN", value, RegistryValueKind.String);
                }
            }
        }

    }
}
