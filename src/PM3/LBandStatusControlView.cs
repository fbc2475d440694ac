/*
 * Exposes the LBandStatusControl form control through the ILBANDControlView interface, so a
 * presenter works only with plain properties and events. The constructor creates an
 * LBandStatusControlPresenter with itself as the view and hooks the close button and its own
 * Disposed event. It then raises ControlLoaded, so only handlers attached while the presenter was
 * built receive it. Close clicks and disposal are passed outward as buttonCloseClick and
 * ControlDisposed. Each wrapper property reads straight from its child control and writes only
 * when the new value differs from what is shown.
 */
using System;
using System.Windows.Forms;
using CommonCode;
using CustomControls;

namespace PM3
{
    public class LBandStatusControlView : LBandStatusControl, ILBANDControlView
    {
        /// <summary>
        /// Raised once, inside the constructor. A subscriber attached after construction never
        /// receives it.
        /// </summary>
        public event EventHandler ControlLoaded;
        public event EventHandler ControlDisposed;
        public event EventHandler buttonCloseClick;

        public LBandStatusControlView()
        {
            // Typed as the interface so the presenter sees only ILBANDControlView members and not
            // the underlying controls.
            ILBANDControlView view = this;

            // The presenter is held only in this local. Any load-time work it needs must be hooked
            // up while it is constructed, because ControlLoaded fires a few lines below.
            LBandStatusControlPresenter p = new LBandStatusControlPresenter(view);

            buttonClose.Click += new EventHandler(buttonClose_Click);
            Disposed += new EventHandler(LBandStatusControlView_Disposed);

            // The null check skips the raise when there are no subscribers, since invoking a null
            // event would throw NullReferenceException.
            if (ControlLoaded != null)
                ControlLoaded(this, new EventArgs());
        }

        void buttonClose_Click(object sender, EventArgs e)
        {
            // Passes on the original sender, which is buttonClose rather than this view, so
            // handlers cannot use sender to reach the view.
            if (buttonCloseClick != null)
                buttonCloseClick(sender, e);
        }
        void LBandStatusControlView_Disposed(object sender, EventArgs e)
        {
            // Re-raises the control's own Disposed as the interface event, so listeners learn of
            // disposal without referring to the control itself.
            if (ControlDisposed != null)
                ControlDisposed(sender, e);
        }

        /// <summary>
        /// The setter compares first. Writing the string already shown, as a repeated refresh
        /// might, leaves the text box alone, and only a different string is assigned. The other
        /// text properties below follow the same pattern.
        /// </summary>
        public string textBoxSpotBeam_Text
        {
            get { return textBoxSpotBeam.Text; }
            set
            {
                if (textBoxSpotBeam.Text != value)
                {
                    textBoxSpotBeam.Text = value;
                }
            }
        }

        public string textBoxOmnistarFreqUsed_Text
        {
            get { return textBoxOmnistarFreqUsed.Text; }
            set
            {
                if (textBoxOmnistarFreqUsed.Text != value)
                {
                    textBoxOmnistarFreqUsed.Text = value;
                }
            }
        }

        public string textBoxOmnistarDataRate_Text
        {
            get { return textBoxOmnistarDataRate.Text; }
            set
            {
                if (textBoxOmnistarDataRate.Text != value)
                {
                    textBoxOmnistarDataRate.Text = value;
                }
            }
        }

        public string textBoxSubscriptionStatus_Text
        {
            get { return textBoxSubscriptionStatus.Text; }
            set
            {
                if (textBoxSubscriptionStatus.Text != value)
                {
                    textBoxSubscriptionStatus.Text = value;
                }
            }
        }

        public string textBoxRegionStatus_Text
        {
            get { return textBoxRegionStatus.Text; }
            set
            {
                if (textBoxRegionStatus.Text != value)
                {
                    textBoxRegionStatus.Text = value;
                }
            }
        }
        /// <summary>
        /// Like the other status properties, this maps one interface value onto one text box, and
        /// the getter returns whatever that box currently shows.
        /// </summary>
        public string textBoxSatLinkStatus_Text
        {
            get { return textBoxSatLinkStatus.Text; }
            set
            {
                if (textBoxSatLinkStatus.Text != value)
                {
                    textBoxSatLinkStatus.Text = value;
                }
            }
        }

        public string textBoxMaritimeStatus_Text
        {
            get { return textBoxMaritimeStatus.Text; }
            set
            {
                if (textBoxMaritimeStatus.Text != value)
                {
                    textBoxMaritimeStatus.Text = value;
                }
            }
        }

        public string textBoxRemoteSiteStatus_Text
        {
            get { return textBoxRemoteSiteStatus.Text; }
            set
            {
                if (textBoxRemoteSiteStatus.Text != value)
                {
                    textBoxRemoteSiteStatus.Text = value;
                }
            }
        }

        public string textBoxAlmanacStatus_Text
        {
            get { return textBoxAlmanacStatus.Text; }
            set
            {
                if (textBoxAlmanacStatus.Text != value)
                {
                    textBoxAlmanacStatus.Text = value;
                }
            }
        }

        public string textBoxPositionStatus_Text
        {
            get { return textBoxPositionStatus.Text; }
            set
            {
                if (textBoxPositionStatus.Text != value)
                {
                    textBoxPositionStatus.Text = value;
                }
            }
        }

        public string textBoxTimeStatus_Text
        {
            get { return textBoxTimeStatus.Text; }
            set
            {
                if (textBoxTimeStatus.Text != value)
                {
                    textBoxTimeStatus.Text = value;
                }
            }
        }

        public string textBoxSatUpdateStatus_Text
        {
            get { return textBoxSatUpdateStatus.Text; }
            set
            {
                if (textBoxSatUpdateStatus.Text != value)
                {
                    textBoxSatUpdateStatus.Text = value;
                }
            }
        }

        /// <summary>
        /// The three Omnistar position values (longitude, elevation, azimuth) follow the same
        /// compare-then-assign rule.
        /// </summary>
        public string textBoxOmnistarLongitude_Text
        {
            get { return textBoxOmnistarLongitude.Text; }
            set
            {
                if (textBoxOmnistarLongitude.Text != value)
                {
                    textBoxOmnistarLongitude.Text = value;
                }
            }
        }

        public string textBoxOmnistarElevation_Text
        {
            get { return textBoxOmnistarElevation.Text; }
            set
            {
                if (textBoxOmnistarElevation.Text != value)
                {
                    textBoxOmnistarElevation.Text = value;
                }
            }
        }

        public string textBoxOmniStarAzimuth_Text
        {
            get { return textBoxOmniStarAzimuth.Text; }
            set
            {
                if (textBoxOmniStarAzimuth.Text != value)
                {
                    textBoxOmniStarAzimuth.Text = value;
                }
            }
        }


        /// <summary>
        /// Unlike the text properties, a changed value also calls Refresh so the bar repaints at
        /// once. An equal value skips both the assignment and the repaint: setting 40 twice in a
        /// row assigns and repaints only the first time.
        /// </summary>
        public int verticalProgressBar1_Value1
        {
            get { return verticalProgressBar1.Value1; }
            set
            {
                if (verticalProgressBar1.Value1 != value)
                {
                    verticalProgressBar1.Value1 = value;
                    verticalProgressBar1.Refresh();
                }
            }
        }
    }
}
