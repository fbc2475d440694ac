/*
 * Runs the full program's Position, Satellites, Precision and Plot views against one receiver
 * script shared by the whole class through an xUnit class fixture, so every test uses the same
 * connection and the GPSDatabase singleton it fills. Each test hosts its view in a form from Show,
 * then reads grid rows, text boxes, LED images and painted panels and compares them with the fixed
 * position in VectorReceiverConnection or with values held in GPSDatabase. UnitChoices brackets
 * the tests that depend on unit choices: it sets the five stored indices to zero first and puts
 * the earlier ones back on dispose, so no test sees another's choices.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommonCode;
using Microsoft.Win32;
using Xunit;

namespace PM3.Tests
{
    /// <summary>
    /// The stand-in receiver as a vector receiver (GLONASS authorised, SBAS differential) at a
    /// position of the tests' own, joined by socket as the connection dialog joins it and set
    /// up for the full program as its Advanced button does.
    /// </summary>
    public sealed class VectorReceiverConnection : IDisposable
    {
        /// <summary>
        /// The same position is passed to the script as arguments; the position tests accept
        /// readings within 0.0001° of these values and heights within 10 m.
        /// </summary>
        public const double Latitude = 45.5, Longitude = -75.25, Height = 100;
        internal readonly Stub Receiver;
        public readonly SerialConnection Connection;

        public VectorReceiverConnection()
        {
            Receiver = new Stub("stubs/receiver/receiver.py", "--kind vector --lat 45.5 --lon -75.25 --height 100");
            // Connecting waits for the script to print "listening on"; the assertion fails with
            // its message otherwise.
            Assert.True(Ui.Until(() => Said("listening on"), 5000), "the receiver does not listen");
            Connection = Receiver.Connect();

            // These flags are set on the shared singleton and persist across every test in the
            // class; Dispose resets only runningInFullPocketMax.
            GPSDatabase db = GPSDatabase.Instance;
            db.StoreOriginalReceiverConfig();
            db.runningInFullPocketMax = true;
            db.OperatingInConfigMinMode = false;
            Connection.Configurator.SetupRequiredMessages(false);
            db.JshowMessagesUpdateEnabled = false;
        }

        /// <summary>
        /// Substring match over every line the receiver has printed so far, so once a text has
        /// appeared the check stays true for the rest of the class.
        /// </summary>
        internal bool Said(string text)
        {
            // Output is read under a lock on the list itself, so the scan does not run while other
            // code holding that lock changes it.
            lock (Receiver.Output) return Receiver.Output.Any(line => line.Contains(text));
        }

        public void Dispose()
        {
            // The connection's stream is closed before the receiver is disposed.
            Connection.Stream.Close();
            GPSDatabase.Instance.runningInFullPocketMax = false;
            Receiver.Dispose();
        }
    }

    /// <summary>The full program's monitoring tabs against the stand-in receiver.</summary>
    public class PositionSatellitesPrecisionPlotTests : IClassFixture<VectorReceiverConnection>
    {
        /// <summary>
        /// xUnit creates the fixture once per class and passes the same instance to each test's
        /// constructor, disposing it after the last test.
        /// </summary>
        private readonly VectorReceiverConnection rx;
        private readonly GPSDatabase db = GPSDatabase.Instance;

        public PositionSatellitesPrecisionPlotTests(VectorReceiverConnection receiver)
        {
            rx = receiver;
        }

        /// <summary>
        /// Position tab: date, time, position, height, speed, HDOP, satellites used, differential
        /// status and age and the lights come from the receiver; the clock, DMS, height, speed and
        /// precision choices made in the grid's editor convert the rows and stay in the registry,
        /// from where the tab opened again (or the program restarted) reads them.
        /// </summary>
        [Fact]
        public void PositionTabShowsTheFixInTheUnitsChosenAndKeepsTheChoices()
        {
            using (new UnitChoices(0, 0, 0, 0, 0))
            {
                // Show adds only the view, so Controls[0] is the view itself.
                using (Form form = Show(new PositionControlView(rx.Connection)))
                {
                    Control view = form.Controls[0];
                    // A fix counts as shown once Sats Used is not "0" and Date is non-empty.
                    Assert.True(Ui.Until(() => Cell(view, "Sats Used", 1) != "0" && Cell(view, "Date", 1) != "", 5000), "no fix shown");

                    // Only Latitude is chosen, yet the assertion below expects Longitude to show
                    // DDD too, so one DMS choice drives both rows.
                    Choose(view, "Time", "UTC");
                    Choose(view, "Latitude", "DDD");
                    Choose(view, "Height", "ft");
                    Choose(view, "Speed", "km/h");
                    Choose(view, "Precision", "2σ (95%)");
                    Ui.For(600);

                    // Column 1 holds the value and column 2 the unit; date and time are joined and
                    // parsed as "yyyy/MM/dd HH:mm:ss".
                    DateTime utc = DateTime.ParseExact(Cell(view, "Date", 1) + " " + Cell(view, "Time", 1), "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
                    // The shown UTC time may lag the test's clock by up to 5 s or lead it by up to
                    // 2 s.
                    Assert.InRange((DateTime.UtcNow - utc).TotalSeconds, -2, 5);
                    Assert.Equal(new[] { "UTC", "DDD", "DDD", "ft", "km/h", "2σ (95%)" },
                        new[] { "Time", "Latitude", "Longitude", "Height", "Speed", "Precision" }.Select(r => Cell(view, r, 2)));
                    Assert.InRange(Number(view, "Latitude"), VectorReceiverConnection.Latitude - 0.0001, VectorReceiverConnection.Latitude + 0.0001);
                    Assert.InRange(Number(view, "Longitude"), VectorReceiverConnection.Longitude - 0.0001, VectorReceiverConnection.Longitude + 0.0001);
                    // In feet: (100 − 10) × 3.28084 = 295.28 to (100 + 10) × 3.28084 = 360.89.
                    Assert.InRange(Number(view, "Height"), (VectorReceiverConnection.Height - 10) * 3.28084, (VectorReceiverConnection.Height + 10) * 3.28084);
                    Assert.InRange(Number(view, "Speed"), 0, 5);
                    Assert.InRange(Number(view, "Precision"), 0.001, 100);
                    Assert.InRange(Number(view, "HDOP"), 0.1, 10);
                    Assert.InRange(Number(view, "Sats Used"), 4, 40);
                    Assert.Equal("SBAS", Cell(view, "Diff Used", 1));
                    Assert.Equal("DGPS", Cell(view, "Diff Status", 1));
                    Assert.InRange(Number(view, "Diff Age"), 0, 30);
                    Assert.Equal("green, green, green, green", string.Join(", ",
                        new[] { "pictureBoxCommsLED", "pictureBoxGPSLED", "pictureBoxDiffLED", "pictureBoxHeadingLED" }
                            .Select(name => Light(Ui.Find<PictureBox>(view, name)))));
                }

                // The stored indices follow the choices above: UTC 1, DDD 2, ft 1, km/h 1, 2σ 2,
                // in the order clock, DMS, height, speed, precision.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\DorviVo\PocketMax3"))
                    Assert.Equal(new object[] { 1, 2, 1, 1, 2 },
                        new[] { "ClockTypeIndex", "DMSTypeIndex", "HeightTypeIndex", "SpeedTypeIndex", "PrecisionTypeIndex" }.Select(n => key.GetValue(n)));
                // A fresh view over the same connection must show the stored units without any
                // choice being made on it.
                using (Form form = Show(new PositionControlView(rx.Connection)))
                    Assert.Equal(new[] { "UTC", "DDD", "ft", "km/h", "2σ (95%)" },
                        new[] { "Time", "Latitude", "Height", "Speed", "Precision" }.Select(r => Cell(form.Controls[0], r, 2)));
            }
        }

        /// <summary>
        /// Satellites tab: the sky plot draws GPS, GLONASS and SBAS satellites, the SNR bars carry
        /// the tracked GPS and SBAS PRNs and, GLONASS being authorised, the GLONASS ones; on a
        /// vector receiver the antenna buttons switch the receiver between its antennas.
        /// </summary>
        [Fact]
        public void SatellitesTabPlotsTheSkyAndSwitchesTheVectorAntenna()
        {
            using (Form form = Show(new SatellitesControlView(rx.Connection)))
            {
                Control view = form.Controls[0];
                Assert.True(Ui.Until(() => Ui.Find<TextBox>(view, "textBoxGNSSTracked").Text != "0" && Headers(view, "vProgressBarGPS", 1, 12).Length > 0, 5000), "no satellites shown");
                Ui.For(1100);

                // Takes the first 16 PRN slots and drops empty (zero) ones; PRNs below 64 belong
                // on bars 1–12 and PRNs from 120 up on bars 13–16, and values between are not
                // checked here.
                int[] prns = db.PRN.Take(16).Where(p => p > 0).ToArray();
                Assert.Equal(prns.Where(p => p < 64).OrderBy(p => p), Headers(view, "vProgressBarGPS", 1, 12).OrderBy(p => p));
                Assert.Equal(prns.Where(p => p >= 120).OrderBy(p => p), Headers(view, "vProgressBarGPS", 13, 16).OrderBy(p => p));
                // The first GPS bar must carry a non-zero level, not just a header.
                Assert.True(Ui.Find<CustomControls.VerticalProgressBarHeaderText>(view, "vProgressBarGPS01").Value1 > 0);
                TabControl snrTabs = Ui.Find<TabControl>(view, "tabControlSNRBars");
                Assert.Equal(new[] { "GPS", "GLONASS" }, snrTabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                snrTabs.SelectedIndex = 1;
                Ui.For(100);
                // Every non-zero GLONASS PRN must head one of the 16 GLONASS bars, compared as
                // sorted lists.
                Assert.Equal(db.GLOPRN.Where(p => p > 0).OrderBy(p => p), Headers(view, "vProgressBarGLONASS", 1, 16).OrderBy(p => p));

                // The painted plot is checked by exact colours: orange for GPS, brown for GLONASS,
                // yellow for SBAS.
                Bitmap sky = Draw(Ui.Find<Panel>(view, "panelSatellitePolarPlot"));
                Assert.True(Count(sky, Color.Orange) > 0, "no GPS satellite drawn");
                Assert.True(Count(sky, Color.Brown) > 0, "no GLONASS satellite drawn");
                Assert.True(Count(sky, Color.Yellow) > 0, "no SBAS satellite drawn");

                RadioButton slave = Ui.Find<RadioButton>(view, "radioButtonSlave");
                Assert.True(slave.Visible);
                slave.PerformClick();
                // Checked in the receiver's own output; the reverse switch is checked after it, so
                // the two lines must appear in this order.
                Assert.True(Ui.Until(() => rx.Said("antenna: 0 -> 1"), 3000), "the receiver did not switch to the second antenna");
                Ui.Find<RadioButton>(view, "radioButtonMaster").PerformClick();
                Assert.True(Ui.Until(() => rx.Said("antenna: 1 -> 0"), 3000), "the receiver did not switch back to the first antenna");
            }
        }

        /// <summary>
        /// Precision tab: the DOPs and sigmas of the receiver's GSA and GST, the error ellipse
        /// drawn; units and probability chosen on the tab rescale the sigmas (the receiver's
        /// latitude sigma is 0.9 and its semi-major axis 1.1 of one spread: CEP shows 0.8 of a
        /// sigma, 2σ shows 2).
        /// </summary>
        [Fact]
        public void PrecisionTabShowsDopsSigmasAndTheEllipseInTheUnitsChosen()
        {
            using (new UnitChoices(0, 0, 0, 0, 0))
            using (Form form = Show(new PrecisionControlView()))
            {
                Control view = form.Controls[0];
                Assert.True(Ui.Until(() => Text(view, "textBoxErrorEllipseA") > 0 && Text(view, "textBoxPrecisionHDOP") > 0, 5000), "no precision shown");

                double hdop = Text(view, "textBoxPrecisionHDOP"), vdop = Text(view, "textBoxPrecisionVDOP");
                // PDOP² = HDOP² + VDOP²; for example HDOP 0.9 and VDOP 1.2 give PDOP 1.5, and the
                // shown value may differ by 0.1 from rounding.
                Assert.InRange(Text(view, "textBoxPrecisionPDOP") - Math.Sqrt(hdop * hdop + vdop * vdop), -0.1, 0.1);
                // With CEP shown as 0.8 sigma, northing / semi-major = 0.8 × 0.9 / 1.1 ≈ 0.655,
                // allowed ±15%: about 0.556 to 0.753.
                Assert.InRange(Text(view, "textBoxNorthingPrecision") / Text(view, "textBoxErrorEllipseA"), 0.8 * 0.9 / 1.1 * 0.85, 0.8 * 0.9 / 1.1 * 1.15);
                Assert.InRange(Text(view, "textBoxErrorEllipseAzimuth"), 0, 180);
                Assert.True(Count(Draw(Ui.Find<Panel>(view, "panelPrecisionErrorEllipse")), Color.Yellow) > 0, "no ellipse drawn");

                // Units index 1 and probability index 2 are expected to land in HeightTypeIndex
                // and PrecisionTypeIndex, as the next two assertions check.
                Ui.Find<ComboBox>(view, "comboBoxPrecisionUnits").SelectedIndex = 1;
                Ui.Find<ComboBox>(view, "comboBoxPrecisionProbability").SelectedIndex = 2;
                Ui.For(2100);

                Assert.Equal(1, PocketMaxRegistryHandler.Instance.HeightTypeIndex);
                Assert.Equal(2, PocketMaxRegistryHandler.Instance.PrecisionTypeIndex);
                // For 2σ the ratio is 2 × 0.9 / 1.1 ≈ 1.636, so about 1.391 to 1.882.
                Assert.InRange(Text(view, "textBoxNorthingPrecision") / Text(view, "textBoxErrorEllipseA"), 2.0 * 0.9 / 1.1 * 0.85, 2.0 * 0.9 / 1.1 * 1.15);
                // The factor 3.28084 cancels, so this passes when the box is within 1% of
                // db.fErrorEllipseSigmaA.
                Assert.InRange(Text(view, "textBoxErrorEllipseA") / (db.fErrorEllipseSigmaA / 3.28084f), 3.28084 * 0.99, 3.28084 * 1.01);
            }
        }

        /// <summary>
        /// Plot tab: Snap Shot takes the current fix as reference and plots the small errors
        /// against it; a point typed in (decimal degrees, metres) gives the errors to that point:
        /// 10 m north, 20 m west and 5 m up of the fix read +10, -20 and +5.
        /// </summary>
        [Fact]
        public void PlotTabShowsErrorsToASnapshotAndToATypedPoint()
        {
            using (new UnitChoices(0, 0, 0, 0, 0))
            using (Form form = Show(new PlotControlView()))
            {
                Control view = form.Controls[0];
                // A latitude of exactly zero reads as no fix; the script's 45.5 is far from it.
                Assert.True(Ui.Until(() => db.Latitude != 0, 5000), "no fix");

                Ui.Click(view, "buttonSnapshot");
                Assert.NotEqual("Not set", Ui.Find<TextBox>(view, "textBoxPlotReferenceLatitude").Text);
                Ui.For(3100);
                // Right after the snapshot the fix is its own reference, so each error stays
                // within 1 m.
                Assert.InRange(Text(view, "textBoxPlotNorthingError"), -1, 1);
                Assert.InRange(Text(view, "textBoxPlotEastingError"), -1, 1);
                Assert.InRange(Text(view, "textBoxPlotAltitudeError"), -1, 1);
                Assert.True(Count(Draw(Ui.Find<Panel>(view, "panelPositionErrorPlot")), Color.Blue) > 0, "no latitude error plotted");

                Ui.Find<ComboBox>(view, "comboBoxPlotReferenceDMSLatitude").SelectedIndex = 2;   // DDD
                // Choosing DDD for latitude must also switch the longitude format.
                Assert.Equal(2, Ui.Find<ComboBox>(view, "comboBoxPlotReferenceDMSLongitude").SelectedIndex);
                // 10 m ÷ 111131.7421875 m per degree ≈ 0.0000900° added to the latitude puts the
                // reference 10 m north; nine decimals keep sub-millimetre detail.
                Ui.Find<TextBox>(view, "textBoxPlotReferenceLatitude").Text = (db.Latitude + 10 / 111131.7421875).ToString("0.000000000");
                // 20 m ÷ 78846.8125 ≈ 0.0002537° subtracted from the longitude puts the reference
                // 20 m west.
                Ui.Find<TextBox>(view, "textBoxPlotReferenceLongitude").Text = (db.Longitude - 20 / 78846.8125).ToString("0.000000000");
                Ui.Find<TextBox>(view, "textBoxPlotReferenceAltitude").Text = (db.Height + 5).ToString("0.000");
                Ui.Click(view, "buttonUseThisPoint");
                Ui.For(2100);

                Assert.InRange(Text(view, "textBoxPlotNorthingError"), 9, 11);
                Assert.InRange(Text(view, "textBoxPlotEastingError"), -21, -19);
                Assert.InRange(Text(view, "textBoxPlotAltitudeError"), 4, 6);

                // Less than a degree south and west, typed and shown in degrees, minutes, seconds.
                Ui.Find<ComboBox>(view, "comboBoxPlotReferenceDMSLatitude").SelectedIndex = 0;
                // The minus sign sits on a zero degree field, so it must apply to the minutes and
                // seconds: "-0 30 00" is −0.5° and "-0 15 00" is −0.25°.
                Ui.Find<TextBox>(view, "textBoxPlotReferenceLatitude").Text = "-0 30 00";
                Ui.Find<TextBox>(view, "textBoxPlotReferenceLongitude").Text = "-0 15 00";
                Ui.Click(view, "buttonUseThisPoint");
                // −0.5 and −0.25 are exact in binary, so exact equality is sound here.
                Assert.Equal(new[] { -0.5, -0.25 }, new[] { db.dReferenceLatitude, db.dReferenceLongitude });
                Ui.Find<ComboBox>(view, "comboBoxPlotReferenceDMSLatitude").SelectedIndex = 1;
                // Format index 1 shows degrees and minutes, keeping the sign: "-0 30" and "-0 15".
                Assert.Equal(new[] { "-0 30", "-0 15" }, new[] { "textBoxPlotReferenceLatitude", "textBoxPlotReferenceLongitude" }.Select(t => Ui.Find<TextBox>(view, t).Text));
            }
        }

        private static Form Show(Control view)
        {
            // Fixed 700 × 500 client area with the view docked to fill it, so layout checks such
            // as Choose's overlap test see a real size.
            var form = new Form { ClientSize = new Size(700, 500) };
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            form.Show();
            Ui.For(100);
            return form;
        }

        /// <summary>Picks an option of a grid row in the editor under the grid, as the user does.</summary>
        private static void Choose(Control view, string row, string option)
        {
            // The grid is "listView1" and its shared editor "comboBox1"; Single throws if the row
            // label is missing or repeated.
            ListView list = Ui.Find<ListView>(view, "listView1");
            ListViewItem item = list.Items.Cast<ListViewItem>().Single(i => i.Text == row);
            item.Selected = true;
            // Lets the selection events run so the editor is shown before it is checked.
            Application.DoEvents();
            ComboBox editor = Ui.Find<ComboBox>(view, "comboBox1");
            Assert.True(editor.Visible, row + " opens no editor");
            // Both bounds are brought into the view's coordinates first, as the two controls may
            // sit in different containers.
            Assert.False(InView(list, view).IntersectsWith(InView(editor, view)), "the editor lies under the grid");
            editor.SelectedItem = option;
            // The value is taken only when the row loses its selection, so deselecting is
            // required.
            item.Selected = false;   // leaving the row commits the choice
            Application.DoEvents();
        }

        private static Rectangle InView(Control control, Control view)
        {
            Rectangle bounds = control.Bounds;
            // Adds each parent's offset up to but not including view; the control must lie inside
            // view, or the loop reaches a null parent and throws.
            for (Control c = control.Parent; c != view; c = c.Parent)
                bounds.Offset(c.Location);
            return bounds;
        }

        private static string Cell(Control view, string row, int column)
        {
            // Single throws when no row or more than one row has this label.
            return Ui.Grid(view).Single(r => r[0] == row)[column];
        }

        private static double Number(Control view, string row)
        {
            // Parsed with the invariant culture, so a value shown with a decimal comma would
            // throw.
            return double.Parse(Cell(view, row, 1), CultureInfo.InvariantCulture);
        }

        private static double Text(Control view, string textBox)
        {
            return double.Parse(Ui.Find<TextBox>(view, textBox).Text, CultureInfo.InvariantCulture);
        }

        /// <summary>The PRNs in the headers of bars first..last of a row of SNR bars.</summary>
        private static int[] Headers(Control view, string prefix, int first, int last)
        {
            // Bars are named prefix plus a two-digit index, e.g. "vProgressBarGPS01"; hidden bars
            // and empty headers are skipped, and a non-numeric header makes int.Parse throw.
            return Enumerable.Range(first, last - first + 1)
                .Select(i => Ui.Find<CustomControls.VerticalProgressBarHeaderText>(view, prefix + i.ToString("00")))
                .Where(bar => bar.Visible && bar.HeaderText != "").Select(bar => int.Parse(bar.HeaderText)).ToArray();
        }

        private static string Light(PictureBox led)
        {
            // Samples only the centre pixel of the LED image.
            Color c = ((Bitmap)led.Image).GetPixel(led.Image.Width / 2, led.Image.Height / 2);
            // Green when G exceeds twice both R and B, e.g. (0, 200, 0); otherwise the colour's
            // text goes into the joined string so a failed assertion shows it.
            return c.G > 2 * c.R && c.G > 2 * c.B ? "green" : c.ToString();
        }

        private static Bitmap Draw(Control control)
        {
            var bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap;
        }

        /// <summary>
        /// Counts exact ARGB matches only, so anti-aliased edge pixels of a near colour are not
        /// counted.
        /// </summary>
        private static int Count(Bitmap bitmap, Color color)
        {
            int n = 0;
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb())
                        n++;
            return n;
        }

        /// <summary>Sets the stored unit choices for a test and puts the user's back afterwards.</summary>
        private sealed class UnitChoices : IDisposable
        {
            /// <summary>
            /// Holds the indices in the order clock, DMS, height, speed, precision, the same order
            /// Set writes them back.
            /// </summary>
            private readonly int[] saved;

            public UnitChoices(int clock, int dms, int height, int speed, int precision)
            {
                PocketMaxRegistryHandler r = PocketMaxRegistryHandler.Instance;
                // Read before Set overwrites them, so Dispose restores the values from before the
                // test.
                saved = new[] { r.ClockTypeIndex, r.DMSTypeIndex, r.HeightTypeIndex, r.SpeedTypeIndex, r.PrecisionTypeIndex };
                Set(clock, dms, height, speed, precision);
            }

            private static void Set(params int[] v)
            {
                PocketMaxRegistryHandler r = PocketMaxRegistryHandler.Instance;
                r.ClockTypeIndex = v[0];
                r.DMSTypeIndex = v[1];
                r.HeightTypeIndex = v[2];
                r.SpeedTypeIndex = v[3];
                r.PrecisionTypeIndex = v[4];
            }

            public void Dispose()
            {
                Set(saved);
            }
        }
    }
}
