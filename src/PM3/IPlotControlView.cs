/*
 * Lets a separate object run a position-error plot. The panel's Paint, MouseDown and MouseUp
 * events carry drawing and pointer input. Buttons raise snapshot, use-this-point, zoom in, zoom
 * out and X left or right events. Three selectors pick the DMS and altitude units of the
 * reference. Scale labels and the error and reference boxes are all strings that the caller
 * formats.
 */
using System;
using System.Windows.Forms;

namespace PM3
{
	public interface IPlotControlView
	{
		// View event
		event PaintEventHandler panelPositionErrorPlotPaint;

		/// <summary>
		/// MouseEventArgs carries X, Y and Button, so a handler gets the pointer position and which
		/// button was pressed or released.
		/// </summary>
		event MouseEventHandler panelPositionErrorPlotMouseDown,
			panelPositionErrorPlotMouseUp;

		event EventHandler buttonSnapshotClick, buttonUseThisPointClick, buttonZoomInClick, buttonZoomOutClick, buttonXLeftClick, buttonXRightClick,
			comboBoxPlotReferenceDMSLatitudeSelectedIndexChanged, comboBoxPlotReferenceDMSLongitudeSelectedIndexChanged, comboBoxPlotReferenceAltitudeUnitsSelectedIndexChanged,
			ControlLoaded, buttonCloseClick, ControlDisposed;

		System.Drawing.Rectangle panelPositionErrorPlot_ClientRectangle { get; }

		System.Drawing.Color BackgroundColor { get; }

		// Accessor methods that place each controler value / string property in a set or get block.
		string labelPlotUpperScale_Text { get; set; }
		string labelPlotScaleX1_Text { get; set; }
		string labelPlotScaleX2_Text { get; set; }
		string labelPlotScaleX3_Text { get; set; }
		string labelPlotScaleX4_Text { get; set; }
		string labelPlotScaleX5_Text { get; set; }
		string labelMiddleLowScale_Text { get; set; }
		string labelPlotLowerScale_Text { get; set; }
		string labelPlotMiddleUpScale_Text { get; set; }
		string textBoxPlotNorthingError_Text { get; set; }
		string textBoxPlotEastingError_Text { get; set; }
		string textBoxPlotAltitudeError_Text { get; set; }
		string textBoxPlotReferenceLatitude_Text { get; set; }
		string textBoxPlotReferenceLongitude_Text { get; set; }
		string textBoxPlotReferenceAltitude_Text { get; set; }

		int comboBoxPlotReferenceAltitudeUnits_SelectedIndex { get; set; }
		int comboBoxPlotReferenceDMSLatitude_SelectedIndex { get; set; }
		int comboBoxPlotReferenceDMSLongitude_SelectedIndex { get; set; }

		/// <summary>
		/// Asks for a repaint only. The drawing happens later in the Paint handler, so the plot
		/// state must already be updated when this is called.
		/// </summary>
		void panelPositionErrorPlot_Invalidate();
	}
}
