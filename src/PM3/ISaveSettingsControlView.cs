/*
 * Describes a save-and-disconnect dialog view with click events and an Enabled flag for each
 * button, a status panel and label, and two dialog result values.
 */
using CommonCode;
using System;
using System.Windows.Forms;

namespace PM3
{
    
    // View Interface
    public interface ISaveSettingsControlView
    {
        SerialConnection SerialConnection { get; }
        
        // Event Handlers
        event EventHandler buttonCloseClick;
        event EventHandler buttonSaveClick;
        event EventHandler buttonSaveDisconnectClick;
        event EventHandler buttonSaveProfileClick;
        event EventHandler buttonDisconnectClick;
        event EventHandler ControlLoaded;
        event EventHandler buttonSwapAppsClick;

        Boolean buttonSave_Enabled { get; set; }
        Boolean buttonSaveDisconnect_Enabled { get; set; }
        Boolean buttonSaveProfile_Enabled { get; set; }
        Boolean buttonDisconnect_Enabled { get; set; }
        Boolean buttonCancel_Enabled { get; set; }
        Boolean panelStatus_Visible { get; set; }
        Boolean buttonSwapApps_Enabled { get; set; }

        String labelStatus_Text { get; set; }

        FormDialogResult FormDialogResult { get; set; }

        DialogResult DialogResult { get;set;}

        // Methods
        void OnResetControls();
        
        /// <summary>
        /// Update and Refresh match the signatures of Control.Update and Control.Refresh, so a
        /// class derived from Control satisfies both with its inherited methods.
        /// </summary>
        void Update();

        void Refresh();
    }
}
