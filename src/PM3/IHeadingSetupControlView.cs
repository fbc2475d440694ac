using System;

using CustomControls;

namespace PM3
{
	/// <summary>
	/// View contract for heading setup, which shows its values in a property grid.
	/// </summary>
	public interface IHeadingSetupControlView
	{
		// View event
		event EventHandler buttonCloseClick, ControlLoaded, ControlDisposed;

		// Accessor methods that place each controler value / string property in a set or get block.
		CustomRowCollection propertiesControlView1_Rows { get; }

		CustomColumnCollection propertiesControlView1_Columns { get; }

		/// <summary>
		/// Same grid pattern as the other views: Bind prepares the grid and UpdateRows refreshes it
		/// after the rows change.
		/// </summary>
		void propertiesControlView1_UpdateRows();
		void propertiesControlView1_Bind();
	}
}
