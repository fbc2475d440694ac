/*
 * A Windows Forms view for beacon tuning. It turns the base control's button and combo-box events
 * into IBeaconTuneControlView events and exposes the combo boxes' text, index, items and enabled
 * state as plain properties. The constructor stores the serial connection, creates the presenter
 * with this view, hooks every control event, and only then raises ControlLoaded. Each relay raises
 * its interface event only when something has subscribed, passing the original sender and
 * arguments unchanged.
 */
using CommonCode;
using System;
using System.Windows.Forms;
using CustomControls;


namespace PM3
{
    public class BeaconTuneControlView : BeaconTuneControl, IBeaconTuneControlView
    {
        /// <summary>
        /// The connection passed to the constructor, handed out read-only through SerialConnection.
        /// </summary>
        private SerialConnection _myConnection;

        #region IBeaconTuneControlView Members

        // Events
        public event System.EventHandler ControlLoaded;
        /// <summary>
        /// Raised from the control's own Disposed event rather than from a button.
        /// </summary>
        public event System.EventHandler ControlDisposed;
        public event System.EventHandler buttonCloseClick;
        public event System.EventHandler buttonManualTuneClick;
        public event System.EventHandler buttonAutomaticTuneClick;
        public event System.EventHandler buttonTuneDatabaseClick;
        public event System.EventHandler buttonTuneNameClick;
        public event System.EventHandler comboBoxRegionSelectedIndexChanged;
        public event System.EventHandler comboBoxCountrySelectedIndexChanged;
        public event System.EventHandler comboBoxStationSelectedIndexChanged;

        // Accessor for serial connection
        public CommonCode.SerialConnection SerialConnection
        {
            get { return this._myConnection; }
        }

        public BeaconTuneControlView(CommonCode.SerialConnection inConnection)
        {
            this._myConnection = inConnection;
            // Created before the control events are hooked and before ControlLoaded is raised, so
            // any subscription made in the presenter's constructor is already attached when those
            // fire.
            BeaconTuneControlPresenter myPresenter = new BeaconTuneControlPresenter(this);

            //Register Event Handlers
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            this.buttonAutomaticTune.Click += new EventHandler(this.buttonAutomaticTune_Click);
            this.buttonManualTune.Click += new System.EventHandler(this.buttonManualTune_Click);
            this.buttonTuneDatabase.Click += new System.EventHandler(this.buttonTuneDatabase_Click);
            this.buttonTuneName.Click += new System.EventHandler(this.buttonTuneName_Click);
            this.comboBoxRegion.SelectedIndexChanged += new System.EventHandler(this.comboBoxRegion_SelectedIndexChanged);
            this.comboBoxCountry.SelectedIndexChanged += new System.EventHandler(this.comboBoxCountry_SelectedIndexChanged);
            this.comboBoxStation.SelectedIndexChanged += new System.EventHandler(this.comboBoxStation_SelectedIndexChanged);
            this.Disposed += new System.EventHandler(this.BeaconTuneControlView_Disposed);
            
            // Raised at the end of construction; if nothing has subscribed by now, the event is
            // skipped.
            if (ControlLoaded != null)
            {
                ControlLoaded(this, new EventArgs());
            }
        }

        /// <summary>
        /// Every relay below follows one pattern: check for a subscriber, then forward the combo
        /// box or button as the sender.
        /// </summary>
        void comboBoxStation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxStationSelectedIndexChanged != null)
            {
                this.comboBoxStationSelectedIndexChanged(sender, e);
            }
        }

        void comboBoxRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBoxRegionSelectedIndexChanged != null)
            {
                this.comboBoxRegionSelectedIndexChanged(sender, e);
            }
        }

        void comboBoxCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBoxCountrySelectedIndexChanged != null)
            {
                this.comboBoxCountrySelectedIndexChanged(sender, e);
            }
        }

        void buttonAutomaticTune_Click(object sender, EventArgs e)
        {
            if (buttonAutomaticTuneClick != null)
            {
                this.buttonAutomaticTuneClick(sender, e);
            }
        }

        void buttonManualTune_Click(object sender, EventArgs e)
        {
            if (buttonManualTuneClick != null)
            {
                this.buttonManualTuneClick(sender, e);
            }
        }

        private void buttonTuneDatabase_Click(object sender, EventArgs e)
        {
            if (this.buttonTuneDatabaseClick != null)
            {
                this.buttonTuneDatabaseClick(sender, e);
            }
        }

        private void buttonTuneName_Click(object sender, EventArgs e)
        {
            if (this.buttonTuneNameClick != null)
            {
                this.buttonTuneNameClick(sender, e);
            }
        }

        /// <summary>
        /// Forwards disposal to ControlDisposed with the same sender and arguments.
        /// </summary>
        void BeaconTuneControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null)
            {
                ControlDisposed(sender, e);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null)
            {
                buttonCloseClick(sender, e);
            }
        }

        /// <summary>
        /// Setting SelectedIndex to a value outside -1 to Count-1 throws
        /// ArgumentOutOfRangeException, and -1 clears the selection.
        /// </summary>
        public int comboBoxManualFreq_SelectedIndex
        {
            get { return comboBoxManualFreq.SelectedIndex; }
            set { this.comboBoxManualFreq.SelectedIndex = value; }
        }

        public int comboBoxManualMSK_SelectedIndex
        {
            get { return this.comboBoxManualMSK.SelectedIndex; }
            set { this.comboBoxManualMSK.SelectedIndex = value; }
        }
        
        /// <summary>
        /// Items returns the live collection, so adding or clearing through it changes the combo
        /// box directly.
        /// </summary>
        public ComboBox.ObjectCollection comboBoxManualFreq_Items
        {
            get { return comboBoxManualFreq.Items; }
        }

        public ComboBox.ObjectCollection comboBoxManualMSK_Items
        {
            get { return comboBoxManualMSK.Items; }
        }

        public string comboBoxManualFreq_Text
        {
            get { return this.comboBoxManualFreq.Text; }
            // Assigns only when the text differs, so an equal value leaves the combo box
            // untouched.
            set { if (this.comboBoxManualFreq.Text != value) { this.comboBoxManualFreq.Text = value; } }
        }

        public string comboBoxManualMSK_Text
        {
            get { return this.comboBoxManualMSK.Text; }
            set { if (this.comboBoxManualMSK.Text != value) { this.comboBoxManualMSK.Text = value; } }
        }

        public ComboBox.ObjectCollection comboBoxCountry_Items
        {
            get { return comboBoxCountry.Items; }
        }

        /// <summary>
        /// Enabled flags pass straight through to the combo boxes.
        /// </summary>
        public bool comboBoxCountry_Enabled
        {
            get { return comboBoxCountry.Enabled; }
            set { comboBoxCountry.Enabled = value; }
        }

        public string comboBoxCountry_Text
        {
            get { return this.comboBoxCountry.Text; }
            set { if (this.comboBoxCountry.Text != value) { this.comboBoxCountry.Text = value; } }
        }

        public string comboBoxRegion_Text
        {
            get { return this.comboBoxRegion.Text; }
            set { if (this.comboBoxRegion.Text != value) { this.comboBoxRegion.Text = value; } }
        }

        public string comboBoxStation_Text
        {
            get { return this.comboBoxStation.Text; }
            set { if (this.comboBoxStation.Text != value) { this.comboBoxStation.Text = value; } }
        }

        public bool comboBoxRegion_Enabled
        {
            get { return comboBoxRegion.Enabled; }
            set { comboBoxRegion.Enabled = value; }
        }

        public bool comboBoxStation_Enabled
        {
            get { return comboBoxStation.Enabled; }
            set { comboBoxStation.Enabled = value; }
        }

        public ComboBox.ObjectCollection comboBoxStation_Items
        {
            get { return comboBoxStation.Items; }
        }

        public ComboBox.ObjectCollection comboBoxRegion_Items
        {
            get { return comboBoxRegion.Items; }
        }

        /// <summary>
        /// Setting the index raises the combo box's SelectedIndexChanged when the index changes.
        /// For region, country and station, that event is relayed back out through the matching
        /// interface event.
        /// </summary>
        public int comboBoxRegion_SelectedIndex
        {
            get { return this.comboBoxRegion.SelectedIndex; }
            set { this.comboBoxRegion.SelectedIndex = value; }
        }

        public int comboBoxStation_SelectedIndex
        {
            get { return this.comboBoxStation.SelectedIndex; }
            set { this.comboBoxStation.SelectedIndex = value; }
        }

        public int comboBoxCountry_SelectedIndex
        {
            get { return this.comboBoxCountry.SelectedIndex; }
            set { this.comboBoxCountry.SelectedIndex = value; }
        }

        /// <summary>
        /// A direct pass-through of the tune-by-name button's Enabled state.
        /// </summary>
        public bool buttonTuneName_Enabled
        {
            get { return buttonTuneName.Enabled; }
            set { buttonTuneName.Enabled = value; }
        }

        #endregion
    }
}
