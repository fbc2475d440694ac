/*
 * Exposes a position view: a properties view of rows and columns, four LED images, a heading label
 * and the heading LED's visibility, with load, close and dispose events.
 */
using System;

using CustomControls;

using CommonCode;

using System.Drawing;

namespace PM3
{
	public interface IPositionControlView
	{
		SerialConnection SerialConnection { get; }

		void propertiesControlView1_UpdateRows();
		void propertiesControlView1_Bind();

		// View event
		event EventHandler ControlLoaded, buttonCloseClick, ControlDisposed;

		CustomRowCollection propertiesControlView1_Rows { get; }

		CustomColumnCollection propertiesControlView1_Columns { get; }

		// Accessor methods
		Image pictureBoxCommsLED_Image { set; }
		/// <summary>
		/// These image setters have no getter, so any LED state the caller needs later must be kept
		/// on its side.
		/// </summary>
		Image pictureBoxGPSLED_Image { set; }
		Image pictureBoxDiffLED_Image { set; }
		Image pictureBoxHeadingLED_Image { set; }

		String labelHeadingStatus_Text { get; set; }

		bool pictureBoxHeadingLED_Visible { get; set; }
	}
}
