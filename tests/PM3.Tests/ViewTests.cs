using System.Linq;
using System.Windows.Forms;
using CommonCode;
using Xunit;

namespace PM3.Tests
{
    public class ViewTests
    {
        /// <summary>Manual tune sends the picked frequency, in kHz, and rate as $JFREQ.</summary>
        [Fact]
        public void LBandManualTuneWritesTheFrequencyAndRate()
        {
            var rx = new RecordingStream();
            using (var view = new LBandTuneControlView(rx.Connection))
            {
                Ui.Pick(view, "comboBoxManualFreq", "1539.9125");
                Ui.Pick(view, "comboBoxManualDatarate", "600");
                Ui.Click(view, "buttonManualTune");
                // A mistyped frequency sends nothing.
                Ui.Find<ComboBox>(view, "comboBoxManualFreq").Text = "1539.9l25";
                Ui.Click(view, "buttonManualTune");
            }

            Assert.Equal(new[] { "$JFREQ,1539912.5,600" }, rx.Lines.Where(l => l.StartsWith("$JFREQ")));
        }

        /// <summary>
        /// The S320 grid shows the receiver's and the changed values; Setup of a mode relays its
        /// configuration and the changed settings to the S320 through port C.
        /// </summary>
        [Fact]
        public void S320GridShowsItsValuesAndSetupRelaysTheMode()
        {
            GPSDatabase db = GPSDatabase.Instance;
            S320GeneralConfig original = db.OriginalS320Config;
            original.Initialize();
            original.S320AuthGSM = "YES";
            original.S320PowerstateGSM = "ON";
            original.S320Buzzer = "ON";
            original.sGSMMode = "NTRIP";
            original.NTRIPAddress = "127.0.0.1";
            original.NTRIPPort = "2101";
            original.NTRIPMountPoint = "RTCM3";
            original.NTRIPUsername = "user";
            original.NTRIPPassword = "pass";
            original.LINKPhoneNumber = "+15550001";
            db.DataS320Config.Copy(original);
            db.DataS320Config.S320Buzzer = "OFF";

            var rx = new RecordingStream();
            using (var closer = new MessageBoxCloser())
            using (var view = new S320UIControlView(rx.Connection))
            {
                Assert.Equal("Buzzer ON/OFF", Ui.Row(view, "Buzzer"));
                Assert.Equal("NTRIP Address 127.0.0.1/127.0.0.1", Ui.Row(view, "NTRIP Address"));

                // With the modem already on, Setup skips the power-up waits (about 1.5 s in all).
                Ui.Find<ComboBox>(view, "comboBoxSetup").SelectedIndex = 5;   // GSM - NTRIP Client
                Ui.Click(view, "buttonSetup");

                Assert.Empty(closer.Captions);
                Assert.Contains("$JRELAY,PORTC,$GSMCFG,NTRIP,127.0.0.1,2101,RTCM3,user,pass", rx.Lines);
                Assert.Contains("$JRELAY,PORTC,$JBUZZER,OFF", rx.Lines);
                Assert.Equal("Update", Ui.Find<Button>(view, "buttonSetup").Text);

                // LINK and IDLE have no line of their own in Setup: the mode change goes out with
                // the changed settings.
                Ui.Find<ComboBox>(view, "comboBoxSetup").SelectedIndex = 3;   // GSM - Link
                Ui.Click(view, "buttonSetup");
                Assert.Contains("$JRELAY,PORTC,$GSMCFG,LINK,+15550001", rx.Lines);
                Ui.Find<ComboBox>(view, "comboBoxSetup").SelectedIndex = 2;   // GSM - Idle
                Ui.Click(view, "buttonSetup");
                Assert.Contains("$JRELAY,PORTC,$GSMCFG,IDLE", rx.Lines);
            }
        }
    }
}
