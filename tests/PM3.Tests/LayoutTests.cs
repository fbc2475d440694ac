using System;
using System.Linq;
using System.Windows.Forms;
using CommonCode;
using Xunit;

namespace PM3.Tests
{
    public class LayoutTests
    {
        /// <summary>
        /// A port tab shows the receiver's (Original) and the user's (Data) baud and rates side by
        /// side; All Off turns every rate to change off and keeps the baud and the current column.
        /// Ports A, B and C take the same path, so A and C get one assertion each (port A, the
        /// Bluetooth port, shows no baud row).
        /// </summary>
        [Fact]
        public void PortTabShowsCurrentAndChangedRatesAndAllOffTurnsThemOff()
        {
            GPSDatabase db = GPSDatabase.Instance;
            db.DataRxConfig.Thisport = "PORTB";
            db.OriginalRxConfig.Thisport = "PORTB";
            db.ReceiverEngine = "";

            Assert.Equal("Baud Rate 19200/115200, $GPGGA 1 Hz/10 Hz, $GPGSA 5 Hz/5 Hz | All Off: Baud Rate 19200/115200, $GPGGA 1 Hz/Off, every rate Off",
                ShowThenAllOff(db.OriginalConfigPortB, db.DataConfigPortB, () => new SetupPortBControlView()));
            Assert.Equal("$GPGGA 1 Hz/10 Hz, $GPGSA 5 Hz/5 Hz | All Off: $GPGGA 1 Hz/Off, every rate Off",
                ShowThenAllOff(db.OriginalConfigPortA, db.DataConfigPortA, () => new SetupPortAControlView()));
            Assert.Equal("Baud Rate 19200/115200, $GPGGA 1 Hz/10 Hz, $GPGSA 5 Hz/5 Hz | All Off: Baud Rate 19200/115200, $GPGGA 1 Hz/Off, every rate Off",
                ShowThenAllOff(db.OriginalConfigPortC, db.DataConfigPortC, () => new SetupPortCControlView()));
        }

        private static string ShowThenAllOff(PortDataConfig original, PortDataConfig data, Func<UserControl> newView)
        {
            original.Initialize();
            original.sBaudRate = "19200";
            original.sGGARate = "1 Hz";
            original.sGSARate = "5 Hz";
            data.Copy(original);
            data.sBaudRate = "115200";
            data.sGGARate = "10 Hz";

            using (UserControl view = newView())
            {
                string shown = Shown(view, "Baud Rate", "$GPGGA", "$GPGSA");
                Ui.Click(view, "buttonAllOff");
                string rates = string.Join(",", Ui.Grid(view).Where(r => r[0] != "Baud Rate").Select(r => r[2]).Distinct());
                return shown + " | All Off: " + Shown(view, "Baud Rate", "$GPGGA") + ", every rate " + rates;
            }
        }

        /// <summary>"label current/change" of the grid rows with these labels, in grid order.</summary>
        private static string Shown(Control view, params string[] labels)
        {
            return string.Join(", ", Ui.Grid(view).Where(r => labels.Contains(r[0])).Select(r => r[0] + " " + r[1] + "/" + r[2]));
        }

        /// <summary>The About tab shows the receiver's serial number and versions.</summary>
        [Fact]
        public void AboutTabShowsSerialNumberAndVersions()
        {
            GPSDatabase db = GPSDatabase.Instance;
            db.SerialNumber = 1234567;
            db.iInUseApplicationNumber = 1;
            db.InUseApplicationName = "GPS";
            db.InUseAppFWVersion = "5.9Aa02";
            db.OtherApplicationName = "WAAS";
            db.OtherAppFWVersion = "5.8Ab01";
            db.ReceiverEngine = "6.1Ac03";
            db.Sysver = "1.2Fa";
            db.DSPVersion = "3.4";

            using (var view = new AboutControlView())
            {
                Assert.Equal("1234567", Ui.Find<TextBox>(view, "textBoxSerialNumber").Text);
                Assert.Equal("GPS 5.9Aa02", Ui.Find<TextBox>(view, "textBoxApplication1").Text);
                Assert.Equal("WAAS 5.8Ab01", Ui.Find<TextBox>(view, "textBoxApplication2").Text);
                Assert.Equal("6.1Ac03", Ui.Find<TextBox>(view, "textBoxReceiverEngine").Text);
                Assert.Equal("1.2Fa", Ui.Find<TextBox>(view, "textBoxSysver").Text);
                Assert.Equal("3.4", Ui.Find<TextBox>(view, "textBoxDSPVersion").Text);
            }
        }
    }
}
