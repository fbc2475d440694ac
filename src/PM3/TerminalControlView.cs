/*
 * Turns the WinForms controls inherited from TerminalControl into a surface of plain events and
 * properties, and hands that surface to a TerminalControlPresenter that the constructor creates
 * with this view. Control flows one way through forwarding handlers: a user action fires a control
 * event, a handler here relays it to the public event of matching name if anything has subscribed,
 * and the subscriber decides what happens. Data flows the other way through properties that read
 * or write control text and check state, writing only when the value differs. The two check-box
 * setters marshal onto the UI thread. ControlLoaded is raised at the end of the constructor, so
 * only handlers attached before then can receive it.
 */
namespace PM3
{
    using System;
    using System.Windows.Forms;

    public class TerminalControlView : TerminalControl, ITerminalControlView
    {
        /// <summary>
        /// Relays for the command area. Each is raised from a private handler wired in the
        /// constructor, passing the original control as sender. buttonCommandSendClick can also be
        /// raised by the Enter key in the command combo box, and in that case the sender is the
        /// view itself.
        /// </summary>
        public event EventHandler buttonTerminalPauseClick;
        public event EventHandler buttonCommandSendClick;
        public event EventHandler buttonCloseClick;
        /// <summary>
        /// Raised when the view itself is disposed. Subscribers get the view as sender, because the
        /// Component that is being disposed raises Disposed with itself as the sender.
        /// </summary>
        public event EventHandler ControlDisposed; 
        /// <summary>
        /// Raised once, as the last statement of the constructor. Handlers added after construction
        /// finishes never see it, so a subscriber must attach while the constructor is still
        /// running, for example from inside the presenter's constructor.
        /// </summary>
        public event EventHandler ControlLoaded;

        /// <summary>
        /// One Click relay for each button in a grid of six numbered buttons on each of four
        /// levels, named buttonXLvlY with X from 1 to 6 and Y from 1 to 4. The same XLvlY suffix
        /// ties each button to its name text box, its value text box, its Text property and its
        /// forwarding handler below.
        /// </summary>
        public event EventHandler button1Lvl1Click;
        public event EventHandler button2Lvl1Click;
        public event EventHandler button3Lvl1Click;
        public event EventHandler button4Lvl1Click;
        public event EventHandler button5Lvl1Click;
        public event EventHandler button6Lvl1Click;

        /// <summary>
        /// Level 2 of the button grid. This level is wired in the same way as level 1 and is raised
        /// only through button1Lvl2_Click through button6Lvl2_Click.
        /// </summary>
        public event EventHandler button1Lvl2Click;
        public event EventHandler button2Lvl2Click;
        public event EventHandler button3Lvl2Click;
        public event EventHandler button4Lvl2Click;
        public event EventHandler button5Lvl2Click;
        public event EventHandler button6Lvl2Click;

        /// <summary>
        /// Level 3 of the button grid. A new button added to any level needs four pieces: a
        /// declaration here, a wiring line in the constructor, a forwarding handler and a Text
        /// property.
        /// </summary>
        public event EventHandler button1Lvl3Click;
        public event EventHandler button2Lvl3Click;
        public event EventHandler button3Lvl3Click;
        public event EventHandler button4Lvl3Click;
        public event EventHandler button5Lvl3Click;
        public event EventHandler button6Lvl3Click;

        /// <summary>
        /// Level 4, the last level of the button grid.
        /// </summary>
        public event EventHandler button1Lvl4Click;
        public event EventHandler button2Lvl4Click;
        public event EventHandler button3Lvl4Click;
        public event EventHandler button4Lvl4Click;
        public event EventHandler button5Lvl4Click;
        public event EventHandler button6Lvl4Click;

        /// <summary>
        /// TextChanged relays for the 24 name text boxes, one per button in the grid. Because they
        /// follow TextChanged, they fire on programmatic writes through the textBoxName properties
        /// below as well as on typing.
        /// </summary>
        public event EventHandler textBoxName1Lvl1TextChanged;
        public event EventHandler textBoxName2Lvl1TextChanged;
        public event EventHandler textBoxName3Lvl1TextChanged;
        public event EventHandler textBoxName4Lvl1TextChanged;
        public event EventHandler textBoxName5Lvl1TextChanged;
        public event EventHandler textBoxName6Lvl1TextChanged;

        public event EventHandler textBoxName1Lvl2TextChanged;
        public event EventHandler textBoxName2Lvl2TextChanged;
        public event EventHandler textBoxName3Lvl2TextChanged;
        public event EventHandler textBoxName4Lvl2TextChanged;
        public event EventHandler textBoxName5Lvl2TextChanged;
        public event EventHandler textBoxName6Lvl2TextChanged;

        public event EventHandler textBoxName1Lvl3TextChanged;
        public event EventHandler textBoxName2Lvl3TextChanged;
        public event EventHandler textBoxName3Lvl3TextChanged;
        public event EventHandler textBoxName4Lvl3TextChanged;
        public event EventHandler textBoxName5Lvl3TextChanged;
        public event EventHandler textBoxName6Lvl3TextChanged;

        public event EventHandler textBoxName1Lvl4TextChanged;
        public event EventHandler textBoxName2Lvl4TextChanged;
        public event EventHandler textBoxName3Lvl4TextChanged;
        public event EventHandler textBoxName4Lvl4TextChanged;
        public event EventHandler textBoxName5Lvl4TextChanged;
        public event EventHandler textBoxName6Lvl4TextChanged;

        /// <summary>
        /// TextChanged relays for the 24 value text boxes. These fire for programmatic writes in
        /// the same way as the name relays, so a subscriber that writes back the same text relies
        /// on the equality guard in the setters to stop the exchange.
        /// </summary>
        public event EventHandler textBoxValue1Lvl1TextChanged;
        public event EventHandler textBoxValue2Lvl1TextChanged;
        public event EventHandler textBoxValue3Lvl1TextChanged;
        public event EventHandler textBoxValue4Lvl1TextChanged;
        public event EventHandler textBoxValue5Lvl1TextChanged;
        public event EventHandler textBoxValue6Lvl1TextChanged;

        public event EventHandler textBoxValue1Lvl2TextChanged;
        public event EventHandler textBoxValue2Lvl2TextChanged;
        public event EventHandler textBoxValue3Lvl2TextChanged;
        public event EventHandler textBoxValue4Lvl2TextChanged;
        public event EventHandler textBoxValue5Lvl2TextChanged;
        public event EventHandler textBoxValue6Lvl2TextChanged;

        public event EventHandler textBoxValue1Lvl3TextChanged;
        public event EventHandler textBoxValue2Lvl3TextChanged;
        public event EventHandler textBoxValue3Lvl3TextChanged;
        public event EventHandler textBoxValue4Lvl3TextChanged;
        public event EventHandler textBoxValue5Lvl3TextChanged;
        public event EventHandler textBoxValue6Lvl3TextChanged;

        public event EventHandler textBoxValue1Lvl4TextChanged;
        public event EventHandler textBoxValue2Lvl4TextChanged;
        public event EventHandler textBoxValue3Lvl4TextChanged;
        public event EventHandler textBoxValue4Lvl4TextChanged;
        public event EventHandler textBoxValue5Lvl4TextChanged;
        public event EventHandler textBoxValue6Lvl4TextChanged;

        /// <summary>
        /// Relays for the two check boxes. These follow Click, not CheckedChanged, so they are
        /// raised by user clicks. Assigning the Checked properties below does not raise Click, so a
        /// presenter that sets the check state does not get its own change echoed back through
        /// these events.
        /// </summary>
        public event EventHandler checkBoxJShowUpdateEnabledClick;
        public event EventHandler checkBoxVerboseTerminalEnabledClick;

        /// <summary>
        /// Serial connection supplied by whoever builds the view. It is assigned once in the
        /// constructor and never replaced, and null is stored without any check.
        /// </summary>
        CommonCode.SerialConnection _myConnection;

        /// <summary>
        /// Exposes the construction-time connection read-only, so the presenter, which only
        /// receives the view, can reach the connection through it.
        /// </summary>
        public CommonCode.SerialConnection SerialConnection
        {
            get { return _myConnection; }
        }
        /// <summary>
        /// Holds the shared instance returned by HotKeyRegistryHandler.Instance. A field
        /// initializer runs before the constructor body, so this is fetched before the presenter
        /// exists.
        /// </summary>
        HotKeyRegistryHandler hotKeys = HotKeyRegistryHandler.Instance;

        /// <summary>
        /// Builds the view in a fixed order: store the connection, create the presenter, wire every
        /// control event to a forwarding handler, then raise ControlLoaded. The controls referenced
        /// here belong to TerminalControl, whose constructor has already run, so they must exist by
        /// the time this body executes.
        /// </summary>
        public TerminalControlView(CommonCode.SerialConnection inConnection)
        {
            // Assigned before the presenter is created, so a presenter that reads SerialConnection
            // inside its own constructor gets the connection and not null.
            _myConnection = inConnection;
            // The view keeps no field for the presenter. If the presenter subscribes to the view's
            // events, those delegates are what keep it reachable for as long as the view lives.
            TerminalControlPresenter presenter = new TerminalControlPresenter(this);

            // Wiring order relative to the presenter does not affect delivery, because the
            // forwarding handlers look up their events only when a control actually fires.
            this.Disposed += new EventHandler(TerminalControlView_Disposed);
            buttonClose.Click += new EventHandler(buttonClose_Click);

            // Each wiring below connects a control to a handler that does nothing but raise the
            // public event of matching name, so removing one of these lines silently cuts off the
            // presenter from that control.
            buttonTerminalPause.Click += new EventHandler(buttonTerminalPause_Click);
            buttonCommandSend.Click += new EventHandler(buttonCommandSend_Click);
            // KeyPress, not Click, drives sending from the combo box, so pressing Enter in the
            // command text acts like pressing the send button.
            comboBoxTerminalCommands.KeyPress += new System.Windows.Forms.KeyPressEventHandler(comboBoxTerminalCommands_KeyPress);
            // Both check boxes are wired on Click. Their checked state is read back through the
            // _Checked properties and is not carried in the event.
            checkBoxJShowUpdateEnabled.Click += new EventHandler(checkBoxJShowUpdateEnabled_Click);
            checkBoxVerboseTerminalEnabled.Click += new EventHandler(checkBoxVerboseTerminalEnabled_Click);


            // The 24 grid buttons. Each one is attached to its own handler here, and a button left
            // out of this block never raises its event.
            button1Lvl1.Click += new EventHandler(button1Lvl1_Click);
            button2Lvl1.Click += new System.EventHandler(button2Lvl1_Click);
            button3Lvl1.Click += new System.EventHandler(button3Lvl1_Click);
            button4Lvl1.Click += new System.EventHandler(button4Lvl1_Click);
            button5Lvl1.Click += new System.EventHandler(button5Lvl1_Click);
            button6Lvl1.Click += new System.EventHandler(button6Lvl1_Click);

            button1Lvl2.Click += new System.EventHandler(button1Lvl2_Click);
            button2Lvl2.Click += new System.EventHandler(button2Lvl2_Click);
            button3Lvl2.Click += new System.EventHandler(button3Lvl2_Click);
            button4Lvl2.Click += new System.EventHandler(button4Lvl2_Click);
            button5Lvl2.Click += new System.EventHandler(button5Lvl2_Click);
            button6Lvl2.Click += new System.EventHandler(button6Lvl2_Click);

            button1Lvl3.Click += new System.EventHandler(button1Lvl3_Click);
            button2Lvl3.Click += new System.EventHandler(button2Lvl3_Click);
            button3Lvl3.Click += new System.EventHandler(button3Lvl3_Click);
            button4Lvl3.Click += new System.EventHandler(button4Lvl3_Click);
            button5Lvl3.Click += new System.EventHandler(button5Lvl3_Click);
            button6Lvl3.Click += new System.EventHandler(button6Lvl3_Click);

            button1Lvl4.Click += new System.EventHandler(button1Lvl4_Click);
            button2Lvl4.Click += new System.EventHandler(button2Lvl4_Click);
            button3Lvl4.Click += new System.EventHandler(button3Lvl4_Click);
            button4Lvl4.Click += new System.EventHandler(button4Lvl4_Click);
            button5Lvl4.Click += new System.EventHandler(button5Lvl4_Click);
            button6Lvl4.Click += new System.EventHandler(button6Lvl4_Click);

            // Name text boxes, wired on TextChanged. From here on, any text assignment to these
            // boxes, including one made by the presenter through the properties, produces an
            // event.
            textBoxName1Lvl1.TextChanged += new System.EventHandler(textBoxName1Lvl1_TextChanged);
            textBoxName2Lvl1.TextChanged += new System.EventHandler(textBoxName2Lvl1_TextChanged);
            textBoxName3Lvl1.TextChanged += new System.EventHandler(textBoxName3Lvl1_TextChanged);
            textBoxName4Lvl1.TextChanged += new System.EventHandler(textBoxName4Lvl1_TextChanged);
            textBoxName5Lvl1.TextChanged += new System.EventHandler(textBoxName5Lvl1_TextChanged);
            textBoxName6Lvl1.TextChanged += new System.EventHandler(textBoxName6Lvl1_TextChanged);

            textBoxName1Lvl2.TextChanged += new System.EventHandler(textBoxName1Lvl2_TextChanged);
            textBoxName2Lvl2.TextChanged += new System.EventHandler(textBoxName2Lvl2_TextChanged);
            textBoxName3Lvl2.TextChanged += new System.EventHandler(textBoxName3Lvl2_TextChanged);
            textBoxName4Lvl2.TextChanged += new System.EventHandler(textBoxName4Lvl2_TextChanged);
            textBoxName5Lvl2.TextChanged += new System.EventHandler(textBoxName5Lvl2_TextChanged);
            textBoxName6Lvl2.TextChanged += new System.EventHandler(textBoxName6Lvl2_TextChanged);

            textBoxName1Lvl3.TextChanged += new System.EventHandler(textBoxName1Lvl3_TextChanged);
            textBoxName2Lvl3.TextChanged += new System.EventHandler(textBoxName2Lvl3_TextChanged);
            textBoxName3Lvl3.TextChanged += new System.EventHandler(textBoxName3Lvl3_TextChanged);
            textBoxName4Lvl3.TextChanged += new System.EventHandler(textBoxName4Lvl3_TextChanged);
            textBoxName5Lvl3.TextChanged += new System.EventHandler(textBoxName5Lvl3_TextChanged);
            textBoxName6Lvl3.TextChanged += new System.EventHandler(textBoxName6Lvl3_TextChanged);

            textBoxName1Lvl4.TextChanged += new System.EventHandler(textBoxName1Lvl4_TextChanged);
            textBoxName2Lvl4.TextChanged += new System.EventHandler(textBoxName2Lvl4_TextChanged);
            textBoxName3Lvl4.TextChanged += new System.EventHandler(textBoxName3Lvl4_TextChanged);
            textBoxName4Lvl4.TextChanged += new System.EventHandler(textBoxName4Lvl4_TextChanged);
            textBoxName5Lvl4.TextChanged += new System.EventHandler(textBoxName5Lvl4_TextChanged);
            textBoxName6Lvl4.TextChanged += new System.EventHandler(textBoxName6Lvl4_TextChanged);

            // Value text boxes, wired in the same pattern as the name boxes: one TextChanged
            // handler for each of the 24 boxes.
            textBoxValue1Lvl1.TextChanged += new System.EventHandler(textBoxValue1Lvl1_TextChanged);
            textBoxValue2Lvl1.TextChanged += new System.EventHandler(textBoxValue2Lvl1_TextChanged);
            textBoxValue3Lvl1.TextChanged += new System.EventHandler(textBoxValue3Lvl1_TextChanged);
            textBoxValue4Lvl1.TextChanged += new System.EventHandler(textBoxValue4Lvl1_TextChanged);
            textBoxValue5Lvl1.TextChanged += new System.EventHandler(textBoxValue5Lvl1_TextChanged);
            textBoxValue6Lvl1.TextChanged += new System.EventHandler(textBoxValue6Lvl1_TextChanged);

            textBoxValue1Lvl2.TextChanged += new System.EventHandler(textBoxValue1Lvl2_TextChanged);
            textBoxValue2Lvl2.TextChanged += new System.EventHandler(textBoxValue2Lvl2_TextChanged);
            textBoxValue3Lvl2.TextChanged += new System.EventHandler(textBoxValue3Lvl2_TextChanged);
            textBoxValue4Lvl2.TextChanged += new System.EventHandler(textBoxValue4Lvl2_TextChanged);
            textBoxValue5Lvl2.TextChanged += new System.EventHandler(textBoxValue5Lvl2_TextChanged);
            textBoxValue6Lvl2.TextChanged += new System.EventHandler(textBoxValue6Lvl2_TextChanged);

            textBoxValue1Lvl3.TextChanged += new System.EventHandler(textBoxValue1Lvl3_TextChanged);
            textBoxValue2Lvl3.TextChanged += new System.EventHandler(textBoxValue2Lvl3_TextChanged);
            textBoxValue3Lvl3.TextChanged += new System.EventHandler(textBoxValue3Lvl3_TextChanged);
            textBoxValue4Lvl3.TextChanged += new System.EventHandler(textBoxValue4Lvl3_TextChanged);
            textBoxValue5Lvl3.TextChanged += new System.EventHandler(textBoxValue5Lvl3_TextChanged);
            textBoxValue6Lvl3.TextChanged += new System.EventHandler(textBoxValue6Lvl3_TextChanged);

            textBoxValue1Lvl4.TextChanged += new System.EventHandler(textBoxValue1Lvl4_TextChanged);
            textBoxValue2Lvl4.TextChanged += new System.EventHandler(textBoxValue2Lvl4_TextChanged);
            textBoxValue3Lvl4.TextChanged += new System.EventHandler(textBoxValue3Lvl4_TextChanged);
            textBoxValue4Lvl4.TextChanged += new System.EventHandler(textBoxValue4Lvl4_TextChanged);
            textBoxValue5Lvl4.TextChanged += new System.EventHandler(textBoxValue5Lvl4_TextChanged);
            textBoxValue6Lvl4.TextChanged += new System.EventHandler(textBoxValue6Lvl4_TextChanged);

            // Raised with a fresh EventArgs and the view as sender. At this point only handlers
            // attached during construction, in practice by the presenter's constructor, can be
            // listening.
            if (ControlLoaded != null) ControlLoaded(this, new EventArgs());
        }

        /// <summary>
        /// Forwards the close button's click and keeps the button as sender. Closing or disposing
        /// is left entirely to the subscriber.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null) buttonCloseClick(sender, e);
        }

        /// <summary>
        /// Forwards the click unchanged. By the time Click is raised the box has already toggled
        /// itself, so reading checkBoxJShowUpdateEnabled_Checked from the handler gives the new
        /// state.
        /// </summary>
        private void checkBoxJShowUpdateEnabled_Click(object sender, EventArgs e)
        {
            if (checkBoxJShowUpdateEnabledClick != null) checkBoxJShowUpdateEnabledClick(sender, e);
        }

        /// <summary>
        /// Same relay pattern as the JShow check box, for the verbose terminal check box.
        /// </summary>
        private void checkBoxVerboseTerminalEnabled_Click(object sender, EventArgs e)
        {
            if (checkBoxVerboseTerminalEnabledClick != null) checkBoxVerboseTerminalEnabledClick(sender, e);
        }

        /// <summary>
        /// Bridges the Component Disposed event to ControlDisposed, so a subscriber can release its
        /// own resources when the view goes away.
        /// </summary>
        private void TerminalControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null) ControlDisposed(sender, e);
        }

        /// <summary>
        /// Lets the Enter key in the command combo box act as a send. Every other key passes
        /// through to the combo box untouched.
        /// </summary>
        private void comboBoxTerminalCommands_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the carriage return that WinForms delivers for Enter. Any other
            // character, including line feed (10), is ignored here.
            if (e.KeyChar == 13)
            {
                e.Handled = true; // Don't send ENTER
                // The sender is the view, not the combo box, and the event data is a new empty
                // EventArgs. A handler shared with the send button's click must not assume the
                // sender is a Button.
                if (buttonCommandSendClick != null) buttonCommandSendClick(this, new EventArgs());
            }
        }

        /// <summary>
        /// Forwards the pause click. The button's caption is not changed here; a subscriber changes
        /// it through buttonTerminalPause_Text.
        /// </summary>
        private void buttonTerminalPause_Click(object sender, EventArgs e)
        {
            if (buttonTerminalPauseClick != null) buttonTerminalPauseClick(sender, e);
        }

        /// <summary>
        /// Forwards clicks from the send button, and passes the button itself as sender, which
        /// differs from the Enter-key path above.
        /// </summary>
        private void buttonCommandSend_Click(object sender, EventArgs e)
        {
            if (buttonCommandSendClick != null) buttonCommandSendClick(sender, e);
        }

        /// <summary>
        /// Full contents of the terminal text box. Writing replaces the whole text, so a caller
        /// that wants to append must read, concatenate and write back.
        /// </summary>
        public string textBoxTerminal_Text
        {
            get { return textBoxTerminal.Text; }
            set
            {
                // Skipping equal text avoids needless repaints and keeps the current scroll
                // position when nothing changed.
                if (textBoxTerminal.Text != value)
                {
                    textBoxTerminal.Text = value;
                    // Puts the caret after the last character. For example, with a new text of 120
                    // characters SelectionStart becomes 120, so the next step scrolls to the end
                    // and the newest output is in view.
                    textBoxTerminal.SelectionStart = textBoxTerminal.Text.Length;
                    // Scrolls the box so the caret placed by the previous line is visible. Without
                    // these two steps, replacing Text would leave the view at the top.
                    textBoxTerminal.ScrollToCaret();
                }
            }
        }

        /// <summary>
        /// Text currently in the command combo box edit area, whether it was typed or picked from
        /// the list.
        /// </summary>
        public string comboBoxTerminalCommands_Text
        {
            get { return comboBoxTerminalCommands.Text; }
            set
            {
                // Writes only on change. Setting the combo's text can move its selected index to a
                // matching item, and the guard avoids that when the text is unchanged.
                if (comboBoxTerminalCommands.Text != value)
                {
                    comboBoxTerminalCommands.Text = value;
                }
            }
        }

        /// <summary>
        /// Returns the combo box's own item collection, not a copy, so the caller's Add, Insert or
        /// Remove calls change the drop-down list directly.
        /// </summary>
        public ComboBox.ObjectCollection comboBoxTerminalCommands_Items
        {
            get { return comboBoxTerminalCommands.Items; }
        }

        /// <summary>
        /// Caption of the pause button, which a subscriber can switch between labels as it toggles
        /// pause. An equal value causes no write.
        /// </summary>
        public string buttonTerminalPause_Text
        {
            get { return buttonTerminalPause.Text; }
            set
            {
                if (buttonTerminalPause.Text != value)
                {
                    buttonTerminalPause.Text = value;
                }
            }
        }

        /// <summary>
        /// Position of the selected command item. Unlike the text properties it has no equality
        /// guard, and ComboBox accepts only -1, which clears the selection, up to Items.Count - 1;
        /// other values throw ArgumentOutOfRangeException.
        /// </summary>
        public int comboBoxTerminalCommands_SelectedIndex
        {
            get { return comboBoxTerminalCommands.SelectedIndex; }
            // Setting a valid index also replaces the combo's edit text with that item's text.
            set { comboBoxTerminalCommands.SelectedIndex = value; }
        }

        /// <summary>
        /// These grid forwarders are public, so calling one directly raises the matching event
        /// exactly as a user click would, with whatever sender the caller supplies.
        /// </summary>
        public void button1Lvl1_Click(object sender, EventArgs e)
        {
            if (button1Lvl1Click != null) button1Lvl1Click(sender, e);
        }
        /// <summary>
        /// Column 1, level 2. The suffix after "button" fixes which event is raised: this handler
        /// only ever raises button1Lvl2Click.
        /// </summary>
        public void button1Lvl2_Click(object sender, EventArgs e)
        {
            if (button1Lvl2Click != null) button1Lvl2Click(sender, e);
        }
        public void button1Lvl3_Click(object sender, EventArgs e)
        {
            if (button1Lvl3Click != null) button1Lvl3Click(sender, e);
        }
        public void button1Lvl4_Click(object sender, EventArgs e)
        {
            if (button1Lvl4Click != null) button1Lvl4Click(sender, e);
        }

        /// <summary>
        /// Column 2 forwarders, grouped by column and not by level, while the constructor wires
        /// them level by level; match them by the XLvlY suffix, not by position in the file.
        /// </summary>
        public void button2Lvl1_Click(object sender, EventArgs e)
        {
            if (button2Lvl1Click != null) button2Lvl1Click(sender, e);
        }
        public void button2Lvl2_Click(object sender, EventArgs e)
        {
            if (button2Lvl2Click != null) button2Lvl2Click(sender, e);
        }
        public void button2Lvl3_Click(object sender, EventArgs e)
        {
            if (button2Lvl3Click != null) button2Lvl3Click(sender, e);
        }
        public void button2Lvl4_Click(object sender, EventArgs e)
        {
            if (button2Lvl4Click != null) button2Lvl4Click(sender, e);
        }

        /// <summary>
        /// Column 3 forwarders. If no handler has subscribed, the null check makes the click a
        /// no-op.
        /// </summary>
        public void button3Lvl1_Click(object sender, EventArgs e)
        {
            if (button3Lvl1Click != null) button3Lvl1Click(sender, e);
        }
        public void button3Lvl2_Click(object sender, EventArgs e)
        {
            if (button3Lvl2Click != null) button3Lvl2Click(sender, e);
        }
        public void button3Lvl3_Click(object sender, EventArgs e)
        {
            if (button3Lvl3Click != null) button3Lvl3Click(sender, e);
        }
        public void button3Lvl4_Click(object sender, EventArgs e)
        {
            if (button3Lvl4Click != null) button3Lvl4Click(sender, e);
        }

        /// <summary>
        /// Column 4 forwarders. The control's own sender and event data pass through unchanged.
        /// </summary>
        public void button4Lvl1_Click(object sender, EventArgs e)
        {
            if (button4Lvl1Click != null) button4Lvl1Click(sender, e);
        }
        public void button4Lvl2_Click(object sender, EventArgs e)
        {
            if (button4Lvl2Click != null) button4Lvl2Click(sender, e);
        }
        public void button4Lvl3_Click(object sender, EventArgs e)
        {
            if (button4Lvl3Click != null) button4Lvl3Click(sender, e);
        }
        public void button4Lvl4_Click(object sender, EventArgs e)
        {
            if (button4Lvl4Click != null) button4Lvl4Click(sender, e);
        }

        /// <summary>
        /// Column 5 forwarders, following the same null-checked relay pattern.
        /// </summary>
        public void button5Lvl1_Click(object sender, EventArgs e)
        {
            if (button5Lvl1Click != null) button5Lvl1Click(sender, e);
        }
        public void button5Lvl2_Click(object sender, EventArgs e)
        {
            if (button5Lvl2Click != null) button5Lvl2Click(sender, e);
        }
        public void button5Lvl3_Click(object sender, EventArgs e)
        {
            if (button5Lvl3Click != null) button5Lvl3Click(sender, e);
        }
        public void button5Lvl4_Click(object sender, EventArgs e)
        {
            if (button5Lvl4Click != null) button5Lvl4Click(sender, e);
        }

        /// <summary>
        /// Column 6, the last column. With these, all 24 grid buttons have a forwarder.
        /// </summary>
        public void button6Lvl1_Click(object sender, EventArgs e)
        {
            if (button6Lvl1Click != null) button6Lvl1Click(sender, e);
        }
        public void button6Lvl2_Click(object sender, EventArgs e)
        {
            if (button6Lvl2Click != null) button6Lvl2Click(sender, e);
        }
        public void button6Lvl3_Click(object sender, EventArgs e)
        {
            if (button6Lvl3Click != null) button6Lvl3Click(sender, e);
        }
        /// <summary>
        /// Button 6 on level 4, the last cell of the grid.
        /// </summary>
        public void button6Lvl4_Click(object sender, EventArgs e)
        {
            if (button6Lvl4Click != null) button6Lvl4Click(sender, e);
        }

        /// <summary>
        /// Caption properties for the grid buttons, one per button. Each setter writes only when
        /// the caption differs. For example, setting "Reset" on a button that already shows "Reset"
        /// makes the comparison false, and nothing is assigned.
        /// </summary>
        public string button1Lvl1_Text
        {
            get { return button1Lvl1.Text; }
            set
            {
                if (button1Lvl1.Text != value)
                {
                    button1Lvl1.Text = value;
                }
            }
        }

        /// <summary>
        /// The getter returns the control's current caption, so a value set earlier through this
        /// property is read back from the button itself and not from a cached copy.
        /// </summary>
        public string button1Lvl2_Text
        {
            get { return button1Lvl2.Text; }
            set
            {
                if (button1Lvl2.Text != value)
                {
                    button1Lvl2.Text = value;
                }
            }
        }

        public string button1Lvl3_Text
        {
            get { return button1Lvl3.Text; }
            set
            {
                if (button1Lvl3.Text != value)
                {
                    button1Lvl3.Text = value;
                }
            }
        }

        public string button1Lvl4_Text
        {
            get { return button1Lvl4.Text; }
            set
            {
                if (button1Lvl4.Text != value)
                {
                    button1Lvl4.Text = value;
                }
            }
        }

        /// <summary>
        /// Column 2 caption properties, ordered level 1 to 4 like the other columns.
        /// </summary>
        public string button2Lvl1_Text
        {
            get { return button2Lvl1.Text; }
            set
            {
                if (button2Lvl1.Text != value)
                {
                    button2Lvl1.Text = value;
                }
            }
        }

        public string button2Lvl2_Text
        {
            get { return button2Lvl2.Text; }
            set
            {
                if (button2Lvl2.Text != value)
                {
                    button2Lvl2.Text = value;
                }
            }
        }

        public string button2Lvl3_Text
        {
            get { return button2Lvl3.Text; }
            set
            {
                if (button2Lvl3.Text != value)
                {
                    button2Lvl3.Text = value;
                }
            }
        }

        public string button2Lvl4_Text
        {
            get { return button2Lvl4.Text; }
            set
            {
                if (button2Lvl4.Text != value)
                {
                    button2Lvl4.Text = value;
                }
            }
        }

        public string button3Lvl1_Text
        {
            get { return button3Lvl1.Text; }
            set
            {
                if (button3Lvl1.Text != value)
                {
                    button3Lvl1.Text = value;
                }
            }
        }

        public string button3Lvl2_Text
        {
            get { return button3Lvl2.Text; }
            set
            {
                if (button3Lvl2.Text != value)
                {
                    button3Lvl2.Text = value;
                }
            }
        }

        public string button3Lvl3_Text
        {
            get { return button3Lvl3.Text; }
            set
            {
                if (button3Lvl3.Text != value)
                {
                    button3Lvl3.Text = value;
                }
            }
        }

        public string button3Lvl4_Text
        {
            get { return button3Lvl4.Text; }
            set
            {
                if (button3Lvl4.Text != value)
                {
                    button3Lvl4.Text = value;
                }
            }
        }

        /// <summary>
        /// Column 4 caption properties. Button captions raise no relayed event when changed, so
        /// these setters cause no callbacks into the presenter.
        /// </summary>
        public string button4Lvl1_Text
        {
            get { return button4Lvl1.Text; }
            set
            {
                if (button4Lvl1.Text != value)
                {
                    button4Lvl1.Text = value;
                }
            }
        }

        public string button4Lvl2_Text
        {
            get { return button4Lvl2.Text; }
            set
            {
                if (button4Lvl2.Text != value)
                {
                    button4Lvl2.Text = value;
                }
            }
        }

        public string button4Lvl3_Text
        {
            get { return button4Lvl3.Text; }
            set
            {
                if (button4Lvl3.Text != value)
                {
                    button4Lvl3.Text = value;
                }
            }
        }
        public string button4Lvl4_Text
        {
            get { return button4Lvl4.Text; }
            set
            {
                if (button4Lvl4.Text != value)
                {
                    button4Lvl4.Text = value;
                }
            }
        }

        public string button5Lvl1_Text
        {
            get { return button5Lvl1.Text; }
            set
            {
                if (button5Lvl1.Text != value)
                {
                    button5Lvl1.Text = value;
                }
            }
        }

        public string button5Lvl2_Text
        {
            get { return button5Lvl2.Text; }
            set
            {
                if (button5Lvl2.Text != value)
                {
                    button5Lvl2.Text = value;
                }
            }
        }

        public string button5Lvl3_Text
        {
            get { return button5Lvl3.Text; }
            set
            {
                if (button5Lvl3.Text != value)
                {
                    button5Lvl3.Text = value;
                }
            }
        }

        public string button5Lvl4_Text
        {
            get { return button5Lvl4.Text; }
            set
            {
                if (button5Lvl4.Text != value)
                {
                    button5Lvl4.Text = value;
                }
            }
        }

        /// <summary>
        /// Column 6 caption properties, the end of the button text block.
        /// </summary>
        public string button6Lvl1_Text
        {
            get { return button6Lvl1.Text; }
            set
            {
                if (button6Lvl1.Text != value)
                {
                    button6Lvl1.Text = value;
                }
            }
        }

        public string button6Lvl2_Text
        {
            get { return button6Lvl2.Text; }
            set
            {
                if (button6Lvl2.Text != value)
                {
                    button6Lvl2.Text = value;
                }
            }
        }

        public string button6Lvl3_Text
        {
            get { return button6Lvl3.Text; }
            set
            {
                if (button6Lvl3.Text != value)
                {
                    button6Lvl3.Text = value;
                }
            }
        }

        public string button6Lvl4_Text
        {
            get { return button6Lvl4.Text; }
            set
            {
                if (button6Lvl4.Text != value)
                {
                    button6Lvl4.Text = value;
                }
            }
        }




        /// <summary>
        /// Name text box properties. A write that passes the guard changes Text, which fires
        /// TextChanged and so raises textBoxName1Lvl1TextChanged. A subscriber that writes back the
        /// same value stops there, because the guard makes no assignment.
        /// </summary>
        public string textBoxName1Lvl1_Text
        {
            get { return textBoxName1Lvl1.Text; }
            set
            {
                // The guard is what breaks an echo: if a TextChanged subscriber writes back the
                // text it just read, the values match and no further TextChanged is produced.
                if (textBoxName1Lvl1.Text != value)
                {
                    textBoxName1Lvl1.Text = value;
                }
            }
        }

        public string textBoxName1Lvl2_Text
        {
            get { return textBoxName1Lvl2.Text; }
            set
            {
                if (textBoxName1Lvl2.Text != value)
                {
                    textBoxName1Lvl2.Text = value;
                }
            }
        }

        public string textBoxName1Lvl3_Text
        {
            get { return textBoxName1Lvl3.Text; }
            set
            {
                if (textBoxName1Lvl3.Text != value)
                {
                    textBoxName1Lvl3.Text = value;
                }
            }
        }

        public string textBoxName1Lvl4_Text
        {
            get { return textBoxName1Lvl4.Text; }
            set
            {
                if (textBoxName1Lvl4.Text != value)
                {
                    textBoxName1Lvl4.Text = value;
                }
            }
        }

        /// <summary>
        /// Column 2 name properties. A write through any of these raises the matching textBoxName
        /// event before the setter returns.
        /// </summary>
        public string textBoxName2Lvl1_Text
        {
            get { return textBoxName2Lvl1.Text; }
            set
            {
                if (textBoxName2Lvl1.Text != value)
                {
                    textBoxName2Lvl1.Text = value;
                }
            }
        }

        public string textBoxName2Lvl2_Text
        {
            get { return textBoxName2Lvl2.Text; }
            set
            {
                if (textBoxName2Lvl2.Text != value)
                {
                    textBoxName2Lvl2.Text = value;
                }
            }
        }

        public string textBoxName2Lvl3_Text
        {
            get { return textBoxName2Lvl3.Text; }
            set
            {
                if (textBoxName2Lvl3.Text != value)
                {
                    textBoxName2Lvl3.Text = value;
                }
            }
        }

        public string textBoxName2Lvl4_Text
        {
            get { return textBoxName2Lvl4.Text; }
            set
            {
                if (textBoxName2Lvl4.Text != value)
                {
                    textBoxName2Lvl4.Text = value;
                }
            }
        }

        public string textBoxName3Lvl1_Text
        {
            get { return textBoxName3Lvl1.Text; }
            set
            {
                if (textBoxName3Lvl1.Text != value)
                {
                    textBoxName3Lvl1.Text = value;
                }
            }
        }

        public string textBoxName3Lvl2_Text
        {
            get { return textBoxName3Lvl2.Text; }
            set
            {
                if (textBoxName3Lvl2.Text != value)
                {
                    textBoxName3Lvl2.Text = value;
                }
            }
        }

        public string textBoxName3Lvl3_Text
        {
            get { return textBoxName3Lvl3.Text; }
            set
            {
                if (textBoxName3Lvl3.Text != value)
                {
                    textBoxName3Lvl3.Text = value;
                }
            }
        }

        public string textBoxName3Lvl4_Text
        {
            get { return textBoxName3Lvl4.Text; }
            set
            {
                if (textBoxName3Lvl4.Text != value)
                {
                    textBoxName3Lvl4.Text = value;
                }
            }
        }

        /// <summary>
        /// Column 4 name properties, same guard-then-write pattern.
        /// </summary>
        public string textBoxName4Lvl1_Text
        {
            get { return textBoxName4Lvl1.Text; }
            set
            {
                if (textBoxName4Lvl1.Text != value)
                {
                    textBoxName4Lvl1.Text = value;
                }
            }
        }

        public string textBoxName4Lvl2_Text
        {
            get { return textBoxName4Lvl2.Text; }
            set
            {
                if (textBoxName4Lvl2.Text != value)
                {
                    textBoxName4Lvl2.Text = value;
                }
            }
        }

        public string textBoxName4Lvl3_Text
        {
            get { return textBoxName4Lvl3.Text; }
            set
            {
                if (textBoxName4Lvl3.Text != value)
                {
                    textBoxName4Lvl3.Text = value;
                }
            }
        }
        public string textBoxName4Lvl4_Text
        {
            get { return textBoxName4Lvl4.Text; }
            set
            {
                if (textBoxName4Lvl4.Text != value)
                {
                    textBoxName4Lvl4.Text = value;
                }
            }
        }

        public string textBoxName5Lvl1_Text
        {
            get { return textBoxName5Lvl1.Text; }
            set
            {
                if (textBoxName5Lvl1.Text != value)
                {
                    textBoxName5Lvl1.Text = value;
                }
            }
        }

        public string textBoxName5Lvl2_Text
        {
            get { return textBoxName5Lvl2.Text; }
            set
            {
                if (textBoxName5Lvl2.Text != value)
                {
                    textBoxName5Lvl2.Text = value;
                }
            }
        }

        public string textBoxName5Lvl3_Text
        {
            get { return textBoxName5Lvl3.Text; }
            set
            {
                if (textBoxName5Lvl3.Text != value)
                {
                    textBoxName5Lvl3.Text = value;
                }
            }
        }

        public string textBoxName5Lvl4_Text
        {
            get { return textBoxName5Lvl4.Text; }
            set
            {
                if (textBoxName5Lvl4.Text != value)
                {
                    textBoxName5Lvl4.Text = value;
                }
            }
        }

        /// <summary>
        /// Column 6 name properties, the last of the 24.
        /// </summary>
        public string textBoxName6Lvl1_Text
        {
            get { return textBoxName6Lvl1.Text; }
            set
            {
                if (textBoxName6Lvl1.Text != value)
                {
                    textBoxName6Lvl1.Text = value;
                }
            }
        }

        public string textBoxName6Lvl2_Text
        {
            get { return textBoxName6Lvl2.Text; }
            set
            {
                if (textBoxName6Lvl2.Text != value)
                {
                    textBoxName6Lvl2.Text = value;
                }
            }
        }

        public string textBoxName6Lvl3_Text
        {
            get { return textBoxName6Lvl3.Text; }
            set
            {
                if (textBoxName6Lvl3.Text != value)
                {
                    textBoxName6Lvl3.Text = value;
                }
            }
        }

        public string textBoxName6Lvl4_Text
        {
            get { return textBoxName6Lvl4.Text; }
            set
            {
                if (textBoxName6Lvl4.Text != value)
                {
                    textBoxName6Lvl4.Text = value;
                }
            }
        }





        /// <summary>
        /// Value text box properties, paired one to one with the name boxes by their XLvlY suffix.
        /// A changed write raises the matching textBoxValue event through the TextChanged wiring in
        /// the constructor.
        /// </summary>
        public string textBoxValue1Lvl1_Text
        {
            get { return textBoxValue1Lvl1.Text; }
            set
            {
                // Skips the write on equal text, so a presenter restoring saved values does not
                // raise change events for boxes that already hold them.
                if (textBoxValue1Lvl1.Text != value)
                {
                    textBoxValue1Lvl1.Text = value;
                }
            }
        }

        public string textBoxValue1Lvl2_Text
        {
            get { return textBoxValue1Lvl2.Text; }
            set
            {
                if (textBoxValue1Lvl2.Text != value)
                {
                    textBoxValue1Lvl2.Text = value;
                }
            }
        }

        public string textBoxValue1Lvl3_Text
        {
            get { return textBoxValue1Lvl3.Text; }
            set
            {
                if (textBoxValue1Lvl3.Text != value)
                {
                    textBoxValue1Lvl3.Text = value;
                }
            }
        }

        public string textBoxValue1Lvl4_Text
        {
            get { return textBoxValue1Lvl4.Text; }
            set
            {
                if (textBoxValue1Lvl4.Text != value)
                {
                    textBoxValue1Lvl4.Text = value;
                }
            }
        }

        /// <summary>
        /// Column 2 value properties.
        /// </summary>
        public string textBoxValue2Lvl1_Text
        {
            get { return textBoxValue2Lvl1.Text; }
            set
            {
                if (textBoxValue2Lvl1.Text != value)
                {
                    textBoxValue2Lvl1.Text = value;
                }
            }
        }

        public string textBoxValue2Lvl2_Text
        {
            get { return textBoxValue2Lvl2.Text; }
            set
            {
                if (textBoxValue2Lvl2.Text != value)
                {
                    textBoxValue2Lvl2.Text = value;
                }
            }
        }

        public string textBoxValue2Lvl3_Text
        {
            get { return textBoxValue2Lvl3.Text; }
            set
            {
                if (textBoxValue2Lvl3.Text != value)
                {
                    textBoxValue2Lvl3.Text = value;
                }
            }
        }

        public string textBoxValue2Lvl4_Text
        {
            get { return textBoxValue2Lvl4.Text; }
            set
            {
                if (textBoxValue2Lvl4.Text != value)
                {
                    textBoxValue2Lvl4.Text = value;
                }
            }
        }

        public string textBoxValue3Lvl1_Text
        {
            get { return textBoxValue3Lvl1.Text; }
            set
            {
                if (textBoxValue3Lvl1.Text != value)
                {
                    textBoxValue3Lvl1.Text = value;
                }
            }
        }

        public string textBoxValue3Lvl2_Text
        {
            get { return textBoxValue3Lvl2.Text; }
            set
            {
                if (textBoxValue3Lvl2.Text != value)
                {
                    textBoxValue3Lvl2.Text = value;
                }
            }
        }

        public string textBoxValue3Lvl3_Text
        {
            get { return textBoxValue3Lvl3.Text; }
            set
            {
                if (textBoxValue3Lvl3.Text != value)
                {
                    textBoxValue3Lvl3.Text = value;
                }
            }
        }

        public string textBoxValue3Lvl4_Text
        {
            get { return textBoxValue3Lvl4.Text; }
            set
            {
                if (textBoxValue3Lvl4.Text != value)
                {
                    textBoxValue3Lvl4.Text = value;
                }
            }
        }

        /// <summary>
        /// Column 4 value properties. Text is stored exactly as given, and any parsing of the value
        /// is left to the reader.
        /// </summary>
        public string textBoxValue4Lvl1_Text
        {
            get { return textBoxValue4Lvl1.Text; }
            set
            {
                if (textBoxValue4Lvl1.Text != value)
                {
                    textBoxValue4Lvl1.Text = value;
                }
            }
        }

        public string textBoxValue4Lvl2_Text
        {
            get { return textBoxValue4Lvl2.Text; }
            set
            {
                if (textBoxValue4Lvl2.Text != value)
                {
                    textBoxValue4Lvl2.Text = value;
                }
            }
        }

        public string textBoxValue4Lvl3_Text
        {
            get { return textBoxValue4Lvl3.Text; }
            set
            {
                if (textBoxValue4Lvl3.Text != value)
                {
                    textBoxValue4Lvl3.Text = value;
                }
            }
        }

        public string textBoxValue4Lvl4_Text
        {
            get { return textBoxValue4Lvl4.Text; }
            set
            {
                if (textBoxValue4Lvl4.Text != value)
                {
                    textBoxValue4Lvl4.Text = value;
                }
            }
        }
        public string textBoxValue5Lvl1_Text
        {
            get { return textBoxValue5Lvl1.Text; }
            set
            {
                if (textBoxValue5Lvl1.Text != value)
                {
                    textBoxValue5Lvl1.Text = value;
                }
            }
        }

        public string textBoxValue5Lvl2_Text
        {
            get { return textBoxValue5Lvl2.Text; }
            set
            {
                if (textBoxValue5Lvl2.Text != value)
                {
                    textBoxValue5Lvl2.Text = value;
                }
            }
        }

        public string textBoxValue5Lvl3_Text
        {
            get { return textBoxValue5Lvl3.Text; }
            set
            {
                if (textBoxValue5Lvl3.Text != value)
                {
                    textBoxValue5Lvl3.Text = value;
                }
            }
        }
        public string textBoxValue5Lvl4_Text
        {
            get { return textBoxValue5Lvl4.Text; }
            set
            {
                if (textBoxValue5Lvl4.Text != value)
                {
                    textBoxValue5Lvl4.Text = value;
                }
            }
        }

        /// <summary>
        /// Column 6 value properties, ending the value block.
        /// </summary>
        public string textBoxValue6Lvl1_Text
        {
            get { return textBoxValue6Lvl1.Text; }
            set
            {
                if (textBoxValue6Lvl1.Text != value)
                {
                    textBoxValue6Lvl1.Text = value;
                }
            }
        }

        public string textBoxValue6Lvl2_Text
        {
            get { return textBoxValue6Lvl2.Text; }
            set
            {
                if (textBoxValue6Lvl2.Text != value)
                {
                    textBoxValue6Lvl2.Text = value;
                }
            }
        }

        public string textBoxValue6Lvl3_Text
        {
            get { return textBoxValue6Lvl3.Text; }
            set
            {
                if (textBoxValue6Lvl3.Text != value)
                {
                    textBoxValue6Lvl3.Text = value;
                }
            }
        }

        public string textBoxValue6Lvl4_Text
        {
            get { return textBoxValue6Lvl4.Text; }
            set
            {
                if (textBoxValue6Lvl4.Text != value)
                {
                    textBoxValue6Lvl4.Text = value;
                }
            }
        }


        /// <summary>
        /// Name box relays. They are public, so calling one directly raises the event without any
        /// change to the text.
        /// </summary>
        public void textBoxName1Lvl1_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName1Lvl1TextChanged != null) textBoxName1Lvl1TextChanged(sender, e);
        }
        public void textBoxName1Lvl2_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName1Lvl2TextChanged != null) textBoxName1Lvl2TextChanged(sender, e);
        }
        public void textBoxName1Lvl3_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName1Lvl3TextChanged != null) textBoxName1Lvl3TextChanged(sender, e);
        }
        public void textBoxName1Lvl4_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName1Lvl4TextChanged != null) textBoxName1Lvl4TextChanged(sender, e);
        }


        /// <summary>
        /// Column 2 name relays, one for each level.
        /// </summary>
        public void textBoxName2Lvl1_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName2Lvl1TextChanged != null) textBoxName2Lvl1TextChanged(sender, e);
        }
        public void textBoxName2Lvl2_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName2Lvl2TextChanged != null) textBoxName2Lvl2TextChanged(sender, e);
        }
        public void textBoxName2Lvl3_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName2Lvl3TextChanged != null) textBoxName2Lvl3TextChanged(sender, e);
        }
        public void textBoxName2Lvl4_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName2Lvl4TextChanged != null) textBoxName2Lvl4TextChanged(sender, e);
        }


        public void textBoxName3Lvl1_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName3Lvl1TextChanged != null) textBoxName3Lvl1TextChanged(sender, e);
        }
        public void textBoxName3Lvl2_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName3Lvl2TextChanged != null) textBoxName3Lvl2TextChanged(sender, e);
        }
        public void textBoxName3Lvl3_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName3Lvl3TextChanged != null) textBoxName3Lvl3TextChanged(sender, e);
        }
        public void textBoxName3Lvl4_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName3Lvl4TextChanged != null) textBoxName3Lvl4TextChanged(sender, e);
        }


        /// <summary>
        /// Column 4 name relays. Sender is the text box, so a subscriber can read the new text from
        /// it directly.
        /// </summary>
        public void textBoxName4Lvl1_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName4Lvl1TextChanged != null) textBoxName4Lvl1TextChanged(sender, e);
        }
        public void textBoxName4Lvl2_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName4Lvl2TextChanged != null) textBoxName4Lvl2TextChanged(sender, e);
        }
        public void textBoxName4Lvl3_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName4Lvl3TextChanged != null) textBoxName4Lvl3TextChanged(sender, e);
        }
        public void textBoxName4Lvl4_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName4Lvl4TextChanged != null) textBoxName4Lvl4TextChanged(sender, e);
        }


        public void textBoxName5Lvl1_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName5Lvl1TextChanged != null) textBoxName5Lvl1TextChanged(sender, e);
        }
        public void textBoxName5Lvl2_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName5Lvl2TextChanged != null) textBoxName5Lvl2TextChanged(sender, e);
        }
        public void textBoxName5Lvl3_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName5Lvl3TextChanged != null) textBoxName5Lvl3TextChanged(sender, e);
        }
        public void textBoxName5Lvl4_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName5Lvl4TextChanged != null) textBoxName5Lvl4TextChanged(sender, e);
        }


        /// <summary>
        /// Column 6 name relays.
        /// </summary>
        public void textBoxName6Lvl1_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName6Lvl1TextChanged != null) textBoxName6Lvl1TextChanged(sender, e);
        }
        public void textBoxName6Lvl2_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName6Lvl2TextChanged != null) textBoxName6Lvl2TextChanged(sender, e);
        }
        public void textBoxName6Lvl3_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName6Lvl3TextChanged != null) textBoxName6Lvl3TextChanged(sender, e);
        }
        public void textBoxName6Lvl4_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName6Lvl4TextChanged != null) textBoxName6Lvl4TextChanged(sender, e);
        }
        /// <summary>
        /// Value box relays, wired in the constructor to the 24 value boxes and following the same
        /// null-checked pattern as the name relays.
        /// </summary>
        public void textBoxValue1Lvl1_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue1Lvl1TextChanged != null) textBoxValue1Lvl1TextChanged(sender, e);
        }
        public void textBoxValue1Lvl2_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue1Lvl2TextChanged != null) textBoxValue1Lvl2TextChanged(sender, e);
        }
        public void textBoxValue1Lvl3_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue1Lvl3TextChanged != null) textBoxValue1Lvl3TextChanged(sender, e);
        }
        public void textBoxValue1Lvl4_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue1Lvl4TextChanged != null) textBoxValue1Lvl4TextChanged(sender, e);
        }
        public void textBoxValue2Lvl1_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue2Lvl1TextChanged != null) textBoxValue2Lvl1TextChanged(sender, e);
        }
        public void textBoxValue2Lvl2_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue2Lvl2TextChanged != null) textBoxValue2Lvl2TextChanged(sender, e);
        }
        public void textBoxValue2Lvl3_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue2Lvl3TextChanged != null) textBoxValue2Lvl3TextChanged(sender, e);
        }
        public void textBoxValue2Lvl4_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue2Lvl4TextChanged != null) textBoxValue2Lvl4TextChanged(sender, e);
        }
        /// <summary>
        /// Column 3 value relays.
        /// </summary>
        public void textBoxValue3Lvl1_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue3Lvl1TextChanged != null) textBoxValue3Lvl1TextChanged(sender, e);
        }
        public void textBoxValue3Lvl2_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue3Lvl2TextChanged != null) textBoxValue3Lvl2TextChanged(sender, e);
        }
        public void textBoxValue3Lvl3_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue3Lvl3TextChanged != null) textBoxValue3Lvl3TextChanged(sender, e);
        }
        public void textBoxValue3Lvl4_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue3Lvl4TextChanged != null) textBoxValue3Lvl4TextChanged(sender, e);
        }
        public void textBoxValue4Lvl1_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue4Lvl1TextChanged != null) textBoxValue4Lvl1TextChanged(sender, e);
        }
        public void textBoxValue4Lvl2_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue4Lvl2TextChanged != null) textBoxValue4Lvl2TextChanged(sender, e);
        }
        public void textBoxValue4Lvl3_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue4Lvl3TextChanged != null) textBoxValue4Lvl3TextChanged(sender, e);
        }
        public void textBoxValue4Lvl4_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue4Lvl4TextChanged != null) textBoxValue4Lvl4TextChanged(sender, e);
        }
        /// <summary>
        /// Column 5 value relays.
        /// </summary>
        public void textBoxValue5Lvl1_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue5Lvl1TextChanged != null) textBoxValue5Lvl1TextChanged(sender, e);
        }
        public void textBoxValue5Lvl2_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue5Lvl2TextChanged != null) textBoxValue5Lvl2TextChanged(sender, e);
        }
        public void textBoxValue5Lvl3_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue5Lvl3TextChanged != null) textBoxValue5Lvl3TextChanged(sender, e);
        }
        public void textBoxValue5Lvl4_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue5Lvl4TextChanged != null) textBoxValue5Lvl4TextChanged(sender, e);
        }
        /// <summary>
        /// Column 6 value relays, the last forwarders in the grid.
        /// </summary>
        public void textBoxValue6Lvl1_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue6Lvl1TextChanged != null) textBoxValue6Lvl1TextChanged(sender, e);
        }
        public void textBoxValue6Lvl2_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue6Lvl2TextChanged != null) textBoxValue6Lvl2TextChanged(sender, e);
        }
        public void textBoxValue6Lvl3_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue6Lvl3TextChanged != null) textBoxValue6Lvl3TextChanged(sender, e);
        }
        public void textBoxValue6Lvl4_TextChanged(object sender, EventArgs e)
        {
            if (textBoxValue6Lvl4TextChanged != null) textBoxValue6Lvl4TextChanged(sender, e);
        }




        /// <summary>
        /// Check state of the JShow box. The setter can be called from any thread; when called from
        /// a thread other than the one that owns the control, it hands the assignment to the UI
        /// thread.
        /// </summary>
        public bool checkBoxJShowUpdateEnabled_Checked
        {
            get { return checkBoxJShowUpdateEnabled.Checked; }
            set
            {
                // True when the calling thread is not the one that created the control's handle,
                // for example a serial data thread.
                if (InvokeRequired)
                {
                    // Wraps the private update method in the shared delegate type, so Invoke can
                    // run it with a bool argument on the UI thread.
                    MyBoolDelegate x = new MyBoolDelegate(UpdateJShowCheckBox);
                    // Invoke is synchronous: the caller blocks until the UI thread has applied the
                    // value, so the new state is in place when the setter returns.
                    Invoke(x, new object[] { value });
                }
                else
                {
                    // Already on the UI thread, so the value is assigned directly. Setting Checked
                    // does not raise the relayed Click event.
                    checkBoxJShowUpdateEnabled.Checked = value;
                }
            }
        }
        /// <summary>
        /// This function exists to allow multithreaded updates to the form
        /// </summary>
        /// <param name="str">checked state to apply to the check box</param>
        private void UpdateJShowCheckBox(bool str)
        {
            // Runs on the UI thread through Invoke, so this direct assignment is the cross-thread
            // path of the JShow setter.
            checkBoxJShowUpdateEnabled.Checked = str;
        }
        /// <summary>
        /// Delegate type shared by both check-box update methods. Its single bool parameter matches
        /// the one-element argument array passed to Invoke.
        /// </summary>
        delegate void MyBoolDelegate(bool str);

        /// <summary>
        /// Check state of the verbose terminal box, marshalled in the same way as the JShow
        /// property.
        /// </summary>
        public bool checkBoxVerboseTerminalEnabled_Checked
        {
            get { return checkBoxVerboseTerminalEnabled.Checked; }
            set
            {
                // Same thread test as the JShow setter. A call from a background thread goes
                // through Invoke, and a call from the UI thread writes directly.
                if (InvokeRequired)
                {
                    MyBoolDelegate x = new MyBoolDelegate(UpdateTerminalCheckBox);
                    // Blocks the calling thread until UpdateTerminalCheckBox has run on the UI
                    // thread.
                    Invoke(x, new object[] { value });
                }
                else
                {
                    // Direct write on the UI thread. A value equal to the current state leaves the
                    // box unchanged.
                    checkBoxVerboseTerminalEnabled.Checked = value;
                }
            }
        }
        /// <summary>
        /// This function exists to allow multithreaded updates to the form
        /// </summary>
        /// <param name="str">checked state to apply to the check box</param>
        private void UpdateTerminalCheckBox(bool str)
        {
            // The UI-thread half of the verbose terminal setter, reached only through Invoke.
            checkBoxVerboseTerminalEnabled.Checked = str;
        }

    }
}
