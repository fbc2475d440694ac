/*
 * Works as a passive view for the position-error plot screen. The constructor builds a
 * PlotControlPresenter around this control and attaches private handlers to the child-control
 * events it uses; each handler re-raises a matching public event with the child's own sender and
 * arguments. Callers drive the screen back through the public properties and methods, which read
 * or write label, text box and combo box values, report the plot panel's client rectangle and
 * background colour, and request repaints. Drawing runs as a round trip:
 * panelPositionErrorPlot_Invalidate marks the panel dirty, the panel later raises Paint, and that
 * call reaches outside code only through panelPositionErrorPlotPaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PM3
{
    /// <summary>
    /// Adds no controls of its own; every control it touches comes from PlotControl, and this class
    /// only relays their events and exposes their state.
    /// </summary>
    public class PlotControlView : PlotControl, IPlotControlView 
    {
        /// <summary>
        /// Holds the object returned by GPSDatabase's static Instance property, fetched once when
        /// the view is created.
        /// </summary>
        CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;

        public PlotControlView()
        {
            // The presenter receives the view through this interface reference, so it can reach
            // only the members that IPlotControlView declares.
            IPlotControlView ithis = this;
            // The presenter is kept only in this local, so the view holds no reference to it. It
            // stays reachable only through references it leaves behind, such as handlers it
            // attaches to this view's events.
            PlotControlPresenter presenter = new PlotControlPresenter(ithis);

            // Disposal is relayed through ControlDisposed, with the view itself as sender.
            this.Disposed += new System.EventHandler(PlotControlView_Disposed);
            buttonClose.Click += new EventHandler(buttonClose_Click);
            panelPositionErrorPlot.Paint += new PaintEventHandler(panelPositionErrorPlot_Paint);
            buttonSnapshot.Click += new System.EventHandler(buttonSnapshot_Click);
            buttonUseThisPoint.Click += new System.EventHandler(buttonUseThisPoint_Click);
            // The button and the menu item share one handler, so subscribers to buttonZoomInClick
            // get both and can tell them apart only by sender. The zoom-out and scroll pairs below
            // work the same way.
            buttonZoomIn.Click += new EventHandler(buttonZoomIn_Click);
            zoomInMenuItem.Click += new EventHandler(buttonZoomIn_Click);
            buttonZoomOut.Click += new EventHandler(buttonZoomOut_Click);
            zoomOutMenuItem.Click += new EventHandler(buttonZoomOut_Click);
            buttonXLeft.Click += new System.EventHandler(buttonXLeft_Click);
            scrollLeftMenuItem.Click += new EventHandler(buttonXLeft_Click);
            buttonXRight.Click += new System.EventHandler(buttonXRight_Click);
            scrollRightMenuItem.Click += new EventHandler(buttonXRight_Click);
            // SelectedIndexChanged also fires when code sets SelectedIndex through the properties
            // below, so those writes come back to subscribers as change events.
            comboBoxPlotReferenceDMSLatitude.SelectedIndexChanged += new EventHandler(comboBoxPlotReferenceDMSLatitude_SelectedIndexChanged);
            comboBoxPlotReferenceDMSLongitude.SelectedIndexChanged += new EventHandler(comboBoxPlotReferenceDMSLongitude_SelectedIndexChanged);
            comboBoxPlotReferenceAltitudeUnits.SelectedIndexChanged += new EventHandler(comboBoxPlotReferenceAltitudeUnits_SelectedIndexChanged);
            // Only press and release are relayed; mouse movement over the plot panel is not
            // exposed.
            panelPositionErrorPlot.MouseDown += new MouseEventHandler(panelPositionErrorPlot_MouseDown);
            panelPositionErrorPlot.MouseUp += new MouseEventHandler(panelPositionErrorPlot_MouseUp);

            // Raised before the constructor returns, so only a handler attached during
            // construction can receive it, such as one the presenter attached while being built
            // above.
            if (ControlLoaded != null)
                ControlLoaded(this, new System.EventArgs());
        }

        #region Form Events

        /// <summary>
        /// Public counterparts of the child-control events. Each one is raised by exactly one
        /// private handler below, which passes the original sender, not this view, unless noted.
        /// </summary>
        public event PaintEventHandler panelPositionErrorPlotPaint;
        public event EventHandler buttonSnapshotClick;
        public event EventHandler buttonUseThisPointClick;
        public event EventHandler buttonZoomInClick;
        public event EventHandler buttonZoomOutClick;
        public event EventHandler buttonXLeftClick;
        public event EventHandler buttonXRightClick;
        public event EventHandler comboBoxPlotReferenceDMSLatitudeSelectedIndexChanged;
        public event EventHandler comboBoxPlotReferenceDMSLongitudeSelectedIndexChanged;
        public event EventHandler comboBoxPlotReferenceAltitudeUnitsSelectedIndexChanged;
        public event EventHandler ControlLoaded;
        public event EventHandler buttonCloseClick;
        public event EventHandler ControlDisposed;
        public event MouseEventHandler panelPositionErrorPlotMouseDown;
        public event MouseEventHandler panelPositionErrorPlotMouseUp;

        /// <summary>
        /// The null check skips raising when nothing is subscribed; invoking a null delegate would
        /// throw NullReferenceException. Every handler below follows the same pattern.
        /// </summary>
        void panelPositionErrorPlot_MouseDown(object sender, MouseEventArgs e)
        {
            if (panelPositionErrorPlotMouseDown != null)
                panelPositionErrorPlotMouseDown(sender, e);
        }

        void panelPositionErrorPlot_MouseUp(object sender, MouseEventArgs e)
        {
            if (panelPositionErrorPlotMouseUp != null)
                panelPositionErrorPlotMouseUp(sender, e);
        }

        /// <summary>
        /// Here the sender is the view itself, because the Disposed event belongs to this control.
        /// </summary>
        void PlotControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null)
                ControlDisposed(sender, e);
        }
        #endregion

        #region Controls Events
 
        /// <summary>
        /// The sender is buttonClose; closing or removing the view is left to subscribers.
        /// </summary>
        void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null)
                buttonCloseClick(sender, e);
        }

        /// <summary>
        /// Relays changes of the altitude-units selection, whether they come from the user or from
        /// code.
        /// </summary>
        void comboBoxPlotReferenceAltitudeUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxPlotReferenceAltitudeUnitsSelectedIndexChanged != null)
                comboBoxPlotReferenceAltitudeUnitsSelectedIndexChanged(sender, e);
        }

        void comboBoxPlotReferenceDMSLatitude_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxPlotReferenceDMSLatitudeSelectedIndexChanged != null)
                comboBoxPlotReferenceDMSLatitudeSelectedIndexChanged(sender, e);
        }

        void comboBoxPlotReferenceDMSLongitude_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxPlotReferenceDMSLongitudeSelectedIndexChanged != null)
                comboBoxPlotReferenceDMSLongitudeSelectedIndexChanged(sender, e);
        }

        void buttonSnapshot_Click(object sender, System.EventArgs e)
        {
            if (buttonSnapshotClick != null)
                buttonSnapshotClick(sender, e);
        }

        void buttonUseThisPoint_Click(object sender, System.EventArgs e)
        {
            if (buttonUseThisPointClick != null)
                buttonUseThisPointClick(sender, e);
        }

        /// <summary>
        /// Reached from both buttonZoomIn and zoomInMenuItem, so the sender is whichever of the two
        /// was used.
        /// </summary>
        void buttonZoomIn_Click(object sender, System.EventArgs e)
        {
            if (buttonZoomInClick != null)
                buttonZoomInClick(sender, e);
        }

        void buttonZoomOut_Click(object sender, System.EventArgs e)
        {
            if (buttonZoomOutClick != null)
                buttonZoomOutClick(sender, e);
        }

        /// <summary>
        /// Reached from both buttonXLeft and scrollLeftMenuItem.
        /// </summary>
        void buttonXLeft_Click(object sender, System.EventArgs e)
        {
            if (buttonXLeftClick != null)
                buttonXLeftClick(sender, e);
        }

        void buttonXRight_Click(object sender, System.EventArgs e)
        {
            if (buttonXRightClick != null)
                buttonXRightClick(sender, e);
        }

        /// <summary>
        /// The e.Graphics passed on is valid only during this paint pass, so subscribers must draw
        /// before returning and must not keep it.
        /// </summary>
        void panelPositionErrorPlot_Paint(object sender, PaintEventArgs e)
        {
            if (panelPositionErrorPlotPaint != null)
                panelPositionErrorPlotPaint(sender, e);
        }
        #endregion

        #region Used by the presenter to set proprties/call methods in the user controls on the form.

        /// <summary>
        /// Gives the panel's drawable area in pixels, excluding borders, with origin (0,0); a 300
        /// by 200 client area is reported as X=0, Y=0, Width=300, Height=200.
        /// </summary>
        public Rectangle panelPositionErrorPlot_ClientRectangle
        {
            get { return panelPositionErrorPlot.ClientRectangle; }
        }

        /// <summary>
        /// Returns this control's own BackColor, not the plot panel's.
        /// </summary>
        public System.Drawing.Color BackgroundColor
        {
            get { return this.BackColor; }
        }

        /// <summary>
        /// These label properties pass text straight to and from the plot's scale labels, with no
        /// formatting or checks.
        /// </summary>
        public string labelPlotUpperScale_Text
        {
            get
            {
                return this.labelPlotUpperScale.Text;
            }
            set
            {
                this.labelPlotUpperScale.Text = value;
            }
        }

        public string labelPlotScaleX1_Text
        {
            get
            {
                return this.labelPlotScaleX1.Text;
            }
            set
            {
                this.labelPlotScaleX1.Text = value;
            }
        }

        public string labelPlotScaleX2_Text
        {
            get
            {
                return this.labelPlotScaleX2.Text;
            }
            set
            {
                this.labelPlotScaleX2.Text = value;
            }
        }

        public string labelPlotScaleX3_Text
        {
            get
            {
                return this.labelPlotScaleX3.Text;
            }
            set
            {
                this.labelPlotScaleX3.Text = value;
            }
        }

        public string labelPlotScaleX4_Text
        {
            get
            {
                return this.labelPlotScaleX4.Text;
            }
            set
            {
                this.labelPlotScaleX4.Text = value;
            }
        }

        public string labelPlotScaleX5_Text
        {
            get
            {
                return this.labelPlotScaleX5.Text;
            }
            set
            {
                this.labelPlotScaleX5.Text = value;
            }
        }

        public string labelMiddleLowScale_Text
        {
            get
            {
                return this.labelMiddleLowScale.Text;
            }
            set
            {
                this.labelMiddleLowScale.Text = value;
            }
        }

        public string labelPlotLowerScale_Text
        {
            get
            {
                return this.labelPlotLowerScale.Text;
            }
            set
            {
                this.labelPlotLowerScale.Text = value;
            }
        }

        /// <summary>
        /// The error and reference text boxes are read and written as raw strings; parsing and
        /// formatting are left to the caller.
        /// </summary>
        public string textBoxPlotNorthingError_Text
        {
            get
            {
                return this.textBoxPlotNorthingError.Text;
            }
            set
            {
                this.textBoxPlotNorthingError.Text = value;
            }
        }

        public string textBoxPlotEastingError_Text
        {
            get
            {
                return this.textBoxPlotEastingError.Text;
            }
            set
            {
                this.textBoxPlotEastingError.Text = value;
            }

        }

        public string textBoxPlotAltitudeError_Text
        {
            get
            {
                return this.textBoxPlotAltitudeError.Text;
            }
            set
            {
                this.textBoxPlotAltitudeError.Text = value;
            }
        }


        public string textBoxPlotReferenceLatitude_Text
        {
            get
            {
                return this.textBoxPlotReferenceLatitude.Text;
            }
            set
            {
                this.textBoxPlotReferenceLatitude.Text = value;
            }
        }

        public string textBoxPlotReferenceLongitude_Text
        {
            get
            {
                return this.textBoxPlotReferenceLongitude.Text;
            }
            set
            {
                this.textBoxPlotReferenceLongitude.Text = value;
            }
        }

        public string textBoxPlotReferenceAltitude_Text
        {
            get
            {
                return this.textBoxPlotReferenceAltitude.Text;
            }
            set
            {
                this.textBoxPlotReferenceAltitude.Text = value;
            }
        }

        /// <summary>
        /// Setting -1 clears the selection, and a value outside the item range throws
        /// ArgumentOutOfRangeException. Any actual change raises SelectedIndexChanged, which is
        /// relayed above.
        /// </summary>
        public int comboBoxPlotReferenceAltitudeUnits_SelectedIndex
        {
            get
            {
                return this.comboBoxPlotReferenceAltitudeUnits.SelectedIndex;
            }
            set
            {
                this.comboBoxPlotReferenceAltitudeUnits.SelectedIndex = value;
            }
        }

        public int comboBoxPlotReferenceDMSLatitude_SelectedIndex
        {
            get
            {
                return this.comboBoxPlotReferenceDMSLatitude.SelectedIndex;
            }
            set
            {
                this.comboBoxPlotReferenceDMSLatitude.SelectedIndex = value;
            }
        }

        public int comboBoxPlotReferenceDMSLongitude_SelectedIndex
        {
            get
            {
                return this.comboBoxPlotReferenceDMSLongitude.SelectedIndex;
            }
            set
            {
                this.comboBoxPlotReferenceDMSLongitude.SelectedIndex = value;
            }
        }

        public string labelPlotMiddleUpScale_Text
        {
            get
            {
                return this.labelPlotMiddleUpScale.Text;
            }

            set
            {
                this.labelPlotMiddleUpScale.Text = value;
            }
        }

        /// <summary>
        /// Only marks the panel for repainting; the Paint event arrives later, on the UI thread's
        /// message loop, and is relayed through panelPositionErrorPlotPaint.
        /// </summary>
        public void panelPositionErrorPlot_Invalidate()
        {
            panelPositionErrorPlot.Invalidate();
        }
        #endregion
    }
}
