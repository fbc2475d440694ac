/*
 * Presents an inherited SBAS panel as a passive view. The constructor builds a presenter over this
 * instance, then hooks each control event it uses to a private handler. Each of those handlers
 * re-raises a matching public event, so subscribers react to the screen without touching the
 * controls. In the other direction, callers drive the screen through the public properties, which
 * read and write control text, visibility, enabled and read-only state, and progress-bar values.
 * BER plot drawing is also handed out: panelBERErrorPlot_Invalidate queues a repaint, and the
 * panel's Paint is forwarded through panelBERErrorPlotPaint together with the drawing area from
 * panelBERErrorPlot_ClientRectangle.
 */
using System;
using System.Windows.Forms;
using CommonCode;

namespace PM3
{
    public class SBASControlView : SBASControl, ISBASControlView
    {
        /// <summary>
        /// Each public event mirrors one control event and is raised by a private handler below
        /// with the control's own sender and arguments. When an event has no subscribers the null
        /// check makes the forward a no-op rather than a null reference failure.
        /// </summary>
        public event System.Windows.Forms.PaintEventHandler panelBERErrorPlotPaint;
        public event System.Windows.Forms.MouseEventHandler panelBERErrorPlotMouseDown;
        public event System.Windows.Forms.MouseEventHandler panelBERErrorPlotMouseUp;
        /// <summary>
        /// Raised once, from the end of the constructor, so it can only reach handlers attached
        /// while the presenter was being built.
        /// </summary>
        public event System.EventHandler ControlLoaded;
        public event System.EventHandler ControlDisposed;
        public event System.EventHandler buttonCloseClick;
        public event System.EventHandler buttonXLeftClick;
        public event System.EventHandler buttonXRightClick;
        public event System.EventHandler comboBoxSBASPRN1SelectedIndexChanged;
        public event System.EventHandler comboBoxSBASPRN2SelectedIndexChanged;
        public event System.EventHandler comboBoxSBASPRN3SelectedIndexChanged;
        public event System.EventHandler radioButtonSBASAutoModeCheckedChanged;
        public event System.EventHandler radioButtonSBASPRNManualCheckedChanged;

        /// <summary>
        /// Assigned once in the constructor and only read back through SerialConnection; this class
        /// never uses it itself.
        /// </summary>
        private CommonCode.SerialConnection _myConnection;

        //**************************************************************************
        // Constructor for use by Settings data model.
        //**************************************************************************
        public SBASControlView(SerialConnection inConnection)
        {
            _myConnection = inConnection;

            // The presenter gets the view through ISBASControlView, so it can only work with the
            // events and properties that interface exposes. It is kept only in a local here.
            ISBASControlView view = (ISBASControlView)this;
            // The presenter is created before any control handler is attached and before
            // ControlLoaded is raised. Anything it subscribes during its own construction is
            // therefore in place when ControlLoaded fires.
            SBASControlPresenter presenter = new SBASControlPresenter(view);

            // Add our handlers
            buttonClose.Click += new System.EventHandler(buttonClose_Click);  //Press event handler in the class declaration
            // Forwards disposal as ControlDisposed, so subscribers can release what they hold on
            // this view.
            this.Disposed += new System.EventHandler(SBASControlView_Disposed);

            //Handlers for BER plot
            panelBERErrorPlot.Paint += new PaintEventHandler(panelBERErrorPlot_Paint);
            panelBERErrorPlot.MouseDown += new MouseEventHandler(panelBERErrorPlot_MouseDown);
            panelBERErrorPlot.MouseUp += new MouseEventHandler(panelBERErrorPlot_MouseUp);

            //Events for scroll buttons
            buttonXLeft.Click += new System.EventHandler(buttonXLeft_Click);
            // The context-menu item shares the button's handler, so buttonXLeftClick fires for
            // either source. The sender argument is the only way to tell them apart.
            scrollLeftMenuItem.Click += new System.EventHandler(buttonXLeft_Click);
            buttonXRight.Click += new System.EventHandler(buttonXRight_Click);
            // Same sharing as the left scroll: buttonXRightClick fires for both the button and the
            // menu item.
            scrollRightMenuItem.Click += new System.EventHandler(buttonXRight_Click);

            //Event handlers for SBAS Page Controls
            comboBoxSBASPRN1.SelectedIndexChanged += new System.EventHandler(comboBoxSBASPRN1_SelectedIndexChanged);
            comboBoxSBASPRN2.SelectedIndexChanged += new System.EventHandler(comboBoxSBASPRN2_SelectedIndexChanged);
            comboBoxSBASPRN3.SelectedIndexChanged += new System.EventHandler(comboBoxSBASPRN3_SelectedIndexChanged);

            radioButtonSBASAutoMode.CheckedChanged += new System.EventHandler(radioButtonSBASAutoMode_CheckedChanged);
            radioButtonSBASPRNManual.CheckedChanged += new System.EventHandler(radioButtonSBASPRNManual_CheckedChanged);

            // Because this runs inside the constructor, a handler added after the constructor
            // returns never receives ControlLoaded. Only handlers attached before this line,
            // during the presenter's construction, get the call.
            if (ControlLoaded != null) ControlLoaded(this, new EventArgs());    //Tell the Presenter the control is loaded.
        }//public SBASControlView(){...


        /// <summary>
        /// The sender passed on is the original sender from the Disposed event, not a new one.
        /// </summary>
        private void SBASControlView_Disposed(Object sender, System.EventArgs e){ if (ControlDisposed != null) ControlDisposed(sender, e); }
        private void buttonClose_Click(object sender, EventArgs e) { if (buttonCloseClick != null) buttonCloseClick(sender, e); }
        /// <summary>
        /// The three combo forwards are separate events, so a subscriber knows which channel's PRN
        /// selection changed without inspecting the sender.
        /// </summary>
        private void comboBoxSBASPRN1_SelectedIndexChanged(object sender, System.EventArgs e) { if (comboBoxSBASPRN1SelectedIndexChanged != null) comboBoxSBASPRN1SelectedIndexChanged(sender, e); }
        private void comboBoxSBASPRN2_SelectedIndexChanged(object sender, System.EventArgs e) { if (comboBoxSBASPRN2SelectedIndexChanged != null) comboBoxSBASPRN2SelectedIndexChanged(sender, e); }
        private void comboBoxSBASPRN3_SelectedIndexChanged(object sender, System.EventArgs e) { if (comboBoxSBASPRN3SelectedIndexChanged != null) comboBoxSBASPRN3SelectedIndexChanged(sender, e); }
        /// <summary>
        /// The auto and manual radio buttons each forward their own event. Switching between them
        /// can raise both events, one for the button that was unchecked and one for the button that
        /// was checked.
        /// </summary>
        private void radioButtonSBASAutoMode_CheckedChanged(object sender, System.EventArgs e) { if (radioButtonSBASAutoModeCheckedChanged != null) radioButtonSBASAutoModeCheckedChanged(sender, e); }
        private void radioButtonSBASPRNManual_CheckedChanged(object sender, System.EventArgs e) { if (radioButtonSBASPRNManualCheckedChanged != null) radioButtonSBASPRNManualCheckedChanged(sender, e); }

        //Handlers for the BER plot event handlers
        private void panelBERErrorPlot_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { if (panelBERErrorPlotMouseDown != null) panelBERErrorPlotMouseDown(sender, e); }
        private void panelBERErrorPlot_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) { if (panelBERErrorPlotMouseUp != null) panelBERErrorPlotMouseUp(sender, e); }
        /// <summary>
        /// The panel does no drawing of its own here: the whole BER plot is painted by
        /// panelBERErrorPlotPaint subscribers using e.Graphics. If nobody subscribes, the panel
        /// shows only its background.
        /// </summary>
        private void panelBERErrorPlot_Paint(object sender, System.Windows.Forms.PaintEventArgs e) { if (panelBERErrorPlotPaint != null) panelBERErrorPlotPaint(sender, e); }

        //Event handlers for scroll buttons
        private void buttonXLeft_Click(object sender, System.EventArgs e) { if (buttonXLeftClick != null) buttonXLeftClick(sender, e); }
        private void buttonXRight_Click(object sender, System.EventArgs e) { if (buttonXRightClick != null) buttonXRightClick(sender, e); }

        /// <summary>
        /// Hands back the connection given to the constructor; null if null was passed in.
        /// </summary>
        public SerialConnection SerialConnection { get { return _myConnection; } }

        //****************************************************************
        //****************************************************************
        // Variables added for MVP presenter
        //****************************************************************
        //****************************************************************

        public System.Drawing.Rectangle panelBERErrorPlot_ClientRectangle { get { return this.panelBERErrorPlot.ClientRectangle; } }

        /// <summary>
        /// The X-axis scale label setters assign only when the new text differs from the current
        /// text. A repeated update with the same string therefore leaves the label untouched.
        /// </summary>
        public string labelPlotScaleX1_Text
        {
            get { return this.labelPlotScaleX1.Text; }
            set { if (this.labelPlotScaleX1.Text != value) this.labelPlotScaleX1.Text = value; }
        }
        public string labelPlotScaleX2_Text
        {
            get { return this.labelPlotScaleX2.Text; }
            set { if (this.labelPlotScaleX2.Text != value) this.labelPlotScaleX2.Text = value; }
        }
        public string labelPlotScaleX3_Text
        {
            get { return this.labelPlotScaleX3.Text; }
            set { if (this.labelPlotScaleX3.Text != value) this.labelPlotScaleX3.Text = value; }
        }
        public string labelPlotScaleX4_Text
        {
            get { return this.labelPlotScaleX4.Text; }
            set { if (this.labelPlotScaleX4.Text != value) this.labelPlotScaleX4.Text = value; }
        }
        public string labelPlotScaleX5_Text
        {
            get { return this.labelPlotScaleX5.Text; }
            set { if (this.labelPlotScaleX5.Text != value) this.labelPlotScaleX5.Text = value; }
        }

        /// <summary>
        /// These setters show or hide the controls for the third PRN channel. Unlike the text
        /// setters they assign without comparing first.
        /// </summary>
        public bool comboBoxSBASPRN3_Visible { get { return this.comboBoxSBASPRN3.Visible; } set { this.comboBoxSBASPRN3.Visible = value; } }
        public bool labelChannel3PRN_Visible { get { return this.labelChannel3PRN.Visible; } set { this.labelChannel3PRN.Visible = value; } }
        public bool labelPRN3_BER_Visible { get { return this.labelPRN3_BER.Visible; } set { this.labelPRN3_BER.Visible = value; } }
        public bool textBoxPRN3_Visible { get { return this.textBoxPRN3.Visible; } set { this.textBoxPRN3.Visible = value; } }
        public bool textBoxPRN3_Az_Visible { get { return this.textBoxPRN3_Az.Visible; } set { this.textBoxPRN3_Az.Visible = value; } }
        public bool textBoxPRN3_Ele_Visible { get { return this.textBoxPRN3_Ele.Visible; } set { this.textBoxPRN3_Ele.Visible = value; } }
        public bool textBoxPRN3_Lon_Visible { get { return this.textBoxPRN3_Lon.Visible; } set { this.textBoxPRN3_Lon.Visible = value; } }
        public bool verticalProgressBar3_Visible { get { return this.verticalProgressBar3.Visible; } set { this.verticalProgressBar3.Visible = value; } }

        /// <summary>
        /// The BER label, text box, azimuth, elevation and longitude setters below follow the same
        /// rule: assign only when the string differs from the current text.
        /// </summary>
        public string labelPRN1_BER_Text {
            get { return this.labelPRN1_BER.Text; }
            set { if (this.labelPRN1_BER.Text != value) this.labelPRN1_BER.Text = value; }
        }

        public string labelPRN2_BER_Text
        {
            get { return this.labelPRN2_BER.Text; }
            set { if (this.labelPRN2_BER.Text != value) this.labelPRN2_BER.Text = value; }
        }

        public string labelPRN3_BER_Text {
            get { return this.labelPRN3_BER.Text; }
            set { if (this.labelPRN3_BER.Text != value) this.labelPRN3_BER.Text = value; }
        }

        /// <summary>
        /// Setting a combo box's Text can change its selected item. That raises
        /// SelectedIndexChanged, so a write here can come straight back out through the matching
        /// comboBoxSBASPRN...SelectedIndexChanged event.
        /// </summary>
        public string comboBoxSBASPRN1_Text
        {
            get { return this.comboBoxSBASPRN1.Text; }
            set { if (this.comboBoxSBASPRN1.Text != value) this.comboBoxSBASPRN1.Text = value; }
        }
        public string comboBoxSBASPRN2_Text
        {
            get { return this.comboBoxSBASPRN2.Text; }
            set { if (this.comboBoxSBASPRN2.Text != value) this.comboBoxSBASPRN2.Text = value; }
        }
        public string comboBoxSBASPRN3_Text
        {
            get { return this.comboBoxSBASPRN3.Text; }
            set { if (this.comboBoxSBASPRN3.Text != value) this.comboBoxSBASPRN3.Text = value; }
        }
        public string textBoxPRN1_Text {
            get { return this.textBoxPRN1.Text; }
            set { if (this.textBoxPRN1.Text != value) this.textBoxPRN1.Text = value; }
        }

        public string textBoxPRN2_Text {
            get { return this.textBoxPRN2.Text; }
            set { if (this.textBoxPRN2.Text != value) this.textBoxPRN2.Text = value; }
        }

        public string textBoxPRN3_Text {
            get { return this.textBoxPRN3.Text; }
            set { if (this.textBoxPRN3.Text != value) this.textBoxPRN3.Text = value; }
        }

        public string textBoxPRN1_Az_Text
        {
            get { return this.textBoxPRN1_Az.Text; }
            set { if (this.textBoxPRN1_Az.Text != value) this.textBoxPRN1_Az.Text = value; }
        }
        public string textBoxPRN2_Az_Text
        {
            get { return this.textBoxPRN2_Az.Text; }
            set { if (this.textBoxPRN2_Az.Text != value) this.textBoxPRN2_Az.Text = value; }
        }
        public string textBoxPRN3_Az_Text
        {
            get { return this.textBoxPRN3_Az.Text; }
            set { if (this.textBoxPRN3_Az.Text != value) this.textBoxPRN3_Az.Text = value; }
        }
        public string textBoxPRN1_Ele_Text
        {
            get { return this.textBoxPRN1_Ele.Text; }
            set { if (this.textBoxPRN1_Ele.Text != value) this.textBoxPRN1_Ele.Text = value; }
        }
        public string textBoxPRN2_Ele_Text
        {
            get { return this.textBoxPRN2_Ele.Text; }
            set { if (this.textBoxPRN2_Ele.Text != value) this.textBoxPRN2_Ele.Text = value; }
        }
        public string textBoxPRN3_Ele_Text
        {
            get { return this.textBoxPRN3_Ele.Text; }
            set { if (this.textBoxPRN3_Ele.Text != value) this.textBoxPRN3_Ele.Text = value; }
        }
        public string textBoxPRN1_Lon_Text
        {
            get { return this.textBoxPRN1_Lon.Text; }
            set { if (this.textBoxPRN1_Lon.Text != value) this.textBoxPRN1_Lon.Text = value; }
        }
        public string textBoxPRN2_Lon_Text
        {
            get { return this.textBoxPRN2_Lon.Text; }
            set { if (this.textBoxPRN2_Lon.Text != value) this.textBoxPRN2_Lon.Text = value; }
        }
        public string textBoxPRN3_Lon_Text
        {
            get { return this.textBoxPRN3_Lon.Text; }
            set { if (this.textBoxPRN3_Lon.Text != value) this.textBoxPRN3_Lon.Text = value; }
        }
        /// <summary>
        /// Writing Checked with a different value raises CheckedChanged, which is forwarded as
        /// radioButtonSBASAutoModeCheckedChanged. Code that sets this from inside its own handler
        /// must allow for that re-entry.
        /// </summary>
        public bool radioButtonSBASAutoMode_Checked
        {
            get { return this.radioButtonSBASAutoMode.Checked; }
            set { this.radioButtonSBASAutoMode.Checked = value; }
        }
        /// <summary>
        /// Same re-entry as the auto-mode button: a change here is forwarded as
        /// radioButtonSBASPRNManualCheckedChanged.
        /// </summary>
        public bool radioButtonSBASPRNManual_Checked
        {
            get { return this.radioButtonSBASPRNManual.Checked; }
            set { this.radioButtonSBASPRNManual.Checked = value; }
        }
        /// <summary>
        /// Refresh forces an immediate repaint rather than queuing one. The change check limits
        /// that repaint to real value changes; writing 40 twice repaints only on the first write.
        /// </summary>
        public int verticalProgressBar1_Value1
        {
            get { return this.verticalProgressBar1.Value1; }
            set
            {
                if (this.verticalProgressBar1.Value1 != value)
                {
                    this.verticalProgressBar1.Value1 = value;
                    this.verticalProgressBar1.Refresh();
                }
            }
        }
        /// <summary>
        /// Same compare, assign and immediate-refresh sequence as the first bar, for the second
        /// channel.
        /// </summary>
        public int verticalProgressBar2_Value1
        {
            get { return this.verticalProgressBar2.Value1; }
            set
            {
                if (this.verticalProgressBar2.Value1 != value)
                {
                    this.verticalProgressBar2.Value1 = value;
                    this.verticalProgressBar2.Refresh();
                }
            }
        }
        /// <summary>
        /// Same sequence again for the third channel's bar, whose visibility is set separately
        /// through verticalProgressBar3_Visible.
        /// </summary>
        public int verticalProgressBar3_Value1
        {
            get { return this.verticalProgressBar3.Value1; }
            set
            {
                if (this.verticalProgressBar3.Value1 != value)
                {
                    this.verticalProgressBar3.Value1 = value;
                    this.verticalProgressBar3.Refresh();
                }
            }
        }
        /// <summary>
        /// The Enabled and ReadOnly setters pass the value through directly. Toggling these is how
        /// the PRN selectors and text boxes are locked or unlocked.
        /// </summary>
        public bool comboBoxSBASPRN1_Enabled { get { return this.comboBoxSBASPRN1.Enabled; } set { this.comboBoxSBASPRN1.Enabled = value; } }
        public bool comboBoxSBASPRN2_Enabled { get { return this.comboBoxSBASPRN2.Enabled; } set { this.comboBoxSBASPRN2.Enabled = value; } }
        public bool comboBoxSBASPRN3_Enabled { get { return this.comboBoxSBASPRN3.Enabled; } set { this.comboBoxSBASPRN3.Enabled = value; } }
        public bool textBoxPRN1_ReadOnly { get { return this.textBoxPRN1.ReadOnly; } set { this.textBoxPRN1.ReadOnly = value; } }
        public bool textBoxPRN2_ReadOnly { get { return this.textBoxPRN2.ReadOnly; } set { this.textBoxPRN2.ReadOnly = value; } }
        public bool textBoxPRN3_ReadOnly { get { return this.textBoxPRN3.ReadOnly; } set { this.textBoxPRN3.ReadOnly = value; } }
        /// <summary>
        /// Invalidate only marks the panel for repaint. The drawing itself happens later, when
        /// Paint is raised and forwarded through panelBERErrorPlotPaint; repeated calls before that
        /// paint can be merged into a single repaint.
        /// </summary>
        public void panelBERErrorPlot_Invalidate() { this.panelBERErrorPlot.Invalidate(); }

    }//public class SBASControlView : SBASControl, ISBASControlView{..
}//namespace PM3..
