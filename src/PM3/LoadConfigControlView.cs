/*
 * Adapts the designer-built dialog to the ILoadConfigControlView interface so a presenter can
 * drive it: button clicks are re-raised as interface events, and the status label, file text,
 * button states, control box and dialog result are read and written through plain properties. The
 * constructor stores the serial connection, hands the view to a new presenter, wires the two
 * buttons, then raises ControlLoad. Start only records the file name and marks the view as
 * started; it loads nothing itself.
 */
using System;
using CommonCode;

namespace PM3
{
	public class LoadConfigControlView : LoadConfigControl, ILoadConfigControlView
	{
		#region Properties and Fields

		public event EventHandler buttonCloseClick;
		
		public event EventHandler ControlLoad;
		
		public event EventHandler buttonDisconnectCloseClick;

		private SerialConnection _myConnection;
		public SerialConnection SerialConnection
		{
			get { return _myConnection; }
		}
		
		private string _configFileName;

		#endregion

		#region Construction and Destruction

		public LoadConfigControlView(SerialConnection inConnection)
		{
			// The icon and title set here are overwritten by the assignments after the connection
			// is stored, so those later values are what the form shows.
			this.Started = false;
			this.Icon = (global::PM3.Properties.Resources.HemisphereGNSS);
			this.Text = PM3.Properties.Resources.ApplicationNameHGPS;
	
			_myConnection = inConnection;
			this.Icon = (global::PM3.Properties.Resources.SXBlueConfig);
			this.Text = PM3.Properties.Resources.ApplicationNameIxsatra;
			ILoadConfigControlView view = this;
			LoadConfigControlPresenter Presenter = new LoadConfigControlPresenter(view);
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			this.buttonDisconnectClose.Click += new System.EventHandler(this.buttonDisconnectClose_Click);
			// Raised inside the constructor, so only handlers attached during construction, such
			// as by the presenter's constructor, receive it; with none attached nothing happens.
			if (ControlLoad != null) ControlLoad(this,new EventArgs());
		}
		void buttonDisconnectClose_Click(object sender, EventArgs e)
		{
			if (buttonDisconnectCloseClick != null) buttonDisconnectCloseClick(sender,e);
		}
		
		void buttonClose_Click(object sender, EventArgs e)
		{
			if (buttonCloseClick != null) buttonCloseClick(sender,e);
		}

		#endregion

		#region Properties

		public bool buttonClose_Enabled
		{
			get	{ return this.buttonClose.Enabled; }
			set	{ this.buttonClose.Enabled = value; }
		}

		public bool buttonDisconnectClose_Enabled
		{
			get { return this.buttonDisconnectClose.Enabled; }
			set { this.buttonDisconnectClose.Enabled = value; }
		}

		public string textBoxFileData_Text
		{
			get	{ return this.textBoxFileData.Text; }
			set { 
				if (this.textBoxFileData.Text != value) {
					this.textBoxFileData.Text = value;
					// Moves the caret to the end and scrolls there so the newest text stays
					// visible, then repaints at once so the text shows even while the UI thread is
					// busy.
					this.textBoxFileData.SelectionStart = this.textBoxFileData.Text.Length;
					this.textBoxFileData.ScrollToCaret();
					this.Update();
				}
			}
		}

		public string labelStatus_Text
		{
			get	{ return this.labelStatus.Text; }
			set	{
				if (this.labelStatus.Text != value) {
					this.labelStatus.Text = value;
					this.labelStatus.Update();
				}
			}
		}
		
		public string ConfigFileName
		{
			get { return _configFileName; }
			set { _configFileName = value; }
		}

		public bool panelStatus_Visible
		{
			get	{ return this.panelStatus.Visible; }
			set	{ this.panelStatus.Visible = value; }
		}

		public bool this_ControlBox
		{
			get	{ return this.ControlBox; }
			set	{ this.ControlBox = value; }
		}

		#endregion

		#region Command Handlers

		public void Start(string Filename)
		{
			this.ConfigFileName = Filename;
			this.Started = true;
		}

		System.Windows.Forms.DialogResult ILoadConfigControlView.DialogResult
		{
			get { return this.DialogResult; }
			set { this.DialogResult = value; }
		}

		public bool Started
		{
			get;
			set;
		}

		public FormDialogResult FormDialogResult
		{
			get;
			set;
		}

		#endregion
	}
}
