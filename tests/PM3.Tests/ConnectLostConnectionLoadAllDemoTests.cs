using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CommonCode;
using Xunit;

namespace PM3.Tests
{
    /// <summary>
    /// Connecting (dialog, socket, settings query, quick configuration), a lost connection in full
    /// mode, Load All Controls and the diff type change prompt, and the demo mode's recordings.
    /// </summary>
    public class ConnectLostConnectionLoadAllDemoTests
    {
        private readonly GPSDatabase db = GPSDatabase.Instance;

        /// <summary>
        /// From the program's start: Search over TCP/IP reaches the stand-in receiver, its settings
        /// query fills the database, and Quick Config shows the tabs for that receiver (an R3 on
        /// port B: port U, and the port tabs labelled from port B).
        /// </summary>
        [Fact]
        public void SearchFillsTheDatabaseFromTheSettingsQueryAndQuickConfigShowsItsTabs()
        {
            using (var rx = new Stub("stubs/receiver/receiver.py", "--kind rv3 --diff beacon --serial 4242 --thisport PORTB --baud 38400"))
            using (var closer = new MessageBoxCloser())
            {
                db.runningInDemoMode = false;
                db.JshowMessagesUpdateEnabled = true;
                var main = new MainFormView(false);
                SerialConnection connection = null;
                string found = null;
                string[] tabs = null;
                bool closedButtonsShown = true;

                string result = Drive(main, 40,
                    () =>
                    {
                        ConnectionControlView connect = Shown<ConnectionControlView>();
                        if (connect == null)
                            return false;
                        Ui.Find<ComboBox>(connect, "comboBoxConnectionType").SelectedIndex = 1;
                        Ui.Find<TextBox>(connect, "textBoxIP").Text = "127.0.0.1";
                        Ui.Find<TextBox>(connect, "textBoxPort").Text = rx.Port.ToString();
                        Ui.Click(connect, "buttonSearch");
                        return true;
                    },
                    () =>
                    {
                        // Search again closes the link and takes the launch buttons away; a third
                        // Search connects anew.
                        ConnectionControlView connect = Shown<ConnectionControlView>();
                        if (connect == null || !Ui.Find<Button>(connect, "buttonQuickConfig").Visible)
                            return false;
                        Ui.Click(connect, "buttonSearch");
                        closedButtonsShown = Ui.Find<Button>(connect, "buttonQuickConfig").Visible;
                        Ui.Click(connect, "buttonSearch");
                        return true;
                    },
                    () =>
                    {
                        ConnectionControlView connect = Shown<ConnectionControlView>();
                        if (connect == null || !Ui.Find<Button>(connect, "buttonQuickConfig").Visible)
                            return false;
                        connection = connect.SerialConnection;
                        found = string.Join(" ", db.ControlVersion.Trim(), db.ReceiverEngine, db.DataRxConfig.Thisport,
                            db.SerialNumber, db.DataConfigPortB.iBaudRate, db.DataRxConfig.DiffSource, db.InUseApplicationName);
                        main.BeginInvoke((Action)(() => Ui.Click(connect, "buttonQuickConfig")));
                        return true;
                    },
                    () =>
                    {
                        if (Shown<ConnectionControlView>() != null || !main.Visible)
                            return false;
                        tabs = TabTexts(main);
                        return true;
                    });
                if (connection != null)
                    connection.Stream.Close();

                Assert.Equal("done", result);
                Assert.False(closedButtonsShown, "Search left the launch buttons on a closed link");
                Assert.Equal("R3 1.0.0 DF3 PORTB 4242 38400 BEACON BEACON", found);
                Assert.Equal(new[] { "BT [OTHER]", "SERIAL [THIS]", "PortU", "RX Config", "Terminal", "Link", "Log - Messages", "NTRIP", "About" }, tabs);
                Assert.Empty(closer.Captions);
            }
        }

        /// <summary>
        /// A garbage line, a short reply, a field that is not a number and one out of the integer
        /// range are each dropped, and the lines after them are still parsed.
        /// </summary>
        [Fact]
        public void ParserKeepsGoingAfterMalformedLines()
        {
            db.SerialNumber = 0;
            db.PDOP = 0;
            var rx = new RecordingStream();

            rx.Receive("\u0001\u0002garbage\r\n$>JAPP,A,B\r\n$>JI,abc,1\r\n$>JI,99999999999,1,3,01022024,x,x,1.0Aa01,1.0Ab\r\n");
            rx.Receive("$>JI,4242,1,3,01022024,x,x,1.0Aa01,1.0Ab\r\n$GPGSA,A,3,06,02,26,11,15,01,27,07,21,22,20,,1.7,0.6,0.8*3B\r\n");

            Assert.Equal(4242, db.SerialNumber);
            Assert.Equal(1.7f, db.PDOP);

            // A line that ends in a doubled CR still ends there, so the next line is parsed.
            rx.Receive("$>JI,4343,1,3,01022024,x,x,1.0Aa01,1.0Ab\r\r\n$GPGSA,A,3,06,02,26,11,15,01,27,07,21,22,20,,2.7,0.6,0.8*3B\r\n");
            Assert.Equal(4343, db.SerialNumber);
            Assert.Equal(2.7f, db.PDOP);
        }

        /// <summary>
        /// Bytes that do not fit behind the stored ones push out just as many of the oldest.
        /// </summary>
        [Fact]
        public void FullBufferDropsTheOldestBytesForNewOnes()
        {
            var buffer = new ByteBuffer();
            byte[] old = Enumerable.Range(0, buffer.BufferSize).Select(i => (byte)(i % 251)).ToArray();
            buffer.Add(old, old.Length);
            buffer.Add(new byte[] { 7, 8, 9 }, 3);

            byte[] kept = buffer.SubBytes(0);
            Assert.Equal(buffer.BufferSize, kept.Length);
            Assert.Equal(old.Skip(3).Concat(new byte[] { 7, 8, 9 }), kept);
        }

        /// <summary>
        /// In full mode, when the receiver falls silent the required messages are asked for again
        /// after 3 s and the Receiver Disconnected dialog opens after 15 s; it closes by itself when
        /// data comes again, Ignore stops it coming back, and Re-Connect closes the link and returns
        /// to the connection dialog. (The main window's one-second check runs every 100 ms here.)
        /// </summary>
        [Fact]
        public void SilentReceiverIsAskedAgainThenTheDisconnectedDialogOffersIgnoreAndReConnect()
        {
            var rx = new SilentStream();
            db.runningInDemoMode = false;
            db.LoggingData = false;
            var main = new MainFormView(false);
            PresenterTimer(main).Interval = 100;
            var seen = new List<string>();
            var ignoredAt = Stopwatch.StartNew();

            string result = Drive(main, 40,
                () => Advanced(main, rx.Connection),
                () =>
                {
                    if (Shown<ConnectionControlView>() != null || !main.Visible)
                        return false;
                    lock (rx.Lines) rx.Lines.Clear();
                    rx.Silence = TimeSpan.FromSeconds(4);
                    return true;
                },
                () =>
                {
                    lock (rx.Lines)
                        if (!rx.Lines.Contains("$JBIN,1,1"))
                            return false;
                    seen.Add(Shown<ConnectionTimeoutControlView>() == null ? "asked again" : "dialog too early");
                    rx.Silence = TimeSpan.FromSeconds(16);
                    return true;
                },
                () =>
                {
                    if (Shown<ConnectionTimeoutControlView>() == null)
                        return false;
                    seen.Add("dialog");
                    rx.Silence = TimeSpan.FromSeconds(1);
                    return true;
                },
                () =>
                {
                    if (Shown<ConnectionTimeoutControlView>() != null)
                        return false;
                    seen.Add("closed on data");
                    rx.Silence = TimeSpan.FromSeconds(16);
                    return true;
                },
                () =>
                {
                    ConnectionTimeoutControlView dialog = Shown<ConnectionTimeoutControlView>();
                    if (dialog == null)
                        return false;
                    main.BeginInvoke((Action)(() => Ui.Click(dialog, "buttonIgnore")));
                    return true;
                },
                () =>
                {
                    if (Shown<ConnectionTimeoutControlView>() != null)
                        return false;
                    ignoredAt.Restart();
                    return true;
                },
                () =>
                {
                    // Still silent: the dialog stays away for 1.5 s (15 checks).
                    bool back = Shown<ConnectionTimeoutControlView>() != null;
                    if (!back && ignoredAt.ElapsedMilliseconds < 1500)
                        return false;
                    seen.Add(!back && rx.IgnoreTimeout ? "ignored" : "dialog back");
                    rx.IgnoreTimeout = false;
                    return true;
                },
                () =>
                {
                    ConnectionTimeoutControlView dialog = Shown<ConnectionTimeoutControlView>();
                    if (dialog == null)
                        return false;
                    main.BeginInvoke((Action)(() => Ui.Click(dialog, "buttonReConnect")));
                    return true;
                },
                () =>
                {
                    ConnectionControlView connect = Shown<ConnectionControlView>();
                    if (connect == null)
                        return false;
                    seen.Add(rx.Closed ? "link closed, connection dialog" : "connection dialog");
                    main.BeginInvoke((Action)connect.Close);
                    return true;
                });
            db.runningInFullPocketMax = false;

            Assert.Equal("done", result);
            Assert.Equal(new[] { "asked again", "dialog", "closed on data", "ignored", "link closed, connection dialog" }, seen);
        }

        /// <summary>
        /// Load All Controls in the File menu brings back the tabs the user closed, in their
        /// places; a change of the diff type in use asks to refresh the tabs, and Yes adds the tabs
        /// of the new type. (The main window's one-second check runs every 100 ms here.)
        /// </summary>
        [Fact]
        public void LoadAllControlsReAddsClosedTabsAndADiffTypeChangeAsksToRefreshThem()
        {
            var rx = new RecordingStream();
            db.runningInDemoMode = false;
            db.LoggingData = false;
            var main = new MainFormView(false);
            PresenterTimer(main).Interval = 100;
            string[] loaded = null, closed = null, reloaded = null, refreshed = null;
            string question = null;

            string result = Drive(main, 40,
                () =>
                {
                    if (Shown<ConnectionControlView>() == null)
                        return false;
                    rx.Receive("$PSAT,RTKSTAT,DIF,SBAS,(L1),(8),1.0,0.0\r\n");
                    return Advanced(main, rx.Connection);
                },
                () =>
                {
                    if (Shown<ConnectionControlView>() != null || !main.Visible)
                        return false;
                    loaded = TabTexts(main);
                    CloseTab(main, "Satellites");
                    CloseTab(main, "Log - Messages");
                    closed = TabTexts(main);
                    main.Menu.MenuItems[0].MenuItems.Cast<MenuItem>().Single(m => m.Text == "Load All Controls").PerformClick();
                    reloaded = TabTexts(main);
                    rx.Receive("$PSAT,RTKSTAT,DIF,BEACON,(L1),(8),1.0,0.0\r\n");
                    return true;
                },
                () =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                    if (box == null)
                        return false;
                    question = box.Text;
                    box.Controls.OfType<Button>().Single(b => b.Text == "Yes").PerformClick();
                    return true;
                },
                () =>
                {
                    if (!TabTexts(main).Contains("Beacon - Tune"))
                        return false;
                    refreshed = TabTexts(main);
                    return true;
                });
            db.runningInFullPocketMax = false;

            Assert.Equal("done", result);
            Assert.Contains("SBAS", loaded);
            Assert.Equal(loaded.Where(t => t != "Satellites" && t != "Log - Messages"), closed);
            Assert.Equal(loaded, reloaded);
            Assert.Equal("Diff Type Change", question);
            Assert.Contains("Beacon - Status", refreshed);
        }

        /// <summary>
        /// A recording in the Log tab's form, replayed through FileStreamFactory, sets the
        /// position and the time, and plays again from its start when it ends.
        /// </summary>
        [Fact]
        public void ReplayedRecordingSetsPositionAndTimeAndLoops()
        {
            string file = Path.GetTempFileName();
            var recording = new List<byte>();
            recording.AddRange(Stamped("16:00:00.00", Frames.Bin1(51.0421, -114.0719, 1045.5f, 2449, 345600.0)));
            recording.AddRange(Stamped("16:00:00.40", Frames.Bin1(51.0431, -114.0709, 1046.5f, 2449, 345600.4)));
            File.WriteAllBytes(file, recording.ToArray());
            db.Latitude = 0;

            var factory = new FileStreamFactory();
            factory.SetConnection(1, file);
            SerialConnection connection = factory.GetSerialConnection();
            bool connected = false;
            connection.Stream.Connected += delegate { connected = true; };
            // Each position in turn with its time of week, as they change.
            var fixes = new List<string>();
            var readers = new HashSet<Thread>();
            try
            {
                connection.Stream.Open();
                var clock = Stopwatch.StartNew();
                double latitude = 0;
                while (fixes.Count < 3 && clock.ElapsedMilliseconds < 5000)
                {
                    if (db.Latitude != latitude)
                    {
                        Thread.Sleep(20);   // the rest of the frame is parsed by then
                        latitude = db.Latitude;
                        fixes.Add(latitude.ToString("0.0000") + " " + db.Longitude.ToString("0.0000") + " " + db.GPSTimeOfWeek.ToString("0.0"));
                    }
                    Thread.Sleep(5);
                }

                // A quick reconnect, here to an unstamped recording, leaves one reader: the one the
                // second Open starts.
                connection.Stream.Close();
                File.WriteAllText(file, "$GPZDA,160000.00,13,12,2026,00,00\r\n");
                connection.Stream.NewSerialDataReceived += delegate { lock (readers) readers.Add(Thread.CurrentThread); };
                connection.Stream.Open();
                Thread.Sleep(1000);
            }
            finally
            {
                connection.Stream.Close();
                File.Delete(file);
            }

            Assert.True(connected);
            Assert.Equal(new[] { "51.0421 -114.0719 345600.0", "51.0431 -114.0709 345600.4", "51.0421 -114.0719 345600.0" }, fixes);
            lock (readers) Assert.Single(readers);
        }

        /// <summary>
        /// The connection dialog's Demo Mode with the built-in demo file plays a receiver's
        /// settings and position: the R1 control version (so ports A and B only), port A, the
        /// SBAS diff source.
        /// </summary>
        [Fact]
        public void BuiltInDemoPlaysTheRecordedReceiver()
        {
            using (var connect = new ConnectionControlView())
            {
                db.Latitude = 0;
                connect.Show();
                Ui.Click(connect, "buttonDemo");
                Ui.Click(connect, "buttonDemoFileOK");
                try
                {
                    var clock = Stopwatch.StartNew();
                    while (!(db.bValidJVersion && db.bValidJNP && db.Latitude != 0) && clock.ElapsedMilliseconds < 5000)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    Assert.True(Ui.Find<Button>(connect, "buttonGoToPocketMAX").Visible);
                    Assert.Equal("R1.0.0 PORTA SBAS", string.Join(" ", db.ControlVersion.Trim(), db.DataRxConfig.Thisport, db.DataRxConfig.DiffSource));
                    Assert.Equal(51.08, db.Latitude, 2);
                }
                finally
                {
                    connect.SerialConnection.Stream.Close();
                }
            }
        }

        /// <summary>A recording that can't be read gives the program's own message and no connection.</summary>
        [Fact]
        public void UnreadableRecordingShowsTheProgramsMessage()
        {
            var factory = new FileStreamFactory();
            factory.SetConnection(1, Path.GetTempPath());
            SerialConnection connection = factory.GetSerialConnection();
            bool connected = false;
            connection.Stream.Connected += delegate { connected = true; };
            try
            {
                using (var closer = new MessageBoxCloser())
                {
                    connection.Stream.Open();

                    Assert.Equal(new[] { "" }, closer.Captions);
                }
                Assert.False(connected);
                Assert.False(db.runningInDemoMode);
            }
            finally
            {
                connection.Stream.Close();
            }
        }

        /// <summary>
        /// A connection that says how long its receiver has been silent. Close is recorded, and
        /// after it no silence is reported, as the program's streams reset their timer.
        /// </summary>
        private sealed class SilentStream : RecordingStream, ISerialStream
        {
            public TimeSpan Silence;
            public bool Closed;

            public new TimeSpan TimeSinceDataReceived
            {
                get { return Closed ? TimeSpan.Zero : Silence; }
            }

            public new void Close()
            {
                Closed = true;
            }
        }

        /// <summary>The one-second timer of the main window's presenter (the target of its events).</summary>
        private static System.Windows.Forms.Timer PresenterTimer(MainFormView main)
        {
            object presenter = ((Delegate)typeof(MainFormView).GetField("ExitMenuClick", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main)).Target;
            return (System.Windows.Forms.Timer)presenter.GetType().GetField("timer1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(presenter);
        }

        /// <summary>
        /// In the connection dialog, takes the given connection as Search leaves one (TCP/IP
        /// chosen) and clicks Advanced.
        /// </summary>
        private static bool Advanced(MainFormView main, SerialConnection connection)
        {
            ConnectionControlView connect = Shown<ConnectionControlView>();
            if (connect == null)
                return false;
            Ui.Find<ComboBox>(connect, "comboBoxConnectionType").SelectedIndex = 1;
            connect.SerialConnection = connection;
            connect.ShowControlButtons();
            main.BeginInvoke((Action)(() => Ui.Click(connect, "buttonGoToPocketMAX")));
            return true;
        }

        /// <summary>
        /// Runs the program's message loop, calling the first step on every tick until it returns
        /// true, then the next; ends the loop after the last step, or at the time limit whatever is
        /// open. Steps post what opens a modal dialog, so the tick returns first (Mono does not
        /// tick a timer again while its handler runs).
        /// </summary>
        private static string Drive(MainFormView main, int seconds, params Func<bool>[] steps)
        {
            int step = 0;
            bool ending = false;
            string result = "done";
            var clock = Stopwatch.StartNew();
            var user = new System.Windows.Forms.Timer { Interval = 100 };
            user.Tick += delegate
            {
                if (clock.Elapsed.TotalSeconds > seconds)
                {
                    // Until the loop ends: no more checks by the main window, every dialog closed.
                    if (result == "done")
                        result = step < steps.Length ? "timed out at step " + step : "the program did not end";
                    PresenterTimer(main).Interval = int.MaxValue;
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != main).ToList())
                        form.Dispose();
                    Application.ExitThread();
                }
                else if (step < steps.Length)
                {
                    if (steps[step]())
                        step++;
                }
                else if (!main.IsDisposed && !ending)
                {
                    // After the last step, unless that ended the program.
                    ending = true;
                    main.BeginInvoke((Action)Application.ExitThread);
                }
            };
            user.Start();
            Application.Run(main);
            user.Dispose();
            // The program would end here; its main window's check must not run on into other tests.
            PresenterTimer(main).Dispose();
            if (!main.IsDisposed)
                main.Dispose();
            return result;
        }

        private static T Shown<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
        }

        private static string[] TabTexts(MainFormView main)
        {
            return Ui.Find<TabControl>(main, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
        }

        /// <summary>Selects the tab and clicks the close button of the view on it.</summary>
        private static void CloseTab(MainFormView main, string text)
        {
            TabControl tabs = Ui.Find<TabControl>(main, "tabControl1");
            TabPage page = tabs.TabPages.Cast<TabPage>().Single(p => p.Text == text);
            tabs.SelectedTab = page;
            Ui.Click(page.Controls[0], "buttonClose");
        }

        /// <summary>A message as the Log tab writes it with time stamps.</summary>
        private static byte[] Stamped(string time, byte[] message)
        {
            return Encoding.ASCII.GetBytes("<DateTime>2026-12-13 " + time + "</DateTime>,").Concat(message).ToArray();
        }
    }
}
