/*
 * Describes a beacon tuning view as events plus get/set properties. A separate object can react to
 * button clicks and to region, country and station selection changes, then read or fill the
 * manual, region, country and station selectors through their index, text, Enabled flag and item
 * list.
 */
using System;

using System.Windows.Forms;

using CommonCode;

namespace PM3
{
	public interface IBeaconTuneControlView
	{
		// View event
		event System.EventHandler ControlLoaded, ControlDisposed, buttonCloseClick, buttonManualTuneClick, buttonAutomaticTuneClick,
			buttonTuneDatabaseClick, buttonTuneNameClick, comboBoxRegionSelectedIndexChanged, comboBoxCountrySelectedIndexChanged,
			comboBoxStationSelectedIndexChanged;

		// Accessor methods that place each controler property in a set or get block.
		SerialConnection SerialConnection { get; }

		int comboBoxManualMSK_SelectedIndex { get; set; }
		int comboBoxManualFreq_SelectedIndex { get; set; }
		int comboBoxRegion_SelectedIndex { get; set; }
		int comboBoxStation_SelectedIndex { get; set; }
		int comboBoxCountry_SelectedIndex { get; set; }

		String comboBoxManualMSK_Text { get; set; }
		String comboBoxManualFreq_Text { get; set; }
		String comboBoxCountry_Text { get; set; }
		String comboBoxRegion_Text { get; set; }
		String comboBoxStation_Text { get; set; }

		bool comboBoxCountry_Enabled { get; set; }
		bool comboBoxRegion_Enabled { get; set; }
		bool comboBoxStation_Enabled { get; set; }
		bool buttonTuneName_Enabled { get; set; }

		/// <summary>
		/// These have getters only, so the caller fills or clears each list in place rather than
		/// assigning a new one. Setting a SelectedIndex presumes the items are already in that
		/// list.
		/// </summary>
		ComboBox.ObjectCollection comboBoxCountry_Items { get; }
		ComboBox.ObjectCollection comboBoxManualMSK_Items { get; }
		ComboBox.ObjectCollection comboBoxManualFreq_Items { get; }
		ComboBox.ObjectCollection comboBoxStation_Items { get; }
		ComboBox.ObjectCollection comboBoxRegion_Items { get; }
	}
}
