using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommonCode;
using Xunit;

namespace PM3.Tests
{
    /// <summary>
    /// The heading tabs of a vector receiver and the S320 settings and about tabs, each view
    /// created the way MainFormPresenter creates it.
    /// </summary>
    public class HeadingAndS320TabsTests
    {
        /// <summary>A $PSAT,HPR line shows as heading, pitch and roll.</summary>
        [Fact]
        public void HeadingStatusShowsThePsatHprLine()
        {
            var rx = new RecordingStream();
            rx.Receive("$PSAT,HPR,170000.00,95.07,1.94,1.02,N\r\n");

            using (var view = new HeadingStatusControlView())
            {
                Assert.True(Ui.Until(() => Ui.Find<TextBox>(view, "textBoxHeading").Text == "95.07", 3000),
                    "heading shown: " + Ui.Find<TextBox>(view, "textBoxHeading").Text);
                Assert.Equal("1.94", Ui.Find<TextBox>(view, "textBoxPitch").Text);
                Assert.Equal("1.02", Ui.Find<TextBox>(view, "textBoxRoll").Text);
            }
        }

        /// <summary>A value changed in the heading grid is written as $JATT when the settings are saved.</summary>
        [Fact]
        public void HeadingSetupChangedValueIsWrittenOnSave()
        {
            GPSDatabase db = GPSDatabase.Instance;
            db.ControlVersion = "";
            db.ReceiverEngine = "DF3A";
            db.OriginalVectorConfig.Initialize();
            db.OriginalVectorConfig.HTAU = "0.10";
            db.DataVectorConfig.Copy(db.OriginalVectorConfig);

            var rx = new RecordingStream();
            // Shown in a form as in the main window: the list takes a selection only once it has
            // its window.
            using (var view = new HeadingSetupControlView())
            using (var form = new Form())
            {
                form.Controls.Add(view);
                form.Show();
                ListView list = Ui.Find<ListView>(view, "listView1");
                ListViewItem row = list.Items.Cast<ListViewItem>().Single(i => i.Text == "Heading Tau");
                row.Selected = true;
                Ui.Find<TextBox>(view, "textBox1").Text = "0.50";
                row.Selected = false;   // leaving the row commits the edit

                Assert.Equal("Heading Tau 0.10/0.50", Ui.Row(view, "Heading Tau"));
            }
            rx.Connection.Configurator.WriteOutReceiverConfig();

            Assert.Contains("$JATT,HTAU,0.50", rx.Lines);
        }

        /// <summary>Send SMS relays the message to the picked recipient through port C and clears the box.</summary>
        [Fact]
        public void S320SendSmsRelaysTheMessage()
        {
            GPSDatabase db = GPSDatabase.Instance;
            S320GeneralConfig original = db.OriginalS320Config;
            original.Initialize();
            original.S320AuthGSM = "YES";
            original.S320PowerstateGSM = "ON";
            original.sGSMMode = "IDLE";
            original.LINKName1 = "Office";
            original.LINKNumber1 = "+15550001";
            db.DataS320Config.Copy(original);

            var rx = new RecordingStream();
            using (var view = new S320UIControlView(rx.Connection))
            {
                Ui.Pick(view, "comboBoxRecipientSMS", "+15550001");
                Ui.Find<ComboBox>(view, "comboBoxSendSMS").Text = "BASE OK";
                Ui.Click(view, "buttonSendSMS");

                Assert.Equal("", Ui.Find<ComboBox>(view, "comboBoxSendSMS").Text);
            }

            Assert.Equal(new[] { "$JRELAY,PORTC,$JSMS,SEND,+15550001,BASE OK" }, rx.Lines);
        }

        /// <summary>With the modem on, the about grid shows the $>GSM,STATUS reply.</summary>
        [Fact]
        public void S320AboutShowsTheGsmStatus()
        {
            GPSDatabase db = GPSDatabase.Instance;
            S320GeneralConfig original = db.OriginalS320Config;
            original.Initialize();
            original.S320AuthGSM = "YES";
            original.S320PowerstateGSM = "ON";
            db.DataS320Config.Copy(original);
            var rx = new RecordingStream();
            rx.Receive("$>GSM,STATUS,REGISTERED,SIGNAL=18\r\n");

            using (var view = new S320AboutControlView(rx.Connection))
            {
                Assert.Contains(Ui.Grid(view), r => r[0] == "GSM Status:" && r[1] == "REGISTERED,SIGNAL=18");
                Assert.Contains(Ui.Grid(view), r => r[0] == "Authorized: GSM" && r[1] == "YES");
            }
        }

        /// <summary>
        /// Under a culture with a decimal comma, a fractional Bluetooth port rate still goes out
        /// as "0.5", both when saved to the receiver and when written to a profile file.
        /// </summary>
        [Fact]
        public void S320BluetoothRateIsWrittenWithAPoint()
        {
            GPSDatabase db = GPSDatabase.Instance;
            db.ControlVersion = "S320 1.0.0";
            db.OriginalConfigBT1.fGLLRate = 0;
            db.DataConfigBT1.fGLLRate = 0.5f;
            var rx = new RecordingStream();
            string profile = Path.GetTempFileName();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                rx.Connection.Configurator.WriteOutReceiverConfig();
                db.WriteOutConfigToFile(profile);

                Assert.Contains("$JASC,GPGLL,0.5,BT1", rx.Lines);
                Assert.Contains("$JASC,GPGLL,0.5,PortBT1", File.ReadAllLines(profile));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                db.ControlVersion = "";
                db.DataConfigBT1.fGLLRate = 0;
                File.Delete(profile);
            }
        }
    }
}
