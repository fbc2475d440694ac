/*
 * A connection-timeout control that implements IConnectionTimeoutControlView over a serial
 * connection. Its constructor hands the view to a new presenter. It then subscribes to the clicks
 * of the Ignore and Reconnect buttons, which are re-raised as the view's own events. Two label
 * texts and the dialog result are exposed through the interface.
 */
using System;
using System.Windows.Forms;
using CommonCode;

namespace PM3
{
    public class ConnectionTimeoutControlView : ConnectionTimeoutControl, IConnectionTimeoutControlView
    {
        public event EventHandler buttonIgnoreClick;
		public event EventHandler buttonReConnectClick;

        /// <summary>
        /// Set only by the constructor; the read-only SerialConnection property returns it.
        /// </summary>
        SerialConnection _myConnection;
        public SerialConnection SerialConnection
        {
            get { return _myConnection; }
        }

        public ConnectionTimeoutControlView(SerialConnection inConnection)
        {
            _myConnection = inConnection;
            IConnectionTimeoutControlView view = this;
            // The presenter is kept only in this local; the control holds no reference to it.
            ConnectionTimeoutControlPresenter presenter = new ConnectionTimeoutControlPresenter(view);

			this.buttonIgnore.Click += new EventHandler(buttonIgnore_Click);
			this.buttonReConnect.Click += new EventHandler(buttonReConnect_Click);
        }

		void buttonIgnore_Click(object sender, EventArgs e)
        {
            // Returns early when no handler is subscribed, so a click with no listener does
            // nothing.
            if (buttonIgnoreClick == null) return;
            buttonIgnoreClick(sender, e);
        }

		private void buttonReConnect_Click(object sender, EventArgs e)
		{
			if (buttonReConnectClick == null) return;
			buttonReConnectClick(sender, e);
		}

        #region IConnectionTimeoutControlView Members

		public string labelReset_Text
		{
			get
			{
				return this.labelReset.Text;
			}
			set
			{
				// Writes only when the text differs, so setting an equal value leaves the label
				// untouched.
				if (this.labelReset.Text != value)
				{
					this.labelReset.Text = value;
				}
			}
		}

		public string labelDataRx_Text
		{
			get
			{
				return this.labelDataRx.Text;
			}
			set
			{
                this.labelDataRx.Text = value;
			}
		}

        /// <summary>
        /// Explicit interface member that reads and writes the base class's DialogResult, so
        /// callers holding the interface see the same value as the control.
        /// </summary>
        DialogResult IConnectionTimeoutControlView.DialogResult
        {
            get
            {
                return base.DialogResult;
            }
            set
            {
                base.DialogResult = value;
            }
        }

        /// <summary>
        /// Backing value kept separately from DialogResult; nothing shown here reads or writes it.
        /// </summary>
        public FormDialogResult FormDialogResult
        {
            get;
            set;
        }

        #endregion
    }
}
