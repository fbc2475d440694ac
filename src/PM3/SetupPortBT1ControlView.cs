/*
 * Connects the BT1 port setup control to its presenter through the view interface. The constructor
 * creates the presenter, which is kept only through any handlers it attaches. Button clicks and
 * Disposed are then forwarded as interface events. The grid and title members let the presenter
 * work without touching the controls directly.
 */
namespace PM3
{
	using System;

	public class SetupPortBT1ControlView : SetupPortBT1Control, ISetupPortBT1ControlView
	{
		public SetupPortBT1ControlView()
		{
			ISetupPortBT1ControlView view = this;
			SetupPortBT1ControlPresenter presenter = new SetupPortBT1ControlPresenter(view);
			this.buttonClose.Click += new EventHandler(buttonClose_Click);
			this.buttonAllOff.Click += new EventHandler(buttonAllOff_Click);
			this.Disposed += new EventHandler(SetupPortBT1ControlView_Disposed);
			// ControlLoaded is raised inside the constructor. Only handlers attached before this
			// line, such as those added while the presenter was built, receive it.
			if (ControlLoaded != null)
				ControlLoaded(this, new EventArgs());
		}

		private void buttonAllOff_Click(object sender, EventArgs e)
		{
			// Each forwarder raises its event only when something subscribed. It passes the
			// original sender and arguments through.
			if (buttonAllOffClick != null)
				buttonAllOffClick(sender, e);
		}

		private void SetupPortBT1ControlView_Disposed(object sender, EventArgs e)
		{
			if (ControlDisposed != null)
				ControlDisposed(sender, e);
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			if (buttonCloseClick != null)
				buttonCloseClick(sender, e);
		}

		#region Interface Implementation 
		public event EventHandler ControlLoaded;

		public event EventHandler ControlDisposed;

		public event EventHandler buttonCloseClick;
		public event EventHandler buttonAllOffClick;

		public CustomControls.CustomRowCollection propertiesControlView1_Rows
		{
			get { return propertiesControlView1.Rows; }
		}

		public CustomControls.CustomColumnCollection propertiesControlView1_Columns
		{
			get { return propertiesControlView1.Columns; }
		}

		public void propertiesControlView1_UpdateRows()
		{
			propertiesControlView1.UpdateRows();
		}

		public void propertiesControlView1_Bind()
		{
			propertiesControlView1.Bind();
		}

		public string labelTitle_Text
		{
			get { return labelTitle.Text; }
			set
			{
				// Assigns the label only when the text differs, so a repeated value causes no
				// redundant Text change.
				if (labelTitle.Text != value)
					labelTitle.Text = value;
			}
		} 
		#endregion
	}
}
