/*
 * Feeds receiver output into a RecordingStream and checks that it fills the shared GPSDatabase
 * singleton, then checks the enable and disable command lines its Configurator writes.
 */
using System.Linq;
using CommonCode;
using Xunit;

namespace PM3.Tests
{
    public class ConnectionDataTests
    {
        [Fact]
        public void ReceivedSubscriptionAndPositionFillTheDatabase()
        {
            var rx = new RecordingStream();
            rx.Receive("$>JK,12/31/2030,51\r\n");
            rx.Receive(Frames.Bin1(51.0421, -114.0719, 1045.5f, 2300, 345600.0));
            rx.Receive("$GPZDA,000000.00,13,12,2026,,\r\n");

            GPSDatabase db = GPSDatabase.Instance;
            Assert.True(db.bValidJK);
            // The last field of the $>JK reply is taken as hexadecimal: "51" becomes 0x51, which
            // is 81.
            Assert.Equal(0x51, db.RxSubscriptionValue);
            Assert.Equal(51.0421, db.Latitude, 6);
            Assert.Equal(-114.0719, db.Longitude, 6);
        }

        [Fact]
        public void RequiredMessagesAreTurnedOnThenOff()
        {
            var rx = new RecordingStream();
            rx.Configurator.SetupRequiredMessages(false);
            Assert.Contains("$JBIN,1,1", rx.Lines);
            Assert.Contains("$JBIN,99,1", rx.Lines);
            Assert.Contains("$JASC,GPGSA,1", rx.Lines);
            Assert.Contains("$JASC,GPGNS,0.5", rx.Lines);

            // Clearing the lines first means the checks below see only what
            // TurnOffRequiredMessages wrote, where each message's rate becomes 0.
            rx.Lines.Clear();
            rx.Configurator.TurnOffRequiredMessages();
            Assert.Contains("$JBIN,1,0", rx.Lines);
            Assert.Contains("$JASC,GPGSA,0", rx.Lines);
        }
    }
}
