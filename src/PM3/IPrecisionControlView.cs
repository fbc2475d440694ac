using System;

using System.Drawing;
using System.Windows.Forms;

#pragma warning disable 1591

namespace PM3
{
	/// <summary>
	/// View contract for the precision screen, showing DOP values and an error ellipse drawn by the
	/// owner.
	/// </summary>
	public interface IPrecisionControlView
	{
		// View event
		event PaintEventHandler panelPrecisionErrorEllipsePaint;

		/// <summary>
		/// Changing the units or the probability level changes every value shown, so both should
		/// lead to the fields being refreshed and the ellipse redrawn.
		/// </summary>
		event EventHandler comboBoxPrecisionUnitsSelectedIndexChanged,
			comboBoxPrecisionProbabilitySelectedIndexChanged,
			ControlLoaded, buttonCloseClick, ControlDisposed;

		Color BackgroundColor { get; }

		/// <summary>
		/// The ellipse is scaled to fit this rectangle, and the four corner labels show the scale
		/// in use.
		/// </summary>
		Rectangle panelPrecisionErrorEllipse_ClientRectangle { get; }

		// Accessor methods that place each controler value / string property in a set or get block.

		int comboBoxPrecisionUnits_SelectedIndex { get; set; }
		int comboBoxPrecisionProbability_SelectedIndex { get; set; }

		string textBoxPrecisionHDOP_Text { get; set; }
		string textBoxPrecisionVDOP_Text { get; set; }
		string textBoxPrecisionPDOP_Text { get; set; }
		string textBoxErrorEllipseA_Text { get; set; }
		string textBoxErrorEllipseB_Text { get; set; }
		string textBoxErrorEllipseAzimuth_Text { get; set; }
		string textBoxNorthingPrecision_Text { get; set; }
		string textBoxEastingPrecision_Text { get; set; }
		string textBoxAltitudePrecision_Text { get; set; }
		string labelPrecisionScaleBottomLeft_Text { get; set; }
		string labelPrecisionScaleBottomRight_Text { get; set; }
		string labelPrecisionScaleTopLeft_Text { get; set; }
		string labelPrecisionScaleTopRight_Text { get; set; }

		/// <summary>
		/// Calling this queues a repaint that raises panelPrecisionErrorEllipsePaint.
		/// </summary>
		void panelPrecisionErrorEllipse_Invalidate();
	}
}
