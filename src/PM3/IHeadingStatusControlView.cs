/*
 * Exposes a heading status view. It has text boxes for speed, COG, ROT, heading, pitch, heave,
 * roll and YAW, and a speed-type selector with its change event. Three dashboard panels each give
 * the caller a Paint event, a client rectangle and an Invalidate method to draw them.
 */
using System;
using System.Windows.Forms;

using System.Drawing;

namespace PM3
{
	public interface IHeadingStatusControlView
	{
		// View event
		event EventHandler ControlLoaded, ControlDisposed, buttonCloseClick, comboBoxSpeedTypeSelectedIndexChanged;
		/// <summary>
		/// A PaintEventHandler passes PaintEventArgs, so the handler draws with e.Graphics, sizing
		/// to the matching _ClientRectangle and filling with BackgroundColor.
		/// </summary>
		event PaintEventHandler panelVectorDashboardPaint, panelVectorDashboardROTPaint, panelVectorDashboardSpeedPaint;

		// Accessor methods that place each controler value / string property in a get or set block.
		string textBoxSpeed_Text { get; set; }
		string textBoxCOG_Text { get; set; }
		string textBoxROT_Text { get; set; }
		string textBoxHeading_Text { get; set; }
		string textBoxPitch_Text { get; set; }
		string textBoxHeave_Text { get; set; }
		string textBoxRoll_Text { get; set; }
		string textBoxYAW_Text { get; set; }


		int comboBoxSpeedType_SelectedIndex { get; set; }


		Rectangle panelVectorDashboard_ClientRectangle { get; }
		Rectangle panelVectorDashboardROT_ClientRectangle { get; }
		Rectangle panelVectorDashboardSpeed_ClientRectangle { get; }

		Color BackgroundColor { get; }


		void panelVectorDashboard_Invalidate();
		void panelVectorDashboardROT_Invalidate();
		void panelVectorDashboardSpeed_Invalidate();

	}
}
