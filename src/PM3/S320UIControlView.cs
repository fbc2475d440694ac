/*
 * Turns the designer layout of S320UIControl into an IS320UIControlView and creates its
 * S320UIControlPresenter in the constructor, after storing the serial connection it was given.
 * Each button click, the mode selection and disposal pass through a private handler that raises a
 * matching public event. The presenter drives the screen back through the pass-through properties
 * and methods below. Because the presenter is created before the control handlers are attached and
 * before ControlLoaded fires, it has to subscribe in its own constructor to hear ControlLoaded.
 */
using System;
using System.Windows.Forms;

namespace PM3
{
    /// <summary>
    /// View half of a view/presenter pair. It raises an event for each user action and exposes the
    /// controls to the presenter, with no logic of its own.
    /// </summary>
    public class S320UIControlView : S320UIControl, IS320UIControlView
    {
        private CommonCode.SerialConnection _myConnection;   // reference to the serial connection

        /// <summary>
        /// The constructor
        /// </summary>
        public S320UIControlView(CommonCode.SerialConnection inConnection)
        {
            // Stored before the presenter exists, so SerialConnection already returns it if the
            // presenter reads it while being constructed.
            _myConnection = inConnection;

            // The presenter gets the view through IS320UIControlView, so it can use only the
            // interface members.
            IS320UIControlView ithis = this;
            S320UIControlPresenter presenter = new S320UIControlPresenter(ithis);

            buttonClose.Click += new EventHandler(buttonClose_Click);
            buttonSetup.Click += new EventHandler(buttonSetup_Click);
            buttonSendSMS.Click += new EventHandler(buttonSendSMS_Click);
            comboBoxSetup.SelectedIndexChanged += new EventHandler(comboBoxSetup_SelectedIndexChanged);
            // Disposal is forwarded as ControlDisposed so presenter subscribers learn when the
            // control goes away.
            this.Disposed += new System.EventHandler(S320UIControlView_Disposed);

            // Raised while still in the constructor, so only handlers attached during presenter
            // construction above can receive it.
            if (ControlLoaded != null)
                ControlLoaded(this, new System.EventArgs());
        }

        #region Form Events

        /// <summary>
        /// Each event stays null until something subscribes, which is why every forwarding handler
        /// checks it first.
        /// </summary>
        public event EventHandler buttonCloseClick;
        public event EventHandler buttonSetupClick;
        public event EventHandler buttonSendSMSClick;
        public event EventHandler ControlLoaded;
        public event EventHandler ControlDisposed;
        public event EventHandler comboBoxSetupSelectedIndexChanged;

        public CommonCode.SerialConnection SerialConnection
        {
            get { return _myConnection; }
        }

        void S320UIControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null)
                ControlDisposed(sender, e);
        }
        #endregion

        #region Controls Events

        void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null)
                buttonCloseClick(sender, e);
        }

        void buttonSetup_Click(object sender, EventArgs e)
        {
            if (buttonSetupClick != null)
                buttonSetupClick(sender, e);
        }

        void buttonSendSMS_Click(object sender, EventArgs e)
        {
            if (buttonSendSMSClick != null)
                buttonSendSMSClick(sender, e);
        }

        /// <summary>
        /// This also fires when the presenter writes comboBoxSetup_SelectedIndex to a different
        /// value, because the ComboBox raises SelectedIndexChanged for changes made in code too.
        /// </summary>
        void comboBoxSetup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxSetupSelectedIndexChanged != null)
                comboBoxSetupSelectedIndexChanged(sender, e);
        }

        #endregion

        #region Used by the presenter to set proprties/call methods in the user controls on the form.

        public void propertiesControlView1_UpdateRows()
        {
            propertiesControlView1.UpdateRows();
        }

        public void propertiesControlView1_Bind()
        {
            propertiesControlView1.Bind();
        }

        public CustomControls.CustomRowCollection propertiesControlView1_Rows
        {
            get { return propertiesControlView1.Rows; }
        }

        public CustomControls.CustomColumnCollection propertiesControlView1_Columns
        {
            get { return propertiesControlView1.Columns; }
        }

        /// <summary>
        /// comboBoxSetup holds eight modes, so valid values run from -1 (no selection) to 7; any
        /// other value makes the ComboBox throw ArgumentOutOfRangeException.
        /// </summary>
        public int comboBoxSetup_SelectedIndex
        {
            get { return comboBoxSetup.SelectedIndex; }
            set { comboBoxSetup.SelectedIndex = value; }
        }

        /// <summary>
        /// Returns the ComboBox's live item collection, so items the presenter adds or removes show
        /// in the dropdown at once.
        /// </summary>
        public ComboBox.ObjectCollection comboBoxSendSMS_Items
        {
            get { return comboBoxSendSMS.Items; }
        }

        public ComboBox.ObjectCollection comboBoxRecipientSMS_Items
        {
            get { return comboBoxRecipientSMS.Items; }
        }

        public string labelStatus_Text
        {
            get { return labelStatus.Text; }
            // Assigns only when the text differs, so repeated updates with the same string leave
            // the label untouched.
            set { if (labelStatus.Text != value) labelStatus.Text = value; }
        }

        public string buttonSetup_Text
        {
            get { return buttonSetup.Text; }
            set { if (buttonSetup.Text != value) buttonSetup.Text = value; }
        }

        public string comboBoxSendSMS_Text
        {
            get { return comboBoxSendSMS.Text; }
            // The SMS combo boxes keep the default editable style, so Text can hold typed text
            // that is not among Items.
            set { if (comboBoxSendSMS.Text != value) comboBoxSendSMS.Text = value; }
        }

        public string comboBoxRecipientSMS_Text
        {
            get { return comboBoxRecipientSMS.Text; }
            set { if (comboBoxRecipientSMS.Text != value) comboBoxRecipientSMS.Text = value; }
        }

        /// <summary>
        /// panelStatus starts hidden and labelStatus lies inside it, so status text shows only when
        /// both visibility flags are true.
        /// </summary>
        public bool panelStatus_Visible
        {
            get { return panelStatus.Visible; }
            set { panelStatus.Visible = value; }
        }

        public bool labelStatus_Visible
        {
            get { return labelStatus.Visible; }
            set { labelStatus.Visible = value; }
        }

        public bool comboBoxSetup_Enabled
        {
            get { return comboBoxSetup.Enabled; }
            set { comboBoxSetup.Enabled = value; }
        }

        public bool buttonSetup_Enabled
        {
            get { return buttonSetup.Enabled; }
            set { buttonSetup.Enabled = value; }
        }

        public bool propertiesControlView1_Enabled
        {
            get { return propertiesControlView1.Enabled; }
            set { propertiesControlView1.Enabled = value; }
        }

        /// <summary>
        /// The designer shows the SMS recipient and message row; these visibility properties let
        /// the presenter hide its parts.
        /// </summary>
        public bool buttonSendSMS_Visible
        {
            get { return buttonSendSMS.Visible; }
            set { buttonSendSMS.Visible = value; }
        }

        public bool comboBoxRecipientSMS_Visible
        {
            get { return comboBoxRecipientSMS.Visible; }
            set { comboBoxRecipientSMS.Visible = value; }
        }

        public bool comboBoxSendSMS_Visible
        {
            get { return comboBoxSendSMS.Visible; }
            set { comboBoxSendSMS.Visible = value; }
        }

        public bool labelMessage_Visible
        {
            get { return labelMessage.Visible; }
            set { labelMessage.Visible = value; }
        }

        public bool labelRecipient_Visible
        {
            get { return labelRecipient.Visible; }
            set { labelRecipient.Visible = value; }
        }

        #endregion
    }
}
