/*
 * Adapts the PositionControl form to IPositionControlView: it holds the serial connection passed
 * in, creates its presenter, turns control events into interface events and exposes the inner
 * properties grid and status indicators as plain members. Setters skip assignments that would not
 * change the shown image or text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PM3
{
	public class PositionControlView : PositionControl, IPositionControlView
	{		
		public event EventHandler ControlLoaded;
		public event EventHandler ControlDisposed;
		public event EventHandler buttonCloseClick;
	    CommonCode.SerialConnection _myConnection = null;
	    public CommonCode.SerialConnection SerialConnection
	    {
	        get { return _myConnection; }
	    }
		/// <summary>
		/// The presenter is created before ControlLoaded is raised at the end of the constructor,
		/// so only handlers attached during construction can receive it.
		/// </summary>
		public PositionControlView(CommonCode.SerialConnection inConnection)
		{
		    _myConnection = inConnection;
		    IPositionControlView view = this;
			PositionControlPresenter presenter = new PositionControlPresenter(view);
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			this.Disposed += new EventHandler(PositionControlView_Disposed);
			if (ControlLoaded != null)
				ControlLoaded(this, new System.EventArgs ());
		}
		
		void PositionControlView_Disposed(object sender, System.EventArgs e)
		{
			if (ControlDisposed != null)
				ControlDisposed(sender, e);
		}
		
		void buttonClose_Click(object sender, System.EventArgs e)
		{
			if (buttonCloseClick != null)
				buttonCloseClick(sender, e);
		}

        /// <summary>
        /// Pass-throughs to the inner properties grid, letting the presenter refresh or rebind it
        /// through the interface.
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
				return propertiesControlView1.Rows;
			}
		}

        public CustomControls.CustomColumnCollection propertiesControlView1_Columns
		{
			get 
			{
				return propertiesControlView1.Columns;
			}
		}
		
		/// <summary>
		/// Each image setter assigns only when the reference differs, so repeated updates with the
		/// same image leave the picture box untouched.
		/// </summary>
		public Image pictureBoxCommsLED_Image 
		{
			set 
			{
                if (pictureBoxCommsLED.Image != value)
				    pictureBoxCommsLED.Image = value;
			}
		}

        public Image pictureBoxGPSLED_Image
        {
            set
            {
                if (pictureBoxGPSLED.Image != value)
                    pictureBoxGPSLED.Image = value;
            }
        }
		
		public Image pictureBoxDiffLED_Image 
		{
			set 
			{
                if (pictureBoxDiffLED.Image != value)
				    pictureBoxDiffLED.Image = value;
			}
		}
		
		public Image pictureBoxHeadingLED_Image 
		{
			set 
			{
                if (pictureBoxHeadingLED.Image != value)
				    pictureBoxHeadingLED.Image = value;
			}
		}
		
		public bool pictureBoxHeadingLED_Visible
		{
		   get 
		   {
		        return pictureBoxHeadingLED.Visible;
		   }
		   set 
		   {
		        pictureBoxHeadingLED.Visible = value;
		   }
		}
				
		/// <summary>
		/// Text is assigned only when it changes, so repeated identical updates do not touch the
		/// label.
		/// </summary>
		public string labelHeadingStatus_Text 
		{
			get 
			{
				return labelHeadingStatus.Text;
			}
			set 
			{
                if (labelHeadingStatus.Text != value)
                    labelHeadingStatus.Text = value;
			}
		}
	}
}
