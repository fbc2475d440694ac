using System;

using CommonCode;

namespace PM3
{
	/// <summary>
	/// View contract for the L-band subscription details; these are display fields only.
	/// </summary>
	public interface ILBandSubscriptionControlView
	{
		SerialConnection SerialConnection { get; }

		// View event
		event EventHandler ControlLoaded, buttonCloseClick, ControlDisposed;

		// Accessor methods that place each controler value / string property in a set or get block.
		string textBoxBeginDate_Text { get; set; }
		string textBoxEndDate_Text { get; set; }
		string textBoxOmnistarType_Text { get; set; }
		string textBoxLibraryVersion_Text { get; set; }
		string textBoxSerialNumber_Text { get; set; }
	}
}
