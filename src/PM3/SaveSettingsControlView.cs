/*
 * A Windows Forms dialog built on the designer-made SaveSettingsControl that implements
 * ISaveSettingsControlView. It creates its own SaveSettingsControlPresenter and passes itself in.
 * Each button click is relayed through a private handler to a public interface event, and
 * properties expose button enabled states, the status panel and the status label text. This lets
 * the presenter drive the UI without touching the controls directly. ControlLoaded is raised at
 * the end of the constructor, after the presenter exists, so only handlers attached during
 * construction can receive it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using CommonCode;

using PM3.Properties;
using System.Threading;


namespace PM3
{
    public class SaveSettingsControlView : SaveSettingsControl, ISaveSettingsControlView
    {
        /// <summary>
        /// Captured from the thread running the constructor, after the click handlers are wired.
        /// </summary>
        private SynchronizationContext context;
		
        public event EventHandler buttonCloseClick;
        public event EventHandler buttonSaveClick;
        public event EventHandler buttonSaveDisconnectClick;
        public event EventHandler buttonSaveProfileClick;
        public event EventHandler buttonDisconnectClick;
        public event EventHandler ControlLoaded;
        public event EventHandler buttonSwapAppsClick;
        public event EventHandler ResetControls;
        /// <summary>
        /// Connection passed in at construction and exposed read-only through SerialConnection.
        /// </summary>
        private SerialConnection _myConnection;

        public SerialConnection SerialConnection
        {
            get { return _myConnection; }
        }

        public SaveSettingsControlView(SerialConnection inConnection)
			: base()
		{
            _myConnection = inConnection;

            this.Icon = Resources.HemisphereGNSS;
            this.Text = Resources.ApplicationNameHGPS;

            this.Icon = Resources.SXBlueConfig;
            this.Text = Resources.ApplicationNameIxsatra;

            // The presenter receives this object through the interface, not the concrete form
            // type.
            ISaveSettingsControlView view = (ISaveSettingsControlView)this;
			SaveSettingsControlPresenter presenter = new SaveSettingsControlPresenter(view);

            // Each Click is forwarded with its original sender and arguments, so subscribers see
            // the button as sender.
            buttonClose.Click += new EventHandler(buttonClose_Click);
            buttonSave.Click += new EventHandler(buttonSave_Click);
            buttonSaveDisconnect.Click += new EventHandler(buttonSaveDisconnect_Click);
            buttonSaveProfile.Click += new EventHandler(buttonSaveProfile_Click);
            buttonDisconnect.Click += new EventHandler(buttonDisconnect_Click);
            // Cancel goes through a handler that raises buttonCloseClick, the same event as Close;
            // the sender is the only way to tell them apart.
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
			buttonSwapApps.Click += new EventHandler(buttonSwapApps_Click);


            this.context = SynchronizationContext.Current;

            // Raise our Control Loaded event
            if (ControlLoaded != null)
 				ControlLoaded(this, new EventArgs());

            // Forces any pending repaint of the form to run now.
            this.Update();
        }

		private void buttonSwapApps_Click(object sender, EventArgs e)
		{
			// The null check avoids a NullReferenceException when nothing has subscribed; every
			// relay below uses the same pattern.
			if (buttonSwapAppsClick != null)
				buttonSwapAppsClick(sender, e);
		}

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (buttonSaveClick != null)
                buttonSaveClick(sender, e);
        }

        private void buttonSaveDisconnect_Click(object sender, EventArgs e)
        {
            if (buttonSaveDisconnectClick != null)
                buttonSaveDisconnectClick(sender, e);
        }

        private void buttonSaveProfile_Click(object sender, EventArgs e)
        {
            if (buttonSaveProfileClick != null)
                buttonSaveProfileClick(sender, e);
        }

        private void buttonDisconnect_Click(object sender, EventArgs e)
        {
            if (buttonDisconnectClick != null)
                buttonDisconnectClick(sender, e);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null)
                buttonCloseClick(sender, e);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null)
                buttonCloseClick(sender, e);
        }

        #region ISaveSettingsControlView Members


		public bool buttonSave_Enabled
		{
			get
			{
				return this.buttonSave.Enabled;
			}
			set
			{
				buttonSave.Enabled = value;
			}
		}

		public bool buttonSaveDisconnect_Enabled
		{
			get
			{
				return buttonSaveDisconnect.Enabled;
			}
			set
			{
				buttonSaveDisconnect.Enabled = value;
			}
		}

		
		public bool buttonSaveProfile_Enabled
		{
			get
			{
				return this.buttonSaveProfile.Enabled;
			}
			set
			{
				this.buttonSaveProfile.Enabled = value;
			}
		}

		
		public bool buttonDisconnect_Enabled
		{
			get
			{
				return buttonDisconnect.Enabled;
			}
			set
			{
				buttonDisconnect.Enabled = value;
			}
		}

        public bool buttonCancel_Enabled
        {
            get
            {
                return buttonCancel.Enabled;
            }
            set
            {
                buttonCancel.Enabled = value;
            }
        }
        public bool panelStatus_Visible
		{
			get
			{
				return panelStatus.Visible;
			}
			set
			{
				panelStatus.Visible = value;
			}
		}

		
		/// <summary>
		/// Writes straight to the label and forces its repaint, so the status shows even while the
		/// UI thread stays busy afterwards.
		/// </summary>
		public string labelStatus_Text
		{
			get
			{
				return labelStatus.Text;
			}
			set
			{
				try
				{
					// The IsDisposed check and the empty catch make setting text after disposal a
					// silent no-op rather than an exception.
					if (!labelStatus.IsDisposed)
					{
						labelStatus.Text = value;
						labelStatus.Update();
					}
				}
				catch(System.ObjectDisposedException)
                {
                }
			}
		}

		
		public bool buttonSwapApps_Enabled
		{
			get
			{
				return buttonSwapApps.Enabled;
			}
			set
			{
				buttonSwapApps.Enabled = value;
			}
		}


        /// <summary>
        /// Raises the same event as a real Save click, but with this view as sender instead of the
        /// button.
        /// </summary>
        public void OnButtonSaveClick()
        {
            buttonSave_Click(this, new EventArgs());
        }

        /// <summary>
        /// Lets code holding the interface raise ResetControls.
        /// </summary>
        public void OnResetControls()
        {
            if (ResetControls != null)
                ResetControls(this, new EventArgs());
        }

        /// <summary>
        /// Plain storage; nothing in this class reads or writes it.
        /// </summary>
        public FormDialogResult FormDialogResult { get; set; }

        /// <summary>
        /// Explicit implementation that maps the interface's DialogResult onto the inherited
        /// DialogResult property.
        /// </summary>
        DialogResult ISaveSettingsControlView.DialogResult
        {
            get
            {
                return DialogResult;
            }
            set
            {
                DialogResult = value;
            }
        }

        /// <summary>
        /// Forwards to the inherited Control.Update, which repaints invalidated regions
        /// synchronously.
        /// </summary>
        void ISaveSettingsControlView.Update()
        {
            Update();
        }


		#endregion
    }
}
