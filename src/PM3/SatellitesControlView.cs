/*
 * Adapts the designer-built satellites window to the ISatellitesControlView interface so a
 * presenter can drive it. The constructor hands the view to a new presenter, wires the polar-plot
 * Paint, master radio button, close button and Disposed events so each is re-raised as an
 * interface event, then runs the load step, which fills three sixteen-element arrays with the SNR
 * bar controls and raises ControlLoad. The text properties raise SatelliteDataChanged only when
 * their text really changes, and the bar arrays give direct access to the bar controls.
 * Invalidating the polar plot leads to a Paint that comes back out through
 * panelSatellitePolarPlotPaint, and CloseControl ends the view by disposing it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonCode;

namespace PM3
{
	public class SatellitesControlView : SatellitesControl, ISatellitesControlView
	{
		#region Properties and Fields

	    GPSDatabase db = GPSDatabase.Instance;
	    
	    /// <summary>
	    /// Slot i holds the bar numbered i+1 in its designer name, e.g. slot 0 is vProgressBarGPS01
	    /// and slot 15 is vProgressBarGPS16; slots stay null until the load step runs.
	    /// </summary>
	    CustomControls.VerticalProgressBarHeaderText[] _myGPSProgressBars = new CustomControls.VerticalProgressBarHeaderText[16];
	    CustomControls.VerticalProgressBarHeaderText[] _myGLONASSProgressBars = new CustomControls.VerticalProgressBarHeaderText[16];
	    CustomControls.VerticalProgressBarHeaderText[] _myGalileoProgressBars = new CustomControls.VerticalProgressBarHeaderText[16];
	    
		/// <summary>
		/// The view draws nothing on the panel itself, so the plot's content comes only from
		/// handlers of this event.
		/// </summary>
		public event PaintEventHandler panelSatellitePolarPlotPaint;

		/// <summary>
		/// Raised with null sender and null arguments by the text setters, so handlers must not
		/// rely on either.
		/// </summary>
		public event EventHandler SatelliteDataChanged;

		public event EventHandler ControlDisposed;

		public event EventHandler ControlLoad;

		public event EventHandler buttonCloseClick;

		public event EventHandler radioButtonMasterCheckedChanged;

		private SerialConnection _myConnection;

		public SerialConnection SerialConnection
		{
			get { return _myConnection; }
		}
		#endregion

		#region Construction and Destruction

		public SatellitesControlView(SerialConnection inConnection)
		{
			_myConnection = inConnection;
			ISatellitesControlView view = this;
			// Created before the view wires its own events; any handler it attaches during its
			// constructor is in place when the load step raises ControlLoad below.
			SatellitesInfoControlPresenter Presenter = new SatellitesInfoControlPresenter(view);
			this.panelSatellitePolarPlot.Paint += new System.Windows.Forms.PaintEventHandler(this.panelSatellitePolarPlot_Paint);
			this.radioButtonMaster.CheckedChanged += new System.EventHandler(this.radioButtonMaster_CheckedChanged);
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			this.Disposed += new System.EventHandler(this.SatellitesInfoControlView_Disposed);
			// Called directly with null arguments rather than from the form's Load event, so the
			// bar arrays are filled and ControlLoad is raised before the constructor returns.
			SatellitesInfoControlView_Load(null, null);
			
			this.pictureBoxGLONASS.Image = PM3.Properties.Resources.BrownCircle;
			this.pictureBoxSBAS.Image = PM3.Properties.Resources.YellowCircle;
			this.pictureBoxAboveMask.Image = PM3.Properties.Resources.OrangeCircle;
			this.pictureBoxBelowMask.Image = PM3.Properties.Resources.WhiteCircle;
			
			// Runs after ControlLoad has been raised, so any tab a ControlLoad handler selected is
			// reset to the first page.
			this.tabControlSNRBars.SelectedIndex = 0;
		}
		
		void buttonClose_Click(object sender, EventArgs e)
		{	
			if (buttonCloseClick != null) buttonCloseClick(sender,e);
		}

		void SatellitesInfoControlView_Load(object sender, EventArgs e)
		{
			// GPS and GLONASS bars get their labels switched on here; the Galileo bars are only
			// placed in their array, keeping their designer settings.
			this.vProgressBarGPS01.ShowLabels = true;
			this.vProgressBarGPS02.ShowLabels = true;
			this.vProgressBarGPS03.ShowLabels = true;
			this.vProgressBarGPS04.ShowLabels = true;
			this.vProgressBarGPS05.ShowLabels = true;
			this.vProgressBarGPS06.ShowLabels = true;
			this.vProgressBarGPS07.ShowLabels = true;
			this.vProgressBarGPS08.ShowLabels = true;
 
			this.vProgressBarGPS09.ShowLabels = true;
			this.vProgressBarGPS10.ShowLabels = true;
			this.vProgressBarGPS11.ShowLabels = true;
			this.vProgressBarGPS12.ShowLabels = true;
			this.vProgressBarGPS13.ShowLabels = true;
			this.vProgressBarGPS14.ShowLabels = true;
			this.vProgressBarGPS15.ShowLabels = true;
			this.vProgressBarGPS16.ShowLabels = true;
			
			_myGPSProgressBars[0] = vProgressBarGPS01;
			_myGPSProgressBars[1] = vProgressBarGPS02;
			_myGPSProgressBars[2] = vProgressBarGPS03;
			_myGPSProgressBars[3] = vProgressBarGPS04;
			_myGPSProgressBars[4] = vProgressBarGPS05;
			_myGPSProgressBars[5] = vProgressBarGPS06;
			_myGPSProgressBars[6] = vProgressBarGPS07;
			_myGPSProgressBars[7] = vProgressBarGPS08;
			_myGPSProgressBars[8] = vProgressBarGPS09;
			_myGPSProgressBars[9] = vProgressBarGPS10;
			_myGPSProgressBars[10] = vProgressBarGPS11;
			_myGPSProgressBars[11] = vProgressBarGPS12;
			_myGPSProgressBars[12] = vProgressBarGPS13;
			_myGPSProgressBars[13] = vProgressBarGPS14;
			_myGPSProgressBars[14] = vProgressBarGPS15;
			_myGPSProgressBars[15] = vProgressBarGPS16;
			
			
			// glonass
			this.vProgressBarGLONASS01.ShowLabels = true;
			this.vProgressBarGLONASS02.ShowLabels = true;
			this.vProgressBarGLONASS03.ShowLabels = true;
			this.vProgressBarGLONASS04.ShowLabels = true;
			this.vProgressBarGLONASS05.ShowLabels = true;
			this.vProgressBarGLONASS06.ShowLabels = true;
			this.vProgressBarGLONASS07.ShowLabels = true;
			this.vProgressBarGLONASS08.ShowLabels = true;
 
			this.vProgressBarGLONASS09.ShowLabels = true;
			this.vProgressBarGLONASS10.ShowLabels = true;
			this.vProgressBarGLONASS11.ShowLabels = true;
			this.vProgressBarGLONASS12.ShowLabels = true;
			this.vProgressBarGLONASS13.ShowLabels = true;
			this.vProgressBarGLONASS14.ShowLabels = true;
			this.vProgressBarGLONASS15.ShowLabels = true;
			this.vProgressBarGLONASS16.ShowLabels = true;
			
			_myGLONASSProgressBars[0] = vProgressBarGLONASS01;
			_myGLONASSProgressBars[1] = vProgressBarGLONASS02;
			_myGLONASSProgressBars[2] = vProgressBarGLONASS03;
			_myGLONASSProgressBars[3] = vProgressBarGLONASS04;
			_myGLONASSProgressBars[4] = vProgressBarGLONASS05;
			_myGLONASSProgressBars[5] = vProgressBarGLONASS06;
			_myGLONASSProgressBars[6] = vProgressBarGLONASS07;
			_myGLONASSProgressBars[7] = vProgressBarGLONASS08;
			_myGLONASSProgressBars[8] = vProgressBarGLONASS09;
			_myGLONASSProgressBars[9] = vProgressBarGLONASS10;
			_myGLONASSProgressBars[10] = vProgressBarGLONASS11;
			_myGLONASSProgressBars[11] = vProgressBarGLONASS12;
			_myGLONASSProgressBars[12] = vProgressBarGLONASS13;
			_myGLONASSProgressBars[13] = vProgressBarGLONASS14;
			_myGLONASSProgressBars[14] = vProgressBarGLONASS15;
			_myGLONASSProgressBars[15] = vProgressBarGLONASS16;
			
			// galileo
			_myGalileoProgressBars[0] = vProgressBarGalileo01;
			_myGalileoProgressBars[1] = vProgressBarGalileo02;
			_myGalileoProgressBars[2] = vProgressBarGalileo03;
			_myGalileoProgressBars[3] = vProgressBarGalileo04;
			_myGalileoProgressBars[4] = vProgressBarGalileo05;
			_myGalileoProgressBars[5] = vProgressBarGalileo06;
			_myGalileoProgressBars[6] = vProgressBarGalileo07;
			_myGalileoProgressBars[7] = vProgressBarGalileo08;
			_myGalileoProgressBars[8] = vProgressBarGalileo09;
			_myGalileoProgressBars[9] = vProgressBarGalileo10;
			_myGalileoProgressBars[10] = vProgressBarGalileo11;
			_myGalileoProgressBars[11] = vProgressBarGalileo12;
			_myGalileoProgressBars[12] = vProgressBarGalileo13;
			_myGalileoProgressBars[13] = vProgressBarGalileo14;
			_myGalileoProgressBars[14] = vProgressBarGalileo15;
			_myGalileoProgressBars[15] = vProgressBarGalileo16;			

			// Raised last, after all three arrays are filled, so handlers can use vGPSProgressBars
			// and vGLONASSProgressBars without meeting null slots.
			if (ControlLoad != null) ControlLoad(this,new EventArgs());
		}

		void SatellitesInfoControlView_Disposed(object sender, EventArgs e)
		{
			// Component disposal raises Disposed, including the Dispose in CloseControl, and this
			// forwards it as ControlDisposed with the same sender.
			if (ControlDisposed != null) ControlDisposed(sender,e);
		}

		void radioButtonMaster_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged fires both when the button becomes checked and when it is cleared,
			// including when radioButtonMaster_Checked changes it in code, so handlers read
			// radioButtonMaster_Checked to learn the new state.
			if (radioButtonMasterCheckedChanged != null) radioButtonMasterCheckedChanged(sender,e);
		}

		void panelSatellitePolarPlot_Paint(object sender, PaintEventArgs e)
		{
			if (panelSatellitePolarPlotPaint != null) panelSatellitePolarPlotPaint(sender,e);
		}

		public void panelSatellitePolarPlot_Invalidate()
		{
			// Only marks the panel for repainting; the drawing happens later when Paint fires and
			// is forwarded through panelSatellitePolarPlotPaint.
			this.panelSatellitePolarPlot.Invalidate();
		}

		public Rectangle panelSatellitePolarPlot_ClientRectangle
		{
			// Client area of the panel, giving handlers the bounds within which to lay out the
			// plot.
			get { return this.panelSatellitePolarPlot.ClientRectangle; }
		}

		public string textBoxAboveMask_Text
		{
			get	{ return this.textBoxAboveMask.Text; }
			set	{
				// Assigning the text already shown does nothing, e.g. setting "7" when the box
				// shows "7" raises no event; a different value is written and SatelliteDataChanged
				// fires once. The other text properties below follow the same rule.
				if (this.textBoxAboveMask.Text != value) {
					this.textBoxAboveMask.Text = value;
					SatelliteDataChanged(null,null);
				}
			}
		}

		public string textBoxCorrections_Text
		{
			get	{ return this.textBoxCorrections.Text; }
			set	{
				if (this.textBoxCorrections.Text != value) {
					this.textBoxCorrections.Text = value;
					SatelliteDataChanged(null,null);
				}
			}
		}

		public string textBoxUsedL1_Text
		{
			get	{ return this.textBoxUsedL1.Text; }
			set	{
				if (this.textBoxUsedL1.Text != value) {
					this.textBoxUsedL1.Text = value;
					SatelliteDataChanged(null,null);
				}
			}
		}

		public string textBoxUsedL2_Text
		{
			get	{ return this.textBoxUsedL2.Text; }
			set	{
				if (this.textBoxUsedL2.Text != value) {
					this.textBoxUsedL2.Text = value;
					SatelliteDataChanged(null,null);
				}
			}
		}

		public string textBoxUsedG1_Text
		{
			get	{ return this.textBoxUsedG1.Text; }
			set	{
				if (this.textBoxUsedG1.Text != value) {
					this.textBoxUsedG1.Text = value;
					SatelliteDataChanged(null,null);
				}
			}
		}

		public string textBoxUsedG2_Text
		{
			get	{ return this.textBoxUsedG2.Text; }
			set	{
				if (this.textBoxUsedG2.Text != value) {
					this.textBoxUsedG2.Text = value;
					SatelliteDataChanged(null,null);
				}
			}
		}

		public string textBoxGNSSTracked_Text
		{
			get	{ return this.textBoxGNSSTracked.Text; }
			set	{
				if (this.textBoxGNSSTracked.Text != value) {
					this.textBoxGNSSTracked.Text = value;
					SatelliteDataChanged(null,null);
				}
			}
		}

		public string textBoxSBASUsed_Text
		{
			get	{ return this.textBoxSBASUsed.Text; }
			set	{
				if (this.textBoxSBASUsed.Text != value) {
					this.textBoxSBASUsed.Text = value;
					SatelliteDataChanged(null,null);
				}
			}
		}

		public string textBoxSBASTracked_Text
		{
			get	{ return this.textBoxSBASTracked.Text; }
			set	{
				if (this.textBoxSBASTracked.Text != value) {
					this.textBoxSBASTracked.Text = value;
					SatelliteDataChanged(null,null);
				}
			}
		}

		public bool radioButtonMaster_Visible
		{
			get	{ return this.radioButtonMaster.Visible; }
			set	{ this.radioButtonMaster.Visible = value; }
		}

		public bool radioButtonSlave_Visible
		{
			get	{ return this.radioButtonSlave.Visible; }
			set	{ this.radioButtonSlave.Visible = value; }
		}

		public Color BackgroundColor
		{
			// Read-only view of the form's BackColor; nothing here sets it.
			get	{ return this.BackColor; }
		}

		public int tabControlSNRBars_SelectedIndex
		{
			get { return tabControlSNRBars.SelectedIndex; }
			set
			{
				// Writes only when the index differs, so re-selecting the current page leaves the
				// control untouched.
				if (tabControlSNRBars.SelectedIndex != value)
				{
					tabControlSNRBars.SelectedIndex = value;
				}
				
			}
		}

		public TabControl.TabPageCollection tabControlSNRBars_TabPages
		{
			// The live page collection, so pages removed or reordered through it change what the
			// index properties below return.
			get { return tabControlSNRBars.TabPages; }
		}

		/// <summary>
		/// Each of the five SBAS visibility properties toggles one control, with no link between
		/// them, so hiding every SBAS field takes all five.
		/// </summary>
		public bool textBoxSBASTracked_Visible
		{
			get { return textBoxSBASTracked.Visible;	}
			set { textBoxSBASTracked.Visible = value;	}
		}
		
		public bool textBoxSBASUsed_Visible
		{
			get { return textBoxSBASUsed.Visible;	}
			set { textBoxSBASUsed.Visible = value;	}
		}
		
		public bool labelSBASTracked_Visible
		{
			get { return labelSBASTracked.Visible; }
			set { labelSBASTracked.Visible = value; }
		}

		public bool labelSBASUsed_Visible
		{
  				get { return labelSBASUsed.Visible; }
			set { labelSBASUsed.Visible = value; }
		}

		public bool labelSBASSatsStatic_Visible
		{
    			get { return labelSBASSatsStatic.Visible; }
			set {	labelSBASSatsStatic.Visible = value; }
		}

		public bool radioButtonMaster_Checked
		{
			get { return this.radioButtonMaster.Checked; }
			set { this.radioButtonMaster.Checked = value; }
		}

		public CustomControls.VerticalProgressBarHeaderText[] vGPSProgressBars
		{
			// Returns the array itself, not a copy, so callers reach the very bar controls, and
			// writing an element replaces the slot for every later caller.
			get { return _myGPSProgressBars; }
		}
		
		public CustomControls.VerticalProgressBarHeaderText[] vGLONASSProgressBars
		{
			get { return _myGLONASSProgressBars; }
		}

		public int tabPageSNRGalileo_Index
		{
			// IndexOf gives the page's current position, or -1 if it has been removed from the tab
			// control; removing a page before it shifts this value down by one.
			get { return this.tabControlSNRBars.TabPages.IndexOf(this.tabPageSNRGalileo); }
		}
		
		public int tabPageSNRGLONASS_Index
		{
			get { return this.tabControlSNRBars.TabPages.IndexOf(this.tabPageSNRGLONASS); }
		}
		
		public DialogResult CloseControl()
		{
			// Disposing raises Disposed, so ControlDisposed handlers run before this returns; the
			// result is always None.
			this.Dispose();
			return DialogResult.None;
		}
		#endregion
	}
}
