/*
 * Contract between the beacon-tune presenter and its Windows Forms view. It covers events for the
 * close, tune and tune-by-name buttons and for the region, country and station selections, plus
 * the shared serial connection. It also covers text, index, item and enabled properties for the
 * manual-frequency, MSK, region, country and station combo boxes.
 */
using System;
using System.Windows.Forms;
using CommonCode;

namespace PM3
{
    public interface IBeaconTuneControlView
    {
        event EventHandler ControlLoaded;			// Called when control is loaded after creation of connection
        event EventHandler ControlDisposed;
        event EventHandler buttonCloseClick;
        event EventHandler buttonManualTuneClick;
        event EventHandler buttonAutomaticTuneClick;
        event EventHandler buttonTuneDatabaseClick;
        event EventHandler buttonTuneNameClick;
        event EventHandler comboBoxRegionSelectedIndexChanged;
        event EventHandler comboBoxCountrySelectedIndexChanged;
        event EventHandler comboBoxStationSelectedIndexChanged;

        SerialConnection SerialConnection { get; } // Accessor for serial connection

        /// <summary>
        /// In BeaconTuneControlView these map straight to the combo boxes, so setting an index can
        /// raise the matching selection event, and the Items collections are live.
        /// </summary>
        int comboBoxManualFreq_SelectedIndex  { get; set; }
        int comboBoxManualMSK_SelectedIndex { get; set; }

        ComboBox.ObjectCollection comboBoxManualFreq_Items { get; }
        ComboBox.ObjectCollection comboBoxManualMSK_Items { get; }
        string comboBoxManualFreq_Text { get; set; }
        string comboBoxManualMSK_Text { get; set; }
        ComboBox.ObjectCollection comboBoxCountry_Items { get; }
        bool comboBoxCountry_Enabled { get; set; }
        string comboBoxCountry_Text { get; set; }
        string comboBoxRegion_Text { get; set; }
        string comboBoxStation_Text { get; set; }
        bool comboBoxRegion_Enabled { get; set; }
        bool comboBoxStation_Enabled { get; set; }
        ComboBox.ObjectCollection comboBoxStation_Items { get; }
        ComboBox.ObjectCollection comboBoxRegion_Items { get; }
        int comboBoxRegion_SelectedIndex { get; set; }
        int comboBoxStation_SelectedIndex { get; set; }
        int comboBoxCountry_SelectedIndex { get; set; }
        bool buttonTuneName_Enabled { get; set; }
    }
}
