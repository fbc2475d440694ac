/*
 * Adapts the heading status control to IHeadingStatusControlView so that a presenter can drive it.
 * The constructor creates a HeadingStatusControlPresenter with this view. It then hooks the close
 * button, the speed-unit combo box, the Paint events of the three dashboard panels and the
 * control's own Disposed event, and each hook re-raises a matching public event. Values flow the
 * other way through string and index properties, which write to the controls only on change, and
 * through Invalidate methods that queue repaints of the drawing panels.
 */
namespace PM3
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class HeadingStatusControlView : HeadingStatusControl, IHeadingStatusControlView
    {
        /// <summary>
        /// Apart from ControlLoaded, each event passes on one control event with its original
        /// sender and arguments, so handlers see the button, combo box or panel as sender, not this
        /// view.
        /// </summary>
        public event EventHandler ControlLoaded;
        public event EventHandler ControlDisposed;
        public event EventHandler buttonCloseClick;
        public event EventHandler comboBoxSpeedTypeSelectedIndexChanged;
        public event PaintEventHandler panelVectorDashboardPaint;
        public event PaintEventHandler panelVectorDashboardROTPaint;
        public event PaintEventHandler panelVectorDashboardSpeedPaint;

        public HeadingStatusControlView()
        {
            IHeadingStatusControlView view = this;
            // The presenter is kept in no field of this class. Anything that keeps it alive has to
            // come from the presenter itself, such as handlers it attaches to this view's events.
            HeadingStatusControlPresenter presenter = new HeadingStatusControlPresenter(view);
            this.panelVectorDashboard.Paint += new PaintEventHandler(this.panelVectorDashboard_Paint);
            this.panelVectorDashboardROT.Paint += new PaintEventHandler(this.panelVectorDashboardROT_Paint);
            this.panelVectorDashboardSpeed.Paint += new PaintEventHandler(this.panelVectorDashboardSpeed_Paint);
            base.Disposed += new EventHandler(this.HeadingStatusControlView_Disposed);
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            this.comboBoxSpeedType.SelectedIndexChanged += new EventHandler(this.comboBoxSpeedType_SelectedIndexChanged);
            // This runs inside the constructor, before any outside code can reach the instance. So
            // the only handlers that can be attached here are ones the presenter's constructor
            // added on the line above.
            if (this.ControlLoaded != null)
            {
                this.ControlLoaded(this, new EventArgs());
            }
        }

        public string textBoxRoll_Text
        {
            get
            {
                return this.textBoxRoll.Text;
            }
            set
            {
                // The text box is written only when the string differs, so refreshing with the
                // same value leaves the box untouched. The same guard is used by every text
                // property below.
                if (this.textBoxRoll.Text != value)
                {
                    this.textBoxRoll.Text = value;
                }
            }
        }

        public string textBoxPitch_Text
        {
            get
            {
                return this.textBoxPitch.Text;
            }
            set
            {
                if (this.textBoxPitch.Text != value)
                {
                    this.textBoxPitch.Text = value;
                }
            }
        }

        public string textBoxHeading_Text
        {
            get
            {
                return this.textBoxHeading.Text;
            }
            set
            {
                if (this.textBoxHeading.Text != value)
                {
                    this.textBoxHeading.Text = value;
                }
            }
        }

        public string textBoxCOG_Text
        {
            get
            {
                return this.textBoxCOG.Text;
            }
            set
            {
                if (this.textBoxCOG.Text != value)
                {
                    this.textBoxCOG.Text = value;
                }
            }
        }

        public string textBoxROT_Text
        {
            get
            {
                return this.textBoxROT.Text;
            }
            set
            {
                if (this.textBoxROT.Text != value)
                {
                    this.textBoxROT.Text = value;
                }
            }
        }

        public string textBoxHeave_Text
        {
            get
            {
                return this.textBoxHeave.Text;
            }
            set
            {
                if (this.textBoxHeave.Text != value)
                {
                    this.textBoxHeave.Text = value;
                }
            }
        }

        public string textBoxSpeed_Text
        {
            get
            {
                return this.textBoxSpeed.Text;
            }
            set
            {
                if (this.textBoxSpeed.Text != value)
                {
                    this.textBoxSpeed.Text = value;
                }
            }
        }

        public string textBoxYAW_Text
        {
            get
            {
                return this.textBoxYAW.Text;
            }
            set
            {
                if (this.textBoxYAW.Text != value)
                {
                    this.textBoxYAW.Text = value;
                }
            }
        }

        /// <summary>
        /// Read-only. It returns the body panel's colour, which the designer sets to white, for
        /// painters that need the background colour.
        /// </summary>
        public Color BackgroundColor
        {
            get
            {
                return this.panel2.BackColor;
            }
        }

        /// <summary>
        /// Valid values are -1 for no selection, or 0 to 3 for the four unit entries; any other
        /// value makes the combo box throw.
        /// </summary>
        public int comboBoxSpeedType_SelectedIndex
        {
            get
            {
                return this.comboBoxSpeedType.SelectedIndex;
            }
            set
            {
                // A real change raises SelectedIndexChanged, which is passed on through
                // comboBoxSpeedTypeSelectedIndexChanged. Skipping equal values means writing back
                // the current unit raises no event.
                if (this.comboBoxSpeedType.SelectedIndex != value)
                {
                    this.comboBoxSpeedType.SelectedIndex = value;
                }
            }
        }

        /// <summary>
        /// Gives the drawing area of the main dashboard panel, which the designer sizes at 280 by
        /// 280, so a painter can scale its drawing to it.
        /// </summary>
        public Rectangle panelVectorDashboard_ClientRectangle
        {
            get
            {
                return this.panelVectorDashboard.ClientRectangle;
            }
        }

        public Rectangle panelVectorDashboardROT_ClientRectangle
        {
            get
            {
                return this.panelVectorDashboardROT.ClientRectangle;
            }
        }

        public Rectangle panelVectorDashboardSpeed_ClientRectangle
        {
            get
            {
                return this.panelVectorDashboardSpeed.ClientRectangle;
            }
        }

        /// <summary>
        /// This only queues a repaint. The drawing happens later, when the panel's Paint event
        /// reaches panelVectorDashboard_Paint and is passed on to panelVectorDashboardPaint.
        /// </summary>
        public void panelVectorDashboard_Invalidate()
        {
            this.panelVectorDashboard.Invalidate();
        }

        public void panelVectorDashboardROT_Invalidate()
        {
            this.panelVectorDashboardROT.Invalidate();
        }

        public void panelVectorDashboardSpeed_Invalidate()
        {
            this.panelVectorDashboardSpeed.Invalidate();
        }

        /// <summary>
        /// The sender is the close button itself. This view only relays the click, and does not
        /// close or hide anything.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (this.buttonCloseClick != null)
            {
                this.buttonCloseClick(sender, e);
            }
        }

        private void comboBoxSpeedType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBoxSpeedTypeSelectedIndexChanged != null)
            {
                this.comboBoxSpeedTypeSelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Disposed is raised by Component.Dispose, so ControlDisposed tells subscribers that the
        /// control is being torn down.
        /// </summary>
        private void HeadingStatusControlView_Disposed(object sender, EventArgs e)
        {
            if (this.ControlDisposed != null)
            {
                this.ControlDisposed(sender, e);
            }
        }

        /// <summary>
        /// The same PaintEventArgs is passed on, so a subscriber draws with e.Graphics, clipped to
        /// that panel. The same applies to the ROT and speed panels below.
        /// </summary>
        private void panelVectorDashboard_Paint(object sender, PaintEventArgs e)
        {
            if (this.panelVectorDashboardPaint != null)
            {
                this.panelVectorDashboardPaint(sender, e);
            }
        }

        private void panelVectorDashboardROT_Paint(object sender, PaintEventArgs e)
        {
            if (this.panelVectorDashboardROTPaint != null)
            {
                this.panelVectorDashboardROTPaint(sender, e);
            }
        }

        private void panelVectorDashboardSpeed_Paint(object sender, PaintEventArgs e)
        {
            if (this.panelVectorDashboardSpeedPaint != null)
            {
                this.panelVectorDashboardSpeedPaint(sender, e);
            }
        }
    }
}
