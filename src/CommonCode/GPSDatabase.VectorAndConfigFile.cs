/*
 * Exposes a receiver's latest position, velocity, accuracy and satellite data, both as raw values
 * and as display strings, and writes the pending receiver configuration to a command file. The
 * display getters read the unit, angle-format, speed and clock choices from
 * PM3.PocketMaxRegistryHandler.Instance on every call, so a changed setting shows on the next read
 * without touching the stored values. Setting Latitude, Longitude or Height while ReferenceSet is
 * true also appends the deviation from the reference position to a rolling error list.
 * WriteOutConfigToFile is the entry point for the file: it opens it, calls the general, S320, port
 * and vector writers in a fixed order, and then closes it. Two boolean settings raise change
 * events only when their value actually changes.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace CommonCode
{
	public sealed partial class GPSDatabase
	{
		#region Vector Properties
		/// <summary>
		/// The stored value is kept as set and converted on each read. HeightTypeIndex 0 returns it
		/// unchanged; any other index multiplies it by 3.28084 for feet, so 2.0 reads as 6.56168.
		/// </summary>
		public float fErrorEllipseSigmaA
		{
			get
			{
				if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
					return _myfErrorEllipseSigmaA;
				else
					return _myfErrorEllipseSigmaA * 3.28084f;
			}
			set
			{
				if (_myfErrorEllipseSigmaA != value)
				{
					_myfErrorEllipseSigmaA = value;
				}
			}
		}

		/// <summary>
		/// Uses the same per-read unit conversion as fErrorEllipseSigmaA, applied to the B axis.
		/// </summary>
		public float fErrorEllipseSigmaB
		{
			get
			{
				if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
					return _myfErrorEllipseSigmaB;
				else
					return _myfErrorEllipseSigmaB * 3.28084f;
			}
			set
			{
				if (_myfErrorEllipseSigmaB != value)
				{
					_myfErrorEllipseSigmaB = value;
				}
			}
		}

		/// <summary>
		/// Returned exactly as stored; unlike the two axes, it does not depend on the height unit
		/// setting.
		/// </summary>
		public float fErrorEllipseAzimuth
		{
			get { return _myfErrorEllipseAzimuth; }
			set { if (_myfErrorEllipseAzimuth != value) { _myfErrorEllipseAzimuth = value; } }
		}
		#endregion

		/// <summary>
		/// Latitude in m or ft, depending on units
		/// </summary>
		public string sLatitudeError
		{
			// The scale starts at 1 and takes the feet factor only when HeightTypeIndex is exactly
			// 1, then dGetPrecisionMultiplier. With index 1 and a multiplier of 1, a sigma of 0.5
			// gives 1.64041995, and "0.###" prints it as "1.64" because it keeps at most three
			// decimals and drops trailing zeros.
			get
			{
				double dTemp = 1.0;

				if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 1) //feet
					dTemp *= 3.2808399;

				dTemp *= dGetPrecisionMultiplier();     // display more decimal places

				return ((_myfSigmaLat * dTemp).ToString("0.###"));
			}
		}
		/// <summary>
		/// Write-only input for sLatitudeError. The value is stored unscaled and converted only
		/// when that string is read.
		/// </summary>
		public float sigmaLatitude
		{
			set
			{
				if (_myfSigmaLat != value)
				{
					_myfSigmaLat = value;
				}
			}
		}

		/// <summary>
		/// Longitude in m or ft, depending on units
		/// </summary>
		public string sLongitudeError
		{
			// Applies the same scaling and formatting as sLatitudeError to the longitude sigma.
			get
			{
				double dTemp = 1.0;

				if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 1) //feet
					dTemp *= 3.2808399;

				dTemp *= dGetPrecisionMultiplier();     // display more decimal places

				return ((_myfSigmaLon * dTemp).ToString("0.###"));
			}
		}
		/// <summary>
		/// Write-only input for sLongitudeError, stored unscaled.
		/// </summary>
		public float sigmaLongitude
		{
			set
			{
				if (_myfSigmaLon != value)
				{
					_myfSigmaLon = value;
				}
			}
		}

		/// <summary>
		/// Height error in m or ft, depending on units
		/// </summary>
		public string sAltitudeError
		{
			// Applies the same scaling and formatting as sLatitudeError to the height sigma.
			get
			{
				double dTemp = 1.0;

				if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 1) //feet
					dTemp *= 3.2808399;

				dTemp *= dGetPrecisionMultiplier();     // display more decimal places

				return ((_myfSigmaAlt * dTemp).ToString("0.###"));
			}
		}

		/// <summary>
		/// Write-only input for sAltitudeError, stored unscaled.
		/// </summary>
		public float sigmaAltitude
		{
			set
			{
				if (_myfSigmaAlt != value)
				{
					_myfSigmaAlt = value;
				}
			}
		}

		public int iGPSBars
		{
			get
			{
				// Returns 3 only when both the L5 and L2 flags are set and 2 when only L2 is set.
				// Every other case, including L5 without L2, gives 1.
				if (_mybHaveL5Data && _mybHaveGPSL2Data)
					return 3;
				else if (_mybHaveGPSL2Data)
					return 2;
				else
					return 1;
			}
		}

		/// <summary>
		/// The strength of each channel for the GPS
		/// </summary>
		public float[] fGPSL1SNRs
		{
			// The three SNR getters return the frequency arrays from the GPS channel data.
			get { return _myChannelGPS_SNRs.fL1SNR; }
		}
		/// <summary>
		/// The strength of each channel for the GPS
		/// </summary>
		public float[] fGPSL2SNRs
		{
			get { return _myChannelGPS_SNRs.fL2SNR; }
		}
		public float[] fGPSL5SNRs
		{
			get { return _myChannelGPS_SNRs.fL5SNR; }
		}
		/// <summary>
		/// These GLO getters read the same three frequency arrays from the GLONASS channel data
		/// instead.
		/// </summary>
		public float[] fGLOL1SNRs
		{
			get { return _myChannelGLO_SNRs.fL1SNR; }
		}
		public float[] fGLOL2SNRs
		{
			get { return _myChannelGLO_SNRs.fL2SNR; }
		}
		public float[] fGLOL5SNRs
		{
			get { return _myChannelGLO_SNRs.fL5SNR; }
		}

		/// <summary>
		/// 0 GLONass bars.  GLONass is not authorized for this receiver
		/// 2 GLONass bars
		/// </summary>
		public int iGLOBars
		{
			get
			{
				// Depends only on AuthorizedGLONASS and not on which GLONASS signals are present,
				// unlike iGPSBars.
				if (AuthorizedGLONASS)
					return 2;
				
				return 0;
			}
		}

		/// <summary>
		/// The elevation of each satellite for the channel
		/// </summary>
		public int[] Elevations
		{
			// Elevations, Azimuths and PRN all come from the GPS channel data.
			get { return _myChannelGPS_SNRs.iElevation; }
		}

		/// <summary>
		/// The azimuth of each satellite for the channel
		/// </summary>
		public int[] Azimuths
		{
			get { return _myChannelGPS_SNRs.iAzimuth; }
		}

		/// <summary>
		/// The PRN of each channel.
		/// </summary>
		public int[] PRN
		{
			get { return _myChannelGPS_SNRs.iSV; }
		}

		/// <summary>
		/// The elevation of each satellite for the channel
		/// </summary>
		public int[] GLOElevations
		{
			// GLOElevations, GLOAzimuths and GLOPRN read the matching arrays from the GLONASS
			// channel data.
			get { return _myChannelGLO_SNRs.iElevation; }
		}

		/// <summary>
		/// The azimuth of each satellite for the channel
		/// </summary>
		public int[] GLOAzimuths
		{
			get { return _myChannelGLO_SNRs.iAzimuth; }
		}

		/// <summary>
		/// The PRN of each channel.
		/// </summary>
		public int[] GLOPRN
		{
			get { return _myChannelGLO_SNRs.iSV; }
		}

		public double Latitude
		{
			get { return _mydLatitude; }
			// Only the assignment depends on the value changing. The reference-error step below
			// runs on every set, so repeating the same latitude still adds an entry.
			set
			{
				if (_mydLatitude != value)
				{
					_mydLatitude = value;
				}
				// Records only on whole seconds. GPSTimeOfWeek 345600.00 rounds to the same value
				// at 2 and at 0 decimals and is recorded, while 345600.20 gives 0.2 and is
				// skipped. A time of 345600.004 also counts, because it rounds to 345600.00.
				if (ReferenceSet && Math.Round(GPSTimeOfWeek,2) - Math.Round(GPSTimeOfWeek, 0) == 0.0)
				{
					// Record Latitude
					// Calculate Error
					_myReferenceLatError.Add((float)((_myReferenceLatitude - _mydLatitude) * 111131.7421875f));
					// 3600 is number of seconds in an hour
					while (_myReferenceLatError.Count > 3600)
					{
						// Trims from the front so that the list keeps the newest 3600 samples.
						// Once it is full, each new sample drops the oldest.
						_myReferenceLatError.RemoveAt(0);
					}
				}
			}
		}

		public string sLatitude
		{
			get
			{
				double dDegreesParticle, dMinutesParticle;

				// DMSTypeIndex selects the text layout. Values other than 0 and 1 fall through to
				// decimal degrees.
				int iRegistryValue = PM3.PocketMaxRegistryHandler.Instance.DMSTypeIndex;

				switch (iRegistryValue)
				{
					case 0: //DD MM SS.SSSSSSSS
						// Minutes and seconds come from the absolute value, while degrees keep
						// their sign, e.g. 45.5125 gives "45 30 45.00000".
						dMinutesParticle = (Math.Abs(_mydLatitude) - (int)Math.Abs(_mydLatitude)) * 60;		//whole number of minutes, value is multiplied by 60
						// Although named dDegreesParticle, this variable holds the seconds: the
						// fraction of the minutes times 60.
						dDegreesParticle = (dMinutesParticle - (int)dMinutesParticle) * 60;					//seconds particle of the minutes, multiplied by 60
						dMinutesParticle = (int)dMinutesParticle;

						// Degrees come from a truncating cast, which loses the sign for values
						// between -1 and 0, so "-0" is written explicitly. For example, -0.5 gives
						// minutes 30 and seconds 0, which prints as "-0 30 00.00000".
						string sTempString = ((_mydLatitude < 0 && (int)_mydLatitude == 0) ? "-0" : ((int)_mydLatitude).ToString()) + " " + dMinutesParticle.ToString("00") + " " + dDegreesParticle.ToString("00.00000");

						return (sTempString);

					case 1: //DD MM.MMMMMMM

						dMinutesParticle = (Math.Abs(_mydLatitude) - (int)Math.Abs(_mydLatitude)) * 60;		//whole number of minutes, value is multiplied by 60
						// Minutes keep their fraction here: -12.25 gives "-12 15.000000", with six
						// decimals on the minutes.
						sTempString = ((_mydLatitude < 0 && (int)_mydLatitude == 0) ? "-0" : ((int)_mydLatitude).ToString()) + " " + dMinutesParticle.ToString("00.000000");

						return (sTempString);

					case 2: //DD.DDDDDDDDDD
					default:
						// Decimal degrees with at least two integer digits and eight decimals, so
						// 5.25 becomes "05.25000000".
						return (_mydLatitude.ToString("00.00000000"));
				}
			}
		}
		public double Longitude
		{
			get { return _mydLongitude; }
			set
			{
				if (_mydLongitude != value)
				{
					_mydLongitude = value;
				}
				// Uses the same whole-second gate and 3600-entry window as Latitude. The
				// difference is scaled by a different fixed factor before it is stored as a float.
				if (ReferenceSet && Math.Round(GPSTimeOfWeek, 2) - Math.Round(GPSTimeOfWeek, 0) == 0.0)
				{
					// Record Longitude
					// Calculate Error
					_myReferenceLonError.Add((float)((_myReferenceLongitude - _mydLongitude) * 78846.8125f));
					// 3600 is number of seconds in an hour
					while (_myReferenceLonError.Count > 3600)
					{
						_myReferenceLonError.RemoveAt(0);
					}
				}
			}
		}

		public string sLongitude
		{
			get
			{
				double dDegreesParticle, dMinutesParticle;

				int iRegistryValue = PM3.PocketMaxRegistryHandler.Instance.DMSTypeIndex;

				switch (iRegistryValue)
				{
					case 0: //DD MM SS.SSSSSSSS
						// Mirrors the sLatitude degrees-minutes-seconds layout, including the "-0"
						// handling for values between -1 and 0.
						dMinutesParticle = (Math.Abs(_mydLongitude) - (int)Math.Abs(_mydLongitude)) * 60;	//whole number of minutes, value is multiplied by 60
						dDegreesParticle = (dMinutesParticle - (int)dMinutesParticle) * 60;					//seconds particle of the minutes, multiplied by 60
						dMinutesParticle = (int)dMinutesParticle;

						string sTempString = ((_mydLongitude < 0 && (int)_mydLongitude == 0) ? "-0" : ((int)_mydLongitude).ToString()) + " " + dMinutesParticle.ToString("00") + " " + dDegreesParticle.ToString("00.00000");
		
						return (sTempString);
					case 1: //DD MM.MMMMMMM

						dMinutesParticle = (Math.Abs(_mydLongitude) - (int)Math.Abs(_mydLongitude)) * 60;		//whole number of minutes, value is multiplied by 60
						// In this layout the longitude minutes are printed with five decimals.
						sTempString = ((_mydLongitude < 0 && (int)_mydLongitude == 0) ? "-0" : ((int)_mydLongitude).ToString()) + " " + dMinutesParticle.ToString("00.00000");

						return (sTempString);

					case 2://DD.DDDDDDDDDD
					default:
						// Uses a three-digit degree field, so 7.5 prints as "007.50000000".
						return (_mydLongitude.ToString("000.00000000"));

				}
			}
		}

		private double DEG2RAD(double x)
		{
			// Converts by scaling through a full turn, so 180 gives π and 90 gives π/2.
			return (x / 360 * 2.0D * Math.PI);
		}

		/// <summary>
		/// XYZ Coordinates in meters returned as a ECEF XYZ string
		/// </summary>
		public string XYZCoordinates
		{
			get
			{
				try
				{
					double dSinLat = Math.Sin(DEG2RAD(_mydLatitude));
					double dCosLat = Math.Cos(DEG2RAD(_mydLatitude));
					// Uses the WGS84 semi-major axis and first eccentricity squared to get the
					// prime-vertical radius N at this latitude.
					double dN = 6378137 / Math.Sqrt(1 - 0.00669437999014 * dSinLat * dSinLat);
					double dX = (dN + _myfHeight) * dCosLat * Math.Cos(DEG2RAD(_mydLongitude));
					double dY = (dN + _myfHeight) * dCosLat * Math.Sin(DEG2RAD(_mydLongitude));
					// 0.99330562000986 equals 1 minus the eccentricity squared used above. At
					// latitude 0, longitude 0 and height 0 the result is X 6378137, Y 0 and Z 0,
					// which prints as " 6378137.0000 0.0000 0.0000".
					double dZ = (dN * 0.99330562000986 + _myfHeight) * dSinLat;
					// Each coordinate is preceded by a single space and given four decimals.
					return (" " + dX.ToString("0.0000") + " " + dY.ToString("0.0000") + " " + dZ.ToString("0.0000"));
				}
				catch (Exception)
				{
					// Any exception thrown during the conversion or formatting returns this fixed
					// all-zero text instead.
					return ("        0.0000        0.0000        0.0000");
				}
			}
		}

		public float fCOG
		{
			get
			{
				// If the user has received valid Rx COG, return it
				if (bValidRxCOG)
					return fRxCOG;

				// Atan2 with north as y and east as x gives a math angle measured
				// counter-clockwise from east. The branches below turn it into a compass bearing
				// measured clockwise from north.
				double dAngle = Math.Atan2(fVNorth, fVEast);
				dAngle = dAngle * 180.0 / Math.PI;

				if (dAngle >= 0 && dAngle <= 180)
				{
					// For angles from 0 to 180: due north (atan2 gives 90) becomes 0, and due east
					// (atan2 gives 0) becomes 90.
					dAngle = 90 - dAngle;        //1st & 2nd quadrants
				}
				else
				{
					// For negative angles: due south (-90) becomes 180.
					dAngle = 90 + Math.Abs(dAngle);
				}

				// Handles angles between 90 and 180 that produced a negative bearing. Due west
				// gives atan2 180, then 90 - 180 = -90, and adding 360 yields 270.
				if (dAngle < 0)
					dAngle += 360;

				return ((float)dAngle);
			}
			set
			{
				// After a set, the getter returns this stored value instead of computing one from
				// the velocities, for as long as bValidRxCOG stays true.
				fRxCOG = value;
				bValidRxCOG = true;
			}
		}

		public string COG
		{
			get
			{
				return fCOG.ToString("0.00");
			}
		}

		public float fSpeed
		{
			get
			{
				// If the user has received valid Rx Speed, use it
				if(bValidRxSpeed)
					return fRxSpeed;

				// Magnitude of all three velocity components, including fVUp: north 3, east 4 and
				// up 0 give 5.
				return (float)Math.Sqrt((fVNorth * fVNorth) + (fVEast * fVEast) + (fVUp * fVUp));
			}
			set
			{
				// As with fCOG, a set replaces the computed magnitude for as long as bValidRxSpeed
				// stays true.
				fRxSpeed = value;
				bValidRxSpeed = true;
			}
		}

		/// <summary>
		/// Returns horizontal speed in units selected.
		/// </summary>
		public string Speed
		{
			get
			{
				// calculate speed
				switch(PM3.PocketMaxRegistryHandler.Instance.SpeedTypeIndex)
				{
					// Index 0 and any unknown index both print fSpeed unchanged with two decimals.
					case 0: //meters per second, "m/s"
					default:
						return (fSpeed.ToString("0.00"));
					case 1: //kilometers per hour, "km/h"
						// A speed of 10 m/s becomes 36.00 here, 22.37 as mph and 19.44 as knots.
						double dTemp = fSpeed * 3.6;
						return (dTemp.ToString("0.00"));
					case 2: //miles per hour, "mph"
						double dTemp2 = fSpeed * 2.23693629;
						return (dTemp2.ToString("0.00"));
					case 3: //knots
						double dTemp3 = fSpeed * 1.94384449;
						return (dTemp3.ToString("0.00"));
				}
			}
		}

		public float Height
		{
			get { return _myfHeight; }
			set 
			{
				if (_myfHeight != value)
				{
					_myfHeight = value;
				}
				// Uses the same whole-second gate and 3600-entry window as Latitude. The height
				// difference is stored without scaling.
				if (ReferenceSet && Math.Round(GPSTimeOfWeek,2) - Math.Round(GPSTimeOfWeek, 0) == 0.0)
				{
					// Record Height
					// Calculate Error
					_myReferenceHgtError.Add(_myReferenceHeight - _myfHeight);
					// 3600 is number of seconds in an hour
					while (_myReferenceHgtError.Count > 3600)
					{
						_myReferenceHgtError.RemoveAt(0);
					}
				}
			}
		}

		//height in m or ft, depending on units
		public string sHeight
		{
			get
			{
				// Only index 0 prints metres. Any other index converts to feet, so 10 prints as
				// "32.808".
				if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0) //metres
					return (_myfHeight.ToString("0.000"));
				else //feet
					return ((_myfHeight * 3.2808399).ToString("0.000"));
			}
		}
		public string sHeightUnitChar
		{
			get
			{
				// Returns a resource string, so the unit label follows the same index test as
				// sHeight and shows in the resource language.
				if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0) //metres
					return (PM3.Properties.Resources.AbbreviatedMeters);
				else //feet
					return (PM3.Properties.Resources.AbbreviatedFeet);
            }
		}

		public string sAgeOfDiff
		{
			// Formats AgeOfDiff with the current culture's default integer format.
			get { return AgeOfDiff.ToString(); }
		}

		public int AgeOfDiff
		{
			get { return _myAgeOfDiff; }
			set { if (_myAgeOfDiff != value) { _myAgeOfDiff = value; } }
		}

		public int ReferenceStationID
		{
			get { return _myReferenceStationID; }
			set { if (_myReferenceStationID != value) { _myReferenceStationID = value; } }
		}

		public int GNSSNumOfSats
		{
			get { return _myGNSSNumOfSats; }
			set { if (_myGNSSNumOfSats != value) { _myGNSSNumOfSats = value; } }
		}

		public int GPSWeek
		{
			// Write-only; the stored week is read back only through sDateString when that string
			// is set to show GPS weeks.
			set { if (_myGPSWeek != value) { _myGPSWeek = value; } }
		}

		public string sDateString
		{
			get
			{
				string sDateString;

				// ClockTypeIndex 0 shifts the UTC date by the configured offset, 1 shows the plain
				// UTC date, and any other value shows the GPS week number.
				switch (PM3.PocketMaxRegistryHandler.Instance.ClockTypeIndex)
				{
					case 0: //local
						try
						{
							// Expects _myTimeString to start with hour, minute and second as two
							// digits each. A string shorter than six characters or with non-digits
							// throws and lands in the outer catch.
							int iHour = Int32.Parse(_myTimeString.Substring(0, 2), cr.defaultNFI);
							int iMinute = Int32.Parse(_myTimeString.Substring(2, 2), cr.defaultNFI);
							int iSecond = Int32.Parse(_myTimeString.Substring(4, 2), cr.defaultNFI);

							// The constructor throws for an out-of-range year, month, day or time,
							// which also reaches the outer catch and its plain UTC date.
							DateTime dtemp = new DateTime(_myUTCYear, _myUTCMonth, _myUTCDay, iHour, iMinute, iSecond);

							try
							{
								// Only the date part is printed, so the offset matters only when
								// it crosses midnight. A time of 233000 with an offset of 2 moves
								// to the next day. An offset that fails to parse leaves the UTC
								// time unchanged.
								dtemp = dtemp.AddHours(Double.Parse(PM3.PocketMaxRegistryHandler.Instance.ClockOffset, cr.defaultNFI));
							}
							catch (Exception) { }

							// The year has no padding, while month and day are always two digits.
							sDateString = dtemp.Year.ToString("#") + "/" + dtemp.Month.ToString("0#") + "/" + dtemp.Day.ToString("0#");

							return (sDateString);
						}
						catch (Exception)
						{
							// Fallback whenever the local conversion fails: shows the stored UTC
							// date with no offset applied.
							sDateString = _myUTCYear.ToString("#") + "/" + _myUTCMonth.ToString("0#") + "/" + _myUTCDay.ToString("0#");
							return (sDateString);
						}
					case 1: //utc
						sDateString = _myUTCYear.ToString("#") + "/" + _myUTCMonth.ToString("0#") + "/" + _myUTCDay.ToString("0#");
						return (sDateString);
					case 2: //gpsweek
					default:
						return (_myGPSWeek.ToString());
				}
			}
		}

		public int iUTCDay
		{
			// The three UTC date parts are write-only and are read only by sDateString.
			set { if (_myUTCDay != value) { _myUTCDay = value; } }
		}
		public int iUTCMonth
		{
			set { if (_myUTCMonth != value) { _myUTCMonth = value; } }
		}
		public int iUTCYear
		{
			set { if (_myUTCYear != value) { _myUTCYear = value; } }
		}

		#region Radio Status Bytes General

		private void WriteOutChangedS320SettingsToFile(StreamWriter writeConfigStream)
		{
			// Every command below is wrapped in this relay prefix, so each line carries a nested
			// command addressed through port C.
			string sTransDollarsTop = "$JRELAY,PORTC,"; //original output of messages to this port
			string sJoff = "";

			//buzzer
			if (DataS320Config.S320Buzzer != "")
			{
				// This first group, from buzzer through the APN, is written whenever the current
				// field is non-empty, whether or not it differs from OriginalS320Config.
				writeConfigStream.WriteLine(sTransDollarsTop + "$JBUZZER," + DataS320Config.S320Buzzer + sJoff);
			}
			//powerstate BTH
			if (DataS320Config.S320PowerstateBluetooth != "")
				writeConfigStream.WriteLine(sTransDollarsTop + "$POWERSTATE,BLUETOOTH," + DataS320Config.S320PowerstateBluetooth + sJoff);

			//powerstate GSM
			if (DataS320Config.S320PowerstateGSM != "")
				writeConfigStream.WriteLine(sTransDollarsTop + "$POWERSTATE,GSM," + DataS320Config.S320PowerstateGSM + sJoff);

			//powerstate UHFRADIO
			if (DataS320Config.S320PowerstateUHFRadio != "")
				writeConfigStream.WriteLine(sTransDollarsTop + "$POWERSTATE,UHFRADIO," + DataS320Config.S320PowerstateUHFRadio + sJoff);

			//utc offset
			if (DataS320Config.S320UTCOffset != "")
				writeConfigStream.WriteLine(sTransDollarsTop + "$JUTCOFFSET," + DataS320Config.S320UTCOffset + sJoff);

			//jtilt
			if (DataS320Config.S320TiltX != "" && DataS320Config.S320TiltY != "")
				writeConfigStream.WriteLine(sTransDollarsTop + "$JTILT,CONFIG," + DataS320Config.S320TiltX + "," + DataS320Config.S320TiltY + sJoff);

			//bluetooth name
			if (DataS320Config.BluetoothName != "")
				writeConfigStream.WriteLine(sTransDollarsTop + "$JBLUETOOTH,NAME," + DataS320Config.BluetoothName + sJoff);

			//bluetooth pin
			if (DataS320Config.BluetoothPIN != "")
				writeConfigStream.WriteLine(sTransDollarsTop + "$JBLUETOOTH,PIN," + DataS320Config.BluetoothPIN + sJoff);

			//base output
			if (DataS320Config.RadioBaseOutput != "")
			{
				// Base output is sent as a GSM command when the GSM power state is exactly "ON",
				// and as a radio command otherwise.
				if (DataS320Config.S320PowerstateGSM == "ON")
					writeConfigStream.WriteLine(sTransDollarsTop + "$GSM,BASEOUTPUT," + DataS320Config.RadioBaseOutput + sJoff);
				else
					writeConfigStream.WriteLine(sTransDollarsTop + "$JRADIO,BASEOUTPUT," + DataS320Config.RadioBaseOutput + sJoff);
			}

			//channel
			if (DataS320Config.RadioChannel != "")
				writeConfigStream.WriteLine(sTransDollarsTop + "$JRADIO,CHANNEL," + DataS320Config.RadioChannel + sJoff);

			//channel spacing
			if (DataS320Config.RadioChannelSpacing != "")
				writeConfigStream.WriteLine(sTransDollarsTop + "$JRADIO,CHANNELSPACING," + DataS320Config.RadioChannelSpacing + sJoff);

			//frequency
			if (DataS320Config.RadioFrequency != "")
				writeConfigStream.WriteLine(sTransDollarsTop + "$JRADIO,FREQUENCY," + DataS320Config.RadioFrequency + sJoff);

			//mode
			if (DataS320Config.RadioMode != "")
				writeConfigStream.WriteLine(sTransDollarsTop + "$JRADIO,MODE," + DataS320Config.RadioMode + sJoff);

			//power
			if (DataS320Config.RadioPower != "")
				writeConfigStream.WriteLine(sTransDollarsTop + "$JRADIO,POWER," + DataS320Config.RadioPower + sJoff);

			//APNCFG
			if (DataS320Config.AccessPointName != "")
			{
				// Username and password are each appended only when non-empty, giving name, name
				// plus username, or name plus username plus password.
				string temp = DataS320Config.AccessPointName;

				if (DataS320Config.AccessPointUsername != "")
					temp = temp + "," + DataS320Config.AccessPointUsername;

				if (DataS320Config.AccessPointPassword != "")
					temp = temp + "," + DataS320Config.AccessPointPassword;

				writeConfigStream.WriteLine(sTransDollarsTop + "$APNCFG," + temp + sJoff);
			}

			//GPRS-Direct
			if (OriginalS320Config.DirectIP != DataS320Config.DirectIP || OriginalS320Config.DirectPort != DataS320Config.DirectPort)
			{
				// From here on, each command is written only when a current field differs from
				// OriginalS320Config. The IDLE command is written only on a change to exactly
				// "IDLE". The NTRIP and SERVER lines write address, port, mount point, username
				// and password in that order.
				string temp = "DIRECT," + DataS320Config.DirectIP + "," + DataS320Config.DirectPort;

				writeConfigStream.WriteLine(sTransDollarsTop + "$GSMCFG," + temp + sJoff);
			}

			//GPRS IDLE

			if (OriginalS320Config.sGSMMode != DataS320Config.sGSMMode)
				if (DataS320Config.sGSMMode == "IDLE")
					writeConfigStream.WriteLine(sTransDollarsTop + "$GSMCFG,IDLE" + sJoff);

			//Phone Number LINK
			if (OriginalS320Config.LINKPhoneNumber != DataS320Config.LINKPhoneNumber)
				writeConfigStream.WriteLine(sTransDollarsTop + "$GSMCFG,LINK," + DataS320Config.LINKPhoneNumber + sJoff);

			//LINK 1
			if (OriginalS320Config.LINKNumber1 != DataS320Config.LINKNumber1 || OriginalS320Config.LINKName1 != DataS320Config.LINKName1 || OriginalS320Config.LinkStatusMessages1 != DataS320Config.LinkStatusMessages1)
				writeConfigStream.WriteLine(sTransDollarsTop + "$JSMS,CONFIG,1," + DataS320Config.LINKNumber1 + "," + DataS320Config.LINKName1 + "," + DataS320Config.LinkStatusMessages1 + sJoff);

			//LINK 2
			if (OriginalS320Config.LINKNumber2 != DataS320Config.LINKNumber2 || OriginalS320Config.LINKName2 != DataS320Config.LINKName2 || OriginalS320Config.LinkStatusMessages2 != DataS320Config.LinkStatusMessages2)
				writeConfigStream.WriteLine(sTransDollarsTop + "$JSMS,CONFIG,2," + DataS320Config.LINKNumber2 + "," + DataS320Config.LINKName2 + "," + DataS320Config.LinkStatusMessages2 + sJoff);

			//LINK 3
			if (OriginalS320Config.LINKNumber3 != DataS320Config.LINKNumber3 || OriginalS320Config.LINKName3 != DataS320Config.LINKName3 || OriginalS320Config.LinkStatusMessages3 != DataS320Config.LinkStatusMessages3)
				writeConfigStream.WriteLine(sTransDollarsTop + "$JSMS,CONFIG,3," + DataS320Config.LINKNumber3 + "," + DataS320Config.LINKName3 + "," + DataS320Config.LinkStatusMessages3 + sJoff);

			//NTRIP
			if (OriginalS320Config.NTRIPAddress != DataS320Config.NTRIPAddress || OriginalS320Config.NTRIPMountPoint != DataS320Config.NTRIPMountPoint || OriginalS320Config.NTRIPPort != DataS320Config.NTRIPPort || OriginalS320Config.NTRIPUsername != DataS320Config.NTRIPUsername || OriginalS320Config.NTRIPPassword != DataS320Config.NTRIPPassword)
				writeConfigStream.WriteLine(sTransDollarsTop + "$GSMCFG,NTRIP," + DataS320Config.NTRIPAddress + "," + DataS320Config.NTRIPPort + "," + DataS320Config.NTRIPMountPoint + "," + DataS320Config.NTRIPUsername + "," + DataS320Config.NTRIPPassword + sJoff);

			//SERVER
			if (OriginalS320Config.ServerAddress != DataS320Config.ServerAddress || OriginalS320Config.ServerMountPoint != DataS320Config.ServerMountPoint || OriginalS320Config.ServerPort != DataS320Config.ServerPort || OriginalS320Config.ServerUsername != DataS320Config.ServerUsername || OriginalS320Config.ServerPassword != DataS320Config.ServerPassword)
				writeConfigStream.WriteLine(sTransDollarsTop + "$GSMCFG,SERVER," + DataS320Config.ServerAddress + "," + DataS320Config.ServerPort + "," + DataS320Config.ServerMountPoint + "," + DataS320Config.ServerUsername + "," + DataS320Config.ServerPassword + sJoff);
		}

		/// <summary>
		/// Vector specific commands that are sent out, we only send out the commands that are changed
		/// </summary>
		/// <param name="writeConfigStream">The StreamWriter that we write the changes out to.</param>
		private void WriteOutVectorSettingsToFile(StreamWriter writeConfigStream)
		{
			// Unlike the S320 commands, these lines carry no relay prefix. Each is written only
			// when its field is non-empty. The RAIM line needs all three of its fields and writes
			// them as HPR, probability HPR, then probability false.
			string sTransDollars = "";
			string sJoff = "";

			//gyro aid $JATT,GYROAID
			if (DataVectorConfig.GyroAid != "")
				writeConfigStream.WriteLine(sTransDollars + "$JATT,GYROAID," + DataVectorConfig.GyroAid + sJoff);
			//negative tilt $JATT,NEGTILT
			if (DataVectorConfig.NegativeTilt != "")
				writeConfigStream.WriteLine(sTransDollars + "$JATT,NEGTILT," + DataVectorConfig.NegativeTilt + sJoff);
			//tilt aid $JATT,TILTAID
			if (DataVectorConfig.TiltAid != "")
				writeConfigStream.WriteLine(sTransDollars + "$JATT,TILTAID," + DataVectorConfig.TiltAid + sJoff);
			//flip board $JATT,FLIPBRD
			if (DataVectorConfig.FlipBoard != "")
				writeConfigStream.WriteLine(sTransDollars + "$JATT,FLIPBRD," + DataVectorConfig.FlipBoard + sJoff);
			//level $JATT,LEVEL
			if (DataVectorConfig.Level != "")
				writeConfigStream.WriteLine(sTransDollars + "$JATT,LEVEL," + DataVectorConfig.Level + sJoff);
			//roll $JATT,ROLL
			if (DataVectorConfig.RollConfig != "")
				writeConfigStream.WriteLine(sTransDollars + "$JATT,ROLL," + DataVectorConfig.RollConfig + sJoff);
			//htau $JATT,HTAU
			if (DataVectorConfig.HTAU != "")
				writeConfigStream.WriteLine(sTransDollars + "$JATT,HTAU," + DataVectorConfig.HTAU + sJoff);
			//hrtau $JATT,HRTAU
			if (DataVectorConfig.HRTAU != "")
				writeConfigStream.WriteLine(sTransDollars + "$JATT,HRTAU," + DataVectorConfig.HRTAU + sJoff);
			//ptau $JATT,PTAU
			if (DataVectorConfig.PTAU != "")
				writeConfigStream.WriteLine(sTransDollars + "$JATT,PTAU," + DataVectorConfig.PTAU + sJoff);
			//cogtau $JATT,COGTAU
			if (DataVectorConfig.COGTAU != "")
				writeConfigStream.WriteLine(sTransDollars + "$JATT,COGTAU," + DataVectorConfig.COGTAU + sJoff);
			//spdtau $JATT,SPDTAU
			if (DataVectorConfig.SPDTAU != "")
				writeConfigStream.WriteLine(sTransDollars + "$JATT,SPDTAU," + DataVectorConfig.SPDTAU + sJoff);
			//hbias $JATT,HBIAS
			if (DataVectorConfig.HBias != "")
				writeConfigStream.WriteLine(sTransDollars + "$JATT,HBIAS," + DataVectorConfig.HBias + sJoff);
			//pbias $JATT,PBIAS
			if (DataVectorConfig.PBias != "")
				writeConfigStream.WriteLine(sTransDollars + "$JATT,PBIAS," + DataVectorConfig.PBias + sJoff);
			//msep $JATT,MSEP
			if (DataVectorConfig.MSEP != "")
				writeConfigStream.WriteLine(sTransDollars + "$JATT,MSEP," + DataVectorConfig.MSEP + sJoff);
			//nmeahe $JATT,NMEAHE NOTE: STUPID CHANGING ONES AND ZEROS!! blah
			if (DataVectorConfig.NMEAHE != "")
			{
				string value = "";
				// The stored talker text is mapped to a digit: exactly "GP" writes 0, and every
				// other non-empty value writes 1.
				if (DataVectorConfig.NMEAHE == "GP")
					value = "0";
				else
					value = "1";

				writeConfigStream.WriteLine(sTransDollars + "$JATT,NMEAHE," + value + sJoff);
			}
			//highmp $JATT,HIGHMP
			if (DataVectorConfig.HIGHMP != "")
				writeConfigStream.WriteLine(sTransDollars + "$JATT,HIGHMP," + DataVectorConfig.HIGHMP + sJoff);
			//exact $JATT,EXACT
			if (DataVectorConfig.Exact != "")
				writeConfigStream.WriteLine(sTransDollars + "$JATT,EXACT," + DataVectorConfig.Exact + sJoff);

			//RAIM LINE: $JRAIM
			if (DataVectorConfig.RAIMHPR != "" && DataVectorConfig.RAIMProbFalse != "" && DataVectorConfig.RAIMProbHPR != "")
				writeConfigStream.WriteLine(sTransDollars + "$JRAIM," + DataVectorConfig.RAIMHPR + "," + DataVectorConfig.RAIMProbHPR + "," + DataVectorConfig.RAIMProbFalse);
		}

		public bool bFoundReceiver { get; set; }

		public bool bReceiverSearchStatusFailed { get; set; }

		public bool OperatingInConfigMinMode { get; set; }

		public void WriteOutConfigToFile(string filename)
		{
			// Opening with a file name replaces any existing file of that name rather than
			// appending to it.
			StreamWriter writeConfigStream = new StreamWriter(filename);

			// Write order: general settings, then the S320 changes, then the port-off lines, then
			// each port's settings, and finally the vector settings.
			WriteOutGeneralSettingsToFile(writeConfigStream);

			if (S320)
			{
				WriteOutChangedS320SettingsToFile(writeConfigStream);
			}

			// The port-off lines for A, B, C, T and U are skipped for CAN receivers, but those
			// ports' settings writers below are still called.
			if (!bIsCANreceiver)
			{
				writeConfigStream.WriteLine("$JOFF,PORTA");
				writeConfigStream.WriteLine("$JOFF,PORTB");
				writeConfigStream.WriteLine("$JOFF,PORTC");
				writeConfigStream.WriteLine("$JOFF,PORTT");
				writeConfigStream.WriteLine("$JOFF,PORTU");
			}

			// The S320 ports BT1, BT2 and M are turned off here, after the wired ports and before
			// any port settings are written.
			if (S320)
			{
				writeConfigStream.WriteLine("$JOFF,BT1");
				writeConfigStream.WriteLine("$JOFF,BT2");
				writeConfigStream.WriteLine("$JOFF,PORTM");
			}

			WriteOutPortASettingsToFile(writeConfigStream);
			WriteOutPortBSettingsToFile(writeConfigStream);
			WriteOutPortCSettingsToFile(writeConfigStream);
			WriteOutPortTSettingsToFile(writeConfigStream);
			WriteOutPortUSettingsToFile(writeConfigStream);

			if (S320)
			{
				WriteOutPortBT1SettingsToFile(writeConfigStream);
				WriteOutPortBT2SettingsToFile(writeConfigStream);
				WriteOutPortMSettingsToFile(writeConfigStream);
			}

			// Vector settings are appended last and are written only when IsVector is true.
			if (IsVector)
				WriteOutVectorSettingsToFile(writeConfigStream); //vector

			// Close the stream
			writeConfigStream.Close();
		}

		#region Show messages in display

		public event EventHandler JshowMessagesUpdateEnabledChanged;

		public bool JshowMessagesUpdateEnabled
		{
			get { return _myJshowMessagesUpdateEnabled; }
			// Raises the event only on an actual change, with this instance as the sender, so
			// setting the same value twice notifies once.
			set
			{
				// Only if change
				if (_myJshowMessagesUpdateEnabled != value)
				{
					_myJshowMessagesUpdateEnabled = value;
					// Raise events only when change were made
					if (JshowMessagesUpdateEnabledChanged != null)
					{
						JshowMessagesUpdateEnabledChanged(this, new EventArgs());
					}
				}
			}
		}
		#endregion

		#region Verbose Terminal (PocketMax Specific)
		public event EventHandler VerboseTerminalEnabledChanged;

		public bool VerboseTerminalEnabled
		{
			// Has no backing field; the value lives in the registry handler, so reads and writes
			// go straight to that setting.
			get { return PM3.PocketMaxRegistryHandler.Instance.verboseTerminal; }
			// Compares against the stored registry value before writing, so the event fires only
			// when the setting really changes.
			set
			{
				// Only if change
				if (PM3.PocketMaxRegistryHandler.Instance.verboseTerminal != value)
				{
					// Yeah, this is a registry setting... of course it changes when it is changed
					PM3.PocketMaxRegistryHandler.Instance.verboseTerminal = value;
					// Raise events only when change were made
					if (VerboseTerminalEnabledChanged != null)
					{
						VerboseTerminalEnabledChanged(this, new EventArgs());
					}
				}
			}
		}
		#endregion

		#endregion
	}
}
