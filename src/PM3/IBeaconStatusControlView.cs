using System;

using CustomControls;

namespace PM3
{
	/// <summary>
	/// View contract for the beacon status screen, a property grid plus four vertical bars.
	/// </summary>
	public interface IBeaconStatusControlView
	{
		// View event
		event EventHandler ControlLoaded, ControlDisposed, buttonCloseClick;

		// Accessor methods that place controler value / string properties in a get or set block.
		CustomRowCollection propertiesControlView1_Rows { get; }

		CustomColumnCollection propertiesControlView1_Columns { get; }

		/// <summary>
		/// Bind sets the grid up against its row and column collections, and UpdateRows refreshes
		/// what it shows once the rows change.
		/// </summary>
		void propertiesControlView1_Bind();
		void propertiesControlView1_UpdateRows();

		int verticalProgressBar1_Value1 { get; set; }
		int verticalProgressBar2_Value1 { get; set; }
		int verticalProgressBar3_Value1 { get; set; }
		int verticalProgressBar4_Value1 { get; set; }
	}
}
