/*
 * Gives a receiver-configuration view to another object. It raises events for load, close,
 * dispose, factory reset, almanac reset and each option check box, and offers a properties view, a
 * title, and enable flags for the reset buttons and the properties view. It also exposes
 * visibility for the reset-status and MFA panels and one Checked flag per option. Each change
 * event pairs with its _Checked property, which the handler reads because EventHandler carries no
 * value; the event spells ROX while the property spells Rox.
 */
using System;

using System.Windows.Forms;

using CommonCode;

using CustomControls;

namespace PM3
{
	public interface IReceiverConfigControlView
	{
		SerialConnection SerialConnection { get; }

		// View event
		event EventHandler ControlLoaded, buttonCloseClick, ControlDisposed, buttonFactoryResetClick, buttonResetAlmanacClick, checkBoxROXCheckStateChanged,
			checkBoxCMRCheckStateChanged, checkBoxSBASCheckStateChanged, checkBoxDFXCheckStateChanged, checkBoxRTCM2CheckStateChanged,
			checkBoxRTCM3CheckStateChanged, checkBoxOmniVBSCheckStateChanged, checkBoxOmniHPCheckStateChanged, checkBoxEDIFCheckStateChanged;

		CustomRowCollection propertiesControlView1_Rows { get; }

		CustomColumnCollection propertiesControlView1_Columns { get; }

		void propertiesControlView1_UpdateRows();

		void propertiesControlView1_Bind();

		// Accessor methods that place each controler value / string, bool property in a set or get block.
		string labelTitle_Text { get; set; }

		bool buttonFactoryReset_Enabled { get; set; }
		bool buttonResetAlmanac_Enabled { get; set; }
		bool propertiesControlView1_Enabled { get; set; }
		bool panelResetStatus_Visible { get; set; }
		bool panelMFA_Visible { get; set; }
		bool checkBoxCMR_Checked { get; set; }
		bool checkBoxDFX_Checked { get; set; }
		bool checkBoxEDIF_Checked { get; set; }
		bool checkBoxOmniHP_Checked { get; set; }
		bool checkBoxOmniVBS_Checked { get; set; }
		bool checkBoxRox_Checked { get; set; }
		bool checkBoxRTCM2_Checked { get; set; }
		bool checkBoxRTCM3_Checked { get; set; }
		bool checkBoxSBAS_Checked { get; set; }
	}
}
