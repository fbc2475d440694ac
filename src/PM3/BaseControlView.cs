/*
 * Implements a Windows Forms base-station settings panel as a passive view. It relays control
 * events outward as interface events and exposes control state through plain properties, so the
 * logic lives in BaseControlPresenter. The constructor stores the serial connection, creates the
 * presenter with a reference to this view, wires many control events to forwarding methods, and
 * finally raises ControlLoaded. Each forwarding method raises its event only when a handler is
 * attached, and passes the original sender through. Many property setters change a control in a
 * way that fires its wired event, so a presenter writing through them hears its own change back.
 */
using System;
using System.Windows.Forms;

namespace PM3
{
    /// <summary>
    /// The controls used below are not declared in this class, which is not partial, so they are
    /// inherited from BaseControl; this class only wires and wraps them.
    /// </summary>
    public class BaseControlView : BaseControl, IBaseControlView
    {
        /// <summary>
        /// Raised once, at the end of the constructor; a handler attached after construction has
        /// finished never receives it.
        /// </summary>
        public event EventHandler ControlLoaded;
        /// <summary>
        /// Raised from the Disposed handler wired in the constructor, with the view itself as
        /// sender.
        /// </summary>
        public event EventHandler ControlDisposed;
        /// <summary>
        /// Each remaining event mirrors one control event and is named after that control;
        /// EventHandler and System.EventHandler are the same type here, so all share one signature.
        /// </summary>
        public event EventHandler buttonCloseClick;
        public event EventHandler numericUpDownBaseCoordsValueChanged;
        public event EventHandler buttonReAverageClick;
        public event EventHandler buttonSetNewReferenceClick;
        public event EventHandler labelBaseStatusTextChanged;
        public event System.EventHandler comboBoxDMSSelectedIndexChanged;
        public event System.EventHandler comboBoxDMS2SelectedIndexChanged;
        public event System.EventHandler comboBoxAltitudeSelectedIndexChanged;
        public event System.EventHandler checkBoxBaseModeCheckStateChanged;
        public event System.EventHandler checkBoxSBASNoRTKModeCheckStateChanged;
        public event System.EventHandler checkBoxFixedLocationModeCheckStateChanged;
        public event System.EventHandler checkBoxGNSSOut_GPSCheckStateChanged;
        public event System.EventHandler checkBoxGNSSOut_GLONASSCheckStateChanged;
        /// <summary>
        /// Each of the seven RTCM3 message checkboxes has its own event, forwarder, Checked
        /// property and wiring line in the constructor, so adding a message type means touching all
        /// four places.
        /// </summary>
        public event System.EventHandler checkBoxRTCM3_1004CheckStateChanged;
        public event System.EventHandler checkBoxRTCM3_1005CheckStateChanged;
        public event System.EventHandler checkBoxRTCM3_1006CheckStateChanged;
        public event System.EventHandler checkBoxRTCM3_1007CheckStateChanged;
        public event System.EventHandler checkBoxRTCM3_1008CheckStateChanged;
        public event System.EventHandler checkBoxRTCM3_1012CheckStateChanged;
        public event System.EventHandler checkBoxRTCM3_1033CheckStateChanged;

        #region Serial Connection
        /// <summary>
        /// The BaseControlView needs a connection to the serial port.
        /// </summary>
        private CommonCode.SerialConnection _myConnection;
        /// <summary>
        /// Read-only; returns whatever connection was passed to the constructor, including null,
        /// since the constructor does not check it.
        /// </summary>
        public CommonCode.SerialConnection SerialConnection
        {
            get
            {
                return _myConnection;
            }
        }
        #endregion

        #region Responses to Form messages ********************

        /// <summary>
        /// Order matters: the presenter is built before any control event is wired, and
        /// ControlLoaded is raised only after all wiring. A presenter that subscribed during its
        /// own construction therefore sees ControlLoaded, and any control change it makes in
        /// response is already forwarded.
        /// </summary>
        public BaseControlView(CommonCode.SerialConnection inConnection)
        {
            _myConnection = inConnection;

            // Create a presenter, and pass it a reference to the view.
            IBaseControlView v = (IBaseControlView)this;
            // The presenter is held only in this local; the view never calls it and talks to it
            // solely through the events declared above.
            IBaseControlPresenter presenter = new BaseControlPresenter(v);

            buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // Disposing the control raises Disposed, which this class turns into ControlDisposed
            // for the presenter.
            this.Disposed += new System.EventHandler(this.BaseControlView_Disposed);

            // Re-Average button is clicked
            buttonReAverage.Click += new EventHandler(this.buttonReAverage_Click);

            // SetNewReference button is clicked
            buttonSetNewReference.Click += new EventHandler(this.buttonSetNewReference_Click);

            // The precision NumericUpDown is changed
            numericUpDownBaseCoords.ValueChanged += new System.EventHandler(this.numericUpDownBaseCoords_ValueChanged);

            // The Status label changes
            labelBaseStatus.TextChanged += new System.EventHandler(this.labelBaseStatus_TextChanged);

            // A different element in the Position DMS is selected
            comboBoxDMS.SelectedIndexChanged += new System.EventHandler(this.comboBoxDMS_SelectedIndexChanged);
            comboBoxDMS2.SelectedIndexChanged += new System.EventHandler(this.comboBoxDMS2_SelectedIndexChanged);
            comboBoxAltitude.SelectedIndexChanged += new System.EventHandler(this.comboBoxAltitude_SelectedIndexChanged);

            // The Configure Base Station modes changed
            checkBoxBaseMode.CheckStateChanged += new System.EventHandler(this.checkBoxBaseMode_CheckStateChanged);
            checkBoxSBASNoRTKMode.CheckStateChanged += new System.EventHandler(this.checkBoxSBASNoRTKMode_CheckStateChanged);
            checkBoxFixedLocationMode.CheckStateChanged += new System.EventHandler(this.checkBoxFixedLocationMode_CheckStateChanged);

            // The RTCM3 messages checkboxes changed
            checkBoxGNSSOut_GPS.CheckStateChanged += new System.EventHandler(this.checkBoxGNSSOut_GPS_CheckStateChanged);
            checkBoxGNSSOut_GLONASS.CheckStateChanged += new System.EventHandler(this.checkBoxGNSSOut_GLONASS_CheckStateChanged);
            checkBoxRTCM3_1004.CheckStateChanged += new System.EventHandler(this.checkBoxRTCM3_1004_CheckStateChanged);
            checkBoxRTCM3_1005.CheckStateChanged += new System.EventHandler(this.checkBoxRTCM3_1005_CheckStateChanged);
            checkBoxRTCM3_1006.CheckStateChanged += new System.EventHandler(this.checkBoxRTCM3_1006_CheckStateChanged);
            checkBoxRTCM3_1007.CheckStateChanged += new System.EventHandler(this.checkBoxRTCM3_1007_CheckStateChanged);
            checkBoxRTCM3_1008.CheckStateChanged += new System.EventHandler(this.checkBoxRTCM3_1008_CheckStateChanged);
            checkBoxRTCM3_1012.CheckStateChanged += new System.EventHandler(this.checkBoxRTCM3_1012_CheckStateChanged);
            checkBoxRTCM3_1033.CheckStateChanged += new System.EventHandler(this.checkBoxRTCM3_1033_CheckStateChanged);

            // Only a handler attached before this line, which can only come from code run inside
            // this constructor chain, is invoked; with none attached nothing happens.
            if (ControlLoaded != null)
            {
                ControlLoaded(this, new EventArgs());
            }
        }
        # endregion

        #region Stubs for specific methods, that raise events for the presenter
        // ******************
        public void checkBoxGNSSOut_GPS_CheckStateChanged(object sender, EventArgs e)
        {
            // Every forwarder follows this pattern: with no handler attached the control event is
            // dropped silently. Otherwise the event is raised with the control itself as sender
            // and the original EventArgs, so a shared handler can tell by sender which checkbox
            // fired.
            if (checkBoxGNSSOut_GPSCheckStateChanged != null)
            {
                checkBoxGNSSOut_GPSCheckStateChanged(sender, e);
            }
        }
        public void checkBoxGNSSOut_GLONASS_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxGNSSOut_GLONASSCheckStateChanged != null)
            {
                checkBoxGNSSOut_GLONASSCheckStateChanged(sender, e);
            }
        }
        /// <summary>
        /// The checkbox forwarders are public, unlike the button, label and combo box ones further
        /// down, so other code can call them directly and raise the presenter event without any
        /// real checkbox change.
        /// </summary>
        public void checkBoxRTCM3_1004_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_1004CheckStateChanged != null)
            {
                checkBoxRTCM3_1004CheckStateChanged(sender, e);
            }
        }
        public void checkBoxRTCM3_1005_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_1005CheckStateChanged != null)
            {
                checkBoxRTCM3_1005CheckStateChanged(sender, e);
            }
        }
        public void checkBoxRTCM3_1006_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_1006CheckStateChanged != null)
            {
                checkBoxRTCM3_1006CheckStateChanged(sender, e);
            }
        }
        public void checkBoxRTCM3_1007_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_1007CheckStateChanged != null)
            {
                checkBoxRTCM3_1007CheckStateChanged(sender, e);
            }
        }
        public void checkBoxRTCM3_1008_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_1008CheckStateChanged != null)
            {
                checkBoxRTCM3_1008CheckStateChanged(sender, e);
            }
        }
        public void checkBoxRTCM3_1012_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_1012CheckStateChanged != null)
            {
                checkBoxRTCM3_1012CheckStateChanged(sender, e);
            }
        }
        public void checkBoxRTCM3_1033_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_1033CheckStateChanged != null)
            {
                checkBoxRTCM3_1033CheckStateChanged(sender, e);
            }
        }

        /// <summary>
        /// The three mode checkboxes use the same forwarding pattern; each raises its own event, so
        /// toggling one mode does not notify handlers of the others.
        /// </summary>
        public void checkBoxBaseMode_CheckStateChanged(Object sender, System.EventArgs e)
        {
            if (checkBoxBaseModeCheckStateChanged != null)
            {
                checkBoxBaseModeCheckStateChanged(sender, e);
            }
        }
        public void checkBoxSBASNoRTKMode_CheckStateChanged(Object sender, System.EventArgs e)
        {
            if (checkBoxSBASNoRTKModeCheckStateChanged != null)
            {
                checkBoxSBASNoRTKModeCheckStateChanged(sender, e);
            }
        }
        public void checkBoxFixedLocationMode_CheckStateChanged(Object sender, System.EventArgs e)
        {
            if (checkBoxFixedLocationModeCheckStateChanged != null)
            {
                checkBoxFixedLocationModeCheckStateChanged(sender, e);
            }
        }
        /// <summary>
        /// Private: reachable only through the Click wiring in the constructor.
        /// </summary>
        private void buttonSetNewReference_Click(object sender, EventArgs e)
        {
            if (buttonSetNewReferenceClick != null)
            {
                buttonSetNewReferenceClick(sender, e);
            }
        }

        private void comboBoxAltitude_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxAltitudeSelectedIndexChanged != null)
            {
                comboBoxAltitudeSelectedIndexChanged(sender, e);
            }
        }

        private void comboBoxDMS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxDMSSelectedIndexChanged != null)
            {
                comboBoxDMSSelectedIndexChanged(sender, e);
            }
        }

        private void comboBoxDMS2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxDMS2SelectedIndexChanged != null)
            {
                comboBoxDMS2SelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Setting Checked to a different value makes the checkbox raise CheckStateChanged, which
        /// the constructor wired back to checkBoxGNSSOut_GPSCheckStateChanged; assigning the
        /// current value raises nothing.
        /// </summary>
        public bool checkBoxGNSSOut_GPS_Checked
        {
            get
            {
                return checkBoxGNSSOut_GPS.Checked;
            }
            set
            {
                checkBoxGNSSOut_GPS.Checked = value;
            }
        }

        public bool checkBoxGNSSOut_GLONASS_Checked
        {
            get
            {
                return checkBoxGNSSOut_GLONASS.Checked;
            }
            set
            {
                checkBoxGNSSOut_GLONASS.Checked = value;
            }
        }

        /// <summary>
        /// Same pattern for each RTCM3 checkbox: a write that flips the box re-enters the presenter
        /// through the matching CheckStateChanged event, while writing the value it already has is
        /// silent.
        /// </summary>
        public bool checkBoxRTCM3_1004_Checked
        {
            get
            {
                return checkBoxRTCM3_1004.Checked;
            }
            set
            {
                checkBoxRTCM3_1004.Checked = value;
            }
        }

        public bool checkBoxRTCM3_1005_Checked
        {
            get
            {
                return checkBoxRTCM3_1005.Checked;
            }
            set
            {
                checkBoxRTCM3_1005.Checked = value;
            }
        }
        public bool checkBoxRTCM3_1006_Checked
        {
            get
            {
                return checkBoxRTCM3_1006.Checked;
            }
            set
            {
                checkBoxRTCM3_1006.Checked = value;
            }
        }
        public bool checkBoxRTCM3_1007_Checked
        {
            get
            {
                return checkBoxRTCM3_1007.Checked;
            }
            set
            {
                checkBoxRTCM3_1007.Checked = value;
            }
        }
        public bool checkBoxRTCM3_1008_Checked
        {
            get
            {
                return checkBoxRTCM3_1008.Checked;
            }
            set
            {
                checkBoxRTCM3_1008.Checked = value;
            }
        }
        public bool checkBoxRTCM3_1012_Checked
        {
            get
            {
                return checkBoxRTCM3_1012.Checked;
            }
            set
            {
                checkBoxRTCM3_1012.Checked = value;
            }
        }
        public bool checkBoxRTCM3_1033_Checked
        {
            get
            {
                return checkBoxRTCM3_1033.Checked;
            }
            set
            {
                checkBoxRTCM3_1033.Checked = value;
            }
        }

        /// <summary>
        /// Writes to the mode checkboxes feed back the same way, so a handler that sets one mode
        /// from another mode's event triggers that mode's event too.
        /// </summary>
        public bool checkBoxBaseMode_Checked
        {
            get
            {
                return checkBoxBaseMode.Checked;
            }
            set
            {
                checkBoxBaseMode.Checked = value;
            }
        }
        public bool checkBoxSBASNoRTKMode_Checked
        {
            get
            {
                return checkBoxSBASNoRTKMode.Checked;
            }
            set
            {
                checkBoxSBASNoRTKMode.Checked = value;
            }
        }
        public bool checkBoxFixedLocationMode_Checked
        {
            get
            {
                return checkBoxFixedLocationMode.Checked;
            }
            set
            {
                checkBoxFixedLocationMode.Checked = value;
            }
        }
        
        /// <summary>
        /// A label is not user-editable, so this forwards text changes made in code, such as writes
        /// through labelBaseStatus_Text below.
        /// </summary>
        private void labelBaseStatus_TextChanged(object sender, EventArgs e)
        {
            if (labelBaseStatusTextChanged != null)
            {
                labelBaseStatusTextChanged(sender, e);
            }
        }

        private void buttonReAverage_Click(object sender, EventArgs e)
        {
            if (buttonReAverageClick != null)
            {
                buttonReAverageClick(sender, e);
            }
        }

        /// <summary>
        /// Raised for user edits and for writes through numericUpDownBaseCoords_Value alike, so the
        /// presenter cannot tell the two apart from this event.
        /// </summary>
        private void numericUpDownBaseCoords_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDownBaseCoordsValueChanged != null)
            {
                numericUpDownBaseCoordsValueChanged(sender, e);
            }
        }

        /// <summary>
        /// sender here is the view itself, because the event comes from this.Disposed rather than
        /// from a child control.
        /// </summary>
        private void BaseControlView_Disposed(object sender, EventArgs e)
        {

            if (ControlDisposed != null)
            {
                ControlDisposed(sender, e);
            }
        }

        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            if (buttonCloseClick != null)
            {
                buttonCloseClick(sender, e);
            }
        }
        # endregion

        #region Implement the set and get for the specific variables that are on the form
        /// <summary>
        /// The equality guard skips writing identical text, so repeating a status produces no label
        /// write and no labelBaseStatusTextChanged from this setter; setting the same text twice in
        /// a row forwards at most one event.
        /// </summary>
        public string labelBaseStatus_Text
        {
            set
            {
                if (labelBaseStatus.Text != value)
                {
                    this.labelBaseStatus.Text = value;
                }
            }
            get
            {
                return labelBaseStatus.Text;
            }
        }
        /// <summary>
        /// Only toggles visibility; the control keeps its value while hidden.
        /// </summary>
        public bool numericUpDownBaseCoords_Visible
        {
            set
            {
                this.numericUpDownBaseCoords.Visible = value;
            }
            get
            {
                return this.numericUpDownBaseCoords.Visible;
            }
        }
        /// <summary>
        /// Setting SelectedIndex to a different index raises SelectedIndexChanged, which reaches
        /// the presenter through comboBoxDMSSelectedIndexChanged. ComboBox throws
        /// ArgumentOutOfRangeException for an index below -1 or not less than its item count, and
        /// -1 clears the selection.
        /// </summary>
        public int comboBoxDMS_SelectedIndex
        {
            set
            {
                this.comboBoxDMS.SelectedIndex = value;
            }
            get
            {
                return this.comboBoxDMS.SelectedIndex;
            }
        }
        /// <summary>
        /// Same feedback and range rules as comboBoxDMS_SelectedIndex, reported through
        /// comboBoxAltitudeSelectedIndexChanged.
        /// </summary>
        public int comboBoxAltitude_SelectedIndex
        {
            set
            {
                this.comboBoxAltitude.SelectedIndex = value;
            }
            get
            {
                return this.comboBoxAltitude.SelectedIndex;
            }
        }
        /// <summary>
        /// Text boxes use the same compare-before-write guard as the status label. Their
        /// TextChanged events are not wired in the constructor, so typing in them raises no
        /// presenter event and the guard only avoids a redundant write.
        /// </summary>
        public string textBoxLatitude_Text
        {
            set
            {
                if (this.textBoxLatitude.Text != value)
                {
                    this.textBoxLatitude.Text = value;
                }
            }
            get
            {
                return this.textBoxLatitude.Text;
            }
        }
        public string textBoxLongitude_Text
        {
            set
            {
                if (this.textBoxLongitude.Text != value)
                {
                    this.textBoxLongitude.Text = value;
                }
            }
            get
            {
                return this.textBoxLongitude.Text;
            }
        }
        public string textBoxHeight_Text
        {
            set
            {
                if (this.textBoxHeight.Text != value)
                {
                    this.textBoxHeight.Text = value;
                }
            }
            get
            {
                return this.textBoxHeight.Text;
            }
        }
        /// <summary>
        /// NumericUpDown throws ArgumentOutOfRangeException for a value outside its Minimum to
        /// Maximum range; a different in-range value raises ValueChanged and so
        /// numericUpDownBaseCoordsValueChanged.
        /// </summary>
        public decimal numericUpDownBaseCoords_Value
        {
            set
            {
                this.numericUpDownBaseCoords.Value = value;
            }
            get
            {
                return this.numericUpDownBaseCoords.Value;
            }
        }
        /// <summary>
        /// Same guard as the other text setters; this label's TextChanged is not forwarded, so
        /// writes here reach no handler.
        /// </summary>
        public string labelBaseConvergedCoords_Text
        {
            set
            {
                if (this.labelBaseConvergedCoords.Text != value)
                {
                    this.labelBaseConvergedCoords.Text = value;
                }
            }
            get
            {
                return this.labelBaseConvergedCoords.Text;
            }
        }
        /// <summary>
        /// Same feedback and range rules as comboBoxDMS_SelectedIndex, reported through
        /// comboBoxDMS2SelectedIndexChanged.
        /// </summary>
        public int comboBoxDMS2_SelectedIndex
        {
            set
            {
                this.comboBoxDMS2.SelectedIndex = value;
            }
            get
            {
                return this.comboBoxDMS2.SelectedIndex;
            }
        }
        /// <summary>
        /// Focus returns false when the control cannot take focus, for example while hidden or
        /// disabled; that result is discarded here and in the two methods below, so callers get no
        /// sign of failure.
        /// </summary>
        public void textBoxLatitude_Focus()
        {
            textBoxLatitude.Focus();
        }
        public void textBoxLongitude_Focus()
        {
            textBoxLongitude.Focus();
        }
        public void textBoxHeight_Focus()
        {
            textBoxHeight.Focus();
        }
        /// <summary>
        /// Same compare-before-write guard; no event is wired for this label, so changes are
        /// visible only on screen and through the getter.
        /// </summary>
        public string labelMemoryLocation_Text
        {
            set
            {
                if (this.labelMemoryLocation.Text != value)
                {
                    this.labelMemoryLocation.Text = value;
                }
            }
            get
            {
                return this.labelMemoryLocation.Text;
            }
        }
        #endregion
    }
}
