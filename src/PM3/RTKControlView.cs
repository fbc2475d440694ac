/*
 * Binds the RTKControl form to an IRTKControlView for an RTKControlPresenter, carrying the serial
 * connection passed in at construction. The connection is stored before the presenter is created,
 * so the presenter can already read SerialConnection while it sets itself up. Close, dispose and
 * distance-combo events are each relayed through a private handler that re-raises the public event
 * only when someone is subscribed. The two properties expose the distance text box and the combo
 * box index.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.InteropServices;
using CommonCode;

namespace PM3
{
    [Guid("C64ADA04-A4AD-4e90-A1AE-5DE2FEFD550E")]
    public class RTKControlView : RTKControl, IRTKControlView
    {
        #region Events

        event EventHandler _ControlLoaded;
        public event EventHandler ControlLoaded
        {
            add
            {
                _ControlLoaded += value;
            }
            remove
            {
                _ControlLoaded -= value;
            }
        }

        event EventHandler _ControlDisposed;
        public event EventHandler ControlDisposed
        {
            add
            {
                _ControlDisposed += value;

            }
            remove
            {
                _ControlDisposed -= value;
            }
        }

        event EventHandler _buttonCloseClick;
        public event EventHandler buttonCloseClick
        {
            add
            {
                _buttonCloseClick += value;
            }
            remove
            {
                _buttonCloseClick -= value;
            }
        }

        event EventHandler _comboBoxDistanceSelectedIndexChanged;
        public event EventHandler comboBoxDistanceSelectedIndexChanged
        {
            add
            {
                _comboBoxDistanceSelectedIndexChanged += value;
            }
            remove
            {
                _comboBoxDistanceSelectedIndexChanged -= value;
            }
        }
        /// <summary>
        /// Set only from the constructor argument and read through SerialConnection; it stays null
        /// if the caller passed null.
        /// </summary>
        CommonCode.SerialConnection _myConnection = null;
        public CommonCode.SerialConnection SerialConnection { get { return _myConnection; } }



        #endregion
        //Constructor
        public RTKControlView(CommonCode.SerialConnection inConnection)
        {

            _myConnection = inConnection;
            IRTKControlView myIRecord = this as IRTKControlView;
            RTKControlPresenter myRTKControlPresenter = new RTKControlPresenter(myIRecord);
            buttonClose.Click += new EventHandler(buttonClose_Click);
            this.Disposed += new EventHandler(RTKControlView_Disposed);
            comboBoxDistance.SelectedIndexChanged += new EventHandler(comboBoxDistance_SelectedIndexChanged);
            // Fires before construction finishes, so only subscribers added during construction,
            // for example by the presenter, can see it.
            if (_ControlLoaded != null)
                _ControlLoaded(this, new EventArgs());
        }
        /// <summary>
        /// Relays the change with the combo box as sender; it also fires when
        /// comboBoxDistance_SelectedIndex assigns a new index.
        /// </summary>
        private void comboBoxDistance_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_comboBoxDistanceSelectedIndexChanged != null)
                _comboBoxDistanceSelectedIndexChanged(sender, e);
        }
        private void RTKControlView_Disposed(object sender, EventArgs e)
        {
            if (_ControlDisposed != null)
                _ControlDisposed(sender, e);

        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (_buttonCloseClick != null)
                _buttonCloseClick(sender, e);
        }
        /// <TAG Property='RTK Accuracy DATA' />
        public string textBoxDistanceToBase_Text
        {
            get { return textBoxDistanceToBase.Text; }
            set
            {
                if (textBoxDistanceToBase.Text != value)
                    textBoxDistanceToBase.Text = value;
            }
        }
        public int comboBoxDistance_SelectedIndex
        {
            get { return comboBoxDistance.SelectedIndex; }
            set
            {
                // Assigning a different index raises SelectedIndexChanged, which is forwarded to
                // comboBoxDistanceSelectedIndexChanged; the comparison lets a caller write back
                // the current index without going through the setter. A value of -1 clears the
                // selection, and one outside the item range throws ArgumentOutOfRangeException.
                if (comboBoxDistance.SelectedIndex != value)
                    comboBoxDistance.SelectedIndex = value;
            }
        }
    }
}
