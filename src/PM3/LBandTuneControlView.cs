/*
 * Adapts the designer tune layout to the ILBandTuneControlView interface so that a
 * LBandTuneControlPresenter can drive it. The constructor stores the serial connection, creates
 * the presenter with this view, and then hooks the button, region-list and Disposed events to
 * private handlers. Each handler re-raises the matching public event only when something has
 * subscribed. The presenter reads and writes the screen through the string, index and item-list
 * properties, never through the controls themselves.
 */
using CommonCode;
using System;
using System.Windows.Forms;

namespace PM3
{
    public class LBandTuneControlView : LBandTuneControl, ILBandTuneControlView
    {
        /// <summary>
        /// Set once in the constructor and exposed read-only through SerialConnection, so the
        /// presenter reaches the device through the view.
        /// </summary>
        private SerialConnection _myConnection;

        #region ILBandTuneControlView Members

        // Events
        public event System.EventHandler ControlLoaded;
        public event System.EventHandler ControlDisposed;
        public event System.EventHandler buttonCloseClick;
        public event System.EventHandler buttonManualTuneClick;
        public event System.EventHandler buttonAutomaticTuneClick;
        public event System.EventHandler buttonTuneNameClick;
        public event System.EventHandler comboBoxContinentSelectedIndexChanged;

        // Accessor for serial connection
        public CommonCode.SerialConnection SerialConnection
        {
            get { return this._myConnection; }
        }

        public LBandTuneControlView(CommonCode.SerialConnection inConnection)
        {
            this._myConnection = inConnection;
            // The presenter is created before any control event is hooked, so it gets the view
            // while its events still have no handlers.
            LBandTuneControlPresenter myPresenter = new LBandTuneControlPresenter(this);

            //Register Event Handlers
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            this.buttonAutomaticTune.Click += new EventHandler(this.buttonAutomaticTune_Click);
            this.buttonManualTune.Click += new System.EventHandler(this.buttonManualTune_Click);
            this.buttonTuneName.Click += new System.EventHandler(this.buttonTuneName_Click);
            this.comboBoxContinent.SelectedIndexChanged += new System.EventHandler(this.comboBoxContinent_SelectedIndexChanged);
            this.Disposed += new System.EventHandler(this.LBandTuneControlView_Disposed);

            // Raised before the constructor returns, so only handlers attached during the
            // presenter's construction above can receive it; anything subscribing later never sees
            // ControlLoaded.
            if (ControlLoaded != null)
            {
                ControlLoaded(this, new EventArgs());
            }
        }

        /// <summary>
        /// Like the other forwarders, passes the original sender (the combo box or button), not the
        /// view, and does nothing when no handler is attached.
        /// </summary>
        void comboBoxContinent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBoxContinentSelectedIndexChanged != null)
            {
                this.comboBoxContinentSelectedIndexChanged(sender, e);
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

        private void buttonTuneName_Click(object sender, EventArgs e)
        {
            if (this.buttonTuneNameClick != null)
            {
                this.buttonTuneNameClick(sender, e);
            }
        }

        /// <summary>
        /// Forwards Disposed so the presenter can stop its refresh when the control goes away.
        /// </summary>
        void LBandTuneControlView_Disposed(object sender, EventArgs e)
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
        /// Each text setter writes only when the new value differs from the current text, so
        /// repeated refreshes with the same value leave the control untouched.
        /// </summary>
        public string comboBoxManualFreq_Text
        {
            get { return this.comboBoxManualFreq.Text; }
            set { if (this.comboBoxManualFreq.Text != value) { this.comboBoxManualFreq.Text = value; } }
        }

        public string comboBoxManualDatarate_Text
        {
            get { return this.comboBoxManualDatarate.Text; }
            set { if (this.comboBoxManualDatarate.Text != value) { this.comboBoxManualDatarate.Text = value; } }
        }

        public string comboBoxBeam_Text
        {
            get { return this.comboBoxBeam.Text; }
            set { if (this.comboBoxBeam.Text != value) { this.comboBoxBeam.Text = value; } }
        }

        public string textBoxSentFrequency_Text
        {
            get { return this.textBoxSentFrequency.Text; }
            set { if (this.textBoxSentFrequency.Text != value) { this.textBoxSentFrequency.Text = value; } }
        }

        public string textBoxUsedFrequency_Text
        {
            get { return this.textBoxUsedFrequency.Text; }
            set { if (this.textBoxUsedFrequency.Text != value) { this.textBoxUsedFrequency.Text = value; } }
        }

        /// <summary>
        /// Returns the live item collection, so adding to or clearing it changes the beam drop-down
        /// directly.
        /// </summary>
        public ComboBox.ObjectCollection comboBoxBeam_Items
        {
            get { return comboBoxBeam.Items; }
        }

        /// <summary>
        /// Setting this fires SelectedIndexChanged, which reaches
        /// comboBoxContinentSelectedIndexChanged as if the user had chosen; -1 clears the selection
        /// and an index past the item count throws ArgumentOutOfRangeException.
        /// </summary>
        public int comboBoxContinent_SelectedIndex
        {
            get { return this.comboBoxContinent.SelectedIndex; }
            set { this.comboBoxContinent.SelectedIndex = value; }
        }

        /// <summary>
        /// Same index rules as the region list; with items just added through comboBoxBeam_Items, 0
        /// selects the first one.
        /// </summary>
        public int comboBoxBeam_SelectedIndex
        {
            get { return this.comboBoxBeam.SelectedIndex; }
            set { this.comboBoxBeam.SelectedIndex = value; }
        }

        #endregion
    }
}
