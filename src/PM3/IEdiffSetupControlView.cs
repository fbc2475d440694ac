/*
 * Lets another object drive an eDif setup view. It handles load, dispose, close, initialize and
 * recalibrate events, and writes the LED image, status text and the latitude, longitude and height
 * boxes.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

using CommonCode;

namespace PM3
{
	public interface IEDiffSetupControlView
	{
		SerialConnection SerialConnection { get; }

		// View event
		event EventHandler ControlLoaded, ControlDisposed, buttonCloseClick, buttonMRKCPInitializeClick, buttonMRKCPRecalibrateClick,
			buttonMRUCPInitializeClick, buttonMRUCPRecalibrateClick, buttonSRInitializeClick;

		Image pictureBoxeDifLED_Image { get; set; }
		string labelStatusInformation_Text { get; set; }
		string textBoxLat_Text { get; set; }
		string textBoxLon_Text { get; set; }
		string textBoxHgt_Text { get; set; }
	}
}
