using System;

using System.Windows.Forms;

using CommonCode;

#pragma warning disable 1591

namespace PM3
{
	/// <summary>
	/// View contract for the RTK screen, showing the distance to the base.
	/// </summary>
	public interface IRTKControlView
	{
		SerialConnection SerialConnection { get; }

		// View event
		event EventHandler ControlLoaded, ControlDisposed, buttonCloseClick, comboBoxDistanceSelectedIndexChanged;

		// Accessor method that places each controler value / string property in a get or set block.
		String textBoxDistanceToBase_Text { get; set; }

		/// <summary>
		/// The selected distance unit decides how textBoxDistanceToBase_Text is formatted, and
		/// changing it raises comboBoxDistanceSelectedIndexChanged.
		/// </summary>
		int comboBoxDistance_SelectedIndex { get; set; }
	}
}
