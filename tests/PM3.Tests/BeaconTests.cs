using System.IO;
using System.Windows.Forms;
using CommonCode;
using Xunit;

namespace PM3.Tests
{
    public class BeaconTests
    {
        /// <summary>
        /// Tuning by name sends the station's frequency and bit rate from BeaconStations.csv
        /// (Europe,Denmark,Skagen,296.5,100).
        /// </summary>
        [Fact]
        public void TuneByNameWritesTheStationsFrequencyAndBitRate()
        {
            var rx = new RecordingStream();
            using (var view = new BeaconTuneControlView(rx.Connection))
            {
                Ui.Pick(view, "comboBoxRegion", "Europe");
                Ui.Pick(view, "comboBoxCountry", "Denmark");
                Ui.Pick(view, "comboBoxStation", "Skagen");
                Ui.Click(view, "buttonTuneName");
            }

            Assert.Equal(new[] { "$GPMSK,296.5,M,100,M,0" }, rx.Lines);
        }

        /// <summary>
        /// The save path (what the save dialog's Save runs first) writes a changed differential
        /// type as $JDIFF,TYPE,type.
        /// </summary>
        [Fact]
        public void SaveWritesTheChangedDiffType()
        {
            GPSDatabase db = GPSDatabase.Instance;
            db.ControlVersion = "";
            db.ReceiverEngine = "";
            db.OriginalRxConfig.DiffType = "RTCM";
            db.DataRxConfig.DiffType = "ROX";

            var rx = new RecordingStream();
            rx.Connection.Configurator.WriteOutReceiverConfig();

            Assert.Contains("$JDIFF,TYPE,ROX", rx.Lines);
        }
    }
}
