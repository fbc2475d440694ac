/*
 * Defines what a base-station setup view exposes so another object can drive it without touching
 * its controls. It raises events for load, disposal, button clicks and each combo box and check
 * box change. It offers read-write text, selected indexes, check states, a visibility flag and a
 * decimal coordinate value, plus a SerialConnection and three methods that move focus to the
 * coordinate text boxes. The interface holds no state: every value lives in the implementer, and
 * the caller subscribes to the events and then reads or writes the properties.
 */
using System;

using System.Windows.Forms;

using CommonCode;

namespace PM3
{
	public interface IBaseControlView
	{
		// View event
		SerialConnection SerialConnection { get; }
		/// <summary>
		/// Every event is a plain EventHandler, so a handler receives no new value and reads it
		/// back from the matching property, for example checkBoxRTCM3_1004_Checked after
		/// checkBoxRTCM3_1004CheckStateChanged.
		/// </summary>
		event EventHandler ControlLoaded, ControlDisposed, buttonCloseClick, numericUpDownBaseCoordsValueChanged, buttonReAverageClick, 
			buttonSetNewReferenceClick, labelBaseStatusTextChanged, comboBoxDMSSelectedIndexChanged, comboBoxDMS2SelectedIndexChanged, 
			comboBoxAltitudeSelectedIndexChanged, checkBoxBaseModeCheckStateChanged, checkBoxSBASNoRTKModeCheckStateChanged,
			checkBoxFixedLocationModeCheckStateChanged, checkBoxGNSSOut_GPSCheckStateChanged, checkBoxGNSSOut_GLONASSCheckStateChanged,
			checkBoxRTCM3_1004CheckStateChanged, checkBoxRTCM3_1005CheckStateChanged, checkBoxRTCM3_1006CheckStateChanged,
			checkBoxRTCM3_1007CheckStateChanged, checkBoxRTCM3_1008CheckStateChanged, checkBoxRTCM3_1012CheckStateChanged, checkBoxRTCM3_1033CheckStateChanged;

		// Accessor methods that place each controler value / string property in a set or get block.
		string labelBaseStatus_Text { get; set; }
		string textBoxLatitude_Text { get; set; }
		string textBoxLongitude_Text { get; set; }
		string textBoxHeight_Text { get; set; }
		string labelBaseConvergedCoords_Text { get; set; }
		string labelMemoryLocation_Text { get; set; }

		bool numericUpDownBaseCoords_Visible { get; set; }

		int comboBoxDMS_SelectedIndex { get; set; }
		int comboBoxDMS2_SelectedIndex { get; set; }
		int comboBoxAltitude_SelectedIndex { get; set; }

		bool checkBoxBaseMode_Checked { get; set; }
		bool checkBoxSBASNoRTKMode_Checked { get; set; }
		bool checkBoxFixedLocationMode_Checked { get; set; }
		bool checkBoxRTCM3_1004_Checked { get; set; }
		bool checkBoxRTCM3_1005_Checked { get; set; }
		bool checkBoxRTCM3_1006_Checked { get; set; }
		bool checkBoxRTCM3_1007_Checked { get; set; }
		bool checkBoxRTCM3_1008_Checked { get; set; }
		bool checkBoxRTCM3_1012_Checked { get; set; }
		bool checkBoxRTCM3_1033_Checked { get; set; }
		bool checkBoxGNSSOut_GPS_Checked { get; set; }
		bool checkBoxGNSSOut_GLONASS_Checked { get; set; }

		decimal numericUpDownBaseCoords_Value { get; set; }

		// InView components set focus to a certain element
		void textBoxLatitude_Focus();
		void textBoxLongitude_Focus();
		void textBoxHeight_Focus();
	}
}
