/*
 * Drives six program views against a Python receiver stub, or a recording stream, and checks both
 * the text the views show and the command lines the stub printed as received. SocketReceiver
 * starts the stub and connects the program's own socket connection to it, and its Count and
 * Received match exact "<< command" lines in the stub's output. Pump shows a view in a window of
 * its own, clicks check boxes through the protected OnClick, makes temporary directories, and
 * reruns one test in a child mono process with a pty shim preloaded. Much state lives in the
 * GPSDatabase and HotKeyRegistryHandler singletons, so tests set the flags they rely on first and
 * put changed ones back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CommonCode;
using PM3.Controls;
using Xunit;

namespace PM3.Tests
{
    /// <summary>
    /// The terminal, link port, log, NTRIP server, error report and miniV test jobs, each with the
    /// program's view joined to the stand-in receiver by the program's own socket connection.
    /// </summary>
    public class TerminalLinkLogNtripServerErrorMiniVTests
    {
        /// <summary>
        /// The terminal sends a typed command and a hot key the user edited (kept in the store) and
        /// shows the replies; pause holds the display; verbose adds the streamed sentences; the
        /// $JSHOW box lets a $JSHOW listing change the port settings.
        /// </summary>
        [Fact]
        public void TerminalSendsTypedAndHotKeyCommandsAndShowsTheReplies()
        {
            // Both objects are singletons shared by every test, and the hot key edit below is
            // meant to persist in the store, so hot key 5's name and value and the verbose flag
            // are saved here and written back in the finally block.
            GPSDatabase db = GPSDatabase.Instance;
            HotKeyRegistryHandler hotKeys = HotKeyRegistryHandler.Instance;
            string savedName = hotKeys.HotKeyName5Lvl1, savedValue = hotKeys.HotKeyValue5Lvl1;
            bool savedVerbose = db.VerboseTerminalEnabled;
            using (var rx = new SocketReceiver("--kind plain --msgs GPGGA:1"))
            {
                try
                {
                    // Starts from a known state: no verbose echo, $JSHOW listings not applied to
                    // the port settings, display not paused, and not in demo mode.
                    db.VerboseTerminalEnabled = false;
                    db.JshowMessagesUpdateEnabled = false;
                    db.PauseTerminal = false;
                    db.runningInDemoMode = false;
                    using (var view = new TerminalControlView(rx.Connection))
                    using (Pump.Show(view))
                    {
                        // The first refresh empties the terminal buffer.
                        Ui.For(300);
                        TextBox terminal = Ui.Find<TextBox>(view, "textBoxTerminal");
                        Ui.Find<ComboBox>(view, "comboBoxTerminalCommands").Text = "$JI";
                        Ui.Click(view, "buttonCommandSend");
                        // The first assertion's message carries the terminal text so a failure
                        // shows what did arrive instead of the $JI reply.
                        Assert.True(Ui.Until(() => terminal.Text.Contains("$>JI,")), "no $JI reply: " + terminal.Text);
                        // With verbose off, the GGA sentences the stub streams at 1 Hz stay out of
                        // the display even though the receiver is sending them.
                        Assert.DoesNotContain("$GPGGA", terminal.Text);

                        // Typing in the name box relabels button 5 at once, and the value box sets
                        // what that button sends, here $JT.
                        Ui.Find<TextBox>(view, "textBoxName5Lvl1").Text = "Engine";
                        Ui.Find<TextBox>(view, "textBoxValue5Lvl1").Text = "$JT";
                        Assert.Equal("Engine", Ui.Find<Button>(view, "button5Lvl1").Text);
                        Ui.Click(view, "button5Lvl1");
                        Assert.True(Ui.Until(() => terminal.Text.Contains("$>JT,")), "no $JT reply: " + terminal.Text);

                        // While paused, the text captured here must stay the same for 600 ms even
                        // though $JK reached the receiver; the second click resumes and the held
                        // reply then appears.
                        Ui.Click(view, "buttonTerminalPause");
                        string held = terminal.Text;
                        Ui.Find<ComboBox>(view, "comboBoxTerminalCommands").Text = "$JK";
                        Ui.Click(view, "buttonCommandSend");
                        Assert.True(Ui.Until(() => rx.Received("$JK")));
                        Ui.For(600);
                        Assert.Equal(held, terminal.Text);
                        Ui.Click(view, "buttonTerminalPause");
                        Assert.True(Ui.Until(() => terminal.Text.Contains("$>JK,")), "no $JK reply after resume");

                        // Toggled through OnClick so the view's Click handler runs and copies the
                        // new state into the shared database.
                        Pump.Click(Ui.Find<CheckBox>(view, "checkBoxVerboseTerminalEnabled"));
                        Assert.True(db.VerboseTerminalEnabled);
                        Assert.True(Ui.Until(() => terminal.Text.Contains("$GPGGA,")), "verbose shows no sentences");

                        // Port B's baud is set to 4800, unlike the 19200 the stub lists, so the
                        // value staying 4800 proves the first listing was only displayed while the
                        // update box was unticked; after ticking it, a second $JSHOW must bring
                        // port B to 19200.
                        db.DataConfigPortB.iBaudRate = 4800;
                        Ui.Find<ComboBox>(view, "comboBoxTerminalCommands").Text = "$JSHOW";
                        Ui.Click(view, "buttonCommandSend");
                        Assert.True(Ui.Until(() => terminal.Text.Contains("$>JSHOW,BAUD,19200,PORTB")));
                        Assert.Equal(4800, db.DataConfigPortB.iBaudRate);
                        Pump.Click(Ui.Find<CheckBox>(view, "checkBoxJShowUpdateEnabled"));
                        Assert.True(db.JshowMessagesUpdateEnabled);
                        Ui.Find<ComboBox>(view, "comboBoxTerminalCommands").Text = "$JSHOW";
                        Ui.Click(view, "buttonCommandSend");
                        Assert.True(Ui.Until(() => db.DataConfigPortB.iBaudRate == 19200), "$JSHOW did not update port B");
                    }

                    // A new terminal shows the edited hot key from the store.
                    using (var view = new TerminalControlView(rx.Connection))
                        Assert.Equal("Engine", Ui.Find<Button>(view, "button5Lvl1").Text);
                }
                finally
                {
                    // Restores the saved hot key and verbose values even when an assertion failed.
                    hotKeys.HotKeyName5Lvl1 = savedName;
                    hotKeys.HotKeyValue5Lvl1 = savedValue;
                    db.VerboseTerminalEnabled = savedVerbose;
                    // Set back to false, the value this test started from.
                    db.JshowMessagesUpdateEnabled = false;
                }
            }
        }

        /// <summary>
        /// The link port (one end of a socat pty pair) passes what comes in to the receiver and the
        /// receiver's output out, and its send box writes a line to it.
        /// </summary>
        [Fact]
        public void LinkPortBridgesASecondSerialPortToTheReceiverBothWays()
        {
            // Mono's SerialPort opens a pty only with stubs/receiver/ptyshim.c preloaded, so the
            // test runs again in a test process that has it.
            if (!(Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("ptyshim"))
            {
                // The child process runs this same test with LD_PRELOAD set, so it skips this
                // branch there, and a failure in the child fails this test.
                Pump.RunPreloaded(nameof(LinkPortBridgesASecondSerialPortToTheReceiverBothWays));
                return;
            }

            // socat joins two pseudo-terminals linked at linkA and linkB in a fresh directory; the
            // view opens linkA as its link port while the test plays the far device through linkB.
            string dir = Pump.TempDir();
            string near = Path.Combine(dir, "linkA"), far = Path.Combine(dir, "linkB");
            using (var socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + near + " pty,raw,echo=0,link=" + far) { UseShellExecute = false }))
            using (var rx = new SocketReceiver("--kind plain --msgs GPGGA:1"))
            {
                FileStream device = null;
                try
                {
                    // socat makes the links after it starts, so the test waits for the far one to
                    // exist before opening it.
                    Assert.True(Ui.Until(() => File.Exists(far)), "socat made no pty pair");
                    var fromLink = new List<byte>();
                    device = new FileStream(far, FileMode.Open, FileAccess.ReadWrite);
                    // A background thread copies everything read from the far end into fromLink
                    // under a lock, because linkOutput reads the same list from the test thread;
                    // an end of stream or a read error just ends the thread.
                    var reader = new Thread(() =>
                    {
                        byte[] buffer = new byte[4096];
                        int n;
                        try
                        {
                            while ((n = device.Read(buffer, 0, buffer.Length)) > 0)
                                lock (fromLink) fromLink.AddRange(buffer.Take(n));
                        }
                        catch (Exception)
                        {
                        }
                    }) { IsBackground = true };
                    reader.Start();
                    Func<string> linkOutput = () => { lock (fromLink) return Encoding.ASCII.GetString(fromLink.ToArray()); };

                    using (var view = new LinkPortsControlView(rx.Connection))
                    using (Pump.Show(view))
                    {
                        // Connecting relabels the button "Close"; the two boxes then turn on
                        // forwarding in each direction.
                        Ui.Find<ComboBox>(view, "comboBoxLinkPort").Text = near;
                        Ui.Click(view, "buttonLinkConnect");
                        Assert.Equal("Close", Ui.Find<Button>(view, "buttonLinkConnect").Text);
                        Pump.Click(Ui.Find<CheckBox>(view, "checkBoxLinkAllInputToReceiver"));
                        Pump.Click(Ui.Find<CheckBox>(view, "checkBoxLinkAllOutputToPort"));

                        // A $JI written at the far device must reach the receiver and show in the
                        // link terminal, and its reply together with the streamed GGA must come
                        // back out to the device.
                        byte[] command = Encoding.ASCII.GetBytes("$JI\r\n");
                        device.Write(command, 0, command.Length);
                        device.Flush();
                        Assert.True(Ui.Until(() => rx.Received("$JI")), "the receiver got nothing from the link port");
                        Assert.True(Ui.Until(() => linkOutput().Contains("$>JI,") && linkOutput().Contains("$GPGGA,")),
                            "the link port got no receiver output: " + linkOutput());
                        Assert.Contains("$JI", Ui.Find<TextBox>(view, "textBoxLinkTerminal").Text);

                        // The send box writes its line to the link port with CR LF, so it appears
                        // at the far end as "$JT\r\n".
                        Ui.Find<ComboBox>(view, "comboBoxLinkCommands").Text = "$JT";
                        Ui.Click(view, "buttonLinkSend");
                        Assert.True(Ui.Until(() => linkOutput().Contains("$JT\r\n")), "the send box wrote nothing");

                        // A second click closes the port and puts the label back to "Connect".
                        Ui.Click(view, "buttonLinkConnect");
                        Assert.Equal("Connect", Ui.Find<Button>(view, "buttonLinkConnect").Text);
                    }
                }
                finally
                {
                    // Ending socat ends the reader's blocking read before the device is closed.
                    socat.Kill();
                    // The wait for socat is bounded at 5 s; the device is disposed after the
                    // reader has stopped, and the directory holding the links is removed last.
                    socat.WaitForExit(5000);
                    if (device != null)
                        device.Dispose();
                    Directory.Delete(dir, true);
                }
            }
        }

        /// <summary>
        /// The demo preset logs the chosen messages with time stamps after the receiver's
        /// configuration to an automatically numbered file, numbering on rather than overwriting;
        /// Stop turns the receiver's messages off again.
        /// </summary>
        [Fact]
        public void LogWritesTheChosenMessagesToNumberedFilesAndStopTurnsThemOff()
        {
            GPSDatabase db = GPSDatabase.Instance;
            string dir = Pump.TempDir();
            // The stub streams no messages, so every sentence in the log is one the view asked
            // for; MessageBoxCloser records the caption of each message box, and none may appear.
            using (var rx = new SocketReceiver("--kind plain --msgs \"\""))
            using (var closer = new MessageBoxCloser())
            {
                ((SerialConfigurator)rx.Connection.Configurator).iPauseTime = 0;
                db.ControlVersion = "";
                using (var view = new LogMessagesControlView(rx.Connection))
                using (Pump.Show(view))
                {
                    // The Demo Log preset sets GPGST to 1 Hz and ticks time stamps; the PASHR and
                    // PTSS1 rates are then set directly on the shared log configuration so those
                    // messages are requested too.
                    Ui.Pick(view, "comboBoxSettings", "Demo Log");
                    Ui.Click(view, "buttonApply");
                    Assert.Equal("1 Hz", Ui.Grid(view).Single(r => r[0] == "$GPGST")[1]);
                    Assert.True(Ui.Find<CheckBox>(view, "checkBoxTimestamps").Checked);
                    db.LogMessagesConfig.sPASHRRate = db.LogMessagesConfig.sPTSS1Rate = "1 Hz";
                    // With automatic files on, the typed name log.bin is numbered: the first start
                    // writes log1.bin and the next start log2.bin instead of overwriting.
                    Ui.Pick(view, "comboBoxAutomaticFiles", "Auto 5 min Files");
                    Ui.Find<TextBox>(view, "textBoxLogFilename").Text = Path.Combine(dir, "log.bin");

                    Ui.Click(view, "buttonLogMessages");
                    Assert.Equal("Stop", Ui.Find<Button>(view, "buttonLogMessages").Text);
                    Assert.Equal(Path.Combine(dir, "log1.bin"), Ui.Find<TextBox>(view, "textBoxLogFilename").Text);
                    // Logging runs 1.5 s after the receiver is told to send GPGST so the file
                    // holds some sentences; Stop must then send $JASC,GPGST,0 and $JBIN,1,0.
                    Assert.True(Ui.Until(() => rx.Received("$JASC,GPGST,1")));
                    Ui.For(1500);
                    Ui.Click(view, "buttonLogMessages");
                    Assert.Equal("Start", Ui.Find<Button>(view, "buttonLogMessages").Text);
                    Assert.True(Ui.Until(() => rx.Received("$JASC,GPGST,0") && rx.Received("$JBIN,1,0")), "Stop left the messages on");

                    // A third start only has to produce log2.bin; the fourth click stops it again
                    // before the view is disposed.
                    Ui.Click(view, "buttonLogMessages");
                    Assert.Equal(Path.Combine(dir, "log2.bin"), Ui.Find<TextBox>(view, "textBoxLogFilename").Text);
                    Ui.Click(view, "buttonLogMessages");
                }
                Assert.Empty(closer.Captions);
            }

            // The log is read as code page 1252 text; it must open with a time stamp tag and hold
            // the configuration replies ($JSHOW, $JI) and each chosen message after a closing time
            // stamp, and no GGA, which was never requested.
            string log = Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(Path.Combine(dir, "log1.bin")));
            Assert.StartsWith("<DateTime>", log);
            Assert.Contains("</DateTime>,$>JSHOW,", log);
            Assert.Contains("</DateTime>,$>JI,", log);
            Assert.Contains("</DateTime>,$GPGST,", log);
            Assert.Contains("</DateTime>,$BIN", log);
            Assert.Contains("</DateTime>,$PASHR,", log);
            Assert.Contains("</DateTime>,:", log);
            Assert.DoesNotContain("$GPGGA,", log);
            Assert.True(File.Exists(Path.Combine(dir, "log2.bin")));
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// The NTRIP server is refused with the caster's message for a wrong password; with the
        /// right one it turns on the receiver's RTCM3 output and uploads its frames, which a client
        /// of that mount point receives, and passes on a type without a mount point; disconnecting
        /// turns the output off.
        /// </summary>
        [Fact]
        public void NtripServerUploadsTheReceiversCorrectionsToTheCaster()
        {
            // The caster stub offers one mount point; the receiver stub runs with RTK corrections
            // and streams no messages until asked.
            using (var caster = new Stub("stubs/caster/caster.py", "--mount RTCM3:RTCM3"))
            using (var rx = new SocketReceiver("--kind plain --diff rtk --msgs \"\""))
            using (var client = new TcpClient())
            using (var control = new NtripClientControl(rx.Connection))
            {
                // A separate TCP client logs into the caster as a downloader of the RTCM3 mount
                // before the server starts, so frames the server uploads can be read back; the
                // caster must answer "ICY 200 OK".
                client.Connect(IPAddress.Loopback, caster.Port);
                NetworkStream download = client.GetStream();
                download.ReadTimeout = 10000;
                byte[] request = Encoding.ASCII.GetBytes("GET /RTCM3 HTTP/1.1\r\nAuthorization: Basic dXNlcjpwYXNz\r\n\r\n");
                download.Write(request, 0, request.Length);
                byte[] reply = new byte[64];
                Assert.StartsWith("ICY 200 OK", Encoding.ASCII.GetString(reply, 0, download.Read(reply, 0, reply.Length)));

                // Only the RTCM3 mount point is filled in; with the ROX and CMR ones empty those
                // types get no upload.
                Ui.Find<TextBox>(control, "textBoxServerIPAddress").Text = "127.0.0.1";
                Ui.Find<TextBox>(control, "textBoxServerPort").Text = caster.Port.ToString();
                Ui.Find<TextBox>(control, "textBoxServerROXMountPoint").Text = "";
                Ui.Find<TextBox>(control, "textBoxServerCMRMountPoint").Text = "";
                Ui.Find<TextBox>(control, "textBoxServerRTCM3MountPoint").Text = "RTCM3";
                // With a wrong password the caster's refusal is shown in the responses box and the
                // button keeps its start label.
                Ui.Find<TextBox>(control, "textBoxServerPassword").Text = "wrong";
                Ui.Click(control, "buttonStartNTRIPServer");
                Assert.Contains("RTCM3: ERROR - Bad Password", Ui.Find<TextBox>(control, "textBoxResponses").Text);
                Assert.Equal("Start NTRIP Server", Ui.Find<Button>(control, "buttonStartNTRIPServer").Text);

                Ui.Find<TextBox>(control, "textBoxServerPassword").Text = "source";
                Ui.Click(control, "buttonStartNTRIPServer");
                try
                {
                    Assert.Equal("Disconnect Server", Ui.Find<Button>(control, "buttonStartNTRIPServer").Text);
                    // The refused start also turned the output on and off again.
                    Assert.True(Ui.Until(() => rx.Count("$JASC,RTCM3,1") == 2));

                    // An RTCM3 frame is 0xD3, a 10-bit payload length in the low bits of bytes 1
                    // and 2, the payload and a 3-byte CRC; bytes 1 and 2 of 0x00 0x13 give 19 + 6
                    // = 25 bytes. Reads loop because a network read may return fewer bytes than
                    // asked, and 1100 bytes hold the largest frame, 1023 + 6.
                    byte[] frame = new byte[1100];
                    int got = download.Read(frame, 0, 3);
                    while (got < 3)
                        got += download.Read(frame, got, 3 - got);
                    int length = ((frame[1] & 3) << 8 | frame[2]) + 6;
                    while (got < length)
                        got += download.Read(frame, got, length - got);
                    Assert.Equal(0xD3, frame[0]);
                    // The CRC is computed over all bytes before the last three and compared with
                    // those three read big-endian.
                    Assert.True(Crc24q(frame, length - 3) == (frame[length - 3] << 16 | frame[length - 2] << 8 | frame[length - 1]),
                        "the caster relayed no whole RTCM3 frame");

                    // CMR frames, which have no mount point here, still reach a later listener
                    // such as the log.
                    int cmr = 0;
                    // This handler is added after the server's own, so counting CMR frames here
                    // shows the server passed them on; CMR output is turned on by writing straight
                    // to the connection's stream.
                    rx.Connection.Processor.NewCorrectionsData += (s, data, type) => { if (type == MessageType.CMR) cmr++; };
                    rx.Connection.Stream.WriteLine("$JASC,CMR,1");
                    Assert.True(Ui.Until(() => cmr > 0), "no CMR frame got past the server");
                }
                finally
                {
                    // The second click disconnects even when an assertion above failed, after
                    // which RTCM3 output must have been turned off twice in all.
                    Ui.Click(control, "buttonStartNTRIPServer");
                }
                Assert.True(Ui.Until(() => rx.Count("$JASC,RTCM3,0") == 2));
            }
        }

        /// <summary>
        /// Bitwise CRC over the first length bytes: each byte is xored into bits 16 to 23, then
        /// eight single shifts each reduce by the constant when a bit reaches bit 24, and the low
        /// 24 bits are returned. A length of 0 gives 0.
        /// </summary>
        private static int Crc24q(byte[] data, int length)
        {
            int crc = 0;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i] << 16;
                for (int b = 0; b < 8; b++)
                {
                    crc <<= 1;
                    if ((crc & 0x1000000) != 0)
                        crc ^= 0x1864CFB;
                }
            }
            return crc & 0xFFFFFF;
        }

        /// <summary>
        /// The client's Ntrip-GGA header is a well-formed sentence: one hemisphere letter after
        /// each coordinate and the checksum of its own characters.
        /// </summary>
        [Fact]
        public void NtripClientSendsAWellFormedGga()
        {
            // The position is set on the shared database, which the client's GGA header is built
            // from; the recording stream stands in for the receiver since only the caster is
            // contacted.
            GPSDatabase db = GPSDatabase.Instance;
            db.Latitude = -33.8688;
            db.Longitude = 151.2093;
            db.Height = 58.5f;
            var rx = new RecordingStream();
            using (var caster = new Stub("stubs/caster/caster.py", "--mount RTCM3:RTCM3"))
            using (var control = new NtripClientControl(rx.Connection))
            {
                Ui.Find<TextBox>(control, "textBoxClientIPAddress").Text = "127.0.0.1";
                Ui.Find<TextBox>(control, "textBoxClientPort").Text = caster.Port.ToString();
                Ui.Find<TextBox>(control, "textBoxClientUsername").Text = "user";
                Ui.Find<TextBox>(control, "textBoxClientPassword").Text = "pass";
                Ui.Find<ComboBox>(control, "comboBoxSendGGA").SelectedIndex = 0;
                Ui.Find<ComboBox>(control, "comboBoxMountPoints").Text = "RTCM3";
                // The client is started and disconnected at once; the header goes with the connect
                // request, which the caster stub prints, and the test then waits for that printed
                // line.
                Ui.Click(control, "buttonStartNTRIPClient");
                Assert.Equal("Disconnect Client", Ui.Find<Button>(control, "buttonStartNTRIPClient").Text);
                Ui.Click(control, "buttonStartNTRIPClient");

                Func<string> header = () => { lock (caster.Output) return caster.Output.SingleOrDefault(l => l.Contains("Ntrip-GGA ")); };
                Assert.True(Ui.Until(() => header() != null), "the caster got no Ntrip-GGA header");
                string line = header();
                string gga = line.Substring(line.IndexOf("$GPGGA"));
                string[] fields = gga.Split('*')[0].Split(',');
                // Worked numbers: 33.8688 degrees is 33 degrees and 0.8688 × 60 = 52.128 minutes,
                // so "3352.128000" with S; 151.2093 gives 0.2093 × 60 = 12.558, so "15112.55800"
                // with E; the height prints as 58.500.
                Assert.Equal(new[] { "$GPGGA", "000000.00", "3352.128000", "S", "15112.55800", "E", "1", "4", "1.0", "58.500", "M", "0", "M", "0", "0" }, fields);
                // The checksum is the XOR of every character between "$" and "*", and it must
                // match the two uppercase hex digits after "*".
                int checksum = gga.Substring(1, gga.IndexOf('*') - 1).Aggregate(0, (c, ch) => c ^ ch);
                Assert.Equal(checksum.ToString("X2"), gga.Substring(gga.IndexOf('*') + 1));
            }
        }

        /// <summary>
        /// A bare "/v" argument makes the program's entry point fail; its catch posts the error
        /// report (to the stand-in, reached as the web proxy) and, posted, shows the short notice.
        /// </summary>
        [Fact]
        public void FatalErrorAtStartIsReportedToTheErrorServer()
        {
            // The error report goes out over HTTP, so the default proxy is pointed at the update
            // server stub to catch it, and the saved proxy is restored in the finally block.
            IWebProxy saved = WebRequest.DefaultWebProxy;
            using (var server = new Stub("stubs/updateserver/updateserver.py", "--name PM3 --version 1.0.0.0"))
            using (var closer = new MessageBoxCloser())
            {
                try
                {
                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + server.Port);
                    // Main is private and static in PM3.Program and is invoked through reflection
                    // with the one argument "/v"; the program's own catch handles the resulting
                    // exception, so Invoke returns normally.
                    MethodInfo main = typeof(MainFormView).Assembly.GetType("PM3.Program")
                        .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                    main.Invoke(null, new object[] { new[] { "/v" } });
                }
                finally
                {
                    WebRequest.DefaultWebProxy = saved;
                }

                // Exactly one message box must have appeared, with the fatal error caption.
                Assert.Equal(new[] { PM3.Properties.Resources.ApplicationNameHGPS + " - Fatal Error" }, closer.Captions);
                // The report can reach the server after Main returns, so the test waits for a line
                // starting with the FatalError field and then checks its message is the index out
                // of range one.
                Assert.True(Ui.Until(() => { lock (server.Output) return server.Output.Any(l => l.StartsWith("FatalError=PocketMax3,")); }),
                    "no error report reached the server");
                lock (server.Output)
                    Assert.Contains(server.Output, l => l.Contains("&ErrorMessage=Index was outside the bounds of the array."));
            }
        }

        /// <summary>
        /// The miniV production test runs every step against a miniV stand-in, with each prompt
        /// answered OK and the offered dynamic-gyro retry declined, and ends offering its report;
        /// step 1 passes with the stand-in's MCODE and fails with another. The test's own
        /// two-second step timer is shortened.
        /// </summary>
        [Fact]
        public void MiniVTestRunsThroughEveryStep()
        {
            GPSDatabase db = GPSDatabase.Instance;
            using (var rx = new SocketReceiver("--kind miniv --msgs PSAT/HPR:1,99:1"))
            using (var control = new miniVTestControl(rx.Connection))
            using (Pump.Show(control))
            using (var log = new LogMessagesControlView(rx.Connection))
            using (Pump.Show(log))
            {
                try
                {
                    // The miniv stub kind makes the connection mark the shared database as a miniV
                    // receiver.
                    Assert.True(db.miniV);
                    // timer1 is private; it is fetched through reflection so its step interval can
                    // be cut to 20 ms below.
                    var timer = (System.Windows.Forms.Timer)typeof(miniVTestControl)
                        .GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
                    Label gyro = Ui.Find<Label>(control, "label19");
                    int prompts = 0;
                    bool retryDeclined = false;
                    var answer = new System.Windows.Forms.Timer { Interval = 100 };
                    // Every 100 ms each visible message box, found by its type name, is counted
                    // and answered: OK, except Cancel while the gyro label shows step 10, which is
                    // the retry offer.
                    answer.Tick += delegate
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>()
                            .Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                        {
                            prompts++;
                            bool retry = gyro.Text.StartsWith("10. Dynamic gyro - ");
                            retryDeclined |= retry;
                            box.Controls.OfType<Button>().Single(b => b.Text == (retry ? "Cancel" : "OK")).PerformClick();
                        }
                    };
                    answer.Start();

                    // The name and version boxes are emptied, the subscription code is copied from
                    // the database, and the expected MCODE is 1857, the value the miniv stub
                    // reports.
                    foreach (string box in new[] { "textBoxControlName", "textBoxControllerVersion", "textBoxAppName", "textBoxRxAppVersion" })
                        Ui.Find<TextBox>(control, box).Text = "";
                    Ui.Find<TextBox>(control, "textBoxSubscriptionCode").Text = db.RxSubscriptionValue.ToString();
                    Ui.Find<TextBox>(control, "textBoxMCODE").Text = "1857";
                    Ui.Click(control, "buttonStartTest");
                    Button start = Ui.Find<Button>(control, "buttonStartTest");
                    Button logging = Ui.Find<Button>(log, "buttonLogMessages");
                    // Starting the test starts logging in the log view shown beside it, read from
                    // that view's button label.
                    Assert.True(Ui.Until(() => logging.Text == "Stop"), "the test log did not start");
                    // The interval is checked and cut back to 20 ms on every poll, so a different
                    // interval set by the control during the run is shortened again; the whole run
                    // may take up to 30 s.
                    Assert.True(Ui.Until(() =>
                    {
                        if (timer.Interval != 20)
                            timer.Interval = 20;
                        return start.Text == "Start new miniV Test";
                    }, 30000), "the test did not finish; at: " + prompts + " prompts, " + gyro.Text);
                    Assert.True(Ui.Until(() => logging.Text == "Start"), "the test log did not stop");
                    // The MCODE reply is looked for in the temporary file named after the
                    // receiver's serial number.
                    Assert.Contains("$>JN2KSETUP,MCODE,1857\r\n", File.ReadAllText(Path.GetTempPath() + "miniV_" + db.SerialNumber + ".tmp"));

                    // Nine prompts in all, the gyro retry among them, declined.
                    Assert.Equal(9, prompts);
                    Assert.True(retryDeclined);
                    Label communications = Ui.Find<Label>(control, "label1");
                    Assert.Equal("1. Communications and RxConfig - Pass", communications.Text);
                    Assert.StartsWith("2. Master SNR - OK", Ui.Find<Label>(control, "label2").Text);
                    Assert.StartsWith("4. Heading - ", Ui.Find<Label>(control, "label17").Text);
                    Assert.StartsWith("9. Static gyro - ", Ui.Find<Label>(control, "label18").Text);
                    Assert.StartsWith("10. Dynamic gyro - Failed", gyro.Text);
                    Assert.True(Ui.Find<Button>(control, "button1").Visible);
                    foreach (string command in new[] { "$JATT,T25CAL", "$JATT,TILTCAL", "$JWCONFIG,12,0", "$JWCONFIG,12,1" })
                        Assert.True(rx.Received(command), command + " was not sent");

                    // Another expected MCODE fails step 1; the test is then stopped.
                    gyro.Text = "";
                    // The gyro label was cleared just above so the answer timer does not take the
                    // last run's step 10 text for a retry offer; 1858 differs from the stub's
                    // MCODE, so step 1 must fail.
                    Ui.Find<TextBox>(control, "textBoxMCODE").Text = "1858";
                    Ui.Click(control, "buttonStartTest");
                    Assert.True(Ui.Until(() =>
                    {
                        if (timer.Interval != 20)
                            timer.Interval = 20;
                        return communications.Text.StartsWith("1. Communications and RxConfig - ");
                    }, 30000));
                    // Clicking start again stops the running test once step 1 has a result; the
                    // answer timer is then disposed.
                    Ui.Click(control, "buttonStartTest");
                    answer.Dispose();
                    Assert.Equal("1. Communications and RxConfig - Failed", communications.Text);
                }
                finally
                {
                    // Flags on the shared database that this run may have set are cleared for
                    // later tests.
                    db.bCANRx_ToggleAutoLogging = false;
                    db.ControlVersion = "";
                }
            }
        }
    }

    /// <summary>The stand-in receiver, joined by the program's socket connection (SocketFactory).</summary>
    internal sealed class SocketReceiver : IDisposable
    {
        public readonly Stub Stub;
        public readonly SerialConnection Connection;

        /// <summary>
        /// If connecting times out, the stub process just started is disposed before the exception
        /// is rethrown.
        /// </summary>
        public SocketReceiver(string arguments)
        {
            Stub = new Stub("stubs/receiver/receiver.py", arguments);
            try
            {
                Connection = Stub.Connect();
            }
            catch (TimeoutException)
            {
                Stub.Dispose();
                throw;
            }
        }

        /// <summary>Whether the stand-in has received this command line.</summary>
        public bool Received(string command)
        {
            return Count(command) > 0;
        }

        public int Count(string command)
        {
            // Counts exact lines "<< " + command, under the lock because the stub's output list
            // grows on another thread; "$JI" does not match "<< $JI,1".
            lock (Stub.Output) return Stub.Output.Count(l => l == "<< " + command);
        }

        public void Dispose()
        {
            // The connection is closed before the stub process is disposed.
            Connection.Stream.Close();
            Stub.Dispose();
        }
    }

    /// <summary>
    /// Helpers the tests above share for showing views, clicking, temporary directories and child
    /// test processes.
    /// </summary>
    internal static class Pump
    {
        /// <summary>Shows the view in a window of its own, as the main window shows its tabs.</summary>
        public static Form Show(Control view)
        {
            // DoEvents handles the messages queued by Show, so the view is laid out and loaded
            // before the caller touches it.
            var form = new Form { Size = new System.Drawing.Size(800, 600) };
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Clicks a check box as the user does: it toggles, then raises Click.</summary>
        public static void Click(CheckBox box)
        {
            // OnClick is protected, so it is reached through reflection on Control and invoked on
            // the box itself.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
        }

        public static string TempDir()
        {
            // Eight hex digits of a new Guid give each call its own directory under the system
            // temp path.
            string dir = Path.Combine(Path.GetTempPath(), "pm3tests-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Runs one test of this class in a new test process with stubs/receiver/ptyshim.c built and
        /// preloaded; fails with that process's output when the test fails there.
        /// </summary>
        public static void RunPreloaded(string testName)
        {
            // Walks up from the test assembly's directory until one holds "stubs", then builds the
            // shim there with gcc and -ldl.
            string dir = TempDir();
            string root = Path.GetDirectoryName(typeof(Pump).Assembly.Location);
            while (!Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root);
            string shim = Path.Combine(dir, "ptyshim.so");
            Run("gcc", "-shared -fPIC -o \"" + shim + "\" \"" + Path.Combine(root, "stubs/receiver/ptyshim.c") + "\" -ldl", null, 30000);
            // The entry assembly is the test runner of this process; it is started again under
            // mono on this test assembly, with -noshadow and -noappdomain, limited by -method to
            // the one named test of the terminal test class.
            string runner = Assembly.GetEntryAssembly().Location;
            Run("mono", "\"" + runner + "\" \"" + typeof(Pump).Assembly.Location + "\" -noshadow -noappdomain -method \"" +
                typeof(TerminalLinkLogNtripServerErrorMiniVTests).FullName + "." + testName + "\"", shim, 60000);
            // The directory with the built shim is removed only when both runs succeeded.
            Directory.Delete(dir, true);
        }

        private static void Run(string file, string arguments, string preload, int milliseconds)
        {
            // Standard output and error are redirected and collected so a failure message carries
            // the child's whole output.
            var start = new ProcessStartInfo(file, arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            if (preload != null)
                start.EnvironmentVariables["LD_PRELOAD"] = preload;
            var output = new StringBuilder();
            using (var process = new Process { StartInfo = start })
            {
                // Both events can run on other threads at once, so appends to the shared builder
                // are locked.
                process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                process.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                process.Start();
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                // A process still running after the limit is killed; the second wait lets it
                // finish exiting and its output events drain before ExitCode is read.
                if (!process.WaitForExit(milliseconds))
                    process.Kill();
                process.WaitForExit();
                // Any exit code other than 0 fails the calling test with the tool's name and
                // output.
                lock (output)
                    Assert.True(process.ExitCode == 0, file + " failed:\n" + output);
            }
        }
    }
}
