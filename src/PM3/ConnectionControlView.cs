using System;
using System.Windows.Forms;

namespace PM3
{
	/// <summary>
	/// The form that starts the connection. It raises plain events for the presenter to handle and
	/// exposes control state through IConnectionControl. Properties that a worker thread may set
	/// during a search marshal to the UI thread; the ones that don't must only be used from the UI
	/// thread.
	/// </summary>
	public class ConnectionControlView : ConnectionControl, IConnectionControl
    {
        #region Delegate Methods
        // Delegate methods are used to update UI elements owned by another thread

        private delegate void UpdateBoolDelegate(bool value);

        private delegate void UpdateIntDelegate(int value);

        private delegate void UpdateTextDelegate(string value);
        #endregion // Delegate Methods
        
        #region Event Handlers
        public event EventHandler ControlLoad;
        public event EventHandler ControlDisposed;

        public event EventHandler buttonSearchClick;
        public event EventHandler buttonDemoClick;
        public event EventHandler buttonGoToPocketMAXClick;
        public event EventHandler buttonGoToConfigMinClick;
        public event EventHandler comboBoxModeSelectedIndexChanged;
        public event EventHandler menuItemExitClick;
        public event EventHandler buttonDemoFileOKClick;
        public event EventHandler buttonDemoFileCancelClick;
        public event EventHandler comboBoxDemoFileOptionsSelectedIndexChanged;
        public event EventHandler comboBoxConnectionTypeSelectedIndexChanged;
        public event EventHandler LoadConfigMinControls;
        public event EventHandler LoadPocketMaxControls;
        #endregion

        public ConnectionControlView()
        {
			Icon = global::PM3.Properties.Resources.HemisphereGNSS;
			this.Text = global::PM3.Properties.Resources.ApplicationNameVector;
			// The icon and title are each assigned twice, and the second assignment is the one
			// that remains.
			Icon = global::PM3.Properties.Resources.SXBlueConfig;
			this.Text = global::PM3.Properties.Resources.ApplicationNameIxsatra;
			
			buttonGoToPocketMAX.Text = global::PM3.Properties.Resources.Advanced;
			
			StartPosition = FormStartPosition.CenterScreen;
			
			// The presenter gets the view through the interface and is kept in no field here. It
			// stays alive only through the event subscriptions it makes on this view.
			IConnectionControl thisPage = this;
			ConnectionControlPresenter conCtrlPresenter = new
				ConnectionControlPresenter(thisPage);
			
			#region Initialize Event Handlers
			// Control events are routed to the interface events only after the presenter exists. A
			// handler that fires during construction finds a null event and is skipped without an
			// error.
			buttonSearch.Click += new EventHandler(buttonSearch_Click);
            buttonDemo.Click += new EventHandler(buttonDemo_Click);
			buttonDemoFileCancel.Click += new EventHandler(buttonDemoFileCancel_Click);
            buttonDemoFileOK.Click += new EventHandler(buttonDemoFileOK_Click);
		    buttonQuickConfig.Click += new EventHandler(buttonQuickConfig_Click);
		    buttonGoToPocketMAX.Click += new EventHandler(buttonGoToPocketMAX_Click);
		    comboBoxMode.SelectedIndexChanged += new EventHandler(comboBoxMode_SelectedIndexChanged);
            comboBoxDemoFileOptions.SelectedIndexChanged += new EventHandler(comboBoxDemoFileOptions_SelectedIndexChanged);
            comboBoxConnectionType.SelectedIndexChanged += new EventHandler(comboBoxConnectionType_SelectedIndexChanged);
			
			this.Disposed += new EventHandler(ConnectionControlView_Disposed);
			#endregion
			
			// This raises ControlLoad from inside the constructor, so only handlers added before
			// this line receive it. The presenter is created above with a reference to this view,
			// which is the only chance anything outside has to subscribe before the event fires.
			// Moving the presenter creation below this line means nobody receives ControlLoad.
			if(null != ControlLoad)
				ControlLoad(this, new EventArgs());
        }
		
		void comboBoxConnectionType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(comboBoxConnectionTypeSelectedIndexChanged != null)
				comboBoxConnectionTypeSelectedIndexChanged(sender, e);
		}
		
		void comboBoxDemoFileOptions_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBoxDemoFileOptionsSelectedIndexChanged != null)
				comboBoxDemoFileOptionsSelectedIndexChanged(sender, e);
		}

		void menuItemExit_Click(object sender, EventArgs e)
		{
			if (menuItemExitClick != null)
				menuItemExitClick(sender, e);
		}
		
		void buttonDemoFileCancel_Click(object sender, EventArgs e)
		{
			if (buttonDemoFileCancelClick != null)
				buttonDemoFileCancelClick(sender, e);
		}

		void buttonDemoFileOK_Click(object sender, EventArgs e)
		{
			if (buttonDemoFileOKClick != null)
				buttonDemoFileOKClick(sender, e);
		}

        void comboBoxMode_SelectedIndexChanged(object sender, EventArgs e)
        {
			if (comboBoxModeSelectedIndexChanged != null)
				comboBoxModeSelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Raised after the form is disposed, so handlers must not touch its controls any more.
        /// </summary>
        void ConnectionControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null)
                ControlDisposed(sender, e);
        }

        void buttonSearch_Click(object sender, EventArgs e)
		{
			if (null != buttonSearchClick)
				buttonSearchClick(sender, e);
        }
		
		void buttonGoToPocketMAX_Click(object sender, EventArgs e)
		{
			if (null != buttonGoToPocketMAXClick)
				buttonGoToPocketMAXClick(sender, e);
		}
		
		/// <summary>
		/// The quick configuration button raises buttonGoToConfigMinClick; the event name does not
		/// match the button name.
		/// </summary>
		void buttonQuickConfig_Click(object sender, EventArgs e)
		{
			if (buttonGoToConfigMinClick != null)
				buttonGoToConfigMinClick(sender, e);
		}
		
        void buttonDemo_Click(object sender, EventArgs e)
		{
			if (null != buttonDemoClick)
				buttonDemoClick(sender, e);
        }	

        #region IConnectionControl Members

        /// <summary>
        /// Plain pass-through properties like this one touch the control directly, so callers must
        /// already be on the UI thread.
        /// </summary>
        public string comboBoxPorts_Text
        {
            get { return comboBoxPorts.Text; }
            set { comboBoxPorts.Text = value; }
        }

        public string comboBoxConnectionType_Text
        {
            get { return comboBoxConnectionType.Text; }
            set { comboBoxConnectionType.Text = value; }
        }
		
		/// <summary>
		/// This returns the live item collection, not a copy, so adding or clearing items changes
		/// the drop-down at once and has to be done on the UI thread.
		/// </summary>
		public ComboBox.ObjectCollection comboBoxPorts_Items
        {
			get {return comboBoxPorts.Items;}
		}

        public string comboBoxBaudRate_Text
        {
            get { return comboBoxBaudRate.Text; }
            set { comboBoxBaudRate.Text = value; }
        }

        /// <summary>
        /// Setters in this shape check InvokeRequired and, from another thread, run the private
        /// setter synchronously through Invoke. The caller waits until the UI thread has applied
        /// the value, so if the UI thread is blocked waiting on that caller, both threads stop.
        /// Getters such as this one read the control directly and must be called on the UI thread.
        /// </summary>
        public bool comboBoxBaudRate_Enabled
        {
            get { return comboBoxBaudRate.Enabled; }
            set 
            {
                if (comboBoxBaudRate.InvokeRequired)
                {
                    UpdateBoolDelegate ubd = new UpdateBoolDelegate(SetComboBoxBaudRateEnabled);

                    // execute the delegate on the thread owning the control
                    object[] args = new object[] { value };
                    comboBoxBaudRate.Invoke(ubd, args);
                }
                else
                {
                    // called directly (no marshaling necessary
                    SetComboBoxBaudRateEnabled(value);
                }
            }
        }

        private void SetComboBoxBaudRateEnabled(bool value)
        {
            comboBoxBaudRate.Enabled = value;
        }
		
		/// <summary>
		/// Setting an index outside -1 to Count-1 throws here, because this path has no fallback,
		/// unlike SetComboBoxConnectionTypeSelectedIndex.
		/// </summary>
		public int comboBoxPorts_SelectedIndex
        {
            get { return comboBoxPorts.SelectedIndex; }
            set { comboBoxPorts.SelectedIndex = value; }
        }

        public bool buttonSearch_Enabled
        {
			get { return buttonSearch.Enabled; }
			set
			{
				if (buttonSearch.InvokeRequired)
                {
					// use a delegate because we are updating a control
					// that was created on another thread
					UpdateBoolDelegate ubd = new UpdateBoolDelegate(SetButtonSearchEnabled);
					
					// execute the delegate on the thread owning the control
					object[] args = new object[]{value};
					buttonSearch.Invoke(ubd, args);
                }
                else
                {
					// called directly (no marshaling necessary
					SetButtonSearchEnabled(value);
                }
			}
        }
		
		private void SetButtonSearchEnabled(bool enabled)
        {
            buttonSearch.Enabled = enabled;
        }

        public bool buttonDemo_Enabled
        {
			get { return buttonDemo.Enabled; }
			set
			{
				if (buttonDemo.InvokeRequired)
                {
					// use a delegate because we are updating a control
					// that was created on another thread
					UpdateBoolDelegate ubd = new UpdateBoolDelegate(SetButtonDemoEnabled);
					
					// execute the delegate on the thread owning the control
					object[] args = new object[]{value};
					buttonDemo.Invoke(ubd, args);
                }
                else
                {
					// called directly (no marshaling necessary
					SetButtonDemoEnabled(value);
                }
			}
        }

		private void SetButtonDemoEnabled(bool enabled)
		{
		    buttonDemo.Enabled = enabled;
		}

        public string textBoxPort_Text 
        { 
            get { return textBoxPort.Text; }
            set { textBoxPort.Text = value; }
        }
        
        public string textBoxIP_Text 
        { 
            get { return textBoxIP.Text; }
            set { textBoxIP.Text = value; }
        }

        public bool textBoxPort_Enabled 
        { 
			get { return textBoxPort.Enabled; }
			set
			{
				if (textBoxPort.InvokeRequired)
                {
					// use a delegate because we are updating a control
					// that was created on another thread
					UpdateBoolDelegate ubd = new UpdateBoolDelegate(SetTextBoxPortEnabled);

					// execute the delegate on the thread owning the control
					object[] args = new object[]{value};
					textBoxPort.Invoke(ubd, args);
                }
                else
                {
					// called directly (no marshaling necessary
					SetTextBoxPortEnabled(value);
                }
			}
        }
		private void SetTextBoxPortEnabled(bool value)
		{
            textBoxPort.Enabled = value;
		}
		
		public bool textBoxIP_Enabled 
        { 
            get { return textBoxIP.Enabled; }
            set
            {
                if (textBoxIP.InvokeRequired)
                {
                    // use a delegate because we are updating a control
                    // that was created on another thread
                    UpdateBoolDelegate ubd = new UpdateBoolDelegate(SetTextBoxIPEnabled);

                    // execute the delegate on the thread owning the control
                    object[] args = new object[] { value };
                    textBoxIP.Invoke(ubd, args);
                }
                else
                {
                    // called directly (no marshaling necessary
					SetTextBoxIPEnabled(value);
                }
            }
        }
		
		private void SetTextBoxIPEnabled(bool value)
		{
            textBoxIP.Enabled = value;
		}
        
		public bool comboBoxPorts_Enabled
        {
			get { return comboBoxPorts.Enabled; }
			set
			{
				if (comboBoxPorts.InvokeRequired)
                {
					// use a delegate because we are updating a control
					// that was created on another thread
					UpdateBoolDelegate ubd = new UpdateBoolDelegate(SetComboBoxPortsEnabled);
					
					// execute the delegate on the thread owning the control
					object[] args = new object[]{value};
					comboBoxPorts.Invoke(ubd, args);
                }
                else
                {
					// called directly (no marshaling necessary
					SetComboBoxPortsEnabled(value);
                }
			}
        }

		private void SetComboBoxPortsEnabled(bool value)
		{
            comboBoxPorts.Enabled = value;
		}

        public string buttonSearch_Text
        {
			get { return buttonSearch.Text; }
			set
			{
				if (buttonSearch.InvokeRequired)
                {
					// use a delegate because we are updating a control
					// that was created on another thread
					UpdateTextDelegate utd = new UpdateTextDelegate(SetButtonSearchText);
					
					// execute the delegate on the thread owning the control
					object[] args = new object[]{value};
					buttonSearch.Invoke(utd, args);
                }
                else
                {
					// called directly (no marshaling necessary
					SetButtonSearchText(value);
                }
			}
        }
		private void SetButtonSearchText(string str)
		{
            buttonSearch.Text = str;
		}

        public string buttonDemo_Text
        {
            get { return buttonDemo.Text; }
            // This setter has no Invoke path, so it must only be called on the UI thread.
            // Assigning only when the text differs avoids a repaint when the same text is set
            // again.
            set
            {
                if (buttonDemo.Text != value)
                {
                    buttonDemo.Text = value;
                }
            }
        }
		
        public string labelStatusLine1_Text
        {
			get { return labelStatusLine1.Text; }
			set
			{
				if (labelStatusLine1.InvokeRequired)
                {
					// use a delegate because we are updating a control
					// that was created on another thread
                    UpdateTextDelegate utd = new UpdateTextDelegate(SetStatusLine1);

                    // execute the delegate on the thread owning the control
                    object[] args = new object[] { value };
                    labelStatusLine1.Invoke(utd, args);
                }
                else
                {
					// called directly (no marshaling necessary
                    SetStatusLine1(value);
                }
			}
        }

		/// <summary>
		/// Update() repaints the label at once. Without it, a status line set from the UI thread in
		/// the middle of a long step would not show until the message loop runs again.
		/// </summary>
		private void SetStatusLine1(string str)
		{
            labelStatusLine1.Text = str;
            labelStatusLine1.Update();
		}
		
        public string labelStatusLine2_Text
        {
			get { return labelStatusLine2.Text; }
			set
			{
				if (labelStatusLine2.InvokeRequired)
                {
					// use a delegate because we are updating a control
					// that was created on another thread
                    UpdateTextDelegate utd = new UpdateTextDelegate(SetStatusLine2);

                    // execute the delegate on the thread owning the control
                    object[] args = new object[] { value };
                    labelStatusLine2.Invoke(utd, args);
                }
                else
                {
					// called directly (no marshaling necessary
					SetStatusLine2(value);
                }
			}
        }
		
		private void SetStatusLine2(string str)
		{
            labelStatusLine2.Text = str;
            labelStatusLine2.Update();
		}
		
		public string labelStatusLine3_Text
        {
			get { return labelStatusLine3.Text; }
			set
			{
				if (labelStatusLine3.InvokeRequired)
                {
					// use a delegate because we are updating a control
					// that was created on another thread
                    UpdateTextDelegate utd = new UpdateTextDelegate(SetStatusLine3);

                    // execute the delegate on the thread owning the control
                    object[] args = new object[] { value };
                    labelStatusLine3.Invoke(utd, args);
                }
                else
                {
					// called directly (no marshaling necessary
					SetStatusLine3(value);
                }
			}
        }
		
		private void SetStatusLine3(string str)
		{
            labelStatusLine3.Text = str;
            labelStatusLine3.Update();
		}

        public int comboBoxMode_SelectedIndex
        {
			// Reading also has to happen on the owning thread. Invoke returns the result of the
			// Func as an object, and the cast unboxes it back to int. SelectedIndex is -1 when
			// nothing is selected.
			get
			{
				if (comboBoxMode.InvokeRequired)
                {
					// use a delegate because we are reading a control
					// that was created on another thread
					return (int)comboBoxMode.Invoke(
						new Func<int>(
							GetComboBoxModeSelectedIndex));
                }
                else
                {
					// called directly (no marshaling necessary
					return GetComboBoxModeSelectedIndex();
				}
			}

			set
			{
				if (comboBoxMode.InvokeRequired)
                {
					// use a delegate because we are updating a control
					// that was created on another thread
					UpdateIntDelegate uid = new UpdateIntDelegate(SetComboBoxModeSelectedIndex);
					
					// execute the delegate on the thread owning the control
					object[] args = new object[]{value};
					comboBoxMode.Invoke(uid, args);
                }
                else
                {
					// called directly (no marshaling necessary
					SetComboBoxModeSelectedIndex(value);
                }
			}
        }

		private int GetComboBoxModeSelectedIndex()
		{
            return comboBoxMode.SelectedIndex;
		}
		
		private void SetComboBoxModeSelectedIndex(int value)
		{
            comboBoxMode.SelectedIndex = value;
		}

        public bool comboBoxMode_Enabled
        {
			get { return comboBoxMode.Enabled; }
			set
			{
				if (comboBoxMode.InvokeRequired)
                {
					// use a delegate because we are updating a control
					// that was created on another thread
					UpdateBoolDelegate ubd = new UpdateBoolDelegate(SetComboBoxModeEnabled);
					
					// execute the delegate on the thread owning the control
					object[] args = new object[]{value};
					comboBoxMode.Invoke(ubd, args);
                }
                else
                {
					// called directly (no marshaling necessary
					SetComboBoxModeEnabled(value);
                }
			}
        }

		private void SetComboBoxModeEnabled(bool value)
		{
            comboBoxMode.Enabled = value;
		}
		
		/// <summary>
		/// No fallback is applied here; an out-of-range index throws to the caller.
		/// </summary>
		public int comboBoxDemoFileOptions_SelectedIndex
        {
            get { return comboBoxDemoFileOptions.SelectedIndex; }
            set { comboBoxDemoFileOptions.SelectedIndex = value; }
        }
		
		public bool comboBoxConnectionType_Enabled
        {
			get { return comboBoxConnectionType.Enabled; }
			set
			{
				if (comboBoxConnectionType.InvokeRequired)
                {
					// use a delegate because we are updating a control
					// that was created on another thread
					UpdateBoolDelegate ubd = new UpdateBoolDelegate(SetComboBoxConnectionTypeEnabled);
					
					// execute the delegate on the thread owning the control
					object[] args = new object[]{value};
					comboBoxConnectionType.Invoke(ubd, args);
                }
                else
                {
					// called directly (no marshaling necessary
					SetComboBoxConnectionTypeEnabled(value);
                }
			}
        }
		
		private void SetComboBoxConnectionTypeEnabled(bool value)
		{
            comboBoxConnectionType.Enabled = value;
		}

        /// <summary>
        /// Visibility and z-order are set together, so the shown panel is both visible and on top
        /// of any panels that share its area. SendToBack also hides the panel, so it cannot cover
        /// the other one.
        /// </summary>
        public void panelDemoFile_BringToFront()
        {
            this.panelDemoFile.Visible = true;
            this.panelDemoFile.BringToFront();
        }

        public void panelDemoFile_SendToBack()
        {
            this.panelDemoFile.Visible = false;
            this.panelDemoFile.SendToBack();
        }

		public void panelStatus_BringToFront()
        {
            this.panelStatus.Visible = true;
            this.panelStatus.BringToFront();
        }
		
		public void panelStatus_SendToBack()
		{
            this.panelStatus.Visible = false;
            this.panelStatus.SendToBack();
        }
		
		/// <summary>
		/// The serial and network panels are expected to be switched as a pair when the connection
		/// type changes: one brought to front, the other sent back.
		/// </summary>
		public void panelSerialSettings_BringToFront()
        {
            this.panelSerialSettings.Visible = true;
            this.panelSerialSettings.BringToFront();
        }

        public void panelSerialSettings_SendToBack()
        {
            this.panelSerialSettings.Visible = false;
            this.panelSerialSettings.SendToBack();
        }
		
		public void panelTCPIPSettings_BringToFront()
        {
            this.panelTCPIPSettings.Visible = true;
            this.panelTCPIPSettings.BringToFront();
        }
		
		public void panelTCPIPSettings_SendToBack()
		{
            this.panelTCPIPSettings.Visible = false;
            this.panelTCPIPSettings.SendToBack();
        }
		
		public int comboBoxConnectionType_SelectedIndex
        {
			get
			{
				if (comboBoxConnectionType.InvokeRequired)
                {
					// use a delegate because we are reading a control
					// that was created on another thread
					return (int)comboBoxConnectionType.Invoke(
						new Func<int>(
							GetComboBoxConnectionTypeSelectedIndex));
                }
                else
                {
					// called directly (no marshaling necessary
					return GetComboBoxConnectionTypeSelectedIndex();
				}
			}

			set
			{
				if (comboBoxConnectionType.InvokeRequired)
                {
					// use a delegate because we are updating a control
					// that was created on another thread
					UpdateIntDelegate uid = new UpdateIntDelegate(SetComboBoxConnectionTypeSelectedIndex);
					
					// execute the delegate on the thread owning the control
					object[] args = new object[]{value};
					comboBoxConnectionType.Invoke(uid, args);
                }
                else
                {
					// called directly (no marshaling necessary
					SetComboBoxConnectionTypeSelectedIndex(value);
                }
			}
        }
		
		private int GetComboBoxConnectionTypeSelectedIndex()
		{
            return comboBoxConnectionType.SelectedIndex;
		}
		
		/// <summary>
		/// Any exception from setting SelectedIndex, such as an index of -2 or one past the last
		/// item, falls back to index 0, so the list always ends up with a selection. Index 0 must
		/// therefore exist, or the fallback line throws too. Because this runs on the owning thread
		/// through the Invoke in the setter, the exception never reaches a caller on a background
		/// thread.
		/// </summary>
		private void SetComboBoxConnectionTypeSelectedIndex(int value)
		{
            try
            {
                comboBoxConnectionType.SelectedIndex = value;
            }
            catch (Exception)
            {
                // Fall back to the first connection type.
                comboBoxConnectionType.SelectedIndex = 0;
            }
		}

		/// <summary>
		/// This is used once a receiver is ready. It shows and enables both configuration buttons
		/// and prompts the user through status line 2. The status text goes through the marshaling
		/// property, but the button calls do not, so this method must run on the UI thread.
		/// </summary>
		public void ShowControlButtons()
		{
			labelStatusLine2_Text = "Select configuration method:";
			
			buttonQuickConfig.Visible = true;
			buttonQuickConfig.Enabled = true;
			buttonGoToPocketMAX.Visible = true;
			buttonGoToPocketMAX.Enabled = true;
			
			buttonGoToPocketMAX.Update();
			buttonQuickConfig.Update();
		}
		
		/// <summary>
		/// The buttons stay visible but greyed out, so the user can see the choices while a step
		/// runs. Like the other button methods, this must run on the UI thread.
		/// </summary>
		public void DisableControlButtons()
		{
			buttonQuickConfig.Visible = true;
			buttonQuickConfig.Enabled = false;
			buttonGoToPocketMAX.Visible = true;
			buttonGoToPocketMAX.Enabled = false;
			
			buttonGoToPocketMAX.Update();
			buttonQuickConfig.Update();
		}
		
		/// <summary>
		/// Only Visible is changed, so the buttons keep whatever Enabled state they had when they
		/// are shown again, unless ShowControlButtons or DisableControlButtons sets it.
		/// </summary>
		public void HideControlButtons()
		{
			buttonGoToPocketMAX.Visible = false;
			buttonQuickConfig.Visible = false;
			
			buttonGoToPocketMAX.Update();
			buttonQuickConfig.Update();
		}
		
		/// <summary>
		/// These let the presenter ask the form to raise the quick or advanced configuration event.
		/// The form is passed as the sender, and nothing happens if there is no subscriber.
		/// </summary>
		public void OnLoadConfigMinControls()
		{
			if(LoadConfigMinControls != null)
				LoadConfigMinControls(this, new EventArgs());
		}
		
		public void OnLoadPocketMaxControls()
		{
			if(LoadPocketMaxControls != null)
				LoadPocketMaxControls(this, new EventArgs());
		}
		
		/// <summary>
		/// The Form Dialog Result
		/// </summary>
		public FormDialogResult FormDialogResult { get; set; }
		
		/// <summary>
		/// The serial connection
		/// </summary>
		public CommonCode.SerialConnection SerialConnection { get; set; }

        /// <summary>
        /// Explicit interface implementation that forwards to Form.DialogResult. For a modal form,
        /// setting a value other than None closes it, so the presenter can end the dialog through
        /// the interface.
        /// </summary>
        DialogResult IConnectionControl.DialogResult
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
        #endregion
    }
}
