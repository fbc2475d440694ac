/*
 * Exposes an about view as a properties view of rows and columns, with update and bind methods and
 * close, load and dispose events.
 */
using System;

using CommonCode;

using CustomControls;

namespace PM3
{
	public interface IS320AboutControlView
	{
		SerialConnection SerialConnection { get; }

		// View event
		event EventHandler buttonCloseClick, ControlLoaded, ControlDisposed;

		CustomRowCollection propertiesControlView1_Rows { get; }

		CustomColumnCollection propertiesControlView1_Columns { get; }


		void propertiesControlView1_UpdateRows();

		void propertiesControlView1_Bind();

	}
}
