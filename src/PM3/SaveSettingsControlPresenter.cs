/*
 * Connects a save-settings view to the shared GPS database and to the serial connection the view
 * exposes, handling Save, Save and Disconnect, Save Profile, Disconnect, Swap Apps and Close. Each
 * action handler locks the buttons, shows the status panel and repaints, then sends configurator
 * commands in a fixed order, may close the stream, and finally records the outcome on the view.
 * The presenter mirrors the database's status text into the view's label. It unsubscribes from
 * that database event when an action finishes or the form closes, so the long-lived singleton
 * stops referencing a dismissed view.
 */
using System;
using System.Windows.Forms;
using System.IO;
using CommonCode;

namespace PM3
{
    public class SaveSettingsControlPresenter
    {

        #region Private Data Members

        // The View
        private ISaveSettingsControlView view;
        // The database
        private GPSDatabase db = GPSDatabase.Instance;

        #endregion // Private Data Members

        #region Constructor and Initialization

        public SaveSettingsControlPresenter(ISaveSettingsControlView View)
        {
            view = View;
            view.buttonCloseClick += new EventHandler(view_buttonCloseClick);
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.buttonDisconnectClick += new EventHandler(view_buttonDisconnectClick);
            view.buttonSaveClick += new EventHandler(view_buttonSaveClick);
            view.buttonSaveDisconnectClick += new EventHandler(view_buttonSaveDisconnectClick);
            view.buttonSaveProfileClick += new EventHandler(view_buttonSaveProfileClick);
            view.buttonSwapAppsClick += new EventHandler(view_buttonSwapAppsClick);

            db.SaveStatusStringChanged += new EventHandler(db_SaveStatusStringChanged);
            // The Closed hook is added only when the view is a Form; for other views, only the
            // button handlers remove the database subscription.
            Form form = view as Form;
            if (form != null)
                form.Closed += new EventHandler(view_Closed);
        }

        private void view_Closed(object sender, EventArgs e)
        {
            // A freshly built delegate still removes the earlier one, because delegate equality
            // compares target and method. Removing it again after a button handler already did is
            // a no-op.
            db.SaveStatusStringChanged -= new EventHandler(db_SaveStatusStringChanged);
        }

        #endregion // Constructor and Initialization


        #region Events

        private void view_ControlLoaded(object sender, EventArgs e)
        {
            // The status panel starts hidden and appears only while an action runs or when the
            // database reports a status change.
            view.panelStatus_Visible = false;
            EnableButtons();
        }

        private void view_buttonSwapAppsClick(object sender, EventArgs e)
        {
            DisableButtons();
            view.panelStatus_Visible = true;
            // Forces a repaint, so the disabled buttons and status panel show before the
            // synchronous serial calls block the UI thread.
            view.Refresh();
            // Logging is stopped, both the flag and the receiver messages, before the receiver
            // applications are swapped.
            if (db.LoggingData)
            {
                db.LoggingData = false;
                view.SerialConnection.Configurator.TurnOffLoggingMessages();
            }
            view.SerialConnection.Configurator.SwapRxApplications();
            view.SerialConnection.Stream.Close();
            // DialogResult is Cancel on every path, so the caller must read FormDialogResult to
            // tell Disconnect from Close.
            view.FormDialogResult = FormDialogResult.Disconnect;
            view.DialogResult = DialogResult.Cancel;
            db.SaveStatusStringChanged -= new EventHandler(db_SaveStatusStringChanged);
        }

        private void view_buttonDisconnectClick(object sender, EventArgs e)
        {
            DisableButtons();
            view.panelStatus_Visible = true;
            view.Refresh();
            if (db.LoggingData)
            {
                db.LoggingData = false;
                view.SerialConnection.Configurator.TurnOffLoggingMessages();
            }
            // In this mode, disconnecting also turns off the required messages and restores the
            // receiver configuration before the stream closes.
            if (db.runningInFullPocketMax)
            {
                view.SerialConnection.Configurator.TurnOffRequiredMessages();
                view.SerialConnection.Configurator.RestoreReceiverConfig();
            }
            view.SerialConnection.Stream.Close();
            view.FormDialogResult = FormDialogResult.Disconnect;
            view.DialogResult = DialogResult.Cancel;
            db.SaveStatusStringChanged -= new EventHandler(db_SaveStatusStringChanged);
        }

        private void view_buttonSaveClick(object sender, EventArgs e)
        {
            // Unlike the other actions, Save refuses to stop logging itself. It returns before
            // disabling the buttons, so the dialog stays usable.
            if (db.LoggingData)
            {
                MessageBox.Show("Stop logging before saving new settings.");
                return;
            }

            DisableButtons();
            view.panelStatus_Visible = true;
            view.Refresh();
            if (db.runningInFullPocketMax)
            {
                view.SerialConnection.Configurator.TurnOffRequiredMessages();
            }
            // The configuration is written, then saved, then re-queried so the view's controls can
            // be reset from fresh values. The stream stays open and the outcome is Close.
            view.SerialConnection.Configurator.WriteOutReceiverConfig();
            view.SerialConnection.Configurator.SaveReceiverSettings();
            view.SerialConnection.Configurator.ReQueryReceiverSettings();
            view.OnResetControls();
            view.FormDialogResult = FormDialogResult.Close;
            view.DialogResult = DialogResult.Cancel;
            db.SaveStatusStringChanged -= new EventHandler(db_SaveStatusStringChanged);
        }

        private void view_buttonSaveDisconnectClick(object sender, EventArgs e)
        {
            DisableButtons();
            view.panelStatus_Visible = true;
            view.Refresh();
            if (db.LoggingData)
            {
                db.LoggingData = false;
                view.SerialConnection.Configurator.TurnOffLoggingMessages();
            }
            if (db.runningInFullPocketMax)
            {
                view.SerialConnection.Configurator.TurnOffRequiredMessages();
            }
            view.SerialConnection.Configurator.WriteOutReceiverConfig();
            view.SerialConnection.Configurator.SaveReceiverSettings();
            // Unlike Save, there is no re-query, because the stream is closed right after saving.
            view.SerialConnection.Stream.Close();
            view.FormDialogResult = FormDialogResult.Disconnect;
            view.DialogResult = DialogResult.Cancel;
            db.SaveStatusStringChanged -= new EventHandler(db_SaveStatusStringChanged);
        }

        private void view_buttonSaveProfileClick(object sender, EventArgs e)
        {
            db.SaveStatusString = "Save Profile to File...";
            view.panelStatus_Visible = true;
            DisableButtons();
            view.Refresh();

            SaveFileDialog d = new SaveFileDialog();
            d.Filter = "All files (*.*)|*.*";
            // Uses the directory of the executing assembly's CodeBase, with any "file:\" prefix
            // left in that path removed.
            d.InitialDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).Replace(@"file:\", "");
            if (d.ShowDialog() == DialogResult.OK)
            {
                if (db.LoggingData)
                {
                    db.LoggingData = false;
                    view.SerialConnection.Configurator.TurnOffLoggingMessages();
                }
                if (db.runningInFullPocketMax)
                {
                    view.SerialConnection.Configurator.TurnOffRequiredMessages();
                }
                view.SerialConnection.Configurator.WriteOutReceiverConfig();
                view.SerialConnection.Configurator.SaveReceiverSettings();
                // The profile file is written only after the receiver has been told to save, and
                // before the stream is closed.
                db.WriteOutConfigToFile(d.FileName);
                view.SerialConnection.Stream.Close();
                view.FormDialogResult = FormDialogResult.Disconnect;
                view.DialogResult = DialogResult.Cancel;
                db.SaveStatusStringChanged -= new EventHandler(db_SaveStatusStringChanged);
            }
            // Runs on both paths. After Cancel in the file dialog, the panel is hidden and the
            // buttons are re-enabled so the user can pick another action.
            db.SaveStatusString = "";
            view.panelStatus_Visible = false;
            EnableButtons();
            view.Refresh();
        }

        private void view_buttonCloseClick(object sender, EventArgs e)
        {
            // Close sends no receiver commands and leaves the serial stream open.
            view.FormDialogResult = FormDialogResult.Close;
            view.DialogResult = DialogResult.Cancel;
            db.SaveStatusStringChanged -= new EventHandler(db_SaveStatusStringChanged);
        }

        #endregion // Events

        #region Private Methods

        /// <summary>
        /// Cancel is locked too, so no second action or dismissal can start while serial commands
        /// are running. EnableButtons restores the same six buttons.
        /// </summary>
        private void DisableButtons()
        {
            view.buttonSave_Enabled = false;
            view.buttonSaveDisconnect_Enabled = false;
            view.buttonSaveProfile_Enabled = false;
            view.buttonDisconnect_Enabled = false;
            view.buttonCancel_Enabled = false;
            view.buttonSwapApps_Enabled = false;
        }

        private void EnableButtons()
        {
            view.buttonSave_Enabled = true;
            view.buttonSaveDisconnect_Enabled = true;
            view.buttonSaveProfile_Enabled = true;
            view.buttonDisconnect_Enabled = true;
            view.buttonCancel_Enabled = true;
            view.buttonSwapApps_Enabled = true;
        }

        #endregion // Private Methods

        /// <summary>
        /// Also shows the status panel, so a database status change becomes visible even while the
        /// panel was hidden.
        /// </summary>
        void db_SaveStatusStringChanged(object sender, EventArgs e)
        {
            view.panelStatus_Visible = true;
            view.labelStatus_Text = db.SaveStatusString;
        }
    }
}
