/*
 * Specifies the connection screen as seen by a separate controller. It raises events for load,
 * search, demo, mode, connection type, demo-file choices, exit and the two navigation buttons. It
 * exposes get/set values for serial and TCP/IP settings, status lines and button states. Pairs of
 * panel methods bring the demo-file, status, serial and TCP/IP panels to the front or send them
 * back, which is how the caller switches the group on show. Its SerialConnection has a setter as
 * well as a getter.
 */
using System;
using System.Windows.Forms;

using CommonCode;

namespace PM3
{
	public interface IConnectionControl
	{
		// View event
		event EventHandler ControlLoad, buttonSearchClick, buttonDemoClick, buttonGoToPocketMAXClick, buttonGoToConfigMinClick, 
			ControlDisposed, comboBoxModeSelectedIndexChanged, menuItemExitClick, buttonDemoFileOKClick, buttonDemoFileCancelClick,
			comboBoxDemoFileOptionsSelectedIndexChanged, comboBoxConnectionTypeSelectedIndexChanged;

		// Accessor methods that place each controler value / string property in a set or get block.
		SerialConnection SerialConnection { get; set; }

		bool buttonDemo_Enabled { get; set; }
		bool buttonSearch_Enabled { get; set; }
		bool comboBoxBaudRate_Enabled { get; set; }
		bool comboBoxPorts_Enabled { get; set; }
		bool comboBoxMode_Enabled { get; set; }
		bool comboBoxConnectionType_Enabled { get; set; }
		bool textBoxIP_Enabled { get; set; }
		bool textBoxPort_Enabled { get; set; }

		int comboBoxMode_SelectedIndex { get; set; }
		int comboBoxDemoFileOptions_SelectedIndex { get; set; }
		int comboBoxConnectionType_SelectedIndex { get; set; }

		ComboBox.ObjectCollection comboBoxPorts_Items { get; }

		int comboBoxPorts_SelectedIndex { get; set; }

		String comboBoxPorts_Text { get; set; }
		String comboBoxConnectionType_Text { get; set; }
		String comboBoxBaudRate_Text { get; set; }
		String buttonSearch_Text { get; set; }
		String buttonDemo_Text { get; set; }

		String labelStatusLine1_Text { get; set; }
		String labelStatusLine2_Text { get; set; }
		String labelStatusLine3_Text { get; set; }

		String textBoxIP_Text { get; set; }
		String textBoxPort_Text { get; set; }


		// InView components call methods based on parameters 
		void panelDemoFile_BringToFront();
		void panelDemoFile_SendToBack();

		void panelStatus_BringToFront();
		void panelStatus_SendToBack();

		void panelSerialSettings_BringToFront();
		void panelSerialSettings_SendToBack();

		void panelTCPIPSettings_BringToFront();
		void panelTCPIPSettings_SendToBack();

		void OnLoadConfigMinControls();
		void OnLoadPocketMaxControls();

		void ShowControlButtons();
		void DisableControlButtons();
		void HideControlButtons();

		/// <summary>
		/// These match the signatures of Control.Invoke, Control.BeginInvoke and
		/// Control.InvokeRequired. A Windows Forms control that implements this interface meets
		/// them with its inherited members. Code running off the UI thread should check
		/// InvokeRequired and go through Invoke or BeginInvoke before it touches the properties.
		/// </summary>
		object Invoke(Delegate method, params object[] args);
		IAsyncResult BeginInvoke(Delegate method, params object[] args);

		bool InvokeRequired { get; }

		System.Windows.Forms.DialogResult DialogResult { get; set; }
		FormDialogResult FormDialogResult { get; set; }
	}
}
