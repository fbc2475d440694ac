/*
 * Restores the output message rates saved for port B by sending one command per message back
 * through OnWriteLine. RestoreOriginalPortBSettings reads the saved rates from
 * db.OriginalConfigPortB and sends commands only while db.DataRxConfig.Thisport names PORTB in any
 * letter case. It sends one command for each message whose saved float rate is above zero, in a
 * fixed order: numbered $JBIN messages first, then named $JASC messages. After each command it
 * overwrites db.SaveStatusString and sleeps for iPauseTime, so the call blocks its thread for one
 * pause per command actually sent. Messages with a zero, negative or NaN rate are skipped.
 */
namespace CommonCode
{
    using System;
using System.Globalization;
    using System.Threading;

    public partial class SerialConfigurator : ISerialConfigurator
    {
        /// <summary>
        /// Takes no arguments and returns nothing: every input comes from the shared db object, and
        /// every output goes through OnWriteLine, SaveStatusString and the sleeps. Each message has
        /// its own independent if block, so skipping one rate never affects another. The port test
        /// is repeated inside every block rather than checked once, so each block reads Thisport
        /// afresh. A null Thisport throws a NullReferenceException in the first block, before any
        /// command is sent.
        /// </summary>
        private void RestoreOriginalPortBSettings()
        {
            // Prefixed to every command built below, binary and ASCII alike, so a value set here
            // would lead all of them.
            string selectconfig = "";
            // Appended last to every command. Its leading comma makes the port name the final
            // comma-separated field, after the rate.
            string portbname = ",PORTB";
            // ToUpper makes the port match case-insensitive, so "portb" and "PortB" both pass. The
            // rate test is what filters messages: 0 and negative rates fail it, and so does NaN,
            // because every ordered comparison with NaN is false. The && evaluates the port test
            // first and skips the rate test when the port does not match.
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fBin100Rate > 0f))
            {
                // The command is built from the float field, not the string field. A rate of 10
                // for this message yields "$JBIN,100,10,PORTB". ToString() formats with the
                // invariant culture, so a rate of 0.5 is written as "0.5" in every culture.
                this.OnWriteLine(selectconfig + "$JBIN,100," + this.db.OriginalConfigPortB.fBin100Rate.ToString(CultureInfo.InvariantCulture) + portbname);
                // The status text uses the string copy of the rate, while the command uses the
                // float, so the two texts come from separate saved fields. Each assignment
                // replaces the previous one. When the method returns, SaveStatusString holds the
                // message for the last command sent, or its earlier value if nothing was sent.
                this.db.SaveStatusString = "PORTB: restore Bin100 @ " + this.db.OriginalConfigPortB.sBin100Rate;
                // The pause happens only after a command that was actually sent, so skipped
                // messages add no delay. With 5 positive rates and an integer pause of 200,
                // Thread.Sleep's milliseconds add up to 5 × 200 = 1000 ms spent in this method.
                Thread.Sleep(this.iPauseTime);
            }
            // Bin1 is sent after Bin100 although its number is smaller. Commands go out in the
            // order of these blocks, not in numeric order, so moving a block changes which command
            // the receiver gets first.
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fBin1Rate > 0f))
            {
                // Same pattern as the block above: with fBin1Rate at 5 the line handed to
                // OnWriteLine is "$JBIN,1,5,PORTB".
                this.OnWriteLine(selectconfig + "$JBIN,1," + this.db.OriginalConfigPortB.fBin1Rate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore Bin1 @ " + this.db.OriginalConfigPortB.sBin1Rate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fBin2Rate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JBIN,2," + this.db.OriginalConfigPortB.fBin2Rate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore Bin2 @ " + this.db.OriginalConfigPortB.sBin2Rate;
                Thread.Sleep(this.iPauseTime);
            }
            // From Bin62 on, the binary blocks run in ascending message number up to 99. Each
            // block differs only in the number and in the pair of rate fields it reads.
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fBin62Rate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JBIN,62," + this.db.OriginalConfigPortB.fBin62Rate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore Bin62 @ " + this.db.OriginalConfigPortB.sBin62Rate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fBin65Rate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JBIN,65," + this.db.OriginalConfigPortB.fBin65Rate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore Bin65 @ " + this.db.OriginalConfigPortB.sBin65Rate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fBin66Rate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JBIN,66," + this.db.OriginalConfigPortB.fBin66Rate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore Bin66 @ " + this.db.OriginalConfigPortB.sBin66Rate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fBin69Rate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JBIN,69," + this.db.OriginalConfigPortB.fBin69Rate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore Bin69 @ " + this.db.OriginalConfigPortB.sBin69Rate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fBin76Rate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JBIN,76," + this.db.OriginalConfigPortB.fBin76Rate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore Bin76 @ " + this.db.OriginalConfigPortB.sBin76Rate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fBin80Rate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JBIN,80," + this.db.OriginalConfigPortB.fBin80Rate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore Bin80 @ " + this.db.OriginalConfigPortB.sBin80Rate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fBin89Rate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JBIN,89," + this.db.OriginalConfigPortB.fBin89Rate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore Bin89 @ " + this.db.OriginalConfigPortB.sBin89Rate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fBin93Rate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JBIN,93," + this.db.OriginalConfigPortB.fBin93Rate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore Bin93 @ " + this.db.OriginalConfigPortB.sBin93Rate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fBin94Rate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JBIN,94," + this.db.OriginalConfigPortB.fBin94Rate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore Bin94 @ " + this.db.OriginalConfigPortB.sBin94Rate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fBin95Rate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JBIN,95," + this.db.OriginalConfigPortB.fBin95Rate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore Bin95 @ " + this.db.OriginalConfigPortB.sBin95Rate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fBin96Rate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JBIN,96," + this.db.OriginalConfigPortB.fBin96Rate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore Bin96 @ " + this.db.OriginalConfigPortB.sBin96Rate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fBin97Rate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JBIN,97," + this.db.OriginalConfigPortB.fBin97Rate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore Bin97 @ " + this.db.OriginalConfigPortB.sBin97Rate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fBin98Rate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JBIN,98," + this.db.OriginalConfigPortB.fBin98Rate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore Bin98 @ " + this.db.OriginalConfigPortB.sBin98Rate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fBin99Rate > 0f))
            {
                // Bin99 is the last binary command. The ASCII commands below begin only after its
                // pause, so every ASCII message is restored after all the binary ones.
                this.OnWriteLine(selectconfig + "$JBIN,99," + this.db.OriginalConfigPortB.fBin99Rate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore Bin99 @ " + this.db.OriginalConfigPortB.sBin99Rate;
                Thread.Sleep(this.iPauseTime);
            }
            // The ASCII blocks switch the prefix to $JASC and put a message name where the binary
            // blocks put a number. With fCMRRate at 1 this sends "$JASC,CMR,1,PORTB".
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fCMRRate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,CMR," + this.db.OriginalConfigPortB.fCMRRate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore CMR @ " + this.db.OriginalConfigPortB.sCMRRate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fDFXRate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,DFX," + this.db.OriginalConfigPortB.fDFXRate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore DFX @ " + this.db.OriginalConfigPortB.sDFXRate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fHEVRate > 0f))
            {
                // The field is named HEV, but the token sent and shown in the status text is
                // GPHEV, so a rate of 10 sends "$JASC,GPHEV,10,PORTB". Several later blocks
                // likewise pair a short field name (GGA, GLL, GSA, VTG and others) with a
                // GP-prefixed token.
                this.OnWriteLine(selectconfig + "$JASC,GPHEV," + this.db.OriginalConfigPortB.fHEVRate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore GPHEV @ " + this.db.OriginalConfigPortB.sHEVRate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fGGARate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,GPGGA," + this.db.OriginalConfigPortB.fGGARate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore GPGGA @ " + this.db.OriginalConfigPortB.sGGARate;
                Thread.Sleep(this.iPauseTime);
            }
            // GLGSV is sent under its own name and is separate from the GPGSV block further down.
            // Both commands go out when both rates are positive.
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fGLGSVRate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,GLGSV," + this.db.OriginalConfigPortB.fGLGSVRate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore GLGSV @ " + this.db.OriginalConfigPortB.sGLGSVRate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fGLLRate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,GPGLL," + this.db.OriginalConfigPortB.fGLLRate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore GPGLL @ " + this.db.OriginalConfigPortB.sGLLRate;
                Thread.Sleep(this.iPauseTime);
            }
            // GNGNS reads fGNGNSRate, while the GPGNS block below reads fGNSRate. These are two
            // separate fields with two separate commands, and the GN form is sent first.
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fGNGNSRate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,GNGNS," + this.db.OriginalConfigPortB.fGNGNSRate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore GNGNS @ " + this.db.OriginalConfigPortB.sGNGNSRate;
                Thread.Sleep(this.iPauseTime);
            }
            // GNGSA likewise has its own field, fGNGSARate, separate from fGSARate, which the
            // GPGSA block reads.
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fGNGSARate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,GNGSA," + this.db.OriginalConfigPortB.fGNGSARate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore GNGSA @ " + this.db.OriginalConfigPortB.sGNGSARate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fGNSRate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,GPGNS," + this.db.OriginalConfigPortB.fGNSRate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore GPGNS @ " + this.db.OriginalConfigPortB.sGNSRate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fGRSRate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,GPGRS," + this.db.OriginalConfigPortB.fGRSRate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore GPGRS @ " + this.db.OriginalConfigPortB.sGRSRate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fGSARate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,GPGSA," + this.db.OriginalConfigPortB.fGSARate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore GPGSA @ " + this.db.OriginalConfigPortB.sGSARate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fGSTRate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,GPGST," + this.db.OriginalConfigPortB.fGSTRate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore GPGST @ " + this.db.OriginalConfigPortB.sGSTRate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fGSVRate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,GPGSV," + this.db.OriginalConfigPortB.fGSVRate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore GPGSV @ " + this.db.OriginalConfigPortB.sGSVRate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fHDTRate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,GPHDT," + this.db.OriginalConfigPortB.fHDTRate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore GPHDT @ " + this.db.OriginalConfigPortB.sHDTRate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fHPRRate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,GPHPR," + this.db.OriginalConfigPortB.fHPRRate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore GPHPR @ " + this.db.OriginalConfigPortB.sHPRRate;
                Thread.Sleep(this.iPauseTime);
            }
            // PASHR, and PTSS1 in the next block, are sent exactly as their field names read, with
            // no GP prefix added.
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fPASHRRate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,PASHR," + this.db.OriginalConfigPortB.fPASHRRate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore PASHR @ " + this.db.OriginalConfigPortB.sPASHRRate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fPTSS1Rate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,PTSS1," + this.db.OriginalConfigPortB.fPTSS1Rate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore PTSS1 @ " + this.db.OriginalConfigPortB.sPTSS1Rate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fRTKSTATRate > 0f))
            {
                // This command carries two name tokens, PSAT then RTKSTAT, so the rate lands in
                // the fourth comma field rather than the third. A rate of 1 sends
                // "$JASC,PSAT,RTKSTAT,1,PORTB".
                this.OnWriteLine(selectconfig + "$JASC,PSAT,RTKSTAT," + this.db.OriginalConfigPortB.fRTKSTATRate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore RTKSTAT @ " + this.db.OriginalConfigPortB.fRTKSTATRate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fRD1Rate > 0f))
            {
                // The field and the status text say RD1, but the token sent is D1. With fRD1Rate
                // at 2 the command is "$JASC,D1,2,PORTB".
                this.OnWriteLine(selectconfig + "$JASC,D1," + this.db.OriginalConfigPortB.fRD1Rate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore RD1 @ " + this.db.OriginalConfigPortB.sRD1Rate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fRMCRate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,GPRMC," + this.db.OriginalConfigPortB.fRMCRate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore GPRMC @ " + this.db.OriginalConfigPortB.sRMCRate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fROTRate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,GPROT," + this.db.OriginalConfigPortB.fROTRate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore GPROT @ " + this.db.OriginalConfigPortB.sROTRate;
                Thread.Sleep(this.iPauseTime);
            }
            // ROX, like CMR and DFX above, is sent without a GP prefix.
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fROXRate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,ROX," + this.db.OriginalConfigPortB.fROXRate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore ROX @ " + this.db.OriginalConfigPortB.sROXRate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fRRERate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,GPRRE," + this.db.OriginalConfigPortB.fRRERate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore GPRRE @ " + this.db.OriginalConfigPortB.sRRERate;
                Thread.Sleep(this.iPauseTime);
            }
            // RTCM3 is restored through the same $JASC form as the named messages; nothing here
            // treats it differently from the others.
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fRTCM3Rate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,RTCM3," + this.db.OriginalConfigPortB.fRTCM3Rate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore RTCM3 @ " + this.db.OriginalConfigPortB.sRTCM3Rate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fVTGRate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,GPVTG," + this.db.OriginalConfigPortB.fVTGRate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore GPVTG @ " + this.db.OriginalConfigPortB.sVTGRate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fZDARate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,GPZDA," + this.db.OriginalConfigPortB.fZDARate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore GPZDA @ " + this.db.OriginalConfigPortB.sZDARate;
                Thread.Sleep(this.iPauseTime);
            }
            // GPHDG and GPHDM follow GPZDA, so they are among the last commands sent. Their order
            // relative to the other messages comes only from where these blocks sit.
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fHDGRate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,GPHDG," + this.db.OriginalConfigPortB.fHDGRate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore GPHDG @ " + this.db.OriginalConfigPortB.sHDGRate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fHDMRate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,GPHDM," + this.db.OriginalConfigPortB.fHDMRate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore GPHDM @ " + this.db.OriginalConfigPortB.sHDMRate;
                Thread.Sleep(this.iPauseTime);
            }
            // To add a message, add another block with the same three steps: send, set the status
            // text, sleep. Leaving out the sleep would send the next command with no pause after
            // this one.
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fALMRate > 0f))
            {
                this.OnWriteLine(selectconfig + "$JASC,GPALM," + this.db.OriginalConfigPortB.fALMRate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore GPALM @ " + this.db.OriginalConfigPortB.sALMRate;
                Thread.Sleep(this.iPauseTime);
            }
            if ((this.db.DataRxConfig.Thisport.ToUpper() == "PORTB") && (this.db.OriginalConfigPortB.fDTMRate > 0f))
            {
                // With fDTMRate at 0.2 this sends "$JASC,GPDTM,0.2,PORTB" whatever the current
                // culture is, because the rate is formatted with the invariant culture.
                this.OnWriteLine(selectconfig + "$JASC,GPDTM," + this.db.OriginalConfigPortB.fDTMRate.ToString(CultureInfo.InvariantCulture) + portbname);
                this.db.SaveStatusString = "PORTB: restore GPDTM @ " + this.db.OriginalConfigPortB.sDTMRate;
                // GPDTM is the last command. The method returns only after this final pause, so
                // any command the caller sends next is spaced from GPDTM by the same pause as the
                // restore commands.
                Thread.Sleep(this.iPauseTime);
            }
        }
    }
}
