/*
 * Defines a link-port terminal view that sits beside the receiver's SerialConnection. A second
 * port is opened, written to and disconnected through three methods. Events report connect, send,
 * pause, load, close, dispose and changes to the two link check boxes. The properties carry port
 * and baud-rate choices, command items, button captions and the text of the serial and link
 * terminal boxes.
 */
using System;

using System.Windows.Forms;

using CommonCode;

namespace PM3
{
	public interface ILinkPortsControlView
	{
		SerialConnection SerialConnection { get; }

		// View event
		event EventHandler buttonLinkConnectClick, buttonLinkSendClick, buttonLinkTerminalPauseClick, ControlLoaded, 
			checkBoxLinkAllInputToReceiverCheckStateChanged, checkBoxLinkAllOutputToPortCheckStateChanged,
			buttonCloseClick, ControlDisposed;

        // Public links port methods (Exposes private methods in this class)
        string OpenLinkPort(string sPortName, string sBaudRate);
        /// <summary>
        /// OpenLinkPort takes the port name and baud rate as strings, the same form as
        /// comboBoxLinkPort_Text and comboBoxLinkBaudRate_Text, so those values can be passed
        /// straight through.
        /// </summary>
        void DisconnectLinkPort();
        void WriteLinkPort(string str, bool bAddCRLF);

        // Accessor methods that place each controler value, string property, ComboBoxItem collection in a set, get block.
        ComboBox.ObjectCollection comboBoxLinkPort_Items { get; }

		ComboBox.ObjectCollection comboBoxLinkCommands_Items { get; }

		int comboBoxLinkPort_SelectedIndex { get; set; }

		bool buttonLinkConnect_Enabled { get; set; }
		bool checkBoxLinkAllInputToReceiver_Checked { get; set; }
		bool checkBoxLinkAllOutputToPort_Checked { get; set; }
		bool comboBoxLinkPort_Enabled { get; set; }
		bool comboBoxLinkBaudRate_Enabled { get; set; }

		string buttonLinkConnect_Text { get; set; }
		string comboBoxLinkPort_Text { get; set; }
		string comboBoxLinkBaudRate_Text { get; set; }
		string comboBoxLinkCommands_Text { get; set; }
		string buttonLinkTerminalPause_Text { get; set; }
		string textBoxSerialTerminal_Text { get; set; }
		string textBoxLinkTerminal_Text { get; set; }
	}
}
