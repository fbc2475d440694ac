/*
 * Wraps a designer-built precision panel as the view half of a view/presenter pair. The
 * constructor creates its presenter, then routes each inner control event (close click, combo
 * selection changes, ellipse panel paint, disposal) through a private forwarder that re-raises it
 * as a public event. The presenter reads and writes the controls through plain properties, and can
 * ask the ellipse panel to repaint, which comes back later as a forwarded Paint. ControlLoaded is
 * raised inside the constructor, so any handler attached after construction never receives it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;

namespace PM3
{
    public class PrecisionControlView : PrecisionControl, IPrecisionControlView
    {
        #region View->Presenter Events 
        /// <summary>
        /// Forwarded events pass the inner control as sender, such as the combo box or the panel,
        /// not this view; ControlDisposed is the exception, because its sender is the view itself.
        /// </summary>
        public event PaintEventHandler panelPrecisionErrorEllipsePaint;
        public event EventHandler comboBoxPrecisionUnitsSelectedIndexChanged;
        public event EventHandler comboBoxPrecisionProbabilitySelectedIndexChanged;
        public event EventHandler ControlLoaded;
        public event EventHandler ControlDisposed;
        public event EventHandler buttonCloseClick;
        
        #endregion
        #region Construction
        public PrecisionControlView()
        {
            // The presenter receives the view typed only as its interface, and the view keeps no
            // reference to the presenter in a field.
            IPrecisionControlView view = this;
            PrecisionControlPresenter presenter = new PrecisionControlPresenter(view);

            #region Attach event handlers
            // Each subscription feeds a private forwarder that raises the matching public event
            // only when it has subscribers, so events that fire with no subscriber are silently
            // dropped.
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.panelPrecisionErrorEllipse.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPrecisionErrorEllipse_Paint);
            this.Disposed += new System.EventHandler(this.PrecisionControlView_Disposed);
            this.comboBoxPrecisionUnits.SelectedIndexChanged += new System.EventHandler(this.comboBoxPrecisionUnits_SelectedIndexChanged);
            this.comboBoxPrecisionProbability.SelectedIndexChanged += new System.EventHandler(this.comboBoxPrecisionProbability_SelectedIndexChanged);
            #endregion
            // This runs before the constructor returns, so only a handler attached while the
            // presenter was being built can be listening here.
            if (ControlLoaded != null)
            {
                ControlLoaded(this, new EventArgs());
            }
        }

        #endregion
        #region Event forwards
        #region Construction/destruction
        /// <summary>
        /// The sender comes from the view's own Disposed event, so subscribers receive the view
        /// itself.
        /// </summary>
        private void PrecisionControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null)
            {
                ControlDisposed(sender, e);
            }
        }
        #endregion


        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            if (buttonCloseClick != null)
                buttonCloseClick(sender, e);
        }
        private void comboBoxPrecisionProbability_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxPrecisionProbabilitySelectedIndexChanged != null)
                comboBoxPrecisionProbabilitySelectedIndexChanged(sender, e);
        }
        private void comboBoxPrecisionUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxPrecisionUnitsSelectedIndexChanged != null)
                comboBoxPrecisionUnitsSelectedIndexChanged(sender, e);
        }
        /// <summary>
        /// The PaintEventArgs Graphics belongs to this paint pass, so subscribers must draw during
        /// the call rather than keep it for later.
        /// </summary>
        private void panelPrecisionErrorEllipse_Paint(object sender, PaintEventArgs e)
        {
            if (panelPrecisionErrorEllipsePaint != null)
                panelPrecisionErrorEllipsePaint(sender, e);
        }

        #endregion
        #region Presenter->View Properties
        /// <summary>
        /// Reads -1 when nothing is selected. The setter assigns only on a real change, and a real
        /// change raises SelectedIndexChanged, which is forwarded back to the presenter's own
        /// handler. An index outside the item range throws ArgumentOutOfRangeException from the
        /// ComboBox.
        /// </summary>
        public int comboBoxPrecisionUnits_SelectedIndex
        {
            get { return this.comboBoxPrecisionUnits.SelectedIndex; }
            set { if (this.comboBoxPrecisionUnits.SelectedIndex != value) this.comboBoxPrecisionUnits.SelectedIndex = value; }
        }
        public int comboBoxPrecisionProbability_SelectedIndex
        {
            get { return this.comboBoxPrecisionProbability.SelectedIndex; }
            set { if (this.comboBoxPrecisionProbability.SelectedIndex != value) this.comboBoxPrecisionProbability.SelectedIndex = value; }
        }
        /// <summary>
        /// Like the other text properties below, the setter compares first, so writing back the
        /// current string leaves the TextBox untouched.
        /// </summary>
        public string textBoxPrecisionHDOP_Text
        {
            get { return this.textBoxPrecisionHDOP.Text; }
            set { if (this.textBoxPrecisionHDOP.Text != value) this.textBoxPrecisionHDOP.Text = value; }
        }
        public string textBoxPrecisionVDOP_Text
        {
            get { return this.textBoxPrecisionVDOP.Text; }
            set { if (this.textBoxPrecisionVDOP.Text != value) this.textBoxPrecisionVDOP.Text = value; }
        }
        public string textBoxPrecisionPDOP_Text
        {
            get { return this.textBoxPrecisionPDOP.Text; }
            set { if (this.textBoxPrecisionPDOP.Text != value) this.textBoxPrecisionPDOP.Text = value; }
        }

        public string textBoxErrorEllipseA_Text
        {
            get { return this.textBoxErrorEllipseA.Text; }
            set { if (this.textBoxErrorEllipseA.Text != value) this.textBoxErrorEllipseA.Text = value; }
        }
        public string textBoxErrorEllipseB_Text
        {
            get { return this.textBoxErrorEllipseB.Text; }
            set { if (this.textBoxErrorEllipseB.Text != value) this.textBoxErrorEllipseB.Text = value; }
        }
        public string textBoxErrorEllipseAzimuth_Text
        {
            get { return this.textBoxErrorEllipseAzimuth.Text; }
            set { if (this.textBoxErrorEllipseAzimuth.Text != value) this.textBoxErrorEllipseAzimuth.Text = value; }
        }

        public string labelPrecisionScaleBottomLeft_Text
        {
            get { return this.labelPrecisionScaleBottomLeft.Text; }
            set { if (this.labelPrecisionScaleBottomLeft.Text != value) this.labelPrecisionScaleBottomLeft.Text = value; }
        }
        public string labelPrecisionScaleBottomRight_Text
        {
            get { return this.labelPrecisionScaleBottomRight.Text; }
            set { if (this.labelPrecisionScaleBottomRight.Text != value) this.labelPrecisionScaleBottomRight.Text = value; }
        }
        public string labelPrecisionScaleTopRight_Text
        {
            get { return this.labelPrecisionScaleTopRight.Text; }
            set { if (this.labelPrecisionScaleTopRight.Text != value) this.labelPrecisionScaleTopRight.Text = value; }
        }
        public string labelPrecisionScaleTopLeft_Text
        {
            get { return this.labelPrecisionScaleTopLeft.Text; }
            set { if (this.labelPrecisionScaleTopLeft.Text != value) this.labelPrecisionScaleTopLeft.Text = value; }
        }

        public string textBoxNorthingPrecision_Text
        {
            get { return this.textBoxNorthingPrecision.Text; }
            set { if (this.textBoxNorthingPrecision.Text != value) this.textBoxNorthingPrecision.Text = value; }
        }
        public string textBoxEastingPrecision_Text
        {
            get { return this.textBoxEastingPrecision.Text; }
            set { if (this.textBoxEastingPrecision.Text != value) this.textBoxEastingPrecision.Text = value; }
        }
        public string textBoxAltitudePrecision_Text
        {
            get { return this.textBoxAltitudePrecision.Text; }
            set { if (this.textBoxAltitudePrecision.Text != value) this.textBoxAltitudePrecision.Text = value; }
        }
        
        /// <summary>
        /// This is read-only and returns the whole control's BackColor, not that of the ellipse
        /// panel.
        /// </summary>
        public Color BackgroundColor
        {
            get { return this.BackColor; }
        }
        
        /// <summary>
        /// The rectangle is in the panel's own coordinates, so it starts at (0,0). For example, a
        /// 200 by 150 panel with no border yields (0,0,200,150).
        /// </summary>
        public Rectangle panelPrecisionErrorEllipse_ClientRectangle
        {
            get { return this.panelPrecisionErrorEllipse.ClientRectangle; }
        }
        
        #endregion
        #region Presenter->View methods
        /// <summary>
        /// This only marks the panel for repainting, so the forwarded Paint arrives later on the UI
        /// thread rather than during this call.
        /// </summary>
        public void panelPrecisionErrorEllipse_Invalidate()
        {
            this.panelPrecisionErrorEllipse.Invalidate();
        }
        #endregion
    }
}
