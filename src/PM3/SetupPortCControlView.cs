/*
 * Makes the port C setup layout a passive view. The constructor passes itself to a new
 * SetupPortCControlPresenter as an ISetupPortCControlView and wires the close button, the All Off
 * button and disposal to the matching interface events. The members in the interface region expose
 * the inherited properties grid and title label.
 */
using System;
using System.Windows.Forms;

namespace PM3
{
    public class SetupPortCControlView : SetupPortCControl, ISetupPortCControlView
    {
        public event EventHandler ControlLoaded;
        public event EventHandler ControlDisposed;
        public event EventHandler buttonCloseClick;
        public event EventHandler buttonAllOffClick;

        public SetupPortCControlView()
        {
            ISetupPortCControlView iSetupPortCControlView = this;

            // The view is handed over before the ControlLoaded check below, so only handlers
            // attached during the presenter's construction can receive that event.
            SetupPortCControlPresenter presenter =
                new SetupPortCControlPresenter(iSetupPortCControlView);

            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            this.buttonAllOff.Click += new EventHandler(this.buttonAllOff_Click);
            this.Disposed += new EventHandler(this.SetupPortCControlView_Disposed);

            // Fires only if someone subscribed while this constructor was running; subscribing
            // later has no effect on this one-time raise.
            if (this.ControlLoaded != null)
                this.ControlLoaded(this, new System.EventArgs());
        }

        /// <summary>
        /// Passes the clicked button on as sender rather than this view.
        /// </summary>
        private void buttonAllOff_Click(object sender, EventArgs e)
        {
            if (buttonAllOffClick != null)
                buttonAllOffClick(sender, e);
        }

        /// <summary>
        /// Sender is the view itself, since this handles the control's own Disposed event.
        /// </summary>
        private void SetupPortCControlView_Disposed(object sender, System.EventArgs e)
        {
            if (ControlDisposed != null)
                ControlDisposed(sender, e);
        }
        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null)
                buttonCloseClick(sender, e);
        }

        #region ISetupPortCControlView Members
        /// <summary>
        /// Delegates straight to the inherited properties grid so interface callers need no direct
        /// reference to it.
        /// </summary>
        public void propertiesControlView1_UpdateRows()
        {
            this.propertiesControlView1.UpdateRows();
        }
        public void propertiesControlView1_Bind()
        {
            this.propertiesControlView1.Bind();
        }

        public CustomControls.CustomRowCollection propertiesControlView1_Rows
        {
            get
            {
                return this.propertiesControlView1.Rows;
            }
        }
        public CustomControls.CustomColumnCollection propertiesControlView1_Columns
        {
            get
            {
                return this.propertiesControlView1.Columns;
            }
        }
        public string labelTitle_Text
        {
            get
            {
                return this.labelTitle.Text;
            }
            set
            {
                // Skips the assignment when the value already matches, so re-setting the same
                // title leaves the label untouched.
                if (this.labelTitle.Text != value)
                    this.labelTitle.Text = value;
            }
        }
        #endregion
    }
}
