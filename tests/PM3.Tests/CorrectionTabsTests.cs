using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommonCode;
using Xunit;

namespace PM3.Tests
{
    /// <summary>
    /// The tabs of the differential sources: L-band status, tune and subscription, beacon status and
    /// tune, SBAS, RTK, base and e-Dif. Each view gets a connection the way MainFormPresenter hands
    /// it one; receiver replies are fed to the parser as the stand-in receiver sends them.
    /// </summary>
    public class CorrectionTabsTests
    {
        /// <summary>$>JGEO gives the beam and frequency; the DIFF status word of $RD1 marks items BAD.</summary>
        [Fact]
        public void LBandStatusShowsTheBeamAndTheStatusBits()
        {
            GPSDatabase db = GPSDatabase.Instance;
            db.DataRxConfig.DiffSource = "LBAND";
            db.DataRxConfig.DiffType = "OMNIHP";
            var rx = new RecordingStream();
            rx.Receive("$>JGEO,Sent=1537.4400,Used=1537.4400,Baud=1200,Lon=25,Elev=30.3,Azimuth=163.4\r\n");
            rx.Receive("$RD1,345600,2300,1537.4400,1,3,120,0,4,1F,1B,41,777777\r\n");

            using (var view = new LBandStatusControlView())
            {
                Assert.Equal("Europe,Africa,Middle East - EUSAT", Ui.Find<TextBox>(view, "textBoxSpotBeam").Text);
                Assert.Equal("1537.4400", Ui.Find<TextBox>(view, "textBoxOmnistarFreqUsed").Text);
                Assert.Equal("1200", Ui.Find<TextBox>(view, "textBoxOmnistarDataRate").Text);
                Assert.Equal("BAD", Ui.Find<TextBox>(view, "textBoxSubscriptionStatus").Text);
                Assert.Equal("OK", Ui.Find<TextBox>(view, "textBoxRegionStatus").Text);
                Assert.Equal("BAD", Ui.Find<TextBox>(view, "textBoxPositionStatus").Text);
            }
        }

        /// <summary>Automatic tune and tune by beam name each send $JFREQ, then restart with $JBOOT,OMNI.</summary>
        [Fact]
        public void LBandAutomaticAndBeamTuneWriteJFreqThenBoot()
        {
            var rx = new RecordingStream();
            using (var view = new LBandTuneControlView(rx.Connection))
            {
                Ui.Click(view, "buttonAutomaticTune");
                Ui.Pick(view, "comboBoxContinent", "Europe");
                Ui.Pick(view, "comboBoxBeam", "ESAT [Europe, Africa & Middle-East]");
                Ui.Click(view, "buttonTuneName");
            }

            Assert.Equal(new[] { "$JFREQ,AUTO", "$JBOOT,OMNI", "$JFREQ,1539912.5,1200", "$JBOOT,OMNI" },
                rx.Lines.Where(l => l != "$JGEO"));
        }

        /// <summary>The subscription tab asks $JOMS and shows the type, dates and library of the reply.</summary>
        [Fact]
        public void LBandSubscriptionShowsTheJomsReply()
        {
            GPSDatabase.Instance.SerialNumber = 810133;
            var rx = new RecordingStream();
            rx.Receive("$>JOMS,810133,ACTIVE,HP,1,01/01/2024,12/31/2030,0,0,0,1.0.0\r\n");

            using (var view = new LBandSubscriptionControlView(rx.Connection))
            {
                Assert.Contains("$JOMS", rx.Lines);
                Assert.Equal("810133", Ui.Find<TextBox>(view, "textBoxSerialNumber").Text);
                Assert.Equal("HP", Ui.Find<TextBox>(view, "textBoxOmnistarType").Text);
                Assert.Equal("01/01/2024", Ui.Find<TextBox>(view, "textBoxBeginDate").Text);
                Assert.Equal("12/31/2030", Ui.Find<TextBox>(view, "textBoxEndDate").Text);
                Assert.Equal("1.0.0", Ui.Find<TextBox>(view, "textBoxLibraryVersion").Text);
            }
        }

        /// <summary>A $PCSI,CS0 status line fills the beacon grid.</summary>
        [Fact]
        public void BeaconStatusShowsThePcsiLine()
        {
            var rx = new RecordingStream();
            rx.Receive("$PCSI,CS0,SIM1.0,810133,313.0,A,200,A,30,18,100,0,340,0,0,32\r\n");

            using (var view = new BeaconStatusControlView())
            {
                string[][] grid = Ui.Grid(view);
                Assert.Equal(new[] { "Beacon Frequency 313", "Tune Mode AUTO", "MSK Rate 200", "Station ID 340" },
                    grid.Where(r => r[0] == "Beacon Frequency" || r[0] == "Tune Mode" || r[0] == "MSK Rate" || r[0] == "Station ID")
                        .Select(r => r[0] + " " + r[1]));
            }
        }

        /// <summary>Database, automatic and manual tune write their $GPMSK lines.</summary>
        [Fact]
        public void BeaconDatabaseAutomaticAndManualTuneWriteGpmsk()
        {
            var rx = new RecordingStream();
            using (var view = new BeaconTuneControlView(rx.Connection))
            {
                Ui.Click(view, "buttonTuneDatabase");
                Ui.Click(view, "buttonAutomaticTune");
                Ui.Pick(view, "comboBoxManualFreq", "284.0");
                Ui.Pick(view, "comboBoxManualMSK", "100");
                Ui.Click(view, "buttonManualTune");
            }

            Assert.Equal(new[] { "$GPMSK,,D,,D", "$GPMSK,,A,,A", "$GPMSK,284.0,M,100,M" }, rx.Lines);
        }

        /// <summary>
        /// Manual mode fixes the two tracked SBAS satellites (channels 10 and 11 of BIN 99) with
        /// $JWAASPRN; auto mode sends $JWAASPRN,AUTO.
        /// </summary>
        [Fact]
        public void SbasManualWritesTheTrackedPrnsAndAutoWritesAuto()
        {
            GPSDatabase db = GPSDatabase.Instance;
            db.ReceiverEngine = "";
            var rx = new RecordingStream();
            rx.Receive("$>JWAASPRN,AUTO\r\n");
            byte[] bin99 = Frames.Bin(99, new byte[286]);
            bin99[20 + 24 * 10 + 1] = 131;
            bin99[20 + 24 * 11 + 1] = 138;
            rx.Receive(bin99);

            using (var view = new SBASControlView(rx.Connection))
            {
                Assert.True(Ui.Until(() => Ui.Find<TextBox>(view, "textBoxPRN2").Text == "138", 3000), "the PRNs were not shown");
                rx.Lines.Clear();
                Ui.Find<RadioButton>(view, "radioButtonSBASPRNManual").Checked = true;
                Ui.Find<RadioButton>(view, "radioButtonSBASAutoMode").Checked = true;
            }

            Assert.Equal(new[] { "$JWAASPRN,131,138", "$JWAASPRN,AUTO" }, rx.Lines);
        }

        /// <summary>The $>JRTK,18 reply shows as the distance to the base (the tab refreshes every 5 s).</summary>
        [Fact]
        public void RtkShowsTheDistanceToBase()
        {
            PocketMaxRegistryHandler.Instance.HeightTypeIndex = 0;
            var rx = new RecordingStream();
            rx.Receive("$>JRTK,18,1697.2\r\n");

            using (var view = new RTKControlView(rx.Connection))
            {
                Assert.True(Ui.Until(() => Ui.Find<TextBox>(view, "textBoxDistanceToBase").Text == "1697.2", 8000),
                    "distance shown: " + Ui.Find<TextBox>(view, "textBoxDistanceToBase").Text);
            }
        }

        /// <summary>A reference typed in degrees, minutes and seconds is sent in degrees as $JRTK,1,lat,lon,h.</summary>
        [Fact]
        public void BaseSetNewReferenceWritesJrtk1()
        {
            PocketMaxRegistryHandler.Instance.DMSTypeIndex = 0;
            PocketMaxRegistryHandler.Instance.HeightTypeIndex = 0;
            var rx = new RecordingStream();
            using (var view = new BaseControlView(rx.Connection))
            {
                Ui.Find<TextBox>(view, "textBoxLatitude").Text = "51 05 00";
                Ui.Find<TextBox>(view, "textBoxLongitude").Text = "-114 01 00";
                Ui.Find<TextBox>(view, "textBoxHeight").Text = "1050";
                Ui.Click(view, "buttonSetNewReference");
            }

            Assert.Equal(new[] { "$JRTK,1,51.08333333,-114.01666667,1050", "$JRTK,1", "$JRTK,1,OTHER" }, rx.Lines);

            // Less than a degree west: "-0" keeps its sign.
            rx.Lines.Clear();
            using (var view = new BaseControlView(rx.Connection))
            {
                Ui.Find<TextBox>(view, "textBoxLatitude").Text = "51 05 00";
                Ui.Find<TextBox>(view, "textBoxLongitude").Text = "-0 30 00";
                Ui.Find<TextBox>(view, "textBoxHeight").Text = "1050";
                Ui.Click(view, "buttonSetNewReference");
            }
            Assert.Equal("$JRTK,1,51.08333333,-.5,1050", rx.Lines[0]);
        }

        /// <summary>
        /// $>JRAD,1,OK shows Ready with the green light; Single Run Initialize writes $JRAD,3 and turns
        /// it red until the receiver reports again.
        /// </summary>
        [Fact]
        public void EdifShowsReadyAndInitializeWritesJrad3()
        {
            var rx = new RecordingStream();
            rx.Receive("$>JRAD,1,OK\r\n");

            using (var view = new EDiffSetupControlView(rx.Connection))
            {
                Assert.Equal("Ready", Ui.Find<Label>(view, "labelStatusInformation").Text);
                Assert.Equal("green", Light(view));

                Ui.Click(view, "buttonSRInitialize");

                Assert.Equal("Initializing...", Ui.Find<Label>(view, "labelStatusInformation").Text);
                Assert.Equal("red", Light(view));
            }

            Assert.Equal(new[] { "$JRAD,1", "$JRAD,3", "$JRAD,1" }, rx.Lines);
        }

        private static string Light(Control view)
        {
            var image = (Bitmap)Ui.Find<PictureBox>(view, "pictureBoxeDifLED").Image;
            Color c = image.GetPixel(image.Width / 2, image.Height / 2);
            return c.G > c.R ? "green" : c.R > c.G ? "red" : c.ToString();
        }
    }
}
