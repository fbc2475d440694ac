using System;

using System.Windows.Forms;

using CommonCode;

namespace PM3
{
	/// <summary>
	/// View contract for loading a configuration file into the receiver.
	/// </summary>
	public interface ILoadConfigControlView
	{
		// View event
		event EventHandler buttonCloseClick, buttonDisconnectCloseClick, ControlLoad;

		SerialConnection SerialConnection { get; }

		// Accessor methods that place each controler value / string property in a set or get block.
		String textBoxFileData_Text { get; set; }
		String labelStatus_Text { get; set; }
		String ConfigFileName { get; set; }

		/// <summary>
		/// Started marks that loading is under way; together with the button Enabled flags and
		/// this_ControlBox it lets a presenter stop the user from closing the window halfway
		/// through.
		/// </summary>
		bool Started { get; set; }
		bool buttonClose_Enabled { get; set; }
		bool buttonDisconnectClose_Enabled { get; set; }
		bool this_ControlBox { get; set; }

		DialogResult DialogResult { get; set; }
		FormDialogResult FormDialogResult { get; set; }
	}
}
