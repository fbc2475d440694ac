/*
 * Adapts a WinForms control to a view interface for a presenter. The constructor stores the serial
 * connection and creates the presenter with this object as its view. It then forwards the close
 * button's Click and the control's Disposed event as public events. Five string properties give
 * the interface read and write access to the text boxes, and each setter skips the assignment when
 * the text is unchanged.
 */
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System;
namespace PM3
{
	/// <summary>
	/// Not declared partial, so buttonClose and the text boxes used below are members inherited
	/// from LBandSubscriptionControl.
	/// </summary>
	public class LBandSubscriptionControlView : LBandSubscriptionControl, ILBandSubscriptionControlView
	{
		public event System.EventHandler ControlLoaded;
		public event System.EventHandler ControlDisposed;
		public event System.EventHandler buttonCloseClick;

		/// <summary>
		/// Set once in the constructor and exposed read-only through SerialConnection.
		/// </summary>
		private CommonCode.SerialConnection _myConnection;

		public CommonCode.SerialConnection SerialConnection
		{
			get { return _myConnection; }
		}

		public LBandSubscriptionControlView(CommonCode.SerialConnection inConnection)
		{
			_myConnection = inConnection;

			// The presenter receives the object typed as the interface, so it sees only the
			// members that ILBandSubscriptionControlView declares.
			ILBandSubscriptionControlView v = this;

			// The presenter is not kept in a field of this class.
			LBandSubscriptionControlPresenter p = new LBandSubscriptionControlPresenter(v);

			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			this.Disposed += new EventHandler(LBandSubscriptionControlView_Disposed);

			// Raised at the end of the constructor, after the presenter has been created. Only
			// handlers attached during construction, for example by the presenter's constructor,
			// can receive it; a handler added after the constructor returns never does.
			if (ControlLoaded != null)
				ControlLoaded(this, new EventArgs());
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			// With no subscribers the click is ignored. The sender passed on is the button, not
			// this view.
			if (buttonCloseClick != null)
				buttonCloseClick(sender, e);
		}

		private void LBandSubscriptionControlView_Disposed(object sender, System.EventArgs e)
		{
			// Forwards disposal so a subscriber can detach or clean up once the control is
			// disposed.
			if (ControlDisposed != null)
				ControlDisposed(sender, e);
		}

		#region ILBandSubscriptionControlView Members
		public string textBoxBeginDate_Text
		{
			get
			{
				return this.textBoxBeginDate.Text;
			}
			set
			{
				// Assigns only when the text differs, so writing back the current value leaves the
				// text box untouched. The other four setters follow the same rule.
				if (this.textBoxBeginDate.Text != value)
					this.textBoxBeginDate.Text = value;
			}
		}

		public string textBoxEndDate_Text
		{
			get
			{
				return this.textBoxEndDate.Text;
			}
			set
			{
				if (this.textBoxEndDate.Text != value)
					this.textBoxEndDate.Text = value;
			}
		}

		public string textBoxOmnistarType_Text
		{
			get
			{
				return this.textBoxOmnistarType.Text;
			}
			set
			{
				if (this.textBoxOmnistarType.Text != value)
					this.textBoxOmnistarType.Text = value;
			}
		}

		public string textBoxLibraryVersion_Text
		{
			get
			{
				return this.textBoxLibraryVersion.Text;
			}
			set
			{
				if (this.textBoxLibraryVersion.Text != value)
					this.textBoxLibraryVersion.Text = value;
			}
		}

		public string textBoxSerialNumber_Text
		{
			get
			{
				return this.textBoxSerialNumber.Text;
			}
			set
			{
				if (this.textBoxSerialNumber.Text != value)
					this.textBoxSerialNumber.Text = value;
			}
			}
		#endregion
	}
}
