using System;
using System.Windows.Forms;

using CommonCode;

namespace PM3
{
	/// <summary>
	/// View contract for the dialog shown when the link times out, offering ignore or reconnect.
	/// </summary>
	public interface IConnectionTimeoutControlView
	{
		// View event
		event EventHandler buttonIgnoreClick, buttonReConnectClick;

		// Accessor methods that place each controler value / string property in a set or get block.
		SerialConnection SerialConnection { get; }

		string labelReset_Text { get; set; }
		string labelDataRx_Text { get; set; }

		/// <summary>
		/// The result of the dialog is reported through these two properties instead of being a
		/// return value.
		/// </summary>
		DialogResult DialogResult { get; set; }
		FormDialogResult FormDialogResult { get; set; }
	}
}
