/*
 * Describes a port setup view with a properties grid, a title label, and load, dispose, close and
 * all-off events.
 */
using CommonCode;
using CustomControls;
using System;

namespace PM3
{
    // View Interface
    public interface ISetupPortBT2ControlView
    {
        // Event Handlers
        event System.EventHandler ControlLoaded;
        event System.EventHandler ControlDisposed;
        event System.EventHandler buttonCloseClick;

        event System.EventHandler buttonAllOffClick;

        CustomRowCollection propertiesControlView1_Rows { get; }

        /// <summary>
        /// Get-only like the rows, so the columns can be edited through the returned collection but
        /// not replaced.
        /// </summary>
        CustomColumnCollection propertiesControlView1_Columns { get; }

        String labelTitle_Text { get; set; }

        void propertiesControlView1_UpdateRows();
        void propertiesControlView1_Bind();
    }
}
