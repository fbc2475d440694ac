/*
 * Describes a setup screen with a setup combo box and button, a properties grid exposed as row and
 * column collections, a status panel and label, and a send-SMS group whose controls each have
 * their own Visible flag. Events forward control actions and loading or disposal, so code holding
 * only this interface can drive the screen.
 */
using CommonCode;
using CustomControls;
using System;
using System.Windows.Forms;

namespace PM3
{
    
    
    // View Interface
    public interface IS320UIControlView
    {
        // Event Handlers
        event EventHandler buttonCloseClick;
        event EventHandler buttonSetupClick;
        event EventHandler buttonSendSMSClick;
        event System.EventHandler ControlLoaded;
        event System.EventHandler ControlDisposed;
        event System.EventHandler comboBoxSetupSelectedIndexChanged;
        
        CustomRowCollection propertiesControlView1_Rows { get; }
        CustomColumnCollection propertiesControlView1_Columns { get; }
        SerialConnection SerialConnection { get; }
        /// <summary>
        /// In WinForms, setting ComboBox.SelectedIndex from code raises SelectedIndexChanged, so if
        /// this setter writes to the combo box, comboBoxSetupSelectedIndexChanged can fire from the
        /// caller's own assignment.
        /// </summary>
        int comboBoxSetup_SelectedIndex { get; set; }

        ComboBox.ObjectCollection comboBoxSendSMS_Items { get; }
        ComboBox.ObjectCollection comboBoxRecipientSMS_Items { get; }

        String labelStatus_Text { get; set; }

        String buttonSetup_Text { get; set; }

        String comboBoxSendSMS_Text { get; set; }

        String comboBoxRecipientSMS_Text { get; set; }
        
        Boolean panelStatus_Visible { get; set; }

        Boolean labelStatus_Visible { get; set; }

        Boolean comboBoxSetup_Enabled { get; set; }

        Boolean buttonSetup_Enabled { get; set; }
        Boolean propertiesControlView1_Enabled { get; set; }
        Boolean buttonSendSMS_Visible { get; set; }
        Boolean comboBoxRecipientSMS_Visible { get; set; }
        Boolean comboBoxSendSMS_Visible { get; set; }
        Boolean labelMessage_Visible { get; set; }        
        Boolean labelRecipient_Visible { get; set; }

        void propertiesControlView1_UpdateRows();
        void propertiesControlView1_Bind();
    }
}
