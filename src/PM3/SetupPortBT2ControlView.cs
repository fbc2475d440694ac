/*
 * Relays the control's own button clicks and its disposal to outside listeners through custom
 * events, and exposes its inner properties grid and title label through pass-through members. The
 * constructor creates the presenter with this view, wires the button and Disposed handlers, then
 * raises ControlLoaded.
 */
using System;
using CustomControls;

namespace PM3
{
	public class SetupPortBT2ControlView : SetupPortBT2Control, ISetupPortBT2ControlView
	{
		#region PORT2 INTERNAL MODEM

		#region Events
		private EventHandler eventControlLoaded;
		public event EventHandler ControlLoaded
		{  add { eventControlLoaded += value; }  remove { eventControlLoaded -= value; }  }

		private EventHandler eventControlDisposed;
		public event EventHandler ControlDisposed
		{  add { eventControlDisposed += value; }  remove { eventControlDisposed -= value; }  }

		#endregion

		public SetupPortBT2ControlView()
		{
			// The presenter instance is not stored here; it is built before ControlLoaded is
			// raised below, so any handler it attaches while being constructed receives that
			// event.
			new SetupPortBT2ControlPresenter(this);

			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			this.buttonAllOff.Click += new System.EventHandler(this.buttonAllOff_Click);
			this.Disposed += new EventHandler(SetupPortBT2ControlView_Disposed);
			
			// ControlLoaded is raised only here, once, at the end of construction; handlers added
			// after the constructor returns never see it.
			if (eventControlLoaded != null) { eventControlLoaded(this, new EventArgs()); }
		}

		#region Control Event Hendlers

		#region button Events

		#region ControlDisposed
		private void SetupPortBT2ControlView_Disposed(object sender, EventArgs e)
		{
			// Forwards the original sender and arguments unchanged, so listeners see the same
			// sender the Disposed event passed in.
			if (eventControlDisposed != null) { eventControlDisposed(sender, e); }
		}
		#endregion
		
		#region buttonClose_Click
		private EventHandler eventbuttonCloseClick;
		public event EventHandler buttonCloseClick
		{  add { eventbuttonCloseClick += value; }  remove { eventbuttonCloseClick -= value; }  }
		

		private void buttonClose_Click(object sender, EventArgs e)
		{
			if (eventbuttonCloseClick != null)
			{ 
				eventbuttonCloseClick(sender, e);
			}
		}
		#endregion

		#region buttonAllOff_Click
		private EventHandler eventbuttonAllOffClick;
		public event EventHandler buttonAllOffClick
		{  add { eventbuttonAllOffClick += value; }  remove { eventbuttonAllOffClick -= value; }  }

		private void buttonAllOff_Click(object sender, EventArgs e)
		{
			if (eventbuttonAllOffClick != null)
			{
				eventbuttonAllOffClick(sender, e);
			}
		}
		#endregion

		#endregion

		#endregion //Control Event Hendlers

		#region Indirect Bindings of Member Attributes
		/// <summary>
		/// Both methods only delegate to the inner properties control, letting callers refresh or
		/// rebind it without reaching the control itself.
		/// </summary>
		public void propertiesControlView1_UpdateRows()	{ this.propertiesControlView1.UpdateRows(); }
		public void propertiesControlView1_Bind()		{ this.propertiesControlView1.Bind(); }

		public CustomRowCollection propertiesControlView1_Rows			{ get { return this.propertiesControlView1.Rows; } }
		public CustomColumnCollection propertiesControlView1_Columns	{ get { return this.propertiesControlView1.Columns; } }

		/// <summary>
		/// The setter assigns only when the text differs, so setting the current title again leaves
		/// the label untouched.
		/// </summary>
		public string labelTitle_Text { get { return this.labelTitle.Text; } set { if (this.labelTitle.Text != value)  this.labelTitle.Text = value; } }
		#endregion
		
		#endregion
	}
}
