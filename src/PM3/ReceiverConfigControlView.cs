/*
 * Wraps the designer-built ReceiverConfigControl behind IReceiverConfigControlView so a
 * ReceiverConfigControlPresenter can drive it without touching controls directly. The constructor
 * creates that presenter with the view itself, then hooks each button and check box and re-raises
 * its event through a matching public event. Every property in the interface region reads or
 * writes one control, so the presenter sets check states, enabled flags, visibility and the title
 * through them. The serial connection passed in is held only to be handed out through the
 * SerialConnection property.
 */
using System;
using System.Windows.Forms;
using CommonCode;

namespace PM3
{
    public class ReceiverConfigControlView : ReceiverConfigControl, IReceiverConfigControlView
    {
		#region EventHandlers
		/// <summary>
		/// Public events the presenter subscribes to; each one is raised only by the matching
		/// forwarding handler below, with the original sender and arguments.
		/// </summary>
		public event EventHandler buttonCloseClick;
        public event EventHandler ControlLoaded;
        public event EventHandler ControlDisposed;
        public event EventHandler buttonFactoryResetClick;
        public event EventHandler buttonResetAlmanacClick;
        public event EventHandler checkBoxROXCheckStateChanged;
        public event EventHandler checkBoxCMRCheckStateChanged;
        public event EventHandler checkBoxSBASCheckStateChanged;
        public event EventHandler checkBoxDFXCheckStateChanged;
        public event EventHandler checkBoxRTCM2CheckStateChanged;
        public event EventHandler checkBoxRTCM3CheckStateChanged;
        public event EventHandler checkBoxOmniVBSCheckStateChanged;
        public event EventHandler checkBoxOmniHPCheckStateChanged;
        public event EventHandler checkBoxEDIFCheckStateChanged;

        #endregion EventHandlers


        /// <summary>
        /// Set once in the constructor and exposed read-only through SerialConnection.
        /// </summary>
        private SerialConnection _myConnection;

        public SerialConnection SerialConnection
        {
            get { return _myConnection; }
        }

        /// <summary>
        /// The connection is stored before the presenter is created, so SerialConnection already
        /// returns it when the presenter's constructor runs.
        /// </summary>
        public ReceiverConfigControlView(SerialConnection inConnection)
        {
            _myConnection = inConnection;
			IReceiverConfigControlView newView = (IReceiverConfigControlView)this;

			// The presenter is not stored in a field; the view keeps no reference to it.
			new ReceiverConfigControlPresenter(newView);

			this.Disposed += new EventHandler(ReceiverConfigControlView_Disposed);
			this.buttonClose.Click += new EventHandler(buttonClose_Click);
			this.buttonFactoryReset.Click+=new EventHandler(buttonFactoryReset_Click);
			this.buttonResetAlmanac.Click+=new EventHandler(buttonResetAlmanac_Click);
			this.checkBoxROX.CheckStateChanged+=new EventHandler(checkBoxROX_CheckStateChanged);
			this.checkBoxCMR.CheckStateChanged+=new EventHandler(checkBoxCMR_CheckStateChanged);
			this.checkBoxSBAS.CheckStateChanged+=new EventHandler(checkBoxSBAS_CheckStateChanged);
			this.checkBoxDFX.CheckStateChanged+=new EventHandler(checkBoxDFX_CheckStateChanged);
			this.checkBoxRTCM2.CheckStateChanged+=new EventHandler(checkBoxRTCM2_CheckStateChanged);
			this.checkBoxRTCM3.CheckStateChanged+=new EventHandler(checkBoxRTCM3_CheckStateChanged);
			this.checkBoxOmniVBS.CheckStateChanged+=new EventHandler(checkBoxOmniVBS_CheckStateChanged);
			this.checkBoxOmniHP.CheckStateChanged+=new EventHandler(checkBoxOmniHP_CheckStateChanged);
			this.checkBoxEDIF.CheckStateChanged+=new EventHandler(checkBoxEDIF_CheckStateChanged);
			// Both reset buttons are hidden here, though their click events are still wired and
			// their Enabled flags remain settable through the interface.
			this.buttonFactoryReset.Visible = false;
			this.buttonResetAlmanac.Visible = false;
			// Raised from the constructor instead of a Load event; because the presenter is
			// created first, any handler it attached in its own constructor is already in place
			// here.
			if (ControlLoaded != null)
				this.ControlLoaded(this, new EventArgs());
		}

		/// <summary>
		/// Each forwarding handler re-raises its public event only when at least one subscriber
		/// exists, passing the check box as the sender.
		/// </summary>
		public void checkBoxROX_CheckStateChanged(object sender, EventArgs e)
		{
			if (checkBoxROXCheckStateChanged != null)
				checkBoxROXCheckStateChanged(sender, e);
		}
		public void checkBoxCMR_CheckStateChanged(object sender, EventArgs e)
		{
			if (checkBoxCMRCheckStateChanged != null)
				checkBoxCMRCheckStateChanged(sender, e);
		}
		public void checkBoxSBAS_CheckStateChanged(object sender, EventArgs e)
		{
			if (checkBoxSBASCheckStateChanged != null)
				checkBoxSBASCheckStateChanged(sender, e);
		}
		public void checkBoxDFX_CheckStateChanged(object sender, EventArgs e)
		{
			if (checkBoxDFXCheckStateChanged != null)
				checkBoxDFXCheckStateChanged(sender, e);
		}
		public void checkBoxRTCM2_CheckStateChanged(object sender, EventArgs e)
		{
			if (checkBoxRTCM2CheckStateChanged != null)
				checkBoxRTCM2CheckStateChanged(sender, e);
		}
		public void checkBoxRTCM3_CheckStateChanged(object sender, EventArgs e)
		{
			if (checkBoxRTCM3CheckStateChanged != null)
				checkBoxRTCM3CheckStateChanged(sender, e);
		}
		public void checkBoxOmniVBS_CheckStateChanged(object sender, EventArgs e)
		{
			if (checkBoxOmniVBSCheckStateChanged != null)
				checkBoxOmniVBSCheckStateChanged(sender, e);
		}
		public void checkBoxOmniHP_CheckStateChanged(object sender, EventArgs e)
		{
			if (checkBoxOmniHPCheckStateChanged != null)
				checkBoxOmniHPCheckStateChanged(sender, e);
		}
		public void checkBoxEDIF_CheckStateChanged(object sender, EventArgs e)
		{
			if (checkBoxEDIFCheckStateChanged != null)
				checkBoxEDIFCheckStateChanged(sender, e);
		}
		private void buttonFactoryReset_Click(object sender, EventArgs e)
		{
			if (buttonFactoryResetClick != null)
				buttonFactoryResetClick(sender, e);
		}
		private void buttonResetAlmanac_Click(object sender, EventArgs e)
		{
			if (buttonResetAlmanacClick != null)
				buttonResetAlmanacClick(sender, e);
		}
		/// <summary>
		/// Lets the presenter release its own resources when the control is disposed.
		/// </summary>
		private void ReceiverConfigControlView_Disposed(object sender, EventArgs e)
		{
			if (ControlDisposed != null)
				ControlDisposed(sender, e);
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			if (this.buttonCloseClick != null)
				this.buttonCloseClick(sender, e);
		}

        #region IReceiverConfigControlView Members

        /// <summary>
        /// Passes straight through to propertiesControlView1, so the presenter can refresh, rebind
        /// and reach its rows and columns without seeing the control itself.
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
            get { return this.propertiesControlView1.Rows; }
        }

        public CustomControls.CustomColumnCollection propertiesControlView1_Columns
        {
            get { return this.propertiesControlView1.Columns; }
        }

		public string labelTitle_Text
		{
			get
			{
				return labelTitle.Text;
			}
			set
			{
				// Skips the assignment when the text is unchanged, so the label is not updated for
				// an identical title.
				if (labelTitle.Text != value)
					labelTitle.Text = value;
			}
		}

		public bool buttonFactoryReset_Enabled
		{
			get
			{
				return buttonFactoryReset.Enabled;
			}
			set
			{
				buttonFactoryReset.Enabled = value;
			}
		}
		public bool buttonResetAlmanac_Enabled
		{
			get
			{
				return buttonResetAlmanac.Enabled;
			}
			set
			{
				buttonResetAlmanac.Enabled = value;
			}
		}
        public bool propertiesControlView1_Enabled
        {
            get
            {
                return this.propertiesControlView1.Enabled;
            }

            set
            {
                this.propertiesControlView1.Enabled = value;
            }
        }
        /// <summary>
        /// Shows or hides the reset-status panel together with its two labels, then calls Update on
        /// each so they repaint at once rather than waiting for the message loop.
        /// </summary>
        public bool panelResetStatus_Visible
        {
            get
            {
                return this.panelResetStatus.Visible;
            }

            set
            {
                this.panelResetStatus.Visible = value;
                this.label1.Visible = value;
                this.label2.Visible = value;
                panelResetStatus.Update();
                label1.Update();
                label2.Update();
            }
        }

		/// <summary>
		/// One-line pass-throughs to the check boxes; setting Checked to a new value fires
		/// CheckStateChanged, so the matching public event also fires for changes made by code.
		/// </summary>
		public bool panelMFA_Visible { get { return panelMFA.Visible; } set { panelMFA.Visible = value; } }
		public bool checkBoxCMR_Checked { get { return checkBoxCMR.Checked; } set { checkBoxCMR.Checked = value; } }
		public bool checkBoxDFX_Checked { get { return checkBoxDFX.Checked; } set { checkBoxDFX.Checked = value; } }
		public bool checkBoxEDIF_Checked { get { return checkBoxEDIF.Checked; } set { checkBoxEDIF.Checked = value; } }
		public bool checkBoxOmniHP_Checked { get { return checkBoxOmniHP.Checked; } set { checkBoxOmniHP.Checked = value; } }
		public bool checkBoxOmniVBS_Checked { get { return checkBoxOmniVBS.Checked; } set { checkBoxOmniVBS.Checked = value; } }
		public bool checkBoxRox_Checked { get { return checkBoxROX.Checked; } set { checkBoxROX.Checked = value; } }
		public bool checkBoxRTCM2_Checked { get { return checkBoxRTCM2.Checked; } set { checkBoxRTCM2.Checked = value; } }
		public bool checkBoxRTCM3_Checked { get { return checkBoxRTCM3.Checked; } set { checkBoxRTCM3.Checked = value; } }
		public bool checkBoxSBAS_Checked { get { return checkBoxSBAS.Checked; } set { checkBoxSBAS.Checked = value; } }


        #endregion
    }
}
