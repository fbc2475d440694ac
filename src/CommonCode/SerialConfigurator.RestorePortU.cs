/*
 * Restores PORTU message output on the receiver by replaying rates from a saved snapshot, one
 * command per active message, each handed to OnWriteLine. The partial class shares db with its
 * other parts: db.DataRxConfig.Thisport gates every send, db.OriginalConfigPortU supplies a
 * numeric and a text rate for each message, and db.SaveStatusString receives a progress line after
 * each command. The snapshot is only read here, never changed, so calling the method twice replays
 * the same commands. The method returns nothing and catches nothing, and it reports its own
 * progress only through the status string.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;
using CommonCode;



namespace CommonCode
{
     /// <summary>
    /// Our common code class
    /// </summary>
    public partial class SerialConfigurator : ISerialConfigurator
    {
        /// <summary>
        /// Re-sends each message that was active in the saved PORTU settings, binary ones first and
        /// text ones after, in the fixed order below. A message is sent only when its saved numeric
        /// rate is above zero, so zero or negative rates send nothing and leave that message as the
        /// receiver has it now. Each command sent is followed by a pause of iPauseTime, so the call
        /// blocks for that pause times the number of active messages. For example, 12 active
        /// messages with a pause of 200 ms keep the calling thread busy for about 2.4 seconds.
        /// </summary>
        void RestoreOriginalPortUSettings()
        {
            // Always empty here. It is only put in front of each command, so every command starts
            // with its dollar sign.
            string s = "";
            // Ending added to every command so that each one names PORTU as the target port. Note
            // the leading comma, which separates it from the rate.
            string PORTU = ",PORTU";
          
            // Every block repeats the port test, so nothing at all is sent unless the current port
            // is PORTU. The test ignores case, so "portu" also matches. The numeric rate sets the
            // command text, while the status line shows the matching saved text field (sBin100Rate
            // here). The two could differ if they were saved apart. For example, fBin100Rate = 1
            // sends "$JBIN,100,1,PORTU".
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fBin100Rate > 0)
            {
                // The rate is turned into text with ToString in the invariant culture.
                OnWriteLine(s + "$JBIN,100,"+ db.OriginalConfigPortU.fBin100Rate.ToString(CultureInfo.InvariantCulture) + PORTU);
                // Each assignment replaces the previous text rather than adding to it, so after
                // the call SaveStatusString names only the last message restored. When no rate is
                // above zero, or the port is not PORTU, the string keeps whatever it held before
                // the call.
                db.SaveStatusString = "PORTU: restore Bin100" + " @ " + db.OriginalConfigPortU.sBin100Rate;
                // The pause gives the receiver time between commands. Removing it would send the
                // commands back to back.
                System.Threading.Thread.Sleep(iPauseTime);
            }
        
            // Thisport is read again in every test instead of once at the top. A null Thisport
            // therefore throws NullReferenceException at the first test, before any command is
            // sent. A port change made during one of the pauses takes effect from the next block
            // on.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fBin1Rate > 0)
            {
                // Same pattern for binary message 1. For example, a rate of 5 sends
                // "$JBIN,1,5,PORTU".
                OnWriteLine(s + "$JBIN,1," + db.OriginalConfigPortU.fBin1Rate.ToString(CultureInfo.InvariantCulture) + PORTU);
                // The label says Bin1 while the command carries only the number 1. Every binary
                // label uses this Bin prefix, so for binary messages the status text and the wire
                // text never match word for word.
                db.SaveStatusString = "PORTU: restore Bin1" + " @ " + db.OriginalConfigPortU.sBin1Rate;
                // Thread.Sleep with an integer counts milliseconds. A pause of 0 only yields the
                // thread, -1 blocks forever, and any other negative value throws
                // ArgumentOutOfRangeException after this command has already been written.
                System.Threading.Thread.Sleep(iPauseTime);
            }
            
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fBin2Rate > 0)
            {
                // The invariant culture keeps the decimal separator a period. If a rate holds a
                // fraction such as 0.5, the command is "$JBIN,2,0.5,PORTU" on every machine. A
                // culture with a decimal comma would otherwise produce "0,5" and split the rate
                // into two comma-separated fields.
                OnWriteLine(s + "$JBIN,2," + db.OriginalConfigPortU.fBin2Rate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore Bin2" + " @ " + db.OriginalConfigPortU.sBin2Rate;
                // The pause comes after the status update, so the label for this message is
                // already set while the receiver is given its time.
                System.Threading.Thread.Sleep(iPauseTime);
            }
                                    
            // Apart from Bin100, which goes first, the binary messages follow in rising number: 1,
            // 2, 62, 65, 66, 69, 76, 80, 89 and then 93 through 99. Seventeen binary messages can
            // be restored in all.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fBin62Rate > 0)
            {
                OnWriteLine(s + "$JBIN,62," + db.OriginalConfigPortU.fBin62Rate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore Bin62" + " @ " + db.OriginalConfigPortU.sBin62Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            
            // If the rate is a floating-point value, NaN compares false against zero, so a NaN
            // rate is skipped exactly like a zero one.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fBin65Rate > 0)
            {
                OnWriteLine(s + "$JBIN,65," + db.OriginalConfigPortU.fBin65Rate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore Bin65" + " @ " + db.OriginalConfigPortU.sBin65Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }   
        
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fBin66Rate > 0)
            {
                // Nothing in the method catches exceptions. If OnWriteLine throws here, Bin66 and
                // every later message stay unsent, and the commands written before it are not
                // undone.
                OnWriteLine(s + "$JBIN,66," + db.OriginalConfigPortU.fBin66Rate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore Bin66" + " @ " + db.OriginalConfigPortU.sBin66Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }   
  
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fBin69Rate > 0)
            {
                OnWriteLine(s + "$JBIN,69," + db.OriginalConfigPortU.fBin69Rate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore Bin69" + " @ " + db.OriginalConfigPortU.sBin69Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }

            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fBin76Rate > 0)
            {
                OnWriteLine(s + "$JBIN,76," + db.OriginalConfigPortU.fBin76Rate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore Bin76" + " @ " + db.OriginalConfigPortU.sBin76Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }   
        
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fBin80Rate > 0)
            {
                // The status line reads the saved text field, not the number just sent. With
                // fBin80Rate = 2 and sBin80Rate = "1", the receiver gets a rate of 2 while the
                // status shows "PORTU: restore Bin80 @ 1".
                OnWriteLine(s + "$JBIN,80," + db.OriginalConfigPortU.fBin80Rate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore Bin80" + " @ " + db.OriginalConfigPortU.sBin80Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fBin89Rate > 0)
            {
                OnWriteLine(s + "$JBIN,89," + db.OriginalConfigPortU.fBin89Rate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore Bin89" + " @ " + db.OriginalConfigPortU.sBin89Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }   
            
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fBin93Rate > 0)
            {
                OnWriteLine(s + "$JBIN,93," + db.OriginalConfigPortU.fBin93Rate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore Bin93" + " @ " + db.OriginalConfigPortU.sBin93Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }   
            
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fBin94Rate > 0)
            {
                OnWriteLine(s + "$JBIN,94," + db.OriginalConfigPortU.fBin94Rate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore Bin94" + " @ " + db.OriginalConfigPortU.sBin94Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
                                
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fBin95Rate > 0)
            {
                OnWriteLine(s + "$JBIN,95," + db.OriginalConfigPortU.fBin95Rate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore Bin95" + " @ " + db.OriginalConfigPortU.sBin95Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }           
            
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fBin96Rate > 0)
            {
                OnWriteLine(s + "$JBIN,96," + db.OriginalConfigPortU.fBin96Rate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore Bin96" + " @ " + db.OriginalConfigPortU.sBin96Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }               
   
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fBin97Rate > 0)
            {
                OnWriteLine(s + "$JBIN,97," + db.OriginalConfigPortU.fBin97Rate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore Bin97" + " @ " + db.OriginalConfigPortU.sBin97Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }               
                      
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fBin98Rate > 0)
            {
                OnWriteLine(s + "$JBIN,98," + db.OriginalConfigPortU.fBin98Rate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore Bin98" + " @ " + db.OriginalConfigPortU.sBin98Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }               
                
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fBin99Rate > 0)
            {
                // Bin99 is the last binary message. Its pause runs before the first text test, so
                // the gap between the binary group and the text group is one ordinary pause and no
                // longer.
                OnWriteLine(s + "$JBIN,99," + db.OriginalConfigPortU.fBin99Rate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore Bin99" + " @ " + db.OriginalConfigPortU.sBin99Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }               
            
            // Text messages start here and use $JASC in place of $JBIN. From here on, the message
            // name in the command does not always match the field name, as the next lines show.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fCMRRate > 0)
            {
                // Text messages that have no GP form in the command, such as CMR and DFX, keep the
                // same name in the field, the command and the status label. For example, fCMRRate
                // = 1 sends "$JASC,CMR,1,PORTU".
                OnWriteLine(s + "$JASC,CMR," + db.OriginalConfigPortU.fCMRRate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore CMR" + " @ " + db.OriginalConfigPortU.sCMRRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
              
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fDFXRate > 0)
            {
                // A zero DFX rate is skipped here like any other. The receiver's current DFX
                // output is left unchanged rather than turned off.
                OnWriteLine(s + "$JASC,DFX," + db.OriginalConfigPortU.fDFXRate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore DFX" + " @ " + db.OriginalConfigPortU.sDFXRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fHEVRate > 0)
            {
                // The field is named fHEVRate, but the message sent is GPHEV.
                OnWriteLine(s + "$JASC,GPHEV," + db.OriginalConfigPortU.fHEVRate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore GPHEV" + " @ " + db.OriginalConfigPortU.sHEVRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
              
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fGGARate > 0)
            {
                // Most text fields leave out the GP prefix that the command adds. For example,
                // fGGARate = 10 sends "$JASC,GPGGA,10,PORTU" and sets the status to "PORTU:
                // restore GPGGA @ " followed by sGGARate.
                OnWriteLine(s + "$JASC,GPGGA," + db.OriginalConfigPortU.fGGARate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore GPGGA" + " @ " + db.OriginalConfigPortU.sGGARate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
                
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fGLGSVRate > 0)
            {
                // Here the field name already carries its GL prefix, so it matches the command. It
                // is distinct from fGSVRate further down, which is sent as GPGSV.
                OnWriteLine(s + "$JASC,GLGSV," + db.OriginalConfigPortU.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore GLGSV" + " @ " + db.OriginalConfigPortU.sGLGSVRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fGLLRate > 0)
            {
                // fGLLRate becomes GPGLL, following the same prefix rule as GGA above.
                OnWriteLine(s + "$JASC,GPGLL," + db.OriginalConfigPortU.fGLLRate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore GPGLL" + " @ " + db.OriginalConfigPortU.sGLLRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }      
                   
            // GNGNS and GPGNS below are separate messages, each with its own saved rate.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fGNGNSRate > 0)
            {
                OnWriteLine(s + "$JASC,GNGNS," + db.OriginalConfigPortU.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore GNGNS" + " @ " + db.OriginalConfigPortU.sGNGNSRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
              
            // GNGSA and GPGSA below are separate messages, each with its own saved rate.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fGNGSARate > 0)
            {
                OnWriteLine(s + "$JASC,GNGSA," + db.OriginalConfigPortU.fGNGSARate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore GNGSA" + " @ " + db.OriginalConfigPortU.sGNGSARate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
                
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fGNSRate > 0)
            {
                // fGNSRate, with no GN in its name, is sent as GPGNS. The GNGNS command above
                // comes from the separate field fGNGNSRate.
                OnWriteLine(s + "$JASC,GPGNS," + db.OriginalConfigPortU.fGNSRate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore GPGNS" + " @ " + db.OriginalConfigPortU.sGNSRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fGRSRate > 0)
            {
                OnWriteLine(s + "$JASC,GPGRS," + db.OriginalConfigPortU.fGRSRate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore GPGRS" + " @ " + db.OriginalConfigPortU.sGRSRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }      
                   
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fGSARate > 0)
            {
                // fGSARate goes out as GPGSA, while GNGSA above uses fGNGSARate. Changing either
                // field affects only its own command.
                OnWriteLine(s + "$JASC,GPGSA," + db.OriginalConfigPortU.fGSARate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore GPGSA" + " @ " + db.OriginalConfigPortU.sGSARate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
              
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fGSTRate > 0)
            {
                // fGSTRate maps to GPGST. A rate of 0 here sends nothing, and the status keeps the
                // label of the most recent block that did send.
                OnWriteLine(s + "$JASC,GPGST," + db.OriginalConfigPortU.fGSTRate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore GPGST" + " @ " + db.OriginalConfigPortU.sGSTRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
                
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fGSVRate > 0)
            {
                // This GP form of GSV is sent separately from GLGSV above, and each uses its own
                // saved rate.
                OnWriteLine(s + "$JASC,GPGSV," + db.OriginalConfigPortU.fGSVRate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore GPGSV" + " @ " + db.OriginalConfigPortU.sGSVRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }            
            
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fHDTRate > 0)
            {
                OnWriteLine(s + "$JASC,GPHDT," + db.OriginalConfigPortU.fHDTRate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore GPHDT" + " @ " + db.OriginalConfigPortU.sHDTRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
              
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fHPRRate > 0)
            {
                OnWriteLine(s + "$JASC,GPHPR," + db.OriginalConfigPortU.fHPRRate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore GPHPR" + " @ " + db.OriginalConfigPortU.sHPRRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
                
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fPASHRRate > 0)
            {
                // PASHR and PTSS1 are sent under their own names without a GP prefix, matching
                // their field names.
                OnWriteLine(s + "$JASC,PASHR," + db.OriginalConfigPortU.fPASHRRate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore PASHR" + " @ " + db.OriginalConfigPortU.sPASHRRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fPTSS1Rate > 0)
            {
                OnWriteLine(s + "$JASC,PTSS1," + db.OriginalConfigPortU.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore PTSS1" + " @ " + db.OriginalConfigPortU.sPTSS1Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }      
                   
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fRTKSTATRate > 0)
            {
                // This command has an extra field, so it reads "$JASC,PSAT,RTKSTAT,<rate>,PORTU".
                OnWriteLine(s + "$JASC,PSAT,RTKSTAT," + db.OriginalConfigPortU.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + PORTU);
                // The status label shows only RTKSTAT, without the PSAT word that the command
                // carries.
                db.SaveStatusString = "PORTU: restore RTKSTAT" + " @ " + db.OriginalConfigPortU.sRTKSTATRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
              
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fRD1Rate > 0)
            {
                // The field is named fRD1Rate, but the message sent is D1, and the status line
                // calls it RD1.
                OnWriteLine(s + "$JASC,D1," + db.OriginalConfigPortU.fRD1Rate.ToString(CultureInfo.InvariantCulture) + PORTU);
                // Among the text labels, only this one and RTKSTAT differ from the name in the
                // command.
                db.SaveStatusString = "PORTU: restore RD1" + " @ " + db.OriginalConfigPortU.sRD1Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
                
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fRMCRate > 0)
            {
                // For example, fRMCRate = 1 gives "$JASC,GPRMC,1,PORTU", and the status then shows
                // "PORTU: restore GPRMC @ " followed by sRMCRate.
                OnWriteLine(s + "$JASC,GPRMC," + db.OriginalConfigPortU.fRMCRate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore GPRMC" + " @ " + db.OriginalConfigPortU.sRMCRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fROTRate > 0)
            {
                OnWriteLine(s + "$JASC,GPROT," + db.OriginalConfigPortU.fROTRate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore GPROT" + " @ " + db.OriginalConfigPortU.sROTRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }      
                   
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fROXRate > 0)
            {
                // ROX, like CMR and DFX, is sent without a GP prefix.
                OnWriteLine(s + "$JASC,ROX," + db.OriginalConfigPortU.fROXRate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore ROX" + " @ " + db.OriginalConfigPortU.sROXRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
              
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fRRERate > 0)
            {
                // fRRERate is sent as GPRRE, unlike ROX just above, which keeps its name.
                OnWriteLine(s + "$JASC,GPRRE," + db.OriginalConfigPortU.fRRERate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore GPRRE" + " @ " + db.OriginalConfigPortU.sRRERate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
                
            // RTCM3 goes through the same $JASC command as the text messages above.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fRTCM3Rate > 0)
            {
                OnWriteLine(s + "$JASC,RTCM3," + db.OriginalConfigPortU.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore RTCM3" + " @ " + db.OriginalConfigPortU.sRTCM3Rate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fVTGRate > 0)
            {
                // fVTGRate maps to GPVTG, and fZDARate below maps to GPZDA in the same way.
                OnWriteLine(s + "$JASC,GPVTG," + db.OriginalConfigPortU.fVTGRate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore GPVTG" + " @ " + db.OriginalConfigPortU.sVTGRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }      
            
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fZDARate > 0)
            {
                OnWriteLine(s + "$JASC,GPZDA," + db.OriginalConfigPortU.fZDARate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore GPZDA" + " @ " + db.OriginalConfigPortU.sZDARate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
          
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fHDGRate > 0)
            {
                // The GP prefix is added here too: fHDGRate maps to GPHDG, and fHDMRate just below
                // maps to GPHDM.
                OnWriteLine(s + "$JASC,GPHDG," + db.OriginalConfigPortU.fHDGRate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore GPHDG" + " @ " + db.OriginalConfigPortU.sHDGRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
            
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fHDMRate > 0)
            {
                OnWriteLine(s + "$JASC,GPHDM," + db.OriginalConfigPortU.fHDMRate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore GPHDM" + " @ " + db.OriginalConfigPortU.sHDMRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }     
                  
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fALMRate > 0)
            {
                // fALMRate is sent as GPALM. Its saved text rate sALMRate appears only in the
                // status label.
                OnWriteLine(s + "$JASC,GPALM," + db.OriginalConfigPortU.fALMRate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore GPALM" + " @ " + db.OriginalConfigPortU.sALMRate;
                System.Threading.Thread.Sleep(iPauseTime);
            }
              
            // This is the last message restored. Its pause still runs before the method returns,
            // so the caller waits one more pause after the final command.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU" && db.OriginalConfigPortU.fDTMRate > 0)
            {
                OnWriteLine(s + "$JASC,GPDTM," + db.OriginalConfigPortU.fDTMRate.ToString(CultureInfo.InvariantCulture) + PORTU);
                db.SaveStatusString = "PORTU: restore GPDTM" + " @ " + db.OriginalConfigPortU.sDTMRate;
                // With all 47 messages active (17 binary and 30 text), the method sends 47
                // commands and sleeps 47 times. At a 200 ms pause that is about 9.4 seconds of
                // blocking.
                System.Threading.Thread.Sleep(iPauseTime);
            }        
        }
    }
}
