/*
 * Reads an online application manifest to check for newer versions, and posts feedback and error
 * reports over HTTP. The constructor loads the manifest and records in a static flag whether that
 * worked. bXmlVersionUpdate compares the installed version with each matching manifest entry and
 * offers to open a newer installer. It also stores the current version string that both post
 * methods include. PostFeedback and PostError form-post plain text with system, registry and
 * receiver details.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using System.Windows.Forms;
using System.Diagnostics;
using CommonCode;
using PM3;

namespace VersionControl
{
	class VersionChecker
	{
		/// <summary>
		/// Flag to indicate if the system is connected to the internet
		/// </summary>
		public static bool bInternetConnection = false;
		/// <summary>
		/// If the load fails this stays an empty document, so bXmlVersionUpdate finds no entries
		/// and returns false.
		/// </summary>
		private XmlDocument document;
		public string sNewHexFile = "";
		/// <summary>
		/// Set true only when a newer installer was found and launched.
		/// </summary>
		public bool bExitForNewVersion;
        public int iPercentDownloadComplete;
		public string sNewVersionHEXFileSize = "";
		public string sNewVersionHEXFileCRC = "";
        /// <summary>
        /// Static, so a version given to any instance is used by the static post methods; it is
        /// empty until bXmlVersionUpdate has run.
        /// </summary>
        private static string m_CurrentVersion = "";

		/// <summary>
		/// Every exception from the load sets the shared static flag to false, so the most recently
		/// constructed instance decides whether PostFeedback sends anything.
		/// </summary>
		public VersionChecker()
		{
			try
			{
				document = new XmlDocument();
				string serverAddress = "http://updates.example/download/PocketMAX3/Desktop/PM3Desktop.application";
				document.Load(serverAddress);
				bInternetConnection = true;
			}
			catch (System.Net.WebException)
			{
				bInternetConnection = false;
			}
			catch (XmlException)
			{
				bInternetConnection = false;
			}
			catch (Exception)
			{
				bInternetConnection = false;
			}
		}

		/// <summary>
		/// Returns true only after the user accepts, the installer URL answers with status "OK" and
		/// the installer is started; every other path ends in false.
		/// </summary>
		public bool bXmlVersionUpdate(string sCurrentAppName, string sCurrentVersion, bool bRunningApp, bool bDownloadHexFile)
		{
			//Buffer to get value of file version tag
			string sNewVersion = "";
			string[] CurrentVersion = null;
			string[] NewVersion = null;

            m_CurrentVersion = sCurrentVersion;

			//Get all the applicable tags from xml file
			XmlNodeList assemblyIdentityList = document.GetElementsByTagName("asmv1:assembly");
			for (int loopAssembly = 0; loopAssembly < assemblyIdentityList.Count; loopAssembly++)
			{
				XmlNodeList App_Version = assemblyIdentityList[loopAssembly].ChildNodes;
				// Both flags are reset for each assembly element, so each entry is judged on its
				// own.
				bool bAppVersionUpdate = false;
				bool bFileMatch = false;

				for (int loopApplications = 0; loopApplications < App_Version.Count; loopApplications++)
				{
					if (App_Version[loopApplications].Name == "assemblyIdentity")
					{
						XmlAttributeCollection assemblyAttributes = App_Version[loopApplications].Attributes;
						foreach (XmlAttribute att in assemblyAttributes)
						{
							// The name attribute must come before version in attribute order;
							// otherwise the version is compared against a stale or false match
							// flag and ignored.
							if (att.Name == "name")
							{
								if (att.Value == sCurrentAppName + ".application")
								{
									bFileMatch = true;
								}
								else
								{
									bFileMatch = false;
								}
							}
							else if (att.Name == "version")
							{
								if (bFileMatch)
								{
									sNewVersion = att.Value;
									CurrentVersion = sCurrentVersion.Split(".".ToCharArray());
									NewVersion = sNewVersion.Split(".".ToCharArray());
									// Versions with different component counts are never treated
									// as newer.
									if (CurrentVersion.Length == NewVersion.Length)
									{
										for (int c = 0; c < CurrentVersion.Length; c++)
										{
											try
											{
												if (Int32.Parse(CurrentVersion[c]) < Int32.Parse(NewVersion[c]))
												{
													bAppVersionUpdate = true;
												}
												else if (Int32.Parse(CurrentVersion[c]) > Int32.Parse(NewVersion[c]))
												{
													break;
												}
											}
											catch (Exception)
											{
												// A component that does not parse clears the flag,
												// even if an earlier component had set it.
												bAppVersionUpdate = false;
												break;
											}
										}
									}
								}
							}
						}
					}
				}

				// This check runs per assembly element, so more than one matching entry could
				// prompt more than once.
				if (bAppVersionUpdate)
				{
					try
					{
						String s = "Version " + sCurrentVersion + " of " + sCurrentAppName + " is out of date. \nThe latest version is " + sNewVersion + ".\nClick OK to download, Cancel to continue.";
                        if (MessageBox.Show(s, "New Software Available for " + sCurrentAppName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                        {
                            // Check that the installer is available before opening it
                            string versionLocation = "http://updates.example/download/PocketMAX3/Desktop/Application Files/" + sCurrentAppName + "_" + NewVersion[0].ToString() + "_" + NewVersion[1].ToString() + "_" + NewVersion[2].ToString() + "_" + NewVersion[3].ToString() + "/" + sCurrentAppName + "_v" + NewVersion[0].ToString() + "." + NewVersion[1].ToString() + "." + NewVersion[2].ToString() + "." + NewVersion[3].ToString() + ".msi";
                            // The installer path built above uses the first four components of the
                            // new version.
                            WebRequest streamRequestHandle = WebRequest.Create(versionLocation);
                            HttpWebResponse streamResponse = (HttpWebResponse)streamRequestHandle.GetResponse();
                            // Success is judged by the status description text, not the numeric
                            // status code.
                            if (streamResponse.StatusDescription == "OK")
                            {
                                // Hands the URL to the shell, which opens it with the default
                                // handler.
                                Process.Start(versionLocation);
                                bExitForNewVersion = true;
                                return true;
                            }
                            else
                            {
                                MessageBox.Show(streamResponse.StatusDescription, "Download Failure");
                            }
                        }
					}
					catch (IOException)
					{
					}
					catch (Exception)
					{
					}
				}
			}
			return false;
		}

        /// <summary>
		/// Post feedback messages
		/// </summary>
		/// <param name="sMessagePart1">First part of the message</param>
		/// <param name="sMessagePart2">Subject</param>
		/// <param name="sMessagePart3">Comments</param>
		/// <param name="bMessagebox">Indicate if the caller wants a messagbox or not</param>
		public static void PostFeedback(String sMessagePart1, String sMessagePart2, String sMessagePart3, bool bMessagebox)
		{
			// Sends nothing unless the last constructor run loaded the manifest; PostError has no
			// such check.
			if (bInternetConnection == false)
				return;

            string sString = "http://feedback.example/gdform.php";
			WebRequest streamRequestHandle = WebRequest.Create(sString);
			streamRequestHandle.Method = "post";

			// The body is the version header, the three message parts, the registry-derived
			// sections and the receiver details, with dashed separator lines between them.
			String sPostData = "Feedback=PocketMax3," + m_CurrentVersion + "\r\n------------------------------------------\r\n\r\n" + 
				sMessagePart1 + "\r\n" +
				sMessagePart2 + "\r\n" +
				sMessagePart3 + "\r\n";
			sPostData += "------------------------------------------\r\n";
			PocketMaxRegistryHandler pm = PocketMaxRegistryHandler.Instance;
			sPostData = sPostData + "\r\n" + pm.SystemInformation;
			sPostData += pm.DotNetVersions;
			sPostData += pm.PocketMaxSpecifics;
			sPostData += "------------------------------------------\r\n";

			sPostData += "RxInfo: " + GPSDatabase.Instance.ReceiverEngine + "\r\nInUse: " + 
				GPSDatabase.Instance.InUseApplicationName + " " + GPSDatabase.Instance.InUseAppFWVersion + 
				"\r\nOther: " + 
				GPSDatabase.Instance.OtherApplicationName + " " + GPSDatabase.Instance.OtherAppFWVersion + 
				"\r\nSN: " + GPSDatabase.Instance.SerialNumber.ToString() + "\r\nControl: " + GPSDatabase.Instance.ControlVersion +
				"\r\nDSP: " + GPSDatabase.Instance.DSPVersion + "\r\nBeacon: " + GPSDatabase.Instance.BeaconVersion +
                "\r\nRx: " + GPSDatabase.Instance.ReceiverEngine + "\r\nSysver: " + GPSDatabase.Instance.Sysver + 
                "\r\nSubscriptions: " + GPSDatabase.Instance.SubscriptionString + "\r\n";
			sPostData += "------------------------------------------\r\n";

			// ASCII encoding writes one byte per character and turns non-ASCII characters into
			// '?', so the string length equals the byte count given as ContentLength.
			byte[] byte1 = new byte[sPostData.Length];
			System.Text.Encoding.ASCII.GetBytes(sPostData.ToCharArray(), 0, sPostData.Length, byte1, 0);
			streamRequestHandle.ContentLength = sPostData.Length;

			try
			{
				streamRequestHandle.ContentType = "application/x-www-form-urlencoded";
				// The body must be written and its stream closed before GetResponse sends the
				// request.
				Stream postDataStream = streamRequestHandle.GetRequestStream();
				postDataStream.Write(byte1, 0, byte1.Length);
				postDataStream.Close();

				HttpWebResponse streamResponse = (HttpWebResponse)streamRequestHandle.GetResponse();
				if (bMessagebox)
				{
					if (streamResponse.StatusDescription == "OK")
					{
						System.Windows.Forms.MessageBox.Show("Thank you for your feedback!");
					}
					else
					{
						System.Windows.Forms.MessageBox.Show(streamResponse.StatusDescription);
					}
				}
				// Any exception from the request or the response is swallowed, so the caller gets
				// no result and, with bMessagebox set, no message.
				streamResponse.Close();
			}
			catch (Exception)
			{
				// Got trouble? Don't let it bother the user...  
			}
		}


		/// <summary>
		/// Returns true only when the server answers with the status description "OK"; any
		/// exception gives false.
		/// </summary>
		public static bool PostError(Exception e)
		{
            string sString = "http://feedback.example/gdform.php";
			WebRequest streamRequestHandle = WebRequest.Create(sString);
			streamRequestHandle.Method = "post";

            // Fields are joined with '&' in form style, but their values are appended as raw text.
            String sPostError = "FatalError=PocketMax3," + m_CurrentVersion;

            if (e.Message != null)
			{
				sPostError += "&ErrorMessage=" + e.Message;
			}
			if (e.StackTrace != null)
			{
				sPostError += "&StackTrace=" + e.StackTrace;
			}
			if (e.InnerException != null)
			{
				sPostError += "&InnerException=" + (e.InnerException).ToString();
			}
			PocketMaxRegistryHandler pm = PocketMaxRegistryHandler.Instance;
			// The registry sections follow a line break rather than a named field, so they land in
			// the last field's value.
			sPostError = sPostError + "\r\n" + pm.SystemInformation;
			sPostError += pm.DotNetVersions;
			sPostError += pm.PocketMaxSpecifics;

			byte[] byte1 = new byte[sPostError.Length];
			System.Text.Encoding.ASCII.GetBytes(sPostError.ToCharArray(), 0, sPostError.Length, byte1, 0);
			streamRequestHandle.ContentLength = sPostError.Length;

			bool bSuccess = false;
			try
			{
				streamRequestHandle.ContentType = "application/x-www-form-urlencoded";
				Stream postDataStream = streamRequestHandle.GetRequestStream();
				postDataStream.Write(byte1, 0, byte1.Length);
				postDataStream.Close();

				HttpWebResponse streamResponse = (HttpWebResponse)streamRequestHandle.GetResponse();
				if (streamResponse.StatusDescription == "OK")
				{
					bSuccess = true;
				}
				streamResponse.Close();
			}
			catch (Exception)
			{
				bSuccess = false;
				// Got trouble? Don't let it bother the user...  
			}
			return bSuccess;
		}
	}
}
