/*
 * Implements the About screen view. It sets the branding text and images, creates an
 * AboutControlPresenter wired to itself, and raises ControlLoaded before its constructor returns
 * so the presenter fills the fields right away. Native events are turned into the interface's
 * events: Disposed becomes ControlDisposed and the close button's Click becomes buttonCloseClick.
 * The rest are accessors that map each interface property onto one child control's Text, Image,
 * Visible, Font, Location or BackColor, so the presenter drives the screen without touching the
 * controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CommonCode;

namespace PM3
{
    public class AboutControlView : AboutControl, IAboutControlView
    {
        private GPSDatabase db = GPSDatabase.Instance;

        //View Constructor
        public AboutControlView()
        {
            // The second block replaces this one straight away, since each setter keeps only the
            // latest value, so the Ixsatra name and images are what is shown. The label text is
            // then replaced by the presenter's version string on its first refresh.
            labelPocketMaxVersionInfo_Text = Properties.Resources.ApplicationNameHGPS;
            pictureBoxPocketMaxBean_Image = Properties.Resources.PocketMax3_Logo_small;
            pictureBoxHemisphereLogo_Image = Properties.Resources.Hemisphere_Logo_Small;

            labelPocketMaxVersionInfo_Text = Properties.Resources.ApplicationNameIxsatra;
            pictureBoxPocketMaxBean_Image = Properties.Resources.ixsatra_product;
            pictureBoxHemisphereLogo_Image = Properties.Resources.ixsatra_corporate;

            //Create an instance of the presenter class and pass this
            //instance of the view 
            IAboutControlView view;
            // The presenter needs only the interface. The local reference is not kept; the
            // presenter stays reachable through the handlers it adds to this view's events.
            view = (IAboutControlView)this;
            // Must come before ControlLoaded is raised below, or the presenter would miss it and
            // never start its timer.
            AboutControlPresenter presenter = new AboutControlPresenter(view);


            //Wire Up Native View Events - Only need to wire up events
            //we are going to interact with in the presenter.
            buttonClose.Click += new EventHandler(buttonClose_Click);


            //These are specific events we are not interested in wiring up
            //directly in the presenter.  

            //The control disposed event fires when this user control on 
            //the MainView gets disposed.  
            this.Disposed += new EventHandler(AboutControlView_Disposed);

            // Raised inside the constructor, before any outside code holds the new object, so only
            // handlers added above (here the presenter's) can receive it. The control has no
            // parent yet at this point.
            if (ControlLoaded != null) { ControlLoaded(this, new EventArgs()); }
        }

        #region ControlLoaded, ControlDisposed Events
        //Here we create events for the things we care about in teh View
        //that our wired in Presenter needs to know about.
        public event EventHandler ControlLoaded;
        public event EventHandler ControlDisposed;

        /// <summary>
        /// Lets the presenter clear its flag and dispose its timer when this control is disposed.
        /// </summary>
        void AboutControlView_Disposed(object sender, EventArgs e)
        {
            //Explanation of this event invokation
            //http://msdn.microsoft.com/en-us/library/w369ty8x%28VS.80%29.aspx#Y425
            if (ControlDisposed != null) { ControlDisposed(sender, e); }
        }
        #endregion

        #region Event: Button Clicks
        //Here we forward the native view events to more specific
        //view event counterparts for easier readablity.
        void buttonClose_Click(object sender, EventArgs e)
        {
            // A click does nothing if no one has subscribed to buttonCloseClick.
            if (buttonCloseClick != null) { buttonCloseClick(sender, e); }
        }

        public event EventHandler buttonCloseClick;
        #endregion

        #region Control Accessors
            public string labelPocketMaxVersionInfo_Text
            {
                get { return labelPocketMaxVersionInfo.Text; }
                // The string, Image and BackColor setters assign only when the value differs, so
                // refreshes with unchanged data leave the control untouched. The other setters
                // always assign.
                set { if (labelPocketMaxVersionInfo.Text != value) { labelPocketMaxVersionInfo.Text = value; } }
            }

            public Image pictureBoxHemisphereLogo_Image
            {
                get { return pictureBoxHemisphereLogo.Image; }
                // Images compare by reference here, so a different Image object holding the same
                // picture is still assigned.
                set { if (pictureBoxHemisphereLogo.Image != value) { pictureBoxHemisphereLogo.Image = value; } }
            }

            public Image pictureBoxPocketMaxBean_Image
            {
                get { return pictureBoxPocketMaxBean.Image; }
                set { if (pictureBoxPocketMaxBean.Image != value) { pictureBoxPocketMaxBean.Image = value; } }
            }

            public string textBoxApplication1_Text
            {
                get { return textBoxApplication1.Text; }
                set { if (textBoxApplication1.Text != value) { textBoxApplication1.Text = value; } }
            }

            /// <summary>
            /// Backed by the textBoxSysver control, whose name differs from the property's.
            /// </summary>
            public string textBoxReceiverSysver_Text
            {
                get { return textBoxSysver.Text; }
                set { if (textBoxSysver.Text != value) { textBoxSysver.Text = value; } }
            }

            public string textBoxApplication2_Text
            {
                get { return textBoxApplication2.Text; }
                set { if (textBoxApplication2.Text != value) { textBoxApplication2.Text = value; } }
            }

            public string textBoxBeaconEngine_Text
            {
                get { return textBoxBeaconEngine.Text; }
                set { if (textBoxBeaconEngine.Text != value) { textBoxBeaconEngine.Text = value; } }
            }

            public string textBoxControlSoftware_Text
            {
                get { return textBoxControlSoftware.Text; }
                set { if (textBoxControlSoftware.Text != value) { textBoxControlSoftware.Text = value; } }
            }

            public string textBoxDSPVersion_Text
            {
                get { return textBoxDSPVersion.Text; }
                set { if (textBoxDSPVersion.Text != value) { textBoxDSPVersion.Text = value; } }
            }

            public string textBoxReceiverEngine_Text
            {
                get { return textBoxReceiverEngine.Text; }
                set { if (textBoxReceiverEngine.Text != value) { textBoxReceiverEngine.Text = value; } }
            }

            public string textBoxRxSubscriptions_Text
            {
                get { return textBoxRxSubscriptions.Text; }
                set { if (textBoxRxSubscriptions.Text != value) { textBoxRxSubscriptions.Text = value; } }
            }

            public string textBoxSerialNumber_Text
            {
                get { return textBoxSerialNumber.Text; }
                set { textBoxSerialNumber.Text = value; }
            }

            /// <summary>
            /// The presenter switches these visibility properties in pairs, one label with its text
            /// box.
            /// </summary>
            public Boolean labelDeviceVersion_Visible
            {
                get { return labelDeviceVersion.Visible; }
                set { labelDeviceVersion.Visible = value; }
            }

            public Boolean labelBeaconEngine_Visible
            {
                get { return labelBeaconEngine.Visible; }
                set { labelBeaconEngine.Visible = value; }
            }

            public Boolean labelDSPVersion_Visible
            {
                get { return labelDSPVersion.Visible; }
                set { labelDSPVersion.Visible = value; }
            }
            
            public Boolean textBoxBeaconEngine_Visible
            {
                get { return textBoxBeaconEngine.Visible; }
                set { textBoxBeaconEngine.Visible = value; }
            }

            public Boolean textBoxControlSoftware_Visible
            {
                get { return textBoxControlSoftware.Visible; }
                set { textBoxControlSoftware.Visible = value; }
            }

            public Boolean textBoxDSPVersion_Visible
            {
                get { return textBoxDSPVersion.Visible; }
                set { textBoxDSPVersion.Visible = value; }
            }

            /// <summary>
            /// Fonts are replaced, not edited: the presenter reads Name and Size through the getter
            /// and builds a new Font with another style.
            /// </summary>
            public Font labelApplication1_Font
            {
                get { return labelApplication1.Font; }
                set { labelApplication1.Font = value; }
            }
            public Font labelApplication2_Font
            {
                get { return labelApplication2.Font; }
                set { labelApplication2.Font = value; }
            }

            /// <summary>
            /// AboutControlPresenter does not use the Location accessors; they only allow the
            /// optional labels and boxes to be moved.
            /// </summary>
            public Point labelDeviceVersion_Location
            {
                get { return labelDeviceVersion.Location; }
                set { labelDeviceVersion.Location = value; }
            }

            public Point labelBeaconEngine_Location
            {
                get { return labelBeaconEngine.Location; }
                set { labelBeaconEngine.Location = value; }
            }

            public Point labelDSPVersion_Location
            {
                get { return labelDSPVersion.Location; }
                set { labelDSPVersion.Location = value; }
            }

            public Point textBoxBeaconEngine_Location
            {
                get { return textBoxBeaconEngine.Location; }
                set { textBoxBeaconEngine.Location = value; }
            }

            public Point textBoxControlSoftware_Location
            {
                get { return textBoxControlSoftware.Location; }
                set { textBoxControlSoftware.Location = value; }
            }

            public Point textBoxDSPVersion_Location
            {
                get { return textBoxDSPVersion.Location; }
                set { textBoxDSPVersion.Location = value; }
            }

            /// <summary>
            /// Read-only; returns just the Y coordinate of textBoxApplication2's Location, which is
            /// measured within that box's parent.
            /// </summary>
            public int textBoxStartingPointY
            {
                get { return textBoxApplication2.Location.Y; }
            }

            public Color textBoxApplication1_BackColor
            {
                get { return textBoxApplication1.BackColor; }
                // Color equality compares the stored color values, so setting LightGreen again on
                // an already green box is skipped.
                set { if (textBoxApplication1.BackColor != value) { textBoxApplication1.BackColor = value; } }
            }

            public Color textBoxApplication2_BackColor
            {
                get { return textBoxApplication2.BackColor; }
                set { if (textBoxApplication2.BackColor != value) { textBoxApplication2.BackColor = value; } }
            }

            public Font textBoxApplication1_Font
            {
                get { return textBoxApplication1.Font; }
                // The presenter builds each text box font from a label's font, so the box shares
                // that label's face and size.
                set { textBoxApplication1.Font = value; }
            }

            public Font textBoxApplication2_Font
            {
                get { return textBoxApplication2.Font; }
                set { textBoxApplication2.Font = value; }
            }
        #endregion
    }
}
