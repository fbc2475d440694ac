/*
 * Stores hotkey Name/Value string pairs in the current user's registry, under four numbered
 * subkeys (levels 1 to 4) that each hold nine Name/Value slots. A lazily created singleton opens
 * all four subkeys once, creating any that are missing, and keeps the handles for the life of the
 * process. Each property then reads or writes one named value through one of those handles. Reads
 * return the stored string, or a fixed default when the value is absent. When a subkey could not
 * be opened, reads return an empty string and writes are dropped, so registry errors during
 * construction never reach callers.
 */
using Microsoft.Win32;
using System;

namespace PM3
{
	/// <summary>
	/// Exposes 72 string properties, HotKeyName{n}Lvl{L} and HotKeyValue{n}Lvl{L} for n = 1 to 9
	/// and L = 1 to 4. Each is backed by the value "Name{n}" or "Value{n}" in the subkey for level
	/// L. For example, HotKeyValue3Lvl2 maps to "Value3" in subkey 2. No getter caches anything:
	/// every read goes to the registry, so a change made elsewhere to the key shows up on the next
	/// read.
	/// </summary>
	public class HotKeyRegistryHandler
	{
		/// <summary>
		/// Marked volatile so a thread taking the unlocked fast path in Instance sees either null
		/// or a fully constructed object, never a reference to one whose handles are not yet
		/// assigned.
		/// </summary>
		private static volatile HotKeyRegistryHandler instance = null;
		/// <summary>
		/// Private lock object, so only Instance serializes on it and outside code cannot take the
		/// same lock.
		/// </summary>
		private static object syncRoot = new Object();

		/// <summary>
		/// One handle per level, 1 to 4. A null handle means CreateSubKey threw for that level;
		/// every getter of that level then returns "" and every setter does nothing.
		/// </summary>
		RegistryKey _myReg1;
		RegistryKey _myReg2;
		RegistryKey _myReg3;
		RegistryKey _myReg4;

		/// <summary>
		/// Double-checked locking: the lock is taken only while the instance is still null, so
		/// later reads cost a single field check.
		/// </summary>
		public static HotKeyRegistryHandler Instance
		{
			  get 
			  {
					// Fast path: once the instance exists, this check fails and the lock is never
					// taken again.
					if (instance == null)
          {
						 lock (syncRoot)
            {
							// Checked again inside the lock because another thread may have
							// created the instance between the outer check and acquiring the lock.
							// Without this check, two objects could be built, each opening its own
							// set of registry handles.
							if (instance == null)
								instance = new HotKeyRegistryHandler();
						 }
					}

					return instance;
			  }
		}

		/// <summary>
		/// Private, so Instance is the only way to obtain an object. Each level is opened in its
		/// own try block, so a failure on one subkey leaves the other three usable. CreateSubKey
		/// opens an existing key or creates it, and the returned key is writable, which the setters
		/// depend on.
		/// </summary>
		private HotKeyRegistryHandler()
		{
			try
			{
				// Level 1 subkey under HKEY_CURRENT_USER, ending in HotKeys\1. The other levels
				// differ only in the final digit.
				_myReg1 = Registry.CurrentUser.CreateSubKey(@"Software\Hemisphere GPS\PocketMAX3\HotKeys\1");
			}
			catch (Exception)
			{
				// Any exception, such as denied access, leaves the handle null instead of failing
				// construction of the singleton.
				_myReg1 = null;
			}

			try
			{
				_myReg2 = Registry.CurrentUser.CreateSubKey(@"Software\Hemisphere GPS\PocketMAX3\HotKeys\2");
			}
			catch (Exception)
			{
				_myReg2 = null;
			}

			try
			{
				_myReg3 = Registry.CurrentUser.CreateSubKey(@"Software\Hemisphere GPS\PocketMAX3\HotKeys\3");
			}
			catch (Exception)
			{
				_myReg3 = null;
			}

			try
			{
				_myReg4 = Registry.CurrentUser.CreateSubKey(@"Software\Hemisphere GPS\PocketMAX3\HotKeys\4");
			}
			catch (Exception)
			{
				_myReg4 = null;
			}


		}

		/// <summary>
		/// Slots 1 to 4 of level 1 are the only slots whose Name and Value both default to the same
		/// preset string. Every other slot defaults its Name to "Empty" and its Value to "". A
		/// fresh profile with no stored values therefore reads four preset entries on level 1 and
		/// placeholders everywhere else.
		/// </summary>
		public string HotKeyName1Lvl1
		{
			get
			{
				// Returned when the level 1 handle is null. This differs from the default passed
				// to GetValue, so an unopened key reads as "" and not as the preset.
				string str = "";

				if (_myReg1!=null)
				{
					// GetValue returns the second argument when "Name1" does not exist under the
					// key, so a missing value reads as the preset without ever being written back.
					// The object result is cast to string.
					str = (string)_myReg1.GetValue("Name1", "$JSHOW");
				}
				return(str);
			}
			set
			{
				// SetValue with a string argument stores a string value, creating "Name1" if it is
				// absent. The write goes straight to the open handle, with no separate save step.
				// SetValue throws ArgumentNullException when value is null.
				if (_myReg1!=null)
					_myReg1.SetValue("Name1", value);
			}
		}

		/// <summary>
		/// Uses the same default as HotKeyName1Lvl1, so a slot with neither value stored reads
		/// identical text for its name and its value.
		/// </summary>
		public string HotKeyValue1Lvl1
		{
			get
			{
				string str = "";

				if (_myReg1!=null)
				{
					str = (string)_myReg1.GetValue("Value1", "$JSHOW");
				}
				return(str);
			}
			set
			{
				if (_myReg1!=null)
					_myReg1.SetValue("Value1", value);
			}
		}

		public string HotKeyName2Lvl1
		{
			get
			{
				string str = "";

				if (_myReg1!=null)
				{
					str = (string)_myReg1.GetValue("Name2", "$JI");
				}
				return(str);
			}
			set
			{
				if (_myReg1!=null)
					_myReg1.SetValue("Name2", value);
			}
		}

		public string HotKeyValue2Lvl1
		{
			get
			{
				string str = "";

				if (_myReg1!=null)
				{
					str = (string)_myReg1.GetValue("Value2", "$JI");
				}
				return(str);
			}
			set
			{
				if (_myReg1!=null)
					_myReg1.SetValue("Value2", value);
			}
		}

		public string HotKeyName3Lvl1
		{
			get
			{
				string str = "";

				if (_myReg1!=null)
				{
					str = (string)_myReg1.GetValue("Name3", "$JK");
				}
				return(str);
			}
			set
			{
				if (_myReg1!=null)
					_myReg1.SetValue("Name3", value);
			}
		}

		public string HotKeyValue3Lvl1
		{
			get
			{
				string str = "";

				if (_myReg1!=null)
				{
					str = (string)_myReg1.GetValue("Value3", "$JK");
				}
				return(str);
			}
			set
			{
				if (_myReg1!=null)
					_myReg1.SetValue("Value3", value);
			}
		}

		public string HotKeyName4Lvl1
		{
			get
			{
				string str = "";

				if (_myReg1!=null)
				{
					str = (string)_myReg1.GetValue("Name4", "$JAPP");
				}
				return(str);
			}
			set
			{
				if (_myReg1!=null)
					_myReg1.SetValue("Name4", value);
			}
		}

		public string HotKeyValue4Lvl1
		{
			get
			{
				string str = "";

				if (_myReg1!=null)
				{
					str = (string)_myReg1.GetValue("Value4", "$JAPP");
				}
				return(str);
			}
			set
			{
				if (_myReg1!=null)
					_myReg1.SetValue("Value4", value);
			}
		}

		/// <summary>
		/// From slot 5 onward, level 1 switches to the "Empty"/"" default pair that every slot of
		/// levels 2 to 4 also uses.
		/// </summary>
		public string HotKeyName5Lvl1
		{
			get
			{
				string str = "";

				if (_myReg1!=null)
				{
					str = (string)_myReg1.GetValue("Name5", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg1!=null)
					_myReg1.SetValue("Name5", value);
			}
		}

		public string HotKeyValue5Lvl1
		{
			get
			{
				// Both the unopened-key result and the missing-value default are "", so for this
				// property a caller cannot tell the two cases apart. A Name property can: it reads
				// "" for an unopened key and "Empty" for a missing value.
				string str = "";

				if (_myReg1!=null)
				{
					// An unset slot reads as Name "Empty" with Value "". A caller that stores a
					// real name but no value still gets "" back here.
					str = (string)_myReg1.GetValue("Value5", "");
				}
				return(str);
			}
			set
			{
				if (_myReg1!=null)
					_myReg1.SetValue("Value5", value);
			}
		}

		public string HotKeyName6Lvl1
		{
			get
			{
				string str = "";

				if (_myReg1!=null)
				{
					str = (string)_myReg1.GetValue("Name6", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg1!=null)
					_myReg1.SetValue("Name6", value);
			}
		}

		public string HotKeyValue6Lvl1
		{
			get
			{
				string str = "";

				if (_myReg1!=null)
				{
					str = (string)_myReg1.GetValue("Value6", "");
				}
				return(str);
			}
			set
			{
				if (_myReg1!=null)
					_myReg1.SetValue("Value6", value);
			}
		}

		public string HotKeyName7Lvl1
		{
			get
			{
				string str = "";

				if (_myReg1!=null)
				{
					str = (string)_myReg1.GetValue("Name7", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg1!=null)
					_myReg1.SetValue("Name7", value);
			}
		}

		public string HotKeyValue7Lvl1
		{
			get
			{
				string str = "";

				if (_myReg1!=null)
				{
					str = (string)_myReg1.GetValue("Value7", "");
				}
				return(str);
			}
			set
			{
				if (_myReg1!=null)
					_myReg1.SetValue("Value7", value);
			}
		}

		/// <summary>
		/// Same pattern as the other level 1 slots: read "Name8" with an "Empty" fallback, or write
		/// it through _myReg1.
		/// </summary>
		public string HotKeyName8Lvl1
		{
			get
			{
				string str = "";

				if (_myReg1!=null)
				{
					str = (string)_myReg1.GetValue("Name8", "Empty");
				}
				return(str);

			}
			set
			{
				if (_myReg1!=null)
					_myReg1.SetValue("Name8", value);
			}
		}

		public string HotKeyValue8Lvl1
		{
			get
			{
				string str = "";

				if (_myReg1!=null)
				{
					str = (string)_myReg1.GetValue("Value8", "");
				}
				return(str);
			}
			set
			{
				if (_myReg1!=null)
					_myReg1.SetValue("Value8", value);
			}
		}

		public string HotKeyName9Lvl1
		{
			get
			{
				string str = "";

				if (_myReg1!=null)
				{
					str = (string)_myReg1.GetValue("Name9", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg1!=null)
					_myReg1.SetValue("Name9", value);
			}
		}

		/// <summary>
		/// Last level 1 slot. Slots 1 to 9 are all that exist, and nothing maps a slot number to a
		/// property at runtime.
		/// </summary>
		public string HotKeyValue9Lvl1
		{
			get
			{
				string str = "";

				if (_myReg1!=null)
				{
					str = (string)_myReg1.GetValue("Value9", "");
				}
				return(str);
			}
			set
			{
				if (_myReg1!=null)
					_myReg1.SetValue("Value9", value);
			}
		}

		/// <summary>
		/// Level 2 properties use _myReg2 and have no preset slots: every Name defaults to "Empty"
		/// and every Value to "". A failure opening subkey 2 affects only these 18 properties.
		/// </summary>
		public string HotKeyName1Lvl2
		{
			get
			{
				string str = "";

				if (_myReg2!=null)
				{
					str = (string)_myReg2.GetValue("Name1", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg2!=null)
					_myReg2.SetValue("Name1", value);
			}
		}

		/// <summary>
		/// Reads "Value1" of subkey 2. The value names are the same as on level 1, and only the
		/// handle chooses the level, so copying a property without changing its handle would read
		/// level 1's data.
		/// </summary>
		public string HotKeyValue1Lvl2
		{
			get
			{
				string str = "";

				if (_myReg2!=null)
				{
					str = (string)_myReg2.GetValue("Value1", "");
				}
				return(str);
			}
			set
			{
				if (_myReg2!=null)
					_myReg2.SetValue("Value1", value);
			}
		}

		public string HotKeyName2Lvl2
		{
			get
			{
				string str = "";

				if (_myReg2!=null)
				{
					str = (string)_myReg2.GetValue("Name2", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg2!=null)
					_myReg2.SetValue("Name2", value);
			}
		}

		public string HotKeyValue2Lvl2
		{
			get
			{
				string str = "";

				if (_myReg2!=null)
				{
					str = (string)_myReg2.GetValue("Value2", "");
				}
				return(str);
			}
			set
			{
				if (_myReg2!=null)
					_myReg2.SetValue("Value2", value);
			}
		}

		public string HotKeyName3Lvl2
		{
			get
			{
				string str = "";

				if (_myReg2!=null)
				{
					str = (string)_myReg2.GetValue("Name3", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg2!=null)
					_myReg2.SetValue("Name3", value);
			}
		}

		public string HotKeyValue3Lvl2
		{
			get
			{
				string str = "";

				if (_myReg2!=null)
				{
					str = (string)_myReg2.GetValue("Value3", "");
				}
				return(str);
			}
			set
			{
				if (_myReg2!=null)
					_myReg2.SetValue("Value3", value);
			}
		}

		public string HotKeyName4Lvl2
		{
			get
			{
				string str = "";

				if (_myReg2!=null)
				{
					str = (string)_myReg2.GetValue("Name4", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg2!=null)
					_myReg2.SetValue("Name4", value);
			}
		}

		public string HotKeyValue4Lvl2
		{
			get
			{
				string str = "";

				if (_myReg2!=null)
				{
					str = (string)_myReg2.GetValue("Value4", "");
				}
				return(str);
			}
			set
			{
				if (_myReg2!=null)
					_myReg2.SetValue("Value4", value);
			}
		}

		public string HotKeyName5Lvl2
		{
			get
			{
				string str = "";

				if (_myReg2!=null)
				{
					str = (string)_myReg2.GetValue("Name5", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg2!=null)
					_myReg2.SetValue("Name5", value);
			}
		}

		public string HotKeyValue5Lvl2
		{
			get
			{
				string str = "";

				if (_myReg2!=null)
				{
					str = (string)_myReg2.GetValue("Value5", "");
				}
				return(str);
			}
			set
			{
				if (_myReg2!=null)
					_myReg2.SetValue("Value5", value);
			}
		}

		public string HotKeyName6Lvl2
		{
			get
			{
				string str = "";

				if (_myReg2!=null)
				{
					str = (string)_myReg2.GetValue("Name6", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg2!=null)
					_myReg2.SetValue("Name6", value);
			}
		}

		public string HotKeyValue6Lvl2
		{
			get
			{
				string str = "";

				if (_myReg2!=null)
				{
					str = (string)_myReg2.GetValue("Value6", "");
				}
				return(str);
			}
			set
			{
				if (_myReg2!=null)
					_myReg2.SetValue("Value6", value);
			}
		}

		public string HotKeyName7Lvl2
		{
			get
			{
				string str = "";

				if (_myReg2!=null)
				{
					str = (string)_myReg2.GetValue("Name7", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg2!=null)
					_myReg2.SetValue("Name7", value);
			}
		}

		public string HotKeyValue7Lvl2
		{
			get
			{
				string str = "";

				if (_myReg2!=null)
				{
					str = (string)_myReg2.GetValue("Value7", "");
				}
				return(str);
			}
			set
			{
				if (_myReg2!=null)
					_myReg2.SetValue("Value7", value);
			}
		}

		public string HotKeyName8Lvl2
		{
			get
			{
				string str = "";

				if (_myReg2!=null)
				{
					str = (string)_myReg2.GetValue("Name8", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg2!=null)
					_myReg2.SetValue("Name8", value);
			}
		}

		public string HotKeyValue8Lvl2
		{
			get
			{
				string str = "";

				if (_myReg2!=null)
				{
					str = (string)_myReg2.GetValue("Value8", "");
				}
				return(str);
			}
			set
			{
				if (_myReg2!=null)
					_myReg2.SetValue("Value8", value);
			}
		}

		public string HotKeyName9Lvl2
		{
			get
			{
				string str = "";

				if (_myReg2!=null)
				{
					str = (string)_myReg2.GetValue("Name9", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg2!=null)
					_myReg2.SetValue("Name9", value);
			}
		}

		public string HotKeyValue9Lvl2
		{
			get
			{
				string str = "";

				if (_myReg2!=null)
				{
					str = (string)_myReg2.GetValue("Value9", "");
				}
				return(str);
			}
			set
			{
				if (_myReg2!=null)
					_myReg2.SetValue("Value9", value);
			}
		}

		/// <summary>
		/// Level 3 uses _myReg3 with the same "Empty"/"" defaults as level 2.
		/// </summary>
		public string HotKeyName1Lvl3
		{
			get
			{
				string str = "";

				if (_myReg3!=null)
				{
					str = (string)_myReg3.GetValue("Name1", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg3!=null)
					_myReg3.SetValue("Name1", value);
			}
		}

		public string HotKeyValue1Lvl3
		{
			get
			{
				string str = "";

				if (_myReg3!=null)
				{
					str = (string)_myReg3.GetValue("Value1", "");
				}
				return(str);
			}
			set
			{
				if (_myReg3!=null)
					_myReg3.SetValue("Value1", value);
			}
		}

		public string HotKeyName2Lvl3
		{
			get
			{
				string str = "";

				if (_myReg3!=null)
				{
					str = (string)_myReg3.GetValue("Name2", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg3!=null)
					_myReg3.SetValue("Name2", value);
			}
		}

		public string HotKeyValue2Lvl3
		{
			get
			{
				string str = "";

				if (_myReg3!=null)
				{
					str = (string)_myReg3.GetValue("Value2", "");
				}
				return(str);
			}
			set
			{
				if (_myReg3!=null)
					_myReg3.SetValue("Value2", value);
			}
		}

		public string HotKeyName3Lvl3
		{
			get
			{
				string str = "";

				if (_myReg3!=null)
				{
					str = (string)_myReg3.GetValue("Name3", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg3!=null)
					_myReg3.SetValue("Name3", value);
			}
		}

		public string HotKeyValue3Lvl3
		{
			get
			{
				string str = "";

				if (_myReg3!=null)
				{
					str = (string)_myReg3.GetValue("Value3", "");
				}
				return(str);
			}
			set
			{
				if (_myReg3!=null)
					_myReg3.SetValue("Value3", value);
			}
		}

		public string HotKeyName4Lvl3
		{
			get
			{
				string str = "";

				if (_myReg3!=null)
				{
					str = (string)_myReg3.GetValue("Name4", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg3!=null)
					_myReg3.SetValue("Name4", value);
			}
		}

		public string HotKeyValue4Lvl3
		{
			get
			{
				string str = "";

				if (_myReg3!=null)
				{
					str = (string)_myReg3.GetValue("Value4", "");
				}
				return(str);
			}
			set
			{
				if (_myReg3!=null)
					_myReg3.SetValue("Value4", value);
			}
		}

		public string HotKeyName5Lvl3
		{
			get
			{
				string str = "";

				if (_myReg3!=null)
				{
					str = (string)_myReg3.GetValue("Name5", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg3!=null)
					_myReg3.SetValue("Name5", value);
			}
		}

		public string HotKeyValue5Lvl3
		{
			get
			{
				string str = "";

				if (_myReg3!=null)
				{
					str = (string)_myReg3.GetValue("Value5", "");
				}
				return(str);
			}
			set
			{
				if (_myReg3!=null)
					_myReg3.SetValue("Value5", value);
			}
		}

		public string HotKeyName6Lvl3
		{
			get
			{
				string str = "";

				if (_myReg3!=null)
				{
					str = (string)_myReg3.GetValue("Name6", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg3!=null)
					_myReg3.SetValue("Name6", value);
			}
		}

		public string HotKeyValue6Lvl3
		{
			get
			{
				string str = "";

				if (_myReg3!=null)
				{
					str = (string)_myReg3.GetValue("Value6", "");
				}
				return(str);
			}
			set
			{
				if (_myReg3!=null)
					_myReg3.SetValue("Value6", value);
			}
		}

		public string HotKeyName7Lvl3
		{
			get
			{
				string str = "";

				if (_myReg3!=null)
				{
					str = (string)_myReg3.GetValue("Name7", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg3!=null)
					_myReg3.SetValue("Name7", value);
			}
		}

		public string HotKeyValue7Lvl3
		{
			get
			{
				string str = "";

				if (_myReg3!=null)
				{
					str = (string)_myReg3.GetValue("Value7", "");
				}
				return(str);
			}
			set
			{
				if (_myReg3!=null)
					_myReg3.SetValue("Value7", value);
			}
		}

		public string HotKeyName8Lvl3
		{
			get
			{
				string str = "";

				if (_myReg3!=null)
				{
					str = (string)_myReg3.GetValue("Name8", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg3!=null)
					_myReg3.SetValue("Name8", value);
			}
		}

		public string HotKeyValue8Lvl3
		{
			get
			{
				string str = "";

				if (_myReg3!=null)
				{
					str = (string)_myReg3.GetValue("Value8", "");
				}
				return(str);
			}
			set
			{
				if (_myReg3!=null)
					_myReg3.SetValue("Value8", value);
			}
		}

		public string HotKeyName9Lvl3
		{
			get
			{
				string str = "";

				if (_myReg3!=null)
				{
					str = (string)_myReg3.GetValue("Name9", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg3!=null)
					_myReg3.SetValue("Name9", value);
			}
		}

		public string HotKeyValue9Lvl3
		{
			get
			{
				string str = "";

				if (_myReg3!=null)
				{
					str = (string)_myReg3.GetValue("Value9", "");
				}
				return(str);
			}
			set
			{
				if (_myReg3!=null)
					_myReg3.SetValue("Value9", value);
			}
		}

		/// <summary>
		/// Level 4 uses _myReg4 with the same "Empty"/"" defaults as levels 2 and 3.
		/// </summary>
		public string HotKeyName1Lvl4
		{
			get
			{
				string str = "";

				if (_myReg4!=null)
				{
					str = (string)_myReg4.GetValue("Name1", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg4!=null)
					_myReg4.SetValue("Name1", value);
			}
		}

		public string HotKeyValue1Lvl4
		{
			get
			{
				string str = "";

				if (_myReg4!=null)
				{
					str = (string)_myReg4.GetValue("Value1", "");
				}
				return(str);
			}
			set
			{
				if (_myReg4!=null)
					_myReg4.SetValue("Value1", value);
			}
		}

		public string HotKeyName2Lvl4
		{
			get
			{
				string str = "";

				if (_myReg4!=null)
				{
					str = (string)_myReg4.GetValue("Name2", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg4!=null)
					_myReg4.SetValue("Name2", value);
			}
		}

		public string HotKeyValue2Lvl4
		{
			get
			{
				string str = "";

				if (_myReg4!=null)
				{
					str = (string)_myReg4.GetValue("Value2", "");
				}
				return(str);
			}
			set
			{
				if (_myReg4!=null)
					_myReg4.SetValue("Value2", value);
			}
		}

		public string HotKeyName3Lvl4
		{
			get
			{
				string str = "";

				if (_myReg4!=null)
				{
					str = (string)_myReg4.GetValue("Name3", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg4!=null)
					_myReg4.SetValue("Name3", value);
			}
		}

		public string HotKeyValue3Lvl4
		{
			get
			{
				string str = "";

				if (_myReg4!=null)
				{
					str = (string)_myReg4.GetValue("Value3", "");
				}
				return(str);
			}
			set
			{
				if (_myReg4!=null)
					_myReg4.SetValue("Value3", value);
			}
		}

		public string HotKeyName4Lvl4
		{
			get
			{
				string str = "";

				if (_myReg4!=null)
				{
					str = (string)_myReg4.GetValue("Name4", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg4!=null)
					_myReg4.SetValue("Name4", value);
			}
		}

		public string HotKeyValue4Lvl4
		{
			get
			{
				string str = "";

				if (_myReg4!=null)
				{
					str = (string)_myReg4.GetValue("Value4", "");
				}
				return(str);
			}
			set
			{
				if (_myReg4!=null)
					_myReg4.SetValue("Value4", value);
			}
		}

		public string HotKeyName5Lvl4
		{
			get
			{
				string str = "";

				if (_myReg4!=null)
				{
					str = (string)_myReg4.GetValue("Name5", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg4!=null)
					_myReg4.SetValue("Name5", value);
			}
		}

		public string HotKeyValue5Lvl4
		{
			get
			{
				string str = "";

				if (_myReg4!=null)
				{
					str = (string)_myReg4.GetValue("Value5", "");
				}
				return(str);
			}
			set
			{
				if (_myReg4!=null)
					_myReg4.SetValue("Value5", value);
			}
		}

		public string HotKeyName6Lvl4
		{
			get
			{
				string str = "";

				if (_myReg4!=null)
				{
					str = (string)_myReg4.GetValue("Name6", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg4!=null)
					_myReg4.SetValue("Name6", value);
			}
		}

		public string HotKeyValue6Lvl4
		{
			get
			{
				string str = "";

				if (_myReg4!=null)
				{
					str = (string)_myReg4.GetValue("Value6", "");
				}
				return(str);
			}
			set
			{
				if (_myReg4!=null)
					_myReg4.SetValue("Value6", value);
			}
		}

		public string HotKeyName7Lvl4
		{
			get
			{
				string str = "";

				if (_myReg4!=null)
				{
					str = (string)_myReg4.GetValue("Name7", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg4!=null)
					_myReg4.SetValue("Name7", value);
			}
		}

		public string HotKeyValue7Lvl4
		{
			get
			{
				string str = "";

				if (_myReg4!=null)
				{
					str = (string)_myReg4.GetValue("Value7", "");
				}
				return(str);
			}
			set
			{
				if (_myReg4!=null)
					_myReg4.SetValue("Value7", value);
			}
		}

		public string HotKeyName8Lvl4
		{
			get
			{
				string str = "";

				if (_myReg4!=null)
				{
					str = (string)_myReg4.GetValue("Name8", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg4!=null)
					_myReg4.SetValue("Name8", value);
			}
		}

		public string HotKeyValue8Lvl4
		{
			get
			{
				string str = "";

				if (_myReg4!=null)
				{
					str = (string)_myReg4.GetValue("Value8", "");
				}
				return(str);
			}
			set
			{
				if (_myReg4!=null)
					_myReg4.SetValue("Value8", value);
			}
		}

		public string HotKeyName9Lvl4
		{
			get
			{
				string str = "";

				if (_myReg4!=null)
				{
					str = (string)_myReg4.GetValue("Name9", "Empty");
				}
				return(str);
			}
			set
			{
				if (_myReg4!=null)
					_myReg4.SetValue("Name9", value);
			}
		}

		/// <summary>
		/// Last of the 72 properties: reads or writes "Value9" in subkey 4, defaulting to "".
		/// </summary>
		public string HotKeyValue9Lvl4
		{
			get
			{
				string str = "";

				if (_myReg4!=null)
				{
					str = (string)_myReg4.GetValue("Value9", "");
				}
				return(str);
			}
			set
			{
				if (_myReg4!=null)
					_myReg4.SetValue("Value9", value);
			}
		}



	}
}
