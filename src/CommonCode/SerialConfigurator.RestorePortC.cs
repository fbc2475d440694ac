/*
 * Sends the receiver a series of text commands that put back the output rates saved in
 * db.OriginalConfigPortC, but only when db.DataRxConfig.Thisport reads PORTC in any letter case.
 * RestoreOriginalPortCSettings works through 47 fixed rate fields in code order: 17 binary ones
 * sent as $JBIN, then 30 text-message ones sent as $JASC. It acts only on fields whose saved rate
 * is above zero. For each of those it builds one command ending in ,PORTC and hands it to
 * OnWriteLine, then replaces db.SaveStatusString with a progress line and blocks the calling
 * thread for iPauseTime before the next test. The method reads db and iPauseTime from the rest of
 * the partial class and returns nothing, so a caller learns of progress only through
 * SaveStatusString.
 */
using System;
using System.Globalization;

namespace CommonCode
{
    public partial class SerialConfigurator : ISerialConfigurator
    {

        /// <summary>
        /// Runs entirely on the calling thread and returns only after every qualifying command has
        /// been written and its pause has elapsed. With n positive rates it waits n times
        /// iPauseTime, up to 47 pauses when every field is positive. Each block reads Thisport and
        /// its rate again, so nothing is cached between commands. A null Thisport would throw
        /// NullReferenceException at the first ToUpper call, before any command is sent.
        /// </summary>
        void RestoreOriginalPortCSettings()
        {
            // Holds only the most recent command, because each block reassigns it. If no rate is
            // positive it stays empty and OnWriteLine is never called.
            string sCmd = "";
            // Appended as the last comma-separated field of every command so the rate applies to
            // PORTC. It starts with its own comma because the rate text before it has none; a Bin1
            // rate of 10 gives $JBIN,1,10,PORTC.
            string sPort = ",PORTC";

            //RESTORE BINS RATES  
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fBin100Rate > 0)
            {
                // The rate goes into the command through fBin100Rate.ToString(CultureInfo.InvariantCulture), while the status
                // line shows sBin100Rate. The two fields are separate, so the text the user sees
                // is not taken from the value that was sent.
                sCmd = "$JBIN,100," + db.OriginalConfigPortC.fBin100Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                // OnWriteLine is the only way a command leaves this method. The status string and
                // the pause come after it, so the status always names a command that has already
                // been handed over.
                OnWriteLine(sCmd);

                // Each assignment replaces the previous status. When the method returns,
                // SaveStatusString holds the line for the last command sent, or keeps its earlier
                // value if every rate was zero or below.
                db.SaveStatusString = "PORTC: restore Bin100 @ " + db.OriginalConfigPortC.sBin100Rate;
                // The pause spaces the commands apart; without it, up to 47 commands would be
                // written back to back with no gap.
                System.Threading.Thread.Sleep(iPauseTime);


            }
            // The port test is repeated in every block rather than checked once, so each field is
            // skipped on its own. A rate of zero or a negative rate means that message is not
            // restored and no command is written for it.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fBin1Rate > 0)
            {
                // InvariantCulture keeps the decimal separator a full stop on any machine, so a
                // rate of 0.5 is sent as 0.5. Under a culture that uses a comma separator, plain
                // ToString would give 0,5 and split the rate into two comma-separated fields.
                sCmd = "$JBIN,1," + db.OriginalConfigPortC.fBin1Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);
                db.SaveStatusString = "PORTC: restore Bin1 @ " + db.OriginalConfigPortC.sBin1Rate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fBin2Rate > 0)
            {
                // A worked case: an fBin2Rate of 5 produces $JBIN,2,5,PORTC, and the status line
                // becomes PORTC: restore Bin2 @ followed by whatever sBin2Rate holds.
                sCmd = "$JBIN,2," + db.OriginalConfigPortC.fBin2Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);
                db.SaveStatusString = "PORTC: restore Bin2 @ " + db.OriginalConfigPortC.sBin2Rate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fBin62Rate > 0)
            {
                // Binary message numbers run 100 first, then 1, 2 and 62 up to 99 in ascending
                // order. Commands go out in exactly this order because each block finishes, pause
                // included, before the next test runs.
                sCmd = "$JBIN,62," + db.OriginalConfigPortC.fBin62Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);
                db.SaveStatusString = "PORTC: restore Bin62 @ " + db.OriginalConfigPortC.sBin62Rate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fBin65Rate > 0)
            {
                // Every binary block has the same shape, and only the message number and the pair
                // of fields change. Adding a message means copying a block and changing four
                // places: the number in the command, the float field, the status label and the
                // string field.
                sCmd = "$JBIN,65," + db.OriginalConfigPortC.fBin65Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);
                db.SaveStatusString = "PORTC: restore Bin65 @ " + db.OriginalConfigPortC.sBin65Rate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fBin66Rate > 0)
            {
                sCmd = "$JBIN,66," + db.OriginalConfigPortC.fBin66Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);
                db.SaveStatusString = "PORTC: restore Bin66 @ " + db.OriginalConfigPortC.sBin66Rate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fBin69Rate > 0)
            {
                sCmd = "$JBIN,69," + db.OriginalConfigPortC.fBin69Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);
                db.SaveStatusString = "PORTC: restore Bin69 @ " + db.OriginalConfigPortC.sBin69Rate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fBin76Rate > 0)
            {
                sCmd = "$JBIN,76," + db.OriginalConfigPortC.fBin76Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);
                db.SaveStatusString = "PORTC: restore Bin76 @ " + db.OriginalConfigPortC.sBin76Rate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fBin80Rate > 0)
            {
                sCmd = "$JBIN,80," + db.OriginalConfigPortC.fBin80Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);
                db.SaveStatusString = "PORTC: restore Bin80 @ " + db.OriginalConfigPortC.sBin80Rate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fBin89Rate > 0)
            {
                sCmd = "$JBIN,89," + db.OriginalConfigPortC.fBin89Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);
                db.SaveStatusString = "PORTC: restore Bin89 @ " + db.OriginalConfigPortC.sBin89Rate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fBin93Rate > 0)
            {
                sCmd = "$JBIN,93," + db.OriginalConfigPortC.fBin93Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);
                db.SaveStatusString = "PORTC: restore Bin93 @ " + db.OriginalConfigPortC.sBin93Rate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fBin94Rate > 0)
            {
                sCmd = "$JBIN,94," + db.OriginalConfigPortC.fBin94Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);
                db.SaveStatusString = "PORTC: restore Bin94 @ " + db.OriginalConfigPortC.sBin94Rate;

                System.Threading.Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fBin95Rate > 0)
            {
                sCmd = "$JBIN,95," + db.OriginalConfigPortC.fBin95Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);
                db.SaveStatusString = "PORTC: restore Bin95 @ " + db.OriginalConfigPortC.sBin95Rate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fBin96Rate > 0)
            {
                sCmd = "$JBIN,96," + db.OriginalConfigPortC.fBin96Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);
                db.SaveStatusString = "PORTC: restore Bin96 @ " + db.OriginalConfigPortC.sBin96Rate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fBin97Rate > 0)
            {
                sCmd = "$JBIN,97," + db.OriginalConfigPortC.fBin97Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);
                db.SaveStatusString = "PORTC: restore Bin97 @ " + db.OriginalConfigPortC.sBin97Rate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fBin98Rate > 0)
            {
                sCmd = "$JBIN,98," + db.OriginalConfigPortC.fBin98Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);
                db.SaveStatusString = "PORTC: restore Bin98 @ " + db.OriginalConfigPortC.sBin98Rate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fBin99Rate > 0)
            {
                // This is the last binary block, so every enabled binary rate is restored before
                // any $JASC command is written.
                sCmd = "$JBIN,99," + db.OriginalConfigPortC.fBin99Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);
                db.SaveStatusString = "PORTC: restore Bin99 @ " + db.OriginalConfigPortC.sBin99Rate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            //RESTORE ASC MESSSAGE RATES 
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fCMRRate > 0)
            {
                // Text-message commands use $JASC, then a message token, the rate and the port; an
                // fCMRRate of 1 gives $JASC,CMR,1,PORTC.
                sCmd = "$JASC,CMR," + db.OriginalConfigPortC.fCMRRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);
                db.SaveStatusString = "PORTC: restore CMR @ " + db.OriginalConfigPortC.sCMRRate;
                // The same pause follows every command, binary or text, so all commands are spaced
                // alike.
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fDFXRate > 0)
            {
                sCmd = "$JASC,DFX," + db.OriginalConfigPortC.fDFXRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore DFX @ " + db.OriginalConfigPortC.sDFXRate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fHEVRate > 0)
            {
                // The token sent is GPHEV while the rate comes from fHEVRate and the label from
                // sHEVRate. Field names here do not always match the token, so when tracing which
                // message a field controls, read the command literal rather than the field name.
                sCmd = "$JASC,GPHEV," + db.OriginalConfigPortC.fHEVRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore GPHEV @ " + db.OriginalConfigPortC.sHEVRate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fGGARate > 0)
            {
                // fGGARate is sent under the token GPGGA. The two-letter prefix in front of the
                // token varies between blocks (GP, GL, GN or none), and each block's prefix is
                // fixed in its own string literal.
                sCmd = "$JASC,GPGGA," + db.OriginalConfigPortC.fGGARate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore GPGGA @ " + db.OriginalConfigPortC.sGGARate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fGLGSVRate > 0)
            {
                sCmd = "$JASC,GLGSV," + db.OriginalConfigPortC.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore GLGSV @ " + db.OriginalConfigPortC.sGLGSVRate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fGLLRate > 0)
            {
                sCmd = "$JASC,GPGLL," + db.OriginalConfigPortC.fGLLRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);
                db.SaveStatusString = "PORTC: restore GPGLL @ " + db.OriginalConfigPortC.sGLLRate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fGNGNSRate > 0)
            {
                // fGNGNSRate is sent as GNGNS, and a few blocks later fGNSRate is sent as GPGNS.
                // They are separate fields, and both commands go out when both rates are positive.
                sCmd = "$JASC,GNGNS," + db.OriginalConfigPortC.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore GNGNS @ " + db.OriginalConfigPortC.sGNGNSRate;
                System.Threading.Thread.Sleep(iPauseTime);


            }

            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fGNGSARate > 0)
            {
                sCmd = "$JASC,GNGSA," + db.OriginalConfigPortC.fGNGSARate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore GNGSA @ " + db.OriginalConfigPortC.sGNGSARate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fGNSRate > 0)
            {
                sCmd = "$JASC,GPGNS," + db.OriginalConfigPortC.fGNSRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore GPGNS @ " + db.OriginalConfigPortC.sGNSRate;
                System.Threading.Thread.Sleep(iPauseTime);


            }

            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fGRSRate > 0)
            {
                sCmd = "$JASC,GPGRS," + db.OriginalConfigPortC.fGRSRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore GPGRS @ " + db.OriginalConfigPortC.sGRSRate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fGSARate > 0)
            {
                sCmd = "$JASC,GPGSA," + db.OriginalConfigPortC.fGSARate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore GPGSA @ " + db.OriginalConfigPortC.sGSARate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fGSTRate > 0)
            {
                sCmd = "$JASC,GPGST," + db.OriginalConfigPortC.fGSTRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore GPGST @ " + db.OriginalConfigPortC.sGSTRate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fGSVRate > 0)
            {
                sCmd = "$JASC,GPGSV," + db.OriginalConfigPortC.fGSVRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore GPGSV @ " + db.OriginalConfigPortC.sGSVRate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fHDTRate > 0)
            {
                sCmd = "$JASC,GPHDT," + db.OriginalConfigPortC.fHDTRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore GPHDT @ " + db.OriginalConfigPortC.sHDTRate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fHPRRate > 0)
            {
                sCmd = "$JASC,GPHPR," + db.OriginalConfigPortC.fHPRRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore GPHPR @ " + db.OriginalConfigPortC.sHPRRate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fPASHRRate > 0)
            {
                sCmd = "$JASC,PASHR," + db.OriginalConfigPortC.fPASHRRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore PASHR @ " + db.OriginalConfigPortC.sPASHRRate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fPTSS1Rate > 0)
            {
                sCmd = "$JASC,PTSS1," + db.OriginalConfigPortC.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore PTSS1 @ " + db.OriginalConfigPortC.sPTSS1Rate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fRTKSTATRate > 0)
            {
                // This command has one more field than the others, because the tokens PSAT and
                // RTKSTAT both come before the rate. An fRTKSTATRate of 1 gives
                // $JASC,PSAT,RTKSTAT,1,PORTC.
                sCmd = "$JASC,PSAT,RTKSTAT," + db.OriginalConfigPortC.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore RTKSTAT @ " + db.OriginalConfigPortC.sRTKSTATRate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fRD1Rate > 0)
            {
                // The token sent is D1, while the status line says RD1 and shows sRD1Rate.
                // Anything that matches status text against commands should expect the two to
                // differ here.
                sCmd = "$JASC,D1," + db.OriginalConfigPortC.fRD1Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore RD1 @ " + db.OriginalConfigPortC.sRD1Rate;

                System.Threading.Thread.Sleep(iPauseTime);
            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fRMCRate > 0)
            {
                sCmd = "$JASC,GPRMC," + db.OriginalConfigPortC.fRMCRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore GPRMC @ " + db.OriginalConfigPortC.sRMCRate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fROTRate > 0)
            {
                sCmd = "$JASC,GPROT," + db.OriginalConfigPortC.fROTRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore GPROT @ " + db.OriginalConfigPortC.sROTRate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fROXRate > 0)
            {
                // ROX, like CMR, DFX, PASHR, PTSS1 and RTCM3, is sent with no two-letter prefix,
                // spelled exactly as in its literal.
                sCmd = "$JASC,ROX," + db.OriginalConfigPortC.fROXRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore ROX @ " + db.OriginalConfigPortC.sROXRate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fRRERate > 0)
            {
                sCmd = "$JASC,GPRRE," + db.OriginalConfigPortC.fRRERate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore GPRRE @ " + db.OriginalConfigPortC.sRRERate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fRTCM3Rate > 0)
            {
                sCmd = "$JASC,RTCM3," + db.OriginalConfigPortC.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore RTCM3 @ " + db.OriginalConfigPortC.sRTCM3Rate;
                System.Threading.Thread.Sleep(iPauseTime);


            }

            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fVTGRate > 0)
            {
                sCmd = "$JASC,GPVTG," + db.OriginalConfigPortC.fVTGRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore GPVTG @ " + db.OriginalConfigPortC.sVTGRate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fZDARate > 0)
            {
                sCmd = "$JASC,GPZDA," + db.OriginalConfigPortC.fZDARate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore GPZDA @ " + db.OriginalConfigPortC.sZDARate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            // The GPHDG, GPHDM, GPALM and GPDTM blocks come after GPZDA, so the send order follows
            // the code rather than the alphabet. A message added at the end of the method is sent
            // last.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fHDGRate > 0)
            {
                sCmd = "$JASC,GPHDG," + db.OriginalConfigPortC.fHDGRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore GPHDG @ " + db.OriginalConfigPortC.sHDGRate;
                System.Threading.Thread.Sleep(iPauseTime);

            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fHDMRate > 0)
            {
                sCmd = "$JASC,GPHDM," + db.OriginalConfigPortC.fHDMRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore GPHDM @ " + db.OriginalConfigPortC.sHDMRate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fALMRate > 0)
            {
                sCmd = "$JASC,GPALM," + db.OriginalConfigPortC.fALMRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);

                db.SaveStatusString = "PORTC: restore GPALM @ " + db.OriginalConfigPortC.sALMRate;
                System.Threading.Thread.Sleep(iPauseTime);


            }
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC" && db.OriginalConfigPortC.fDTMRate > 0)
            {
                sCmd = "$JASC,GPDTM," + db.OriginalConfigPortC.fDTMRate.ToString(CultureInfo.InvariantCulture) + sPort;
                OnWriteLine(sCmd);
                db.SaveStatusString = "PORTC: restore GPDTM @ " + db.OriginalConfigPortC.sDTMRate;
                // After this final pause the method returns with no further status update, so
                // SaveStatusString gets no separate completion message; the last restore line
                // stays as the final status.
                System.Threading.Thread.Sleep(iPauseTime);
            }
        }
    }
}
