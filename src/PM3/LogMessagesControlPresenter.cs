/*
 * Records receiver output to a log file chosen in the view. The presenter subscribes to view
 * button events and to three message events from the serial processor; while a FileStream is open,
 * it writes each incoming ASCII sentence, binary message or correction frame whose configured rate
 * is above zero, optionally prefixed with a local timestamp. Start opens the file and then either
 * asks the receiver for its configuration or, for a CAN receiver, writes a header block and a CSV
 * column line, after which null binary events append CSV rows built from the shared db values. An
 * auto-file timer stops and restarts logging into numbered .bin files, and a one-second timer
 * refreshes an elapsed-time and size label. Stop flushes and closes the stream, then calls the
 * view's RINEX conversion.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using PM3.Properties;
using CustomControls;
using CommonCode;

namespace PM3
{
	/// <summary>
	/// Presenter for the log-messages control: it owns the log FileStream, both timers and the
	/// per-message filtering, while the view only exposes controls and the serial connection.
	/// </summary>
	public class LogMessagesControlPresenter
	{
		/// <summary>
		/// Assigned once in the constructor; every UI read and write, as well as serial output
		/// through SerialConnection, goes through this reference.
		/// </summary>
		private ILogMessagesControlView view;

		/// <summary>
		/// Holds GPSDatabase.Instance; the receiver capability flags, the rate settings in
		/// LogMessagesConfig, the CAN column choices and the live values used in CSV rows are all
		/// read from here, and LoggingData is set here on Start and Stop.
		/// </summary>
		private GPSDatabase db = GPSDatabase.Instance;
		/// <summary>
		/// Gates timer1_Tick. It is set true in view_ControlLoaded and false in
		/// view_ControlDisposed, so a tick that arrives after disposal does nothing.
		/// </summary>
		private bool TimerEnabled;
		/// <summary>
		/// Status refresh timer, given a 1000 ms interval and a Tick handler in view_ControlLoaded.
		/// </summary>
		private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
		/// <summary>
		/// Roll-over timer for automatic files. The Start branch of view_buttonLogMessagesClick
		/// disposes and replaces it each time, so its interval always comes from the current combo
		/// box choice.
		/// </summary>
		private System.Windows.Forms.Timer timerAutoFiles = new System.Windows.Forms.Timer();
		/// <summary>
		/// Numeric suffix for automatic file names. A user click on Start resets it to 0 and it is
		/// incremented before use, so the first file gets 1; timer-driven restarts pass a null
		/// sender and keep counting.
		/// </summary>
		private int iAutoFilenameCount = 1;
		/// <summary>
		/// Set true only at the end of WriteOutCANLoggingRxConfigCommands, after the CSV header
		/// line is written, and cleared first thing on Stop; CSV rows are appended only while it is
		/// true.
		/// </summary>
		private bool bReadyToWriteCANdata;

		/// <summary>
		/// Opened with FileMode.Create on Start and closed on Stop or disposal but never set back
		/// to null, so WriteOutBytes relies on CanWrite turning false after Close to skip writes.
		/// </summary>
		private FileStream fileStream;
		/// <summary>
		/// Reset to zero on Start and shown as KB or MB by timer1_Tick.
		/// </summary>
		private long writeBytesCount;
		/// <summary>
		/// The "date,time," prefix of the last CSV row, compared against the current db strings to
		/// detect a timestamp that has not advanced.
		/// </summary>
		private string sPreviousCANTimeString = "";

		/// <summary>
		/// Copied from the timestamps checkbox on Start, so changing the checkbox mid-log has no
		/// effect until the next Start.
		/// </summary>
		private bool AddTimestampsToLog;
		/// <summary>
		/// Set by PM3DemoLog and cleared by Apply and Stop; while true,
		/// WriteOutLoggingRxConfigCommands sends $JSHOW twice.
		/// </summary>
		private bool DemoLog;

		/// <summary>
		/// Measures the time since the last Start; reset and started there, stopped on Stop, and
		/// read by timer1_Tick.
		/// </summary>
		private Stopwatch stopWatch = new Stopwatch();

		/// <summary>
		/// Wires the view events and the processor events. The processor handlers are attached
		/// here, before any file exists, and write nothing until Start assigns fileStream;
		/// view_ControlDisposed removes them.
		/// </summary>
		public LogMessagesControlPresenter(ILogMessagesControlView View)
		{
			view = View;

			view.ControlLoaded				+= view_ControlLoaded;
			view.ControlDisposed			+= view_ControlDisposed;
			view.buttonBrowseClick			+= view_buttonBrowseClick;
			view.buttonLogMessagesClick		+= view_buttonLogMessagesClick;
			view.buttonApplyClick			+= view_buttonApplyClick;

			view.SerialConnection.Processor.NewASCIIData		+= processor_NewASCIIData;
			view.SerialConnection.Processor.NewBinaryData			+= processor_NewBinaryData;
			view.SerialConnection.Processor.NewCorrectionsData	+= processor_NewCorrectionsData;
		}

		/// <summary>
		/// Sends one command line to the receiver over the view's serial stream.
		/// </summary>
		private void OnWriteLine(string str)
		{
			view.SerialConnection.Stream.WriteLine(str);
		}
		/// <summary>
		/// Common sink for all filtered messages. It silently drops data when no file has been
		/// opened yet or the stream has been closed; otherwise it writes the optional timestamp
		/// prefix, then the message bytes, and adds the message length to writeBytesCount.
		/// </summary>
		private void WriteOutBytes(byte[] byteArray)
		{
			if (fileStream != null && fileStream.CanWrite)
			{
				if (AddTimestampsToLog)
				{
					// Uses local time with an unpadded 24-hour hour and two fractional-second
					// digits; the trailing comma separates the tag from the message bytes that
					// follow.
					string sTimestamp = "<DateTime>" + DateTime.Now.ToString("yyyy-MM-dd H:mm:ss.ff") + "</DateTime>,";
					byte[] timestampArray = System.Text.Encoding.ASCII.GetBytes(sTimestamp);
					fileStream.Write(timestampArray, 0, timestampArray.Length);
				}
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;
			}
		}
		/// <summary>
		/// Applies one of the presets in the settings combo box. Index 0 is the raw-data preset and
		/// shows the RINEX controls, index 1 is the demo preset, index 2 turns everything off, and
		/// any other index only hides the RINEX controls. DemoLog is cleared first, so only index 1
		/// leaves it set.
		/// </summary>
		private void view_buttonApplyClick(object sender, EventArgs e)
		{
			DemoLog = false;

			if (view.comboBoxSettings_SelectedIndex == 0)
			{
				RawDataClick();
				view.vShowRinexControls(true);
			}
			else if (view.comboBoxSettings_SelectedIndex == 1)
			{
				PM3DemoLog();
				view.vShowRinexControls(false);
			}
			else if (view.comboBoxSettings_SelectedIndex == 2)
			{
				AllOffClick();
				view.vShowRinexControls(false);
			}
			else
			{
				view.vShowRinexControls(false);
			}

			// Refreshes the grid so it shows the rate strings the preset just wrote into
			// LogMessagesConfig.
			view.propertiesControlView1_UpdateRows();
		}
		/// <summary>
		/// The all-off preset relies entirely on LogMessagesConfig.Initialize.
		/// </summary>
		private void AllOffClick()
		{
			db.LogMessagesConfig.Initialize();
		}		

		/// <summary>
		/// Demo preset. Initialize runs first, so the rates set afterwards are the only ones this
		/// method chooses, and both checkboxes are forced on so the log gets timestamps and the
		/// receiver configuration.
		/// </summary>
		private void PM3DemoLog()
		{
			DemoLog = true;

			db.LogMessagesConfig.Initialize();

			view.checkBoxIncludeReceiverConfig_Checked = true;
			view.checkBoxTimestamps_Checked = true;

			db.LogMessagesConfig.sBin1Rate				= "1 Hz";
			db.LogMessagesConfig.sBin99Rate				= "1 Hz";
			db.LogMessagesConfig.sGSTRate				= "1 Hz";
			db.LogMessagesConfig.sGSARate				= "1 Hz";
			db.LogMessagesConfig.sRD1Rate				= "1 Hz";
			db.LogMessagesConfig.sZDARate				= "1 Hz";
			db.LogMessagesConfig.sRTKSTATRate			= "1 Hz";

			// The optional rates depend on capability flags in db, so a receiver without, for
			// example, GLONASS authorization keeps Bin69 at whatever Initialize left.
			if (db.Eclipse || db.Eclipse2)
				db.LogMessagesConfig.sBin89Rate			= "1 Hz";

			if (db.AuthorizedL2)
				db.LogMessagesConfig.sBin100Rate		= "1 Hz";

			if (db.AuthorizedGLONASS)
				db.LogMessagesConfig.sBin69Rate			= "1 Hz";

			// This block runs last on purpose: on a Vector receiver it overrides the 1 Hz Bin1 set
			// above with 10 Hz and adds three heading-related sentences at 10 Hz.
			if (db.IsVector)
			{
				db.LogMessagesConfig.sBin1Rate			= "10 Hz";
				db.LogMessagesConfig.sHPRRate			= "10 Hz";
				db.LogMessagesConfig.sHEVRate			= "10 Hz";
				db.LogMessagesConfig.sROTRate			= "10 Hz";
			}
		}
		/// <summary>
		/// Raw-data preset: GGA every 5 seconds plus binary messages at 1 Hz. Bin76 is used instead
		/// of Bin96 on Eclipse or Eclipse2 receivers, Bin65 and Bin66 are added with GLONASS
		/// authorization, and Bin93 to Bin95 are set in every case.
		/// </summary>
		private void RawDataClick()
		{
			db.LogMessagesConfig.Initialize();

			db.LogMessagesConfig.sGGARate = "5 sec";

			if (db.Eclipse || db.Eclipse2)
				db.LogMessagesConfig.sBin76Rate = "1 Hz";
			else
				db.LogMessagesConfig.sBin96Rate = "1 Hz";

			if (db.AuthorizedGLONASS)
			{
				db.LogMessagesConfig.sBin65Rate = "1 Hz";
				db.LogMessagesConfig.sBin66Rate = "1 Hz";
			}

			db.LogMessagesConfig.sBin93Rate = "1 Hz";
			db.LogMessagesConfig.sBin94Rate = "1 Hz";
			db.LogMessagesConfig.sBin95Rate = "1 Hz";
		}

		/// <summary>
		/// Writes a correction frame when its message type matches one of the four types and that
		/// type's rate field is above zero. Each match returns at once, so a frame is written at
		/// most once, and a type that matches no test is dropped.
		/// </summary>
		void processor_NewCorrectionsData(object sender, byte[] messageBytes, MessageType msgType)
		{
			if (db.LogMessagesConfig.fCMRRate	> 0	&& msgType == MessageType.CMR)
			{
				WriteOutBytes(messageBytes);
				return;
			}
			if (db.LogMessagesConfig.fROXRate	> 0	&& msgType == MessageType.ROX)
			{
				WriteOutBytes(messageBytes);
				return;
			}
			if (db.LogMessagesConfig.fRTCM3Rate	> 0	&& msgType == MessageType.RTCM3)
			{
				WriteOutBytes(messageBytes);
				return;
			}
			if (db.LogMessagesConfig.fDFXRate	> 0	&& msgType == MessageType.DFX)
			{
				WriteOutBytes(messageBytes);
				return;
			}
		}
		/// <summary>
		/// Routes one complete ASCII sentence by its prefix. The sentence is encoded as code page
		/// 1252 once, before any test, and the first test that matches both the prefix and a rate
		/// above zero writes it and returns. For example, "$GPGGA,..." passes the talker check and
		/// is written if fGGARate &gt; 0; with that rate at 0 no later test matches, so the
		/// sentence is dropped.
		/// </summary>
		void processor_NewASCIIData(object sender, string completeMessage)
		{
			byte[] messageBytes = System.Text.Encoding.GetEncoding(1252).GetBytes(completeMessage);

			// Splits standard talker sentences (GP, HE, GL, GN) from proprietary or reply lines,
			// so the two groups of tests never compete.
			if (completeMessage.StartsWith("$GP") || completeMessage.StartsWith("$HE") || completeMessage.StartsWith("$GL") || completeMessage.StartsWith("$GN"))
			{
				if (completeMessage.StartsWith("$GPGGA,") && db.LogMessagesConfig.fGGARate > 0)
				{
					WriteOutBytes(messageBytes);
					return;
				}
				if (completeMessage.StartsWith("$GPGLL,") && db.LogMessagesConfig.fGLLRate > 0)
				{
					WriteOutBytes(messageBytes);
					return;
				}
				if (completeMessage.StartsWith("$GPGNS,") && db.LogMessagesConfig.fGNSRate > 0)
				{
					WriteOutBytes(messageBytes);
					return;
				}
				if (completeMessage.StartsWith("$GPGRS,") && db.LogMessagesConfig.fGRSRate > 0)
				{
					WriteOutBytes(messageBytes);
					return;
				}
				if (completeMessage.StartsWith("$GPGSA,") && db.LogMessagesConfig.fGSARate > 0)
				{
					WriteOutBytes(messageBytes);
					return;
				}
				if (completeMessage.StartsWith("$GPGST,") && db.LogMessagesConfig.fGSTRate > 0)
				{
					WriteOutBytes(messageBytes);
					return;
				}
				if (completeMessage.StartsWith("$GPGSV,") && db.LogMessagesConfig.fGSVRate > 0)
				{
					WriteOutBytes(messageBytes);
					return;
				}
				if (completeMessage.StartsWith("$GPRMC,") && db.LogMessagesConfig.fRMCRate > 0)
				{
					WriteOutBytes(messageBytes);
					return;
				}
				if (completeMessage.StartsWith("$GPRRE,") && db.LogMessagesConfig.fRRERate > 0)
				{
					WriteOutBytes(messageBytes);
					return;
				}
				if (completeMessage.StartsWith("$GPVTG,") && db.LogMessagesConfig.fVTGRate > 0)
				{
					WriteOutBytes(messageBytes);
					return;
				}
				if (completeMessage.StartsWith("$GPZDA,") && db.LogMessagesConfig.fZDARate > 0)
				{
					WriteOutBytes(messageBytes);
					return;
				}
				// Heading sentences are accepted with either the GP or the HE talker; the HE forms
				// are matched without the trailing comma.
				if ((completeMessage.StartsWith("$GPHDT,") || completeMessage.StartsWith("$HEHDT")) && db.LogMessagesConfig.fHDTRate > 0)
				{
					WriteOutBytes(messageBytes);
					return;
				}
				if ((completeMessage.StartsWith("$GPHDM,") || completeMessage.StartsWith("$HEHDM")) && db.LogMessagesConfig.fHDMRate > 0)
				{
					WriteOutBytes(messageBytes);
					return;
				}
				if ((completeMessage.StartsWith("$GPROT,") || completeMessage.StartsWith("$HEROT")) && db.LogMessagesConfig.fROTRate > 0)
				{
					WriteOutBytes(messageBytes);
					return;
				}
				if (completeMessage.StartsWith("$GNGNS,") && db.LogMessagesConfig.fGNGNSRate > 0)
				{
					WriteOutBytes(messageBytes);
					return;
				}
				if (completeMessage.StartsWith("$GNGSA,") && db.LogMessagesConfig.fGNGSARate > 0)
				{
					WriteOutBytes(messageBytes);
					return;
				}
				if (completeMessage.StartsWith("$GLGSV,") && db.LogMessagesConfig.fGLGSVRate > 0)
				{
					WriteOutBytes(messageBytes);
					return;
				}
				if (completeMessage.StartsWith("$GPHEV,") && db.LogMessagesConfig.fHEVRate > 0)
				{
					WriteOutBytes(messageBytes);
					return;
				}
			}
			else
			{
				// Proprietary and reply lines. Every test here except the last one also needs its
				// own rate above zero.
				if (completeMessage.StartsWith("$RD1,") && db.LogMessagesConfig.fRD1Rate > 0)
				{
					WriteOutBytes(messageBytes);
					return;
				}
				if (completeMessage.StartsWith("$PSAT,HPR,") && db.LogMessagesConfig.fHPRRate > 0)
				{
					WriteOutBytes(messageBytes);
					return;
				}
				if (completeMessage.StartsWith("$PASHR,") && db.LogMessagesConfig.fPASHRRate > 0)
				{
					WriteOutBytes(messageBytes);
					return;
				}
				// Any line that starts with ':' counts as PTSS1, because that sentence has no '$'
				// prefix.
				if (completeMessage.StartsWith(":") && db.LogMessagesConfig.fPTSS1Rate > 0)
				{
					WriteOutBytes(messageBytes);
					return;
				}
				// Both RTKSTAT forms share one rate. With that rate at 0, a "$>JRTK," line falls
				// through and is then excluded by the test further down, so it is not logged at
				// all.
				if ((completeMessage.StartsWith("$PSAT,RTKSTAT,") || completeMessage.StartsWith("$>JRTK,")) && db.LogMessagesConfig.fRTKSTATRate > 0)
				{
					WriteOutBytes(messageBytes);
					return;
				}
				// Lines starting with "$>J", "$>APNCFG" or "$>GSMCFG" are written whenever a file
				// is open, whatever the rate settings, except "$>JRTK," lines, which belong to the
				// RTKSTAT rate above. APNCFG and GSMCFG match queries sent in
				// WriteOutLoggingRxConfigCommands.
				if (completeMessage.StartsWith("$>"))
				{
					if (completeMessage.StartsWith("$>J") || completeMessage.StartsWith("$>APNCFG") || completeMessage.StartsWith("$>GSMCFG"))
					{
						if (!completeMessage.StartsWith("$>JRTK,"))
						{
							WriteOutBytes(messageBytes);
							return;
						}
					}
				}
			}
		}
		/// <summary>
		/// Handles binary events in two ways. A null array means "append one CSV row" for a CAN
		/// receiver once the header is in place; a non-null array is a binary message routed by the
		/// ID byte it carries.
		/// </summary>
		void processor_NewBinaryData(object sender, byte[] messageBytes)
		{
			if (messageBytes == null)
			{
				// Both conditions are needed: without bReadyToWriteCANdata the header has not been
				// written, or logging has been stopped.
				if (db.bIsCANreceiver && bReadyToWriteCANdata)
				{
					string sToWrite = "";

					if (db.LogCANMessagesConfig.bDateTime)
					{
						// If db still holds the same date and time as the last row, the time is
						// moved forward one second, and GPSTimeOfWeek by 1.0, so consecutive rows
						// do not repeat a timestamp. Trace: "235959" gives 23, 59, 60, then 0 s
						// with 60 min, then 0 min with 24 h, then 0 h, written as "000000";
						// sDateString itself is not changed.
						if (db.sDateString + "," + db.sTimeString + "," == sPreviousCANTimeString)
						{
							db.GPSTimeOfWeek += 1.0;

							int iHours = 0;
							int iMinutes = 0;
							int iSeconds = 0;

							// Expects at least six characters in hhmmss form. If parsing stops
							// partway, the fields parsed so far are kept and the rest stay 0. A
							// failure at the hours means "000000" with no increment; a failure at
							// the seconds keeps the hours and minutes with 0 seconds.
							try
							{
								iHours = int.Parse(db.sTimeString.Substring(0, 2));
								iMinutes = int.Parse(db.sTimeString.Substring(2, 2));
								iSeconds = int.Parse(db.sTimeString.Substring(4, 2));
								++iSeconds;
							}
							catch (Exception) { }

							if (iSeconds >= 60)
							{
								iSeconds -= 60;
								++iMinutes;
							}
							if (iMinutes >= 60)
							{
								iMinutes -= 60;
								++iHours;
							}
							if (iHours >= 24)
							{
								iHours -= 24;
							}

							// Writes the adjusted time back into db, so the row below and the next
							// comparison both use it.
							db.sTimeString = iHours.ToString("00") + iMinutes.ToString("00") + iSeconds.ToString("00");
						}

						sToWrite += db.sDateString + "," + db.sTimeString + ",";
						// Stores exactly the "date,time," form that the comparison above builds,
						// so the two strings can match.
						sPreviousCANTimeString = sToWrite;
					}
					// Fields are appended in the same order as the column names in
					// WriteOutCANLoggingRxConfigCommands, each followed by a comma; changing one
					// order without the other shifts the columns.
					if (db.LogCANMessagesConfig.bPosition)
					{
						sToWrite += db.sLatitude	+ ","
								 + db.sLongitude	+ ","
								 + db.sHeight		+ ",";
					}
					if (db.LogCANMessagesConfig.bHeading)
					{
						sToWrite += db.DataVectorConfig.Heading + ",";
					}
					if (db.LogCANMessagesConfig.bPitch)
					{
						sToWrite += db.DataVectorConfig.Pitch + ",";
					}
					if (db.LogCANMessagesConfig.bRoll)
					{
						sToWrite += db.DataVectorConfig.Roll + ",";
					}

					if (db.LogCANMessagesConfig.bSatsUsed)
					{
						sToWrite += db.GNSSNumOfSats + ",";
					}
					if (db.LogCANMessagesConfig.bDOPs)
					{
						// The three DOPs are formatted to two decimals, in the column order HDOP,
						// PDOP, VDOP.
						sToWrite += db.HDOP.ToString("0.00")		+ ","
								 +  db.PDOP.ToString("0.00")		+ ","
								 +  db.VDOP.ToString("0.00")		+ ",";
					}
					if (db.LogCANMessagesConfig.bAgeOfDiff)
					{
						sToWrite += db.sAgeOfDiff + ",";
					}
					if (db.LogCANMessagesConfig.bReferenceStation)
					{
						sToWrite += db.ReferenceStationID + ",";
					}

					if (db.LogCANMessagesConfig.bCOG)
					{
						sToWrite += db.COG + ",";
					}
					if (db.LogCANMessagesConfig.bSpeed)
					{
						sToWrite += db.Speed + ",";
					}
					if (db.LogCANMessagesConfig.bRateOfTurn)
					{
						sToWrite += db.DataVectorConfig.ROT + ",";
					}

					if (db.LogCANMessagesConfig.bNoiseStats)
					{
						// The residual standard deviation gets three decimals; the three sigmas
						// are written as db already holds them.
						sToWrite += db.StdDevResiduals.ToString("0.000")	+ ","
								 + db.sLatitudeError						+ ","
								 + db.sLongitudeError						+ ","
								 + db.sAltitudeError						+ ",";
					}
					// The radio columns also need db.VA320, the same condition the header and the
					// settings rows use, so the row and header stay the same width.
					if (db.LogCANMessagesConfig.bRadioRSSI && db.VA320)
					{
						sToWrite += db.iUHFRadioRSSI.ToString() + ",";
					}
					if (db.LogCANMessagesConfig.bRadioTemp && db.VA320)
					{
						sToWrite += db.iTemperature.ToString() + ",";
					}

					// Trims every trailing comma and ends the row with CRLF. Trailing empty values
					// lose their separators too, e.g. "a,,," becomes "a"; with no fields selected,
					// the row is just CRLF.
					sToWrite = sToWrite.TrimEnd(",".ToCharArray()) + "\r\n";

					byte[] messageBytes_2 = System.Text.Encoding.ASCII.GetBytes(sToWrite);
					// Writes straight to the stream rather than through WriteOutBytes, so CSV rows
					// never get the DateTime prefix.
					fileStream.Write(messageBytes_2, 0, messageBytes_2.Length);
					writeBytesCount += (long)messageBytes_2.Length;
				}
				return;
			}

			// The message ID is read from the byte at index 4, so a non-null array must hold at
			// least five bytes. The tests below accept sixteen IDs, and any other ID is dropped.
			int ID = messageBytes[4];

			// Each ID is logged only if its own rate field is above zero; the first match writes
			// and returns.
			if (ID == 1 && db.LogMessagesConfig.fBin1Rate > 0)
			{
				WriteOutBytes(messageBytes);
				return;
			}
			if (ID == 2 && db.LogMessagesConfig.fBin2Rate > 0)
			{
				WriteOutBytes(messageBytes);
				return;
			}
			if (ID == 65 && db.LogMessagesConfig.fBin65Rate > 0)
			{
				WriteOutBytes(messageBytes);
				return;
			}
			if (ID == 66 && db.LogMessagesConfig.fBin66Rate > 0)
			{
				WriteOutBytes(messageBytes);
				return;
			}
			if (ID == 69 && db.LogMessagesConfig.fBin69Rate > 0)
			{
				WriteOutBytes(messageBytes);
				return;
			}
			if (ID == 76 && db.LogMessagesConfig.fBin76Rate > 0)
			{
				WriteOutBytes(messageBytes);
				return;
			}
			if (ID == 80 && db.LogMessagesConfig.fBin80Rate > 0)
			{
				WriteOutBytes(messageBytes);
				return;
			}
			if (ID == 89 && db.LogMessagesConfig.fBin89Rate > 0)
			{
				WriteOutBytes(messageBytes);
				return;
			}
			if (ID == 93 && db.LogMessagesConfig.fBin93Rate > 0)
			{
				WriteOutBytes(messageBytes);
				return;
			}
			if (ID == 94 && db.LogMessagesConfig.fBin94Rate > 0)
			{
				WriteOutBytes(messageBytes);
				return;
			}
			if (ID == 95 && db.LogMessagesConfig.fBin95Rate > 0)
			{
				WriteOutBytes(messageBytes);
				return;
			}
			if (ID == 96 && db.LogMessagesConfig.fBin96Rate > 0)
			{
				WriteOutBytes(messageBytes);
				return;
			}
			if (ID == 97 && db.LogMessagesConfig.fBin97Rate > 0)
			{
				WriteOutBytes(messageBytes);
				return;
			}
			if (ID == 98 && db.LogMessagesConfig.fBin98Rate > 0)
			{
				WriteOutBytes(messageBytes);
				return;
			}
			if (ID == 99 && db.LogMessagesConfig.fBin99Rate > 0)
			{
				WriteOutBytes(messageBytes);
				return;
			}
			if (ID == 100 && db.LogMessagesConfig.fBin100Rate > 0)
			{
				WriteOutBytes(messageBytes);
				return;
			}
		}

		/// <summary>
		/// Lets the user pick the log file path; a cancelled dialog leaves the textbox as it was.
		/// </summary>
		private void view_buttonBrowseClick(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();

			if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				view.textBoxLogFilename_Text = saveFileDialog1.FileName;
		}
		/// <summary>
		/// Toggles logging, using the button text as the state. A non-null sender is a user click;
		/// null comes from the auto-file timer or from the CAN auto-logging check in timer1_Tick,
		/// and changes the counter reset, the message configuration argument and whether logging
		/// messages are turned off on Stop.
		/// </summary>
		private void view_buttonLogMessagesClick(object sender, EventArgs e)
		{
			if (view.buttonLogMessages_Text == "Start")
			{
				try
				{
					// Disables the button and repaints at once, because the setup below, including
					// the 100 ms sleeps for the receiver queries, runs on the UI thread.
					view.buttonLogMessages_Enabled = false;
					view.Update();

					// A fresh timer is created on each Start with its Tick handler attached once;
					// the timer and handler set up in view_ControlLoaded are discarded here.
					timerAutoFiles.Dispose();
					timerAutoFiles = new System.Windows.Forms.Timer();
					timerAutoFiles.Tick += new EventHandler(timerAutoFiles_Tick);
					timerAutoFiles.Enabled = false;

					// Only a user Start restarts numbering; automatic restarts continue from the
					// last suffix.
					if (sender != null)
						iAutoFilenameCount = 0;

					// Intervals are in milliseconds: index 1 is 86,400,000 (24 h), index 2 is 12
					// h, each index after that is one hour less down to 1 h at index 13, then 30,
					// 15, 10 and 5 minutes. Index 0 leaves the interval unset, and the timer stays
					// disabled.
					switch (view.comboBoxAutomaticFiles_SelectedIndex)
					{
						case 1	: timerAutoFiles.Interval = 86400000;	break;
						case 2	: timerAutoFiles.Interval = 43200000;	break;
						case 3	: timerAutoFiles.Interval = 39600000;	break;
						case 4	: timerAutoFiles.Interval = 36000000;	break;
						case 5	: timerAutoFiles.Interval = 32400000;	break;
						case 6	: timerAutoFiles.Interval = 28800000;	break;
						case 7	: timerAutoFiles.Interval = 25200000;	break;
						case 8	: timerAutoFiles.Interval = 21600000;	break;
						case 9	: timerAutoFiles.Interval = 18000000;	break;
						case 10	: timerAutoFiles.Interval = 14400000;	break;
						case 11	: timerAutoFiles.Interval = 10800000;	break;
						case 12	: timerAutoFiles.Interval = 7200000;	break;
						case 13	: timerAutoFiles.Interval = 3600000;	break;
						case 14	: timerAutoFiles.Interval = 1800000;	break;
						case 15	: timerAutoFiles.Interval = 900000;		break;
						case 16	: timerAutoFiles.Interval = 600000;		break;
						case 17	: timerAutoFiles.Interval = 300000;		break;
					}

					// Builds the next free numbered name. The part after the last '.' is removed,
					// trailing digits are trimmed, and the counter plus ".bin" is appended until
					// no file of that name exists. For example, with the counter at 0,
					// "survey.txt" becomes "survey1.bin", or "survey2.bin" if that one already
					// exists; "run42" also becomes "run1.bin".
					if (view.comboBoxAutomaticFiles_SelectedIndex > 0)
					{
						timerAutoFiles.Enabled = true;
						do
						{
							++iAutoFilenameCount;
							if (view.textBoxLogFilename_Text.Contains('.'))
								view.textBoxLogFilename_Text = view.textBoxLogFilename_Text.Substring(0, view.textBoxLogFilename_Text.LastIndexOf('.'));
							view.textBoxLogFilename_Text = view.textBoxLogFilename_Text.TrimEnd("0123456789".ToCharArray());
							view.textBoxLogFilename_Text += iAutoFilenameCount.ToString() + ".bin";
						}
						while (File.Exists(view.textBoxLogFilename_Text) == true);						
					}

					// The choice is captured here, so the checkbox controls timestamps for the
					// whole run, including automatic restarts.
					AddTimestampsToLog = view.checkBoxTimestamps_Checked;

					// FileMode.Create truncates an existing file of the same name; only the
					// automatic-file branch above avoids existing names.
					fileStream = new FileStream(view.textBoxLogFilename_Text, FileMode.Create);

					// Only serial receivers are sent the logging message configuration; the
					// argument is true on a user click and false on an automatic restart.
					if (db.bIsCANreceiver == false)
						view.SerialConnection.Configurator.WriteOutLoggingMessages(sender != null);

					// Counters restart after the stream has been opened, so the status label
					// describes the current file only.
					writeBytesCount = 0L;
					stopWatch.Reset();
					stopWatch.Start();

					view.pictureBoxLogging_Image		= Resources.green_indicator;
					db.LoggingData						= true;
					db.JshowMessagesUpdateEnabled		= false;
					// With the checkbox set, a CAN receiver gets its header written into the file,
					// while a serial receiver is sent queries that are answered through the
					// message events. bReadyToWriteCANdata is set only by the CAN branch, so with
					// the checkbox cleared no CSV rows are written.
					if (view.checkBoxIncludeReceiverConfig_Checked == true)
					{
						if (db.bIsCANreceiver == true)
							WriteOutCANLoggingRxConfigCommands();
						else
							WriteOutLoggingRxConfigCommands();
					}
				}
				catch (Exception ex)
				{
					// The error is shown and execution continues below, so the controls switch to
					// the Stop state even after a failure.
					MessageBox.Show(ex.Message, "LogMessagesControlPresenter Error");
				}

				// Locks every setting control while logging, so the file name, presets and rates
				// cannot change under an open file.
				view.buttonLogMessages_Text			= "Stop";
				view.buttonLogMessages_Enabled		= true;
				view.textBoxLogFilename_Enabled		= false;
				view.buttonBrowse_Enabled			= false;
				view.checkBoxIncludeReceiverConfig_Enabled	= false;
				view.checkBoxTimestamps_Enabled		= false;
				view.comboBoxSettings_Enabled		= false;
				view.comboBoxAutomaticFiles_Enabled = false;
				view.buttonApply_Enabled			= false;
				view.propertiesControlView1_Enabled = false;
				view.Update();
			}
			else
			{
				// The CAN flag is cleared before the stream is closed, so the CSV path stops
				// writing first.
				bReadyToWriteCANdata = false;
				DemoLog = false;
				view.buttonLogMessages_Enabled = false;
				view.Update();

				// Flushes and closes the stream, then starts the view's RINEX conversion; without
				// a stream, the conversion is skipped.
				if (fileStream != null)
				{
					if (fileStream.CanWrite)
						fileStream.Flush();

					fileStream.Close();

					view.ConvertToRinex();
				}

				db.LoggingData						= false;

				stopWatch.Stop();

				view.pictureBoxLogging_Image		= Resources.grey_indicator;
				view.buttonLogMessages_Text			= "Start";

				// Only a user Stop turns the receiver's logging messages off, so an automatic
				// roll-over keeps the receiver output running into the next file.
				if (sender != null)
					view.SerialConnection.Configurator.TurnOffLoggingMessages();

				view.buttonLogMessages_Enabled		= true;
				view.textBoxLogFilename_Enabled		= true;
				view.buttonBrowse_Enabled			= true;
				view.checkBoxIncludeReceiverConfig_Enabled	= true;
				view.checkBoxTimestamps_Enabled		= true;
				view.comboBoxSettings_Enabled		= true;
				view.comboBoxAutomaticFiles_Enabled = true;
				view.buttonApply_Enabled			= true;
				view.propertiesControlView1_Enabled = true;
				view.Update();
				// Stops automatic roll-over; on a timer-driven restart, the Start branch enables a
				// new timer again.
				timerAutoFiles.Enabled				= false;
			}
		}
		
		/// <summary>
		/// Writes a CAN receiver's configuration into the file as "$&gt;"-prefixed lines built from
		/// db, then a blank line, then the CSV column header, and finally enables row writing. With
		/// no stream open, it writes nothing and row writing stays disabled.
		/// </summary>
		private void WriteOutCANLoggingRxConfigCommands()
		{
			if (fileStream != null)
			{
				byte[] byteArray = System.Text.Encoding.ASCII.GetBytes("$>JVERSION," + db.ControlVersion + "\r\n");

				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				// Two empty fields follow the production date code (",,,") before the firmware and
				// DSP versions.
				byteArray = System.Text.Encoding.ASCII.GetBytes
				(
					"$>JI,"						+ db.SerialNumber			+ ","
												+ db.FleetNumber			+ ","
												+ db.HardwareVersion		+ ","
												+ db.ProductionDateCode		+ ",,,"
												+ db.InUseAppFWVersion		+ ","
												+ db.DSPVersion				+ "\r\n"
				);

				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				// The last field is the other application slot: 2 when the slot in use is 1, and 1
				// for any other value.
				byteArray = System.Text.Encoding.ASCII.GetBytes
				(
					"$>JAPP,"					+ db.InUseApplicationName	+ ","
												+ db.OtherApplicationName	+ ","
												+ db.iInUseApplicationNumber+ ","
												+ (db.iInUseApplicationNumber == 1 ? "2" : "1") + "\r\n"
				);

				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JT,"				+ db.ReceiverEngine		+ "\r\n"); 
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JSYSVER,"		+ db.Sysver				+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JK,"				+ db.RxSubscriptionValue+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JN2KSETUP,MCODE,"+ db.DataVectorConfig.N2KMCODE		+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JN2KSETUP,PCODE,"+ db.DataVectorConfig.N2KPCODE		+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JN2KSETUP,LOAD,"	+ db.sN2Kload			+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JN2KSETUP,CERT," + db.sN2Kcert			+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JN2KSETUP,ADDRESS,"	+ db.sN2Kaddress		+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JN2KSETUP,VERSION,"	+ db.DataVectorConfig.N2KVersion	+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JDIFF,"			+ db.DataRxConfig.DiffSource + "," 
																					+ db.DataRxConfig.DiffType + "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				// No comma follows INCLUDE here, or MODES below; whatever db returns is appended
				// directly after the keyword.
				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JDIFF,INCLUDE"	+ db.GetDiffIncludeString()		+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JMODES"			+ db.GetModesString()			+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JSBASPRN,"		+ db.DataRxConfig.SBASPRNS		+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JMASK,"			+ db.DataRxConfig.iMaskAngle	+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JATT,TILTAID,"	+ db.DataVectorConfig.TiltAid		+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JATT,HBIAS,"		+ db.DataVectorConfig.HBias			+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JATT,PBIAS,"		+ db.DataVectorConfig.PBias			+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JATT,GYROAID,"	+ db.DataVectorConfig.GyroAid		+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JATT,HIGHMP,"	+ db.DataVectorConfig.HIGHMP		+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JATT,MSEP,"		+ db.DataVectorConfig.MSEP			+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JATT,CSEP,"		+ db.DataVectorConfig.CSEP			+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JATT,HTAU,"		+ db.DataVectorConfig.HTAU			+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JATT,HRTAU,"		+ db.DataVectorConfig.HRTAU			+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JATT,COGTAU,"	+ db.DataVectorConfig.COGTAU		+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JATT,SPDTAU,"	+ db.DataVectorConfig.SPDTAU		+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JATT,NEGTILT,"	+ db.DataVectorConfig.NegativeTilt	+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JATT,FLIPBRD,"	+ db.DataVectorConfig.FlipBoard		+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JATT,LEVEL,"		+ db.DataVectorConfig.Level			+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JRAIM,"			+ db.DataVectorConfig.RAIMHPR		+ "," 
																					+ db.DataVectorConfig.RAIMProbHPR	+ "," 
																					+ db.DataVectorConfig.RAIMProbFalse	+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JAGE,"			+ db.DataRxConfig.MaxDiffAge		+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JNP,"			+ db.DataRxConfig.Decimals			+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				byteArray = System.Text.Encoding.ASCII.GetBytes("$>JSMOOTH,"		+ db.DataRxConfig.SmoothingTime		+ "\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				// Radio lines are added only for VA320 receivers; the frequency is written with
				// six decimals.
				if (db.VA320)
				{
					byteArray = System.Text.Encoding.ASCII.GetBytes("$>JRADIO,VERSION,"		+ db.sUHFRadioVersion						+ "," 
																						+ db.sUHFRadioSerialNumber					+ "\r\n");

					fileStream.Write(byteArray, 0, byteArray.Length);
					writeBytesCount += (long)byteArray.Length;

					byteArray = System.Text.Encoding.ASCII.GetBytes("$>JRADIO,FREQUENCY," + db.dUHFRadioFrequency.ToString("0.000000")	+ "\r\n");
					fileStream.Write(byteArray, 0, byteArray.Length);
					writeBytesCount += (long)byteArray.Length;

					byteArray = System.Text.Encoding.ASCII.GetBytes("$>JRADIO,MODE,"		+ db.sUHFRadioMode							+ "\r\n");
					fileStream.Write(byteArray, 0, byteArray.Length);
					writeBytesCount += (long)byteArray.Length;
				}

				// A blank line separates the configuration block from the CSV header.
				byteArray = System.Text.Encoding.ASCII.GetBytes("\r\n");
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				// Column names follow the row order in processor_NewBinaryData, and the radio
				// columns need the same VA320 condition.
				string headerString = "";
				if (db.LogCANMessagesConfig.bDateTime)
				{			
					headerString += "Date,Time,";
				}
				if (db.LogCANMessagesConfig.bPosition)
				{
					headerString += "Latitude,Longitude,Height,";
				}
				if (db.LogCANMessagesConfig.bHeading)
				{
					headerString += "Heading,";
				}
				if (db.LogCANMessagesConfig.bPitch)
				{
					headerString += "Pitch,";
				}
				if (db.LogCANMessagesConfig.bRoll)
				{
					headerString += "Roll,";
				}
				if (db.LogCANMessagesConfig.bSatsUsed)
				{
					headerString += "Sats Used,";
				}
				if (db.LogCANMessagesConfig.bDOPs)
				{
					headerString += "HDOP,PDOP,VDOP,";
				}
				if (db.LogCANMessagesConfig.bAgeOfDiff)
				{
					headerString += "Diff Age,";
				}
				if (db.LogCANMessagesConfig.bReferenceStation)
				{
					headerString += "Ref ID,";
				}
				if (db.LogCANMessagesConfig.bCOG)
				{
					headerString += "COG,";
				}
				if (db.LogCANMessagesConfig.bSpeed)
				{
					headerString += "Speed,";
				}
				if (db.LogCANMessagesConfig.bRateOfTurn)
				{
					headerString += "ROT,";
				}
				if (db.LogCANMessagesConfig.bNoiseStats)
				{
					headerString += "StdResids,SigmaLat,SigmaLon,SigmaAlt,";
				}
				if (db.LogCANMessagesConfig.bRadioRSSI && db.VA320)
				{
					headerString += "RSSI,";
				}
				if (db.LogCANMessagesConfig.bRadioTemp && db.VA320)
				{
					headerString += "Temperature,";
				}

				// The trailing comma is trimmed the same way as on data rows.
				headerString = headerString.TrimEnd(",".ToCharArray()) + "\r\n";

				byteArray = System.Text.Encoding.ASCII.GetBytes(headerString);
				fileStream.Write(byteArray, 0, byteArray.Length);
				writeBytesCount += (long)byteArray.Length;

				// From here on, null binary events append rows below this header.
				bReadyToWriteCANdata = true;
			}
		}
		/// <summary>
		/// Queries a serial receiver for its configuration after the file is open, so the replies
		/// are routed through processor_NewASCIIData into the log. Each command is followed by a
		/// 100 ms sleep on the calling thread; the seven base commands take at least 700 ms, the
		/// demo log adds one, Vector adds thirteen, JVERSION support adds one plus five more on
		/// Vector, and S320 adds twenty-one.
		/// </summary>
		private void WriteOutLoggingRxConfigCommands()
		{
			OnWriteLine("$JSHOW");
			Thread.Sleep(100);

			if (DemoLog)
			{
				OnWriteLine("$JSHOW");
				Thread.Sleep(100);
			}

			OnWriteLine("$JI");
			Thread.Sleep(100);		

			OnWriteLine("$JK");
			Thread.Sleep(100);

			OnWriteLine("$JT");
			Thread.Sleep(100);

			OnWriteLine("$JAPP");
			Thread.Sleep(100);

			OnWriteLine("$JNMEA,GGAALLGNSS");
			Thread.Sleep(100);

			OnWriteLine("$JLIM,PDOP");
			Thread.Sleep(100);
			// JVERSION and the extra Vector queries are sent through the relay to port C.
			if (db.RxKnowsJVERSION == true)
			{
				OnWriteLine("$JRELAY,PORTC,$JVERSION");
				Thread.Sleep(100);
				if (db.IsVector)
				{
					OnWriteLine("$JRELAY,PORTC,$JQUERYMODE");
					Thread.Sleep(100);

					OnWriteLine("$JRELAY,PORTC,$JN2KSETUP,MCODE");
					Thread.Sleep(100);

					OnWriteLine("$JRELAY,PORTC,$JN2KSETUP,PCODE");
					Thread.Sleep(100);

					OnWriteLine("$JRELAY,PORTC,$JN2KSETUP,MODEL");
					Thread.Sleep(100);

					OnWriteLine("$JRELAY,PORTC,$JN2KSETUP,VERSION");
					Thread.Sleep(100);
				}
			}

			if (db.IsVector)
			{
				OnWriteLine("$JATT,SUMMARY");
				Thread.Sleep(100);

				OnWriteLine("$JATT,GYROAID");
				Thread.Sleep(100);

				OnWriteLine("$JATT,TILTAID");
				Thread.Sleep(100);

				OnWriteLine("$JATT,NEGTILT");
				Thread.Sleep(100);

				OnWriteLine("$JATT,FLIPBRD");
				Thread.Sleep(100);

				OnWriteLine("$JATT,LEVEL");
				Thread.Sleep(100);

				OnWriteLine("$JATT,HIGHMP");
				Thread.Sleep(100);

				OnWriteLine("$JATT,MSEP");
				Thread.Sleep(100);

				OnWriteLine("$JATT,CSEP");
				Thread.Sleep(100);

				OnWriteLine("$JATT,ROLL");
				Thread.Sleep(100);

				OnWriteLine("$JATT,EXACT");
				Thread.Sleep(100);

				OnWriteLine("$JATT,NMEAHE");
				Thread.Sleep(100);

				OnWriteLine("$JRAIM");
				Thread.Sleep(100);
			}

			// Prefix that relays each S320 query to port C.
			string sRelayPortC = "$JRELAY,PORTC,";

			if (db.S320)
			{
				OnWriteLine(sRelayPortC + "$JAUTH");
				Thread.Sleep(100);

				OnWriteLine(sRelayPortC + "$JBUZZER");
				Thread.Sleep(100);

				OnWriteLine(sRelayPortC + "$POWERSTATE");
				Thread.Sleep(100);

				OnWriteLine(sRelayPortC + "$JUTCOFFSET");
				Thread.Sleep(100);

				OnWriteLine(sRelayPortC + "$JTILT,CALIBRATE");
				Thread.Sleep(100);

				OnWriteLine(sRelayPortC + "$JTILT,CONFIG");
				Thread.Sleep(100);

				OnWriteLine(sRelayPortC + "$JBLUETOOTH,NAME");
				Thread.Sleep(100);

				OnWriteLine(sRelayPortC + "$JBLUETOOTH,PIN");
				Thread.Sleep(100);

				OnWriteLine(sRelayPortC + "$JBLUETOOTH,MAC");
				Thread.Sleep(100);

				OnWriteLine(sRelayPortC + "$JRADIO,VERSION");
				Thread.Sleep(100);

				OnWriteLine(sRelayPortC + "$JRADIO,POWER");
				Thread.Sleep(100);

				OnWriteLine(sRelayPortC + "$JRADIO,FREQUENCY");
				Thread.Sleep(100);

				OnWriteLine(sRelayPortC + "$JRADIO,MODES");
				Thread.Sleep(100);

				OnWriteLine(sRelayPortC + "$JRADIO,MODE");
				Thread.Sleep(100);

				OnWriteLine(sRelayPortC + "$JRADIO,BASEOUTPUT");
				Thread.Sleep(100);

				OnWriteLine(sRelayPortC + "$JRADIO,CHANNELSPACING");
				Thread.Sleep(100);

				OnWriteLine(sRelayPortC + "$JRADIO,CHANNEL");
				Thread.Sleep(100);

				OnWriteLine(sRelayPortC + "$GSM,BASEOUTPUT");
				Thread.Sleep(100);

				OnWriteLine(sRelayPortC + "$APNCFG");
				Thread.Sleep(100);

				OnWriteLine(sRelayPortC + "$GSMCFG");
				Thread.Sleep(100);

				OnWriteLine(sRelayPortC + "$JSMS,CONFIG");
				Thread.Sleep(100);
			}
		}
		/// <summary>
		/// Rolls over to a new file by calling the toggle twice with a null sender. The first call
		/// stops logging, closing the file and starting RINEX conversion without turning the
		/// receiver messages off. The second starts again with the next free numbered name, keeping
		/// the counter.
		/// </summary>
		private void timerAutoFiles_Tick(object sender, EventArgs e)
		{
			view_buttonLogMessagesClick(null, null);
			view_buttonLogMessagesClick(null, null);
		}

		/// <summary>
		/// Runs every second while the control is alive. It refreshes the grid and a label such as
		/// "01:02:03 - 1.50 MB", showing hours only when nonzero; Elapsed.Hours drops whole days.
		/// Sizes below 1,048,576 bytes are shown in KB, e.g. 1,048,575 bytes as "1024.00 KB", and
		/// 1,572,864 bytes as "1.50 MB".
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			if (TimerEnabled == true)
			{
				view.propertiesControlView1_UpdateRows();

				view.labelLogFileInfo_Text = "";
				if (stopWatch.Elapsed.Hours > 0)
					view.labelLogFileInfo_Text += stopWatch.Elapsed.Hours.ToString("00") + ":";

				view.labelLogFileInfo_Text += stopWatch.Elapsed.Minutes.ToString("00") + ":" + stopWatch.Elapsed.Seconds.ToString("00") + " - ";
				if (writeBytesCount < 1048576)		// 1 MB
					view.labelLogFileInfo_Text += ((double)writeBytesCount/1024.0).ToString("0.00") + " KB";
				else
					view.labelLogFileInfo_Text += ((double)writeBytesCount/1048576.0).ToString("0.00") + " MB";

				// Lets a CAN receiver request auto-logging through db. The file name is replaced
				// first, the request flag is cleared so it fires once, and the toggle runs with a
				// null sender, starting or stopping depending on the current state.
				if (db.bIsCANreceiver && db.bCANRx_ToggleAutoLogging == true)
				{
					view.textBoxLogFilename_Text = db.sCANRx_AutoStartLoggingFilename;
					db.bCANRx_ToggleAutoLogging = false;
					view_buttonLogMessagesClick(null, null);
				}
			}
		}
		/// <summary>
		/// Builds the settings grid once the control exists, then starts the status timer and
		/// prepares the auto-file timer; the Start branch replaces that timer before it is ever
		/// used.
		/// </summary>
		private void view_ControlLoaded(object sender, EventArgs e)
		{
			AddColumnsToPropertyControl();
			AddRowsToPropertyControl();
			view.propertiesControlView1_Bind();

			timer1.Interval = 1000;
			timer1.Enabled	= true;
			TimerEnabled	= true;
			timer1.Tick		+= new EventHandler(timer1_Tick);

			timerAutoFiles.Interval = 5000;
			timerAutoFiles.Enabled  = false;
			timerAutoFiles.Tick		+= new EventHandler(timerAutoFiles_Tick);
		}
		/// <summary>
		/// Closes any open stream, marks logging off, stops status updates and detaches the
		/// processor handlers. Removing a newly built delegate works because delegates compare
		/// equal by target and method.
		/// </summary>
		private void view_ControlDisposed(object sender, EventArgs e)
		{
			if (fileStream != null)
			{
				if (fileStream.CanWrite)
					fileStream.Flush();

				fileStream.Close();
			}

			db.LoggingData = false;
			TimerEnabled = false;
			timer1.Dispose();

			view.SerialConnection.Processor.NewASCIIData		-= new NMEADataEventArgs(processor_NewASCIIData);
			view.SerialConnection.Processor.NewBinaryData		-= new BinaryDataEventArgs(processor_NewBinaryData);
			view.SerialConnection.Processor.NewCorrectionsData	-= new CorrectionDataEventArgs(processor_NewCorrectionsData);
		}

		/// <summary>
		/// Three columns: parameter name, editable setting and a spacer.
		/// </summary>
		private void AddColumnsToPropertyControl()
		{
			view.propertiesControlView1_Columns.Clear();

			view.propertiesControlView1_Columns.Add("ParameterColumn",	"Parameter",	"", -2);
			view.propertiesControlView1_Columns.Add("ValueColumn",		"Setting", -2, HorizontalAlignment.Right);
			view.propertiesControlView1_Columns.Add("LastColumn",		" ", -2, HorizontalAlignment.Center);
		}
		/// <summary>
		/// Builds the grid rows. A CAN receiver gets YES/NO rows bound to LogCANMessagesConfig and
		/// returns early; every other receiver gets rate rows bound to LogMessagesConfig. Each
		/// binding names its property as a string.
		/// </summary>
		private void AddRowsToPropertyControl()
		{
			view.propertiesControlView1_Rows.Clear();

			if (db.bIsCANreceiver)
			{
				// Rows are created in one order but added below in the CSV column order; the radio
				// rows appear only for VA320.
				CustomRow DateTimeRow = new CustomRow("Date and Time");
				DateTimeRow.Items.Add("Date and Time");
				DateTimeRow.Items.Add(db.LogCANMessagesConfig, "sDateTime", EditMode.ComboBoxList, new string[] { "YES", "NO" }, true, true);

				CustomRow PositionRow = new CustomRow("Position");
				PositionRow.Items.Add("Position");
				PositionRow.Items.Add(db.LogCANMessagesConfig, "sPosition", EditMode.ComboBoxList, new string[] { "YES", "NO" }, true, true);

				CustomRow COGRow = new CustomRow("COG");
				COGRow.Items.Add("COG");
				COGRow.Items.Add(db.LogCANMessagesConfig, "sCOG", EditMode.ComboBoxList, new string[] { "YES", "NO" }, true, true);

				CustomRow SpeedRow = new CustomRow("Speed");
				SpeedRow.Items.Add("Speed");
				SpeedRow.Items.Add(db.LogCANMessagesConfig, "sSpeed", EditMode.ComboBoxList, new string[] { "YES", "NO" }, true, true);

				CustomRow SatsUsedRow = new CustomRow("Satellites Used");
				SatsUsedRow.Items.Add("Satellites Used");
				SatsUsedRow.Items.Add(db.LogCANMessagesConfig, "sSatsUsed", EditMode.ComboBoxList, new string[] { "YES", "NO" }, true, true);

				CustomRow DOPsRow = new CustomRow("DOPs");
				DOPsRow.Items.Add("DOPs");
				DOPsRow.Items.Add(db.LogCANMessagesConfig, "sDOPs", EditMode.ComboBoxList, new string[] { "YES", "NO" }, true, true);

				CustomRow ReferenceStationRow = new CustomRow("Reference Station ID");
				ReferenceStationRow.Items.Add("Reference Station ID");
				ReferenceStationRow.Items.Add(db.LogCANMessagesConfig, "sReferenceStation", EditMode.ComboBoxList, new string[] { "YES", "NO" }, true, true);

				CustomRow AgeOfDiffRow = new CustomRow("Age Of Diff");
				AgeOfDiffRow.Items.Add("Age Of Diff");
				AgeOfDiffRow.Items.Add(db.LogCANMessagesConfig, "sAgeOfDiff", EditMode.ComboBoxList, new string[] { "YES", "NO" }, true, true);

				CustomRow HeadingRow = new CustomRow("Heading");
				HeadingRow.Items.Add("Heading");
				HeadingRow.Items.Add(db.LogCANMessagesConfig, "sHeading", EditMode.ComboBoxList, new string[] { "YES", "NO" }, true, true);

				CustomRow ROTRow = new CustomRow("RateOfTurn");
				ROTRow.Items.Add("RateOfTurn");
				ROTRow.Items.Add(db.LogCANMessagesConfig, "sRateOfTurn", EditMode.ComboBoxList, new string[] { "YES", "NO" }, true, true);

				CustomRow NoiseStatsRow = new CustomRow("Noise Statistics");
				NoiseStatsRow.Items.Add("Noise Statistics");
				NoiseStatsRow.Items.Add(db.LogCANMessagesConfig, "sNoiseStats", EditMode.ComboBoxList, new string[] { "YES", "NO" }, true, true);

				CustomRow PitchRow = new CustomRow("Pitch");
				PitchRow.Items.Add("Pitch");
				PitchRow.Items.Add(db.LogCANMessagesConfig, "sPitch", EditMode.ComboBoxList, new string[] { "YES", "NO" }, true, true);

				CustomRow RollRow = new CustomRow("Roll");
				RollRow.Items.Add("Roll");
				RollRow.Items.Add(db.LogCANMessagesConfig, "sRoll", EditMode.ComboBoxList, new string[] { "YES", "NO" }, true, true);

				CustomRow RadioRSSIRow = new CustomRow("RadioRSSI");
				RadioRSSIRow.Items.Add("Radio RSSI");
				RadioRSSIRow.Items.Add(db.LogCANMessagesConfig, "sRadioRSSI", EditMode.ComboBoxList, new string[] { "YES", "NO" }, true, true);

				CustomRow RadioTempRow = new CustomRow("RadioTemperature");
				RadioTempRow.Items.Add("Radio Temperature");
				RadioTempRow.Items.Add(db.LogCANMessagesConfig, "sRadioTemp", EditMode.ComboBoxList, new string[] { "YES", "NO" }, true, true);

				view.propertiesControlView1_Rows.Add(DateTimeRow);
				view.propertiesControlView1_Rows.Add(PositionRow);
				view.propertiesControlView1_Rows.Add(HeadingRow);
				view.propertiesControlView1_Rows.Add(PitchRow);
				view.propertiesControlView1_Rows.Add(RollRow);
				view.propertiesControlView1_Rows.Add(SatsUsedRow);
				view.propertiesControlView1_Rows.Add(DOPsRow);
				view.propertiesControlView1_Rows.Add(AgeOfDiffRow);
				view.propertiesControlView1_Rows.Add(ReferenceStationRow);
				view.propertiesControlView1_Rows.Add(COGRow);
				view.propertiesControlView1_Rows.Add(SpeedRow);
				view.propertiesControlView1_Rows.Add(ROTRow);
				view.propertiesControlView1_Rows.Add(NoiseStatsRow);

				if (db.VA320)
				{
					view.propertiesControlView1_Rows.Add(RadioRSSIRow);
					view.propertiesControlView1_Rows.Add(RadioTempRow);
				}

				return;
			}

			CustomRow GGA_Row = new CustomRow("GGA");
			GGA_Row.Items.Add("$GPGGA");
			// Most rates offer the same ten choices, from Off through 10, 5 and 2 seconds up to 20
			// Hz; the correction, PASHR, RTKSTAT and RD1 rows offer only Off and 1 Hz.
			GGA_Row.Items.Add(db.LogMessagesConfig, "sGGARate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow GLL_Row = new CustomRow("GLL");
			GLL_Row.Items.Add("$GPGLL");
			GLL_Row.Items.Add(db.LogMessagesConfig, "sGLLRate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow GNS_Row = new CustomRow("GNS");
			GNS_Row.Items.Add("$GPGNS");
			GNS_Row.Items.Add(db.LogMessagesConfig, "sGNSRate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow GRS_Row = new CustomRow("GRS");
			GRS_Row.Items.Add("$GPGRS");
			GRS_Row.Items.Add(db.LogMessagesConfig, "sGRSRate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow GSA_Row = new CustomRow("GSA");
			GSA_Row.Items.Add("$GPGSA");
			GSA_Row.Items.Add(db.LogMessagesConfig, "sGSARate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow GST_Row = new CustomRow("GST");
			GST_Row.Items.Add("$GPGST");
			GST_Row.Items.Add(db.LogMessagesConfig, "sGSTRate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow GSV_Row = new CustomRow("GSV");
			GSV_Row.Items.Add("$GPGSV");
			GSV_Row.Items.Add(db.LogMessagesConfig, "sGSVRate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow RMC_Row = new CustomRow("RMC");
			RMC_Row.Items.Add("$GPRMC");
			RMC_Row.Items.Add(db.LogMessagesConfig, "sRMCRate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow RRE_Row = new CustomRow("RRE");
			RRE_Row.Items.Add("$GPRRE");
			RRE_Row.Items.Add(db.LogMessagesConfig, "sRRERate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow VTG_Row = new CustomRow("VTG");
			VTG_Row.Items.Add("$GPVTG");
			VTG_Row.Items.Add(db.LogMessagesConfig, "sVTGRate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow ZDA_Row = new CustomRow("ZDA");
			ZDA_Row.Items.Add("$GPZDA");
			ZDA_Row.Items.Add(db.LogMessagesConfig, "sZDARate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow HDT_Row = new CustomRow("HDT");
			HDT_Row.Items.Add("$GPHDT");
			HDT_Row.Items.Add(db.LogMessagesConfig, "sHDTRate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow HDM_Row = new CustomRow("HDM");
			HDM_Row.Items.Add("$GPHDM");
			HDM_Row.Items.Add(db.LogMessagesConfig, "sHDMRate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow HEV_Row = new CustomRow("HEV");
			HEV_Row.Items.Add("$GPHEV");
			HEV_Row.Items.Add(db.LogMessagesConfig, "sHEVRate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow ROT_Row = new CustomRow("ROT");
			ROT_Row.Items.Add("$GPROT");
			ROT_Row.Items.Add(db.LogMessagesConfig, "sROTRate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow HPR_Row = new CustomRow("HPR");
			HPR_Row.Items.Add("$PSAT,HPR");
			HPR_Row.Items.Add(db.LogMessagesConfig, "sHPRRate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow GLGSV_Row = new CustomRow("GLGSV");
			GLGSV_Row.Items.Add("$GLGSV");
			GLGSV_Row.Items.Add(db.LogMessagesConfig, "sGLGSVRate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow GNGNS_Row = new CustomRow("GNGNS");
			GNGNS_Row.Items.Add("$GNGNS");
			GNGNS_Row.Items.Add(db.LogMessagesConfig, "sGNGNSRate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow GNGSA_Row = new CustomRow("GNGSA");
			GNGSA_Row.Items.Add("$GNGSA");
			GNGSA_Row.Items.Add(db.LogMessagesConfig, "sGNGSARate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow Bin1_Row = new CustomRow("Bin1");
			Bin1_Row.Items.Add("$Bin1");
			Bin1_Row.Items.Add(db.LogMessagesConfig, "sBin1Rate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow Bin2_Row = new CustomRow("Bin2");
			Bin2_Row.Items.Add("$Bin2");
			Bin2_Row.Items.Add(db.LogMessagesConfig, "sBin2Rate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow Bin65_Row = new CustomRow("Bin65");
			Bin65_Row.Items.Add("$Bin65");
			Bin65_Row.Items.Add(db.LogMessagesConfig, "sBin65Rate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow Bin66_Row = new CustomRow("Bin66");
			Bin66_Row.Items.Add("$Bin66");
			Bin66_Row.Items.Add(db.LogMessagesConfig, "sBin66Rate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow Bin69_Row = new CustomRow("Bin69");
			Bin69_Row.Items.Add("$Bin69");
			Bin69_Row.Items.Add(db.LogMessagesConfig, "sBin69Rate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow Bin76_Row = new CustomRow("Bin76");
			Bin76_Row.Items.Add("$Bin76");
			Bin76_Row.Items.Add(db.LogMessagesConfig, "sBin76Rate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow Bin80_Row = new CustomRow("Bin80");
			Bin80_Row.Items.Add("$Bin80");
			Bin80_Row.Items.Add(db.LogMessagesConfig, "sBin80Rate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow Bin89_Row = new CustomRow("Bin89");
			Bin89_Row.Items.Add("$Bin89");
			Bin89_Row.Items.Add(db.LogMessagesConfig, "sBin89Rate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow Bin93_Row = new CustomRow("Bin93");
			Bin93_Row.Items.Add("$Bin93");
			Bin93_Row.Items.Add(db.LogMessagesConfig, "sBin93Rate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow Bin94_Row = new CustomRow("Bin94");
			Bin94_Row.Items.Add("$Bin94");
			Bin94_Row.Items.Add(db.LogMessagesConfig, "sBin94Rate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow Bin95_Row = new CustomRow("Bin95");
			Bin95_Row.Items.Add("$Bin95");
			Bin95_Row.Items.Add(db.LogMessagesConfig, "sBin95Rate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow Bin96_Row = new CustomRow("Bin96");
			Bin96_Row.Items.Add("$Bin96");
			Bin96_Row.Items.Add(db.LogMessagesConfig, "sBin96Rate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow Bin97_Row = new CustomRow("Bin97");
			Bin97_Row.Items.Add("$Bin97");
			Bin97_Row.Items.Add(db.LogMessagesConfig, "sBin97Rate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow Bin98_Row = new CustomRow("Bin98");
			Bin98_Row.Items.Add("$Bin98");
			Bin98_Row.Items.Add(db.LogMessagesConfig, "sBin98Rate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow Bin99_Row = new CustomRow("Bin99");
			Bin99_Row.Items.Add("$Bin99");
			Bin99_Row.Items.Add(db.LogMessagesConfig, "sBin99Rate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow Bin100_Row = new CustomRow("Bin100");
			Bin100_Row.Items.Add("$Bin100");
			Bin100_Row.Items.Add(db.LogMessagesConfig, "sBin100Rate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow CMR_Row = new CustomRow("CMR");
			CMR_Row.Items.Add("$CMR");
			CMR_Row.Items.Add(db.LogMessagesConfig, "sCMRRate", EditMode.ComboBoxList, new string[] { "Off", "1 Hz" }, true, true);

			CustomRow DFX_Row = new CustomRow("DFX");
			DFX_Row.Items.Add("$DFX");
			DFX_Row.Items.Add(db.LogMessagesConfig, "sDFXRate", EditMode.ComboBoxList, new string[] { "Off", "1 Hz" }, true, true);

			CustomRow ROX_Row = new CustomRow("ROX");
			ROX_Row.Items.Add("$ROX");
			ROX_Row.Items.Add(db.LogMessagesConfig, "sROXRate", EditMode.ComboBoxList, new string[] { "Off", "1 Hz" }, true, true);

			CustomRow RTCM_Row = new CustomRow("RTCM");
			RTCM_Row.Items.Add("$RTCM");
			RTCM_Row.Items.Add(db.LogMessagesConfig, "sRTCM3Rate", EditMode.ComboBoxList, new string[] { "Off", "1 Hz" }, true, true);

			CustomRow PASHR_Row = new CustomRow("PASHR");
			PASHR_Row.Items.Add("$PASHR");
			PASHR_Row.Items.Add(db.LogMessagesConfig, "sPASHRRate", EditMode.ComboBoxList, new string[] { "Off", "1 Hz" }, true, true);

			CustomRow PTSS1_Row = new CustomRow("PTSS1");
			PTSS1_Row.Items.Add("$PTSS1");
			PTSS1_Row.Items.Add(db.LogMessagesConfig, "sPTSS1Rate", EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec" , "1 Hz", "2 Hz", "4 Hz",  "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow RTKSTAT_Row = new CustomRow("RTKSTAT");
			RTKSTAT_Row.Items.Add("$PSAT,RTKSTAT");
			RTKSTAT_Row.Items.Add(db.LogMessagesConfig, "sRTKSTATRate", EditMode.ComboBoxList, new string[] { "Off", "1 Hz" }, true, true);

			CustomRow RD1_Row = new CustomRow("RD1");
			RD1_Row.Items.Add("$RD1");
			RD1_Row.Items.Add(db.LogMessagesConfig, "sRD1Rate", EditMode.ComboBoxList, new string[] { "Off", "1 Hz" }, true, true);

			// The standard GP rows, GLGSV, Bin1, Bin2, Bin80, Bin89, Bin93 to Bin100 and the
			// correction and proprietary rows are shown for every receiver; the rest depend on
			// capability flags below.
			view.propertiesControlView1_Rows.Add(GGA_Row);
			view.propertiesControlView1_Rows.Add(GLL_Row);
			view.propertiesControlView1_Rows.Add(GNS_Row);
			view.propertiesControlView1_Rows.Add(GRS_Row);
			view.propertiesControlView1_Rows.Add(GSA_Row);
			view.propertiesControlView1_Rows.Add(GST_Row);
			view.propertiesControlView1_Rows.Add(GSV_Row);
			view.propertiesControlView1_Rows.Add(RMC_Row);
			view.propertiesControlView1_Rows.Add(RRE_Row);
			view.propertiesControlView1_Rows.Add(VTG_Row);
			view.propertiesControlView1_Rows.Add(ZDA_Row);
			// Heading-related rows are shown only for Vector receivers.
			if (db.IsVector)
			{
				view.propertiesControlView1_Rows.Add(ROT_Row);
				view.propertiesControlView1_Rows.Add(HPR_Row);
				view.propertiesControlView1_Rows.Add(HEV_Row);
				view.propertiesControlView1_Rows.Add(HDT_Row);
				view.propertiesControlView1_Rows.Add(HDM_Row);
			}
			view.propertiesControlView1_Rows.Add(GLGSV_Row);
			// GN rows appear only with GLONASS authorization, and the GLONASS binary rows are
			// gated the same way below.
			if (db.AuthorizedGLONASS)
			{
				view.propertiesControlView1_Rows.Add(GNGNS_Row);
				view.propertiesControlView1_Rows.Add(GNGSA_Row);	
			}
			view.propertiesControlView1_Rows.Add(Bin1_Row);
			view.propertiesControlView1_Rows.Add(Bin2_Row);
			if (db.AuthorizedGLONASS)
			{
				view.propertiesControlView1_Rows.Add(Bin65_Row);
				view.propertiesControlView1_Rows.Add(Bin66_Row);
				view.propertiesControlView1_Rows.Add(Bin69_Row);
			}
			// Bin76 appears only on Eclipse or Eclipse2 receivers, matching the Bin76-versus-Bin96
			// choice in RawDataClick.
			if (db.Eclipse || db.Eclipse2)
				view.propertiesControlView1_Rows.Add(Bin76_Row);
			view.propertiesControlView1_Rows.Add(Bin80_Row);
			view.propertiesControlView1_Rows.Add(Bin89_Row);
			view.propertiesControlView1_Rows.Add(Bin93_Row);
			view.propertiesControlView1_Rows.Add(Bin94_Row);
			view.propertiesControlView1_Rows.Add(Bin95_Row);
			view.propertiesControlView1_Rows.Add(Bin96_Row);
			view.propertiesControlView1_Rows.Add(Bin97_Row);
			view.propertiesControlView1_Rows.Add(Bin98_Row);
			view.propertiesControlView1_Rows.Add(Bin99_Row);
			view.propertiesControlView1_Rows.Add(Bin100_Row);
			view.propertiesControlView1_Rows.Add(CMR_Row);			
			view.propertiesControlView1_Rows.Add(DFX_Row);
			view.propertiesControlView1_Rows.Add(ROX_Row);
			view.propertiesControlView1_Rows.Add(RTCM_Row);
			view.propertiesControlView1_Rows.Add(PASHR_Row);
			view.propertiesControlView1_Rows.Add(PTSS1_Row);
			view.propertiesControlView1_Rows.Add(RD1_Row);
			view.propertiesControlView1_Rows.Add(RTKSTAT_Row);
		}
	}
}
