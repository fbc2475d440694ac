using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CommonCode;
using Xunit;

namespace PM3.Tests
{
    /// <summary>
    /// Port setup and receiver configuration saved to the receiver, a profile loaded into it, and
    /// the save-settings dialog the main window closes through, each against the stand-in receiver
    /// over a socket.
    /// </summary>
    public class SettingsSaveLoadTests
    {
        private readonly GPSDatabase db = GPSDatabase.Instance;

        /// <summary>
        /// A rate and the baud rate changed in the port B grid reach the receiver when the
        /// save-settings dialog saves; the re-query then shows them as the port's current values.
        /// </summary>
        [Fact]
        public void PortChangesReachTheReceiverOnSave()
        {
            using (var rx = new Stub("stubs/receiver/receiver.py", "--kind rv3"))
            using (var link = new ReceiverLink(rx))
            using (Form form = TabWindow())
            {
                var view = new SetupPortBControlView { Dock = DockStyle.Fill };
                form.Controls.Add(view);
                form.Show();
                Assert.Equal("$GPGSA Off/Off", Ui.Row(view, "$GPGSA"));

                Edit(view, "$GPGSA", "5 Hz");
                Edit(view, "Baud Rate", "38400");
                Assert.Equal("$GPGSA Off/5 Hz", Ui.Row(view, "$GPGSA"));

                using (var dialog = new SaveSettingsControlView(link.Connection))
                {
                    dialog.Show();
                    Ui.Click(dialog, "buttonSave");
                    Assert.Equal(FormDialogResult.Close, dialog.FormDialogResult);
                }

                link.WaitFor("  * PORTB GPGSA: 0.0 -> 5.0", "  * PORTB baud: 19200 -> 38400", "  * saved");
                Assert.Equal("$GPGSA 5 Hz/5 Hz", Pumped(() => Ui.Row(view, "$GPGSA"), "$GPGSA 5 Hz/5 Hz"));
                Assert.Equal("Baud Rate 38400/38400", Ui.Row(view, "Baud Rate"));

                // Under a culture with a decimal comma a fractional rate still goes out as "0.5".
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                try
                {
                    Thread.CurrentThread.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
                    Edit(view, "$GPGLL", "2 sec");
                    link.Connection.Configurator.WriteOutReceiverConfig();
                    link.WaitFor("  * PORTB GPGLL: 0.0 -> 0.5");
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                    CultureInfo.DefaultThreadCurrentCulture = null;
                }
            }
        }

        /// <summary>
        /// Differential source, mask, smoothing and a mode edited in the receiver tab, and a
        /// differential type unticked, are what the configurator writes to the receiver.
        /// </summary>
        [Fact]
        public void ReceiverTabChangesReachTheReceiver()
        {
            using (var rx = new Stub("stubs/receiver/receiver.py", "--kind plain"))
            using (var link = new ReceiverLink(rx))
            using (Form form = TabWindow())
            {
                var view = new ReceiverConfigControlView(link.Connection) { Dock = DockStyle.Fill };
                form.Controls.Add(view);
                form.Show();
                Assert.Equal("Elevation Mask 5/5", Ui.Row(view, "Elevation Mask"));

                Edit(view, "Diff Source", "NONE");
                Edit(view, "Elevation Mask", "12");
                Edit(view, "Smoothing Time", "LONG900");
                Edit(view, "Forest Mode", "YES");
                // A click sets CheckState; Mono raises CheckStateChanged only for that, not for Checked.
                Ui.Find<CheckBox>(view, "checkBoxROX").CheckState = CheckState.Unchecked;
                Assert.Equal("Elevation Mask 5/12", Ui.Row(view, "Elevation Mask"));

                link.Connection.Configurator.WriteOutReceiverConfig();

                link.WaitFor("  * diff: WAAS -> NONE", "  * mask: 5 -> 12", "  * smooth: SHORT300 -> LONG900",
                    "<< $JMODE,FOREST,YES", "<< $JDIFFX,EXCLUDE,ROX");
            }
        }

        /// <summary>
        /// A profile is sent line by line, its comment lines skipped and its wait lines waited
        /// out, and then the receiver is queried again.
        /// </summary>
        [Fact]
        public void LoadProfileSendsTheLinesThenRequeries()
        {
            string profile = Path.GetTempFileName();
            File.WriteAllText(profile, "; a saved profile\r\n$JMASK,12\r\nWAIT,1S\r\n$JAGE,600\r\n");
            try
            {
                using (var rx = new Stub("stubs/receiver/receiver.py", "--kind plain"))
                using (var link = new ReceiverLink(rx))
                using (var dialog = new LoadConfigControlView(link.Connection))
                {
                    string shown = null;
                    var user = new System.Windows.Forms.Timer { Interval = 200 };
                    user.Tick += delegate
                    {
                        if (!Ui.Find<Button>(dialog, "buttonClose").Enabled)
                            return;
                        user.Stop();
                        shown = Ui.Find<TextBox>(dialog, "textBoxFileData").Text;
                        Ui.Click(dialog, "buttonClose");
                    };
                    dialog.Start(profile);
                    user.Start();
                    dialog.ShowDialog();
                    user.Dispose();

                    Assert.Equal("$JMASK,12\r\nWaiting 1 seconds...\r\n$JAGE,600\r\n", shown);
                    Assert.Equal(FormDialogResult.Close, dialog.FormDialogResult);
                    string[] received = Received(rx);
                    Assert.DoesNotContain(received, l => l.Contains("a saved profile"));
                    InOrder(received, "<< $JMASK,12", "<< $JAGE,600", "<< $JNP");
                    Assert.Equal("12", db.OriginalRxConfig.MaskAngle);
                    Assert.Equal("600", db.OriginalRxConfig.MaxDiffAge);
                }
            }
            finally
            {
                File.Delete(profile);
            }
        }

        /// <summary>
        /// Under a culture with a decimal comma, the receiver's approximate position goes into a
        /// saved profile as the receiver gave it, with points.
        /// </summary>
        [Fact]
        public void ProfileKeepsThePositionUnderACommaCulture()
        {
            var rx = new RecordingStream();
            string profile = Path.GetTempFileName();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                rx.Receive("$>JPOS,51.0421,-114.0719\r\n");
                db.WriteOutConfigToFile(profile);

                Assert.Equal("$JPOS,51.0421,-114.0719", File.ReadAllLines(profile).Single(l => l.StartsWith("$JPOS")));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(profile);
            }
        }

        /// <summary>
        /// From the program's start: Exit and the close box each open the save-settings dialog;
        /// Cancel keeps the main window, Disconnect gives the port its original rates back, closes
        /// the link and returns to the connection dialog, and closing that ends the program.
        /// </summary>
        [Fact]
        public void ExitAndCloseBoxGoThroughTheSaveDialog()
        {
            using (var rx = new Stub("stubs/receiver/receiver.py", "--kind plain --msgs GPGGA:1,GPGSA:5"))
            using (var closer = new MessageBoxCloser())
            {
                db.runningInDemoMode = false;
                db.LoggingData = false;
                var main = new MainFormView(false);
                int step = 0;
                var seen = new System.Collections.Generic.List<string>();
                var clock = Stopwatch.StartNew();
                // Each action is posted, so the tick returns before a dialog's modal loop starts
                // (Mono does not tick a timer again while its handler runs).
                Action<Action> act = a => main.BeginInvoke(a);
                var user = new System.Windows.Forms.Timer { Interval = 200 };
                user.Tick += delegate
                {
                    var connect = Application.OpenForms.OfType<ConnectionControlView>().FirstOrDefault(f => f.Visible);
                    var save = Application.OpenForms.OfType<SaveSettingsControlView>().FirstOrDefault(f => f.Visible);
                    if (clock.Elapsed.TotalSeconds > 60)
                    {
                        user.Stop();
                        seen.Add("timed out at step " + step);
                        act(Application.ExitThread);
                        return;
                    }
                    switch (step)
                    {
                        case 0 when connect != null:
                            step = 1;
                            Ui.Find<ComboBox>(connect, "comboBoxConnectionType").SelectedIndex = 1;
                            Ui.Find<TextBox>(connect, "textBoxIP").Text = "127.0.0.1";
                            Ui.Find<TextBox>(connect, "textBoxPort").Text = rx.Port.ToString();
                            Ui.Click(connect, "buttonSearch");
                            break;
                        case 1 when connect != null && Ui.Find<Button>(connect, "buttonGoToPocketMAX").Visible
                                                    && Ui.Find<Button>(connect, "buttonGoToPocketMAX").Enabled:
                            step = 2;
                            act(() => Ui.Click(connect, "buttonGoToPocketMAX"));
                            break;
                        case 2 when connect == null && main.Visible:
                            step = 3;
                            act(() =>
                            {
                                main.Menu.MenuItems[0].MenuItems.Cast<MenuItem>().Single(m => m.Text == "Exit").PerformClick();
                                seen.Add(main.IsDisposed ? "closed" : main.Visible ? "main kept" : "main hidden");
                            });
                            break;
                        case 3 when save != null:
                            step = 4;
                            seen.Add("dialog");
                            act(() => Ui.Click(save, "buttonCancel"));
                            break;
                        case 4 when save == null && main.Visible && seen.Count == 2:
                            step = 5;
                            act(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                                .Invoke(main.Controls.Find("pictureBoxClose", false).Single(), new object[] { EventArgs.Empty }));
                            break;
                        case 5 when save != null:
                            step = 6;
                            seen.Add("dialog");
                            act(() => Ui.Click(save, "buttonDisconnect"));
                            break;
                        case 6 when connect != null:
                            step = 7;
                            seen.Add(main.Visible ? "main shown" : "connection dialog");
                            act(connect.Close);
                            break;
                    }
                };
                user.Start();
                Application.Run(main);
                user.Dispose();
                db.runningInFullPocketMax = false;

                Assert.Equal(new[] { "dialog", "main kept", "dialog", "connection dialog" }, seen);
                Assert.True(main.IsDisposed);
                Assert.Empty(closer.Captions);
                // Disconnect turns the program's messages off, restores the port's rates, then
                // closes the link.
                WaitFor(rx, "disconnected: ");
                InOrder(Received(rx), "<< $JASC,GPGSA,0", "<< $JASC,GPGSA,5,PORTA", "disconnected: ");
            }
        }

        /// <summary>
        /// Edits a grid row as the user does: selects it, picks or types the value in the editor
        /// under the grid (which must not be covered by the grid), and leaves the row.
        /// </summary>
        private static void Edit(Control view, string label, string value)
        {
            ListView list = Ui.Find<ListView>(view, "listView1");
            ListViewItem row = list.Items.Cast<ListViewItem>().Single(i => i.Text == label);
            row.Selected = true;
            ComboBox combo = Ui.Find<ComboBox>(view, "comboBox1");
            Control editor = combo.Visible ? (Control)combo : Ui.Find<TextBox>(view, "textBox1");
            Assert.False(list.RectangleToScreen(list.ClientRectangle).IntersectsWith(editor.RectangleToScreen(editor.ClientRectangle)),
                "the editor of " + label + " is hidden under the grid");
            if (combo.Visible)
            {
                int index = combo.Items.IndexOf(value);
                Assert.True(index >= 0, label + " does not offer " + value);
                combo.SelectedIndex = index;
            }
            else
            {
                Ui.Find<TextBox>(view, "textBox1").Text = value;
            }
            row.Selected = false;
        }

        /// <summary>A window the size of the main window's tab page, to show one tab in.</summary>
        private static Form TabWindow()
        {
            return new Form { ClientSize = new System.Drawing.Size(693, 474) };
        }

        /// <summary>Lets the view's refresh timer run until read() gives expected, at most 5 s.</summary>
        private static string Pumped(Func<string> read, string expected)
        {
            Ui.Until(() => read() == expected, 5000);
            return read();
        }

        private static string[] Received(Stub rx)
        {
            lock (rx.Output) return rx.Output.ToArray();
        }

        /// <summary>Waits up to 5 s for the stand-in to print lines starting with each of these.</summary>
        private static void WaitFor(Stub rx, params string[] lines)
        {
            Func<string[]> missing = () => lines.Where(l => !Received(rx).Any(r => r.StartsWith(l))).ToArray();
            var clock = Stopwatch.StartNew();
            while (missing().Any() && clock.ElapsedMilliseconds < 5000)
                Thread.Sleep(50);
            Assert.Empty(missing());
        }

        /// <summary>Asserts the stand-in printed lines starting with these, in this order.</summary>
        private static void InOrder(string[] received, params string[] lines)
        {
            int at = -1;
            foreach (string line in lines)
            {
                int next = Array.FindIndex(received, at + 1, r => r.StartsWith(line));
                Assert.True(next > at, "\"" + line + "\" does not follow in what the stand-in received");
                at = next;
            }
        }

        /// <summary>
        /// A socket connection to the stand-in receiver, made the way the connection dialog makes
        /// it: the factory's connection, opened, its settings queried, stored as the receiver's
        /// original ones, and the quick-configuration mode set.
        /// </summary>
        private sealed class ReceiverLink : IDisposable
        {
            public readonly SerialConnection Connection;
            private readonly Stub rx;

            public ReceiverLink(Stub rx)
            {
                this.rx = rx;
                GPSDatabase db = GPSDatabase.Instance;
                db.runningInDemoMode = false;
                db.runningInFullPocketMax = false;
                db.LoggingData = false;

                Connection = rx.Connect();

                db.StoreOriginalReceiverConfig();
                db.JshowMessagesUpdateEnabled = true;
            }

            public void WaitFor(params string[] lines)
            {
                SettingsSaveLoadTests.WaitFor(rx, lines);
            }

            public void Dispose()
            {
                Connection.Stream.Close();
            }
        }
    }
}
