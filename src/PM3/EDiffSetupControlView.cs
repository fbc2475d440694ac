/*
 * Wraps the designer-built setup control as a passive view. Each button click and the control's
 * own disposal are re-raised as public events. The coordinate text boxes, status label and status
 * image are exposed as properties. A presenter created in the constructor can then drive the
 * screen without touching the controls directly. The serial connection passed in is only stored
 * and handed back through a read-only property.
 */
using System;
using System.Windows.Forms;
  
namespace PM3
{
    public class EDiffSetupControlView : EDiffSetupControl, IEDiffSetupControlView
    {
        /// <summary>
        /// Connection supplied by the caller and held so it can be reached through the view; only
        /// the constructor assigns it.
        /// </summary>
        private CommonCode.SerialConnection _myConnection;
        
        public CommonCode.SerialConnection SerialConnection
        {
            get { return _myConnection; }
        }
        
        public EDiffSetupControlView(CommonCode.SerialConnection inConnection)
        {
            _myConnection = inConnection;
            
            IEDiffSetupControlView view = (IEDiffSetupControlView) this;
            // The presenter receives the view before any button wiring or the ControlLoaded raise;
            // no reference to it is kept here.
            new EDiffSetupControlPresenter(view);
            
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.Disposed += new System.EventHandler(this.EDiffSetupControlView_Disposed);
            this.buttonMRKCPInitialize.Click += new System.EventHandler(this.buttonMRKCPInitialize_Click);
            this.buttonMRKCPRecalibrate.Click += new System.EventHandler(this.buttonMRKCPRecalibrate_Click);
            this.buttonMRUCPInitialize.Click += new System.EventHandler(this.buttonMRUCPInitialize_Click);
            this.buttonMRUCPRecalibrate.Click += new System.EventHandler(this.buttonMRUCPRecalibrate_Click);
            this.buttonSRInitialize.Click += new System.EventHandler(this.buttonSRInitialize_Click);
            // This is raised from inside the constructor, so only handlers attached during
            // construction, such as by the presenter just created, can receive it; code outside
            // subscribes too late to see it.
            if (ControlLoaded != null) ControlLoaded(this, new EventArgs());
        }
        public event System.EventHandler ControlLoaded;
        public event System.EventHandler ControlDisposed;
        public event System.EventHandler buttonCloseClick;
        public event System.EventHandler buttonMRKCPInitializeClick;
        public event System.EventHandler buttonMRKCPRecalibrateClick;
        public event System.EventHandler buttonMRUCPInitializeClick;
        public event System.EventHandler buttonMRUCPRecalibrateClick;
        public event System.EventHandler buttonSRInitializeClick;
        /// <summary>
        /// Each click forwarder re-raises its event with the original sender, the clicked button,
        /// unchanged, and does nothing when no handler is attached.
        /// </summary>
        private void buttonMRKCPInitialize_Click(object sender, System.EventArgs e)
        {
            if (buttonMRKCPInitializeClick != null) buttonMRKCPInitializeClick(sender, e);
        }
        
        private void buttonMRKCPRecalibrate_Click(object sender, System.EventArgs e)
        {
            if (buttonMRKCPRecalibrateClick != null) buttonMRKCPRecalibrateClick(sender, e);
        }
        
        private void buttonMRUCPInitialize_Click(object sender, System.EventArgs e)
        {
            if (buttonMRUCPInitializeClick != null) buttonMRUCPInitializeClick(sender, e);
        }
        
        private void buttonMRUCPRecalibrate_Click(object sender, System.EventArgs e)
        {
            if (buttonMRUCPRecalibrateClick != null) buttonMRUCPRecalibrateClick(sender, e);
        }
        
        private void buttonSRInitialize_Click(object sender, System.EventArgs e)
        {
            if (buttonSRInitializeClick != null) buttonSRInitializeClick(sender, e);
        }
        
        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            if (buttonCloseClick != null) buttonCloseClick(sender, e);
        }
        
        /// <summary>
        /// Here sender is the view itself, because this handler is attached to the view's own
        /// Disposed event.
        /// </summary>
        private void EDiffSetupControlView_Disposed(object sender, System.EventArgs e)
        {
            if (ControlDisposed != null) ControlDisposed(sender, e);
        }
        
        /// <summary>
        /// Reads or replaces the status indicator image directly, with no comparison against the
        /// current image.
        /// </summary>
        public System.Drawing.Image pictureBoxeDifLED_Image
        {
            set
            {
                this.pictureBoxeDifLED.Image = value;
            }
            get
            {
                return this.pictureBoxeDifLED.Image;
            }
        }
        public string labelStatusInformation_Text
        {
            set
            {
                // The assignment is skipped when the text already matches, so repeated identical
                // updates cause no change to the label's Text.
                if (this.labelStatusInformation.Text != value) this.labelStatusInformation.Text = value;
            }
            get
            {
                return this.labelStatusInformation.Text;
            }
        }
        /// <summary>
        /// Coordinates are exposed as raw strings; any parsing or validation of latitude, longitude
        /// and height is left to the caller.
        /// </summary>
        public string textBoxLat_Text
        {
            set
            {
                if (this.textBoxLat.Text != value) this.textBoxLat.Text = value;
            }
            get
            {
                return this.textBoxLat.Text;
            }
        }
        public string textBoxLon_Text
        {
            set
            {
                if (this.textBoxLon.Text != value) this.textBoxLon.Text = value;
            }
            get
            {
                return this.textBoxLon.Text;
            }
        }
        public string textBoxHgt_Text
        {
            set
            {
                if (this.textBoxHgt.Text != value) this.textBoxHgt.Text = value;
            }
            get
            {
                return this.textBoxHgt.Text;
            }
        }
    }
}
