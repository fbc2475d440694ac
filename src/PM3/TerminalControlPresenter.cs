/*
 * Runs a terminal panel. It sends text from a command combo box, or from any of 24 hot-key
 * buttons, as lines to the view's serial stream. A 200 ms Windows Forms timer copies the terminal
 * buffer held by the shared GPSDatabase into a text box, unless the shared pause flag is set. Two
 * checkboxes stay in two-way sync with two database flags. Hot-key names and values are kept in
 * the HotKeyRegistryHandler singleton, six slots on each of four levels; the constructor seeds the
 * view from it, and TextChanged handlers write edits back. ControlDisposed removes the database
 * subscriptions and releases the timer.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace PM3
{
    /// <summary>
    /// Holds no terminal or hot-key data of its own; the two singletons keep it, and the presenter
    /// only moves values between them and the view in response to events.
    /// </summary>
    public class TerminalControlPresenter
    {
        /// <summary>
        /// Shared singleton that holds the terminal buffer, the pause flag and the two checkbox
        /// flags, and raises change events. Because it outlives any one view, its subscriptions
        /// here must be undone in view_ControlDisposed.
        /// </summary>
        private CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;
        /// <summary>
        /// Singleton store for the 24 hot-key names and values. The constructor reads it into the
        /// text boxes, the TextChanged handlers write back to it, and the click handlers read it at
        /// click time.
        /// </summary>
        private HotKeyRegistryHandler hotKeys = HotKeyRegistryHandler.Instance;
        /// <summary>
        /// Assigned once in the constructor and never replaced; every handler reaches the UI only
        /// through this interface.
        /// </summary>
        private ITerminalControlView view;

        /// <summary>
        /// A Windows Forms timer raises Tick on the thread that runs the message loop, so
        /// timer1_Tick can set view text without marshalling.
        /// </summary>
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        /// <summary>
        /// Read by timer1_Tick on every tick. view_ControlDisposed clears it, so a tick that is
        /// already queued when the view goes away does no work.
        /// </summary>
        private bool TimerEnabled;

        /// <summary>
        /// Starts false, so the first timer tick clears the database's terminal buffer exactly once
        /// for each presenter; later ticks only copy the buffer.
        /// </summary>
        private bool ClearedTerminalData;

        /// <summary>
        /// Order matters in this constructor. Stored hot-key texts go into the view before any
        /// TextChanged handler is attached. The handlers are then called by hand to sync button
        /// labels and the registry. Only after that are the TextChanged events subscribed.
        /// </summary>
        public TerminalControlPresenter(ITerminalControlView View)
        {
            // Every later handler depends on this reference, so it is set before any event is
            // wired.
            view = View;

            // The disposed handler is attached before the database subscriptions below, so every
            // database subscription made here has a matching removal.
            this.view.ControlDisposed += new EventHandler(view_ControlDisposed);

            // Typed commands and hot keys both reach the serial stream through OnWriteLine.
            this.view.buttonCommandSendClick += new EventHandler(view_buttonCommandSendClick);
            // Pausing only stops the text box refresh in timer1_Tick; the shared flag lives in db.
            this.view.buttonTerminalPauseClick += new EventHandler(view_buttonTerminalPauseClick);

            // When the view has loaded, the two database flags are copied into the checkboxes; see
            // view_ControlLoaded.
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            // Checkbox clicks push the view state into db; the two db subscriptions below carry
            // changes the other way.
            view.checkBoxJShowUpdateEnabledClick += new EventHandler(view_checkBoxJShowUpdateEnabledClick);
            view.checkBoxVerboseTerminalEnabledClick += new EventHandler(view_checkBoxVerboseTerminalEnabledClick);
            // These keep the checkboxes in step when the flags change elsewhere. Since db is a
            // singleton, it holds a reference to this presenter until view_ControlDisposed removes
            // the handlers.
            db.JshowMessagesUpdateEnabledChanged += new EventHandler(db_JshowMessagesUpdateEnabledChanged);
            db.VerboseTerminalEnabledChanged += new EventHandler(db_VerboseTerminalEnabledChanged);

            // HotKeys

            view.textBoxName1Lvl1_Text = hotKeys.HotKeyName1Lvl1;
            view.textBoxName2Lvl1_Text = hotKeys.HotKeyName2Lvl1;
            view.textBoxName3Lvl1_Text = hotKeys.HotKeyName3Lvl1;
            view.textBoxName4Lvl1_Text = hotKeys.HotKeyName4Lvl1;
            view.textBoxName5Lvl1_Text = hotKeys.HotKeyName5Lvl1;
            view.textBoxName6Lvl1_Text = hotKeys.HotKeyName6Lvl1;

            // Level 2 names. The same pattern repeats for levels 3 and 4, and then for the values;
            // each property name puts the slot number first and the level last.
            view.textBoxName1Lvl2_Text = hotKeys.HotKeyName1Lvl2;
            view.textBoxName2Lvl2_Text = hotKeys.HotKeyName2Lvl2;
            view.textBoxName3Lvl2_Text = hotKeys.HotKeyName3Lvl2;
            view.textBoxName4Lvl2_Text = hotKeys.HotKeyName4Lvl2;
            view.textBoxName5Lvl2_Text = hotKeys.HotKeyName5Lvl2;
            view.textBoxName6Lvl2_Text = hotKeys.HotKeyName6Lvl2;

            view.textBoxName1Lvl3_Text = hotKeys.HotKeyName1Lvl3;
            view.textBoxName2Lvl3_Text = hotKeys.HotKeyName2Lvl3;
            view.textBoxName3Lvl3_Text = hotKeys.HotKeyName3Lvl3;
            view.textBoxName4Lvl3_Text = hotKeys.HotKeyName4Lvl3;
            view.textBoxName5Lvl3_Text = hotKeys.HotKeyName5Lvl3;
            view.textBoxName6Lvl3_Text = hotKeys.HotKeyName6Lvl3;

            view.textBoxName1Lvl4_Text = hotKeys.HotKeyName1Lvl4;
            view.textBoxName2Lvl4_Text = hotKeys.HotKeyName2Lvl4;
            view.textBoxName3Lvl4_Text = hotKeys.HotKeyName3Lvl4;
            view.textBoxName4Lvl4_Text = hotKeys.HotKeyName4Lvl4;
            view.textBoxName5Lvl4_Text = hotKeys.HotKeyName5Lvl4;
            view.textBoxName6Lvl4_Text = hotKeys.HotKeyName6Lvl4;


            // Values are the strings written to the serial stream when the matching button is
            // clicked. No TextChanged handler is attached yet, so these assignments only fill the
            // boxes.
            view.textBoxValue1Lvl1_Text = hotKeys.HotKeyValue1Lvl1;
            view.textBoxValue2Lvl1_Text = hotKeys.HotKeyValue2Lvl1;
            view.textBoxValue3Lvl1_Text = hotKeys.HotKeyValue3Lvl1;
            view.textBoxValue4Lvl1_Text = hotKeys.HotKeyValue4Lvl1;
            view.textBoxValue5Lvl1_Text = hotKeys.HotKeyValue5Lvl1;
            view.textBoxValue6Lvl1_Text = hotKeys.HotKeyValue6Lvl1;

            view.textBoxValue1Lvl2_Text = hotKeys.HotKeyValue1Lvl2;
            view.textBoxValue2Lvl2_Text = hotKeys.HotKeyValue2Lvl2;
            view.textBoxValue3Lvl2_Text = hotKeys.HotKeyValue3Lvl2;
            view.textBoxValue4Lvl2_Text = hotKeys.HotKeyValue4Lvl2;
            view.textBoxValue5Lvl2_Text = hotKeys.HotKeyValue5Lvl2;
            view.textBoxValue6Lvl2_Text = hotKeys.HotKeyValue6Lvl2;

            view.textBoxValue1Lvl3_Text = hotKeys.HotKeyValue1Lvl3;
            view.textBoxValue2Lvl3_Text = hotKeys.HotKeyValue2Lvl3;
            view.textBoxValue3Lvl3_Text = hotKeys.HotKeyValue3Lvl3;
            view.textBoxValue4Lvl3_Text = hotKeys.HotKeyValue4Lvl3;
            view.textBoxValue5Lvl3_Text = hotKeys.HotKeyValue5Lvl3;
            view.textBoxValue6Lvl3_Text = hotKeys.HotKeyValue6Lvl3;

            view.textBoxValue1Lvl4_Text = hotKeys.HotKeyValue1Lvl4;
            view.textBoxValue2Lvl4_Text = hotKeys.HotKeyValue2Lvl4;
            view.textBoxValue3Lvl4_Text = hotKeys.HotKeyValue3Lvl4;
            view.textBoxValue4Lvl4_Text = hotKeys.HotKeyValue4Lvl4;
            view.textBoxValue5Lvl4_Text = hotKeys.HotKeyValue5Lvl4;
            view.textBoxValue6Lvl4_Text = hotKeys.HotKeyValue6Lvl4;

            // Update preview buttons with names
            view_textBoxName1Lvl1TextChanged(null, null);
            // Each name handler, called with null sender and args, copies its box text to the
            // button label and writes it back to the registry. Without these calls the button
            // labels would not show the stored names until a box was edited.
            view_textBoxName2Lvl1TextChanged(null, null);
            view_textBoxName3Lvl1TextChanged(null, null);
            view_textBoxName4Lvl1TextChanged(null, null);
            view_textBoxName5Lvl1TextChanged(null, null);
            view_textBoxName6Lvl1TextChanged(null, null);

            view_textBoxName1Lvl2TextChanged(null, null);
            view_textBoxName2Lvl2TextChanged(null, null);
            view_textBoxName3Lvl2TextChanged(null, null);
            view_textBoxName4Lvl2TextChanged(null, null);
            view_textBoxName5Lvl2TextChanged(null, null);
            view_textBoxName6Lvl2TextChanged(null, null);

            view_textBoxName1Lvl3TextChanged(null, null);
            view_textBoxName2Lvl3TextChanged(null, null);
            view_textBoxName3Lvl3TextChanged(null, null);
            view_textBoxName4Lvl3TextChanged(null, null);
            view_textBoxName5Lvl3TextChanged(null, null);
            view_textBoxName6Lvl3TextChanged(null, null);

            view_textBoxName1Lvl4TextChanged(null, null);
            view_textBoxName2Lvl4TextChanged(null, null);
            view_textBoxName3Lvl4TextChanged(null, null);
            view_textBoxName4Lvl4TextChanged(null, null);
            view_textBoxName5Lvl4TextChanged(null, null);
            view_textBoxName6Lvl4TextChanged(null, null);


            // The value handlers never touch the view. Called here, they only write each box's
            // current text back into the registry, so the registry and the boxes agree before any
            // click reads them.
            view_textBoxValue1Lvl1TextChanged(null, null);
            view_textBoxValue2Lvl1TextChanged(null, null);
            view_textBoxValue3Lvl1TextChanged(null, null);
            view_textBoxValue4Lvl1TextChanged(null, null);
            view_textBoxValue5Lvl1TextChanged(null, null);
            view_textBoxValue6Lvl1TextChanged(null, null);

            view_textBoxValue1Lvl2TextChanged(null, null);
            view_textBoxValue2Lvl2TextChanged(null, null);
            view_textBoxValue3Lvl2TextChanged(null, null);
            view_textBoxValue4Lvl2TextChanged(null, null);
            view_textBoxValue5Lvl2TextChanged(null, null);
            view_textBoxValue6Lvl2TextChanged(null, null);

            view_textBoxValue1Lvl3TextChanged(null, null);
            view_textBoxValue2Lvl3TextChanged(null, null);
            view_textBoxValue3Lvl3TextChanged(null, null);
            view_textBoxValue4Lvl3TextChanged(null, null);
            view_textBoxValue5Lvl3TextChanged(null, null);
            view_textBoxValue6Lvl3TextChanged(null, null);

            view_textBoxValue1Lvl4TextChanged(null, null);
            view_textBoxValue2Lvl4TextChanged(null, null);
            view_textBoxValue3Lvl4TextChanged(null, null);
            view_textBoxValue4Lvl4TextChanged(null, null);
            view_textBoxValue5Lvl4TextChanged(null, null);
            view_textBoxValue6Lvl4TextChanged(null, null);


            // Button clicks are wired once the registry and the boxes agree, so the first click
            // already reads a synced value.
            view.button1Lvl1Click += new EventHandler(view_button1Lvl1Click);
            view.button2Lvl1Click += new EventHandler(view_button2Lvl1Click);
            view.button3Lvl1Click += new EventHandler(view_button3Lvl1Click);
            view.button4Lvl1Click += new EventHandler(view_button4Lvl1Click);
            view.button5Lvl1Click += new EventHandler(view_button5Lvl1Click);
            view.button6Lvl1Click += new EventHandler(view_button6Lvl1Click);

            view.button1Lvl2Click += new EventHandler(view_button1Lvl2Click);
            view.button2Lvl2Click += new EventHandler(view_button2Lvl2Click);
            view.button3Lvl2Click += new EventHandler(view_button3Lvl2Click);
            view.button4Lvl2Click += new EventHandler(view_button4Lvl2Click);
            view.button5Lvl2Click += new EventHandler(view_button5Lvl2Click);
            view.button6Lvl2Click += new EventHandler(view_button6Lvl2Click);

            view.button1Lvl3Click += new EventHandler(view_button1Lvl3Click);
            view.button2Lvl3Click += new EventHandler(view_button2Lvl3Click);
            view.button3Lvl3Click += new EventHandler(view_button3Lvl3Click);
            view.button4Lvl3Click += new EventHandler(view_button4Lvl3Click);
            view.button5Lvl3Click += new EventHandler(view_button5Lvl3Click);
            view.button6Lvl3Click += new EventHandler(view_button6Lvl3Click);

            view.button1Lvl4Click += new EventHandler(view_button1Lvl4Click);
            view.button2Lvl4Click += new EventHandler(view_button2Lvl4Click);
            view.button3Lvl4Click += new EventHandler(view_button3Lvl4Click);
            view.button4Lvl4Click += new EventHandler(view_button4Lvl4Click);
            view.button5Lvl4Click += new EventHandler(view_button5Lvl4Click);
            view.button6Lvl4Click += new EventHandler(view_button6Lvl4Click);


            // Subscribed last, so the assignments above do not fire these handlers. From here on,
            // each edit of a name box updates its button label and the registry at once.
            view.textBoxName1Lvl1TextChanged += new EventHandler(view_textBoxName1Lvl1TextChanged);
            view.textBoxName2Lvl1TextChanged += new EventHandler(view_textBoxName2Lvl1TextChanged);
            view.textBoxName3Lvl1TextChanged += new EventHandler(view_textBoxName3Lvl1TextChanged);
            view.textBoxName4Lvl1TextChanged += new EventHandler(view_textBoxName4Lvl1TextChanged);
            view.textBoxName5Lvl1TextChanged += new EventHandler(view_textBoxName5Lvl1TextChanged);
            view.textBoxName6Lvl1TextChanged += new EventHandler(view_textBoxName6Lvl1TextChanged);

            view.textBoxName1Lvl2TextChanged += new EventHandler(view_textBoxName1Lvl2TextChanged);
            view.textBoxName2Lvl2TextChanged += new EventHandler(view_textBoxName2Lvl2TextChanged);
            view.textBoxName3Lvl2TextChanged += new EventHandler(view_textBoxName3Lvl2TextChanged);
            view.textBoxName4Lvl2TextChanged += new EventHandler(view_textBoxName4Lvl2TextChanged);
            view.textBoxName5Lvl2TextChanged += new EventHandler(view_textBoxName5Lvl2TextChanged);
            view.textBoxName6Lvl2TextChanged += new EventHandler(view_textBoxName6Lvl2TextChanged);

            view.textBoxName1Lvl3TextChanged += new EventHandler(view_textBoxName1Lvl3TextChanged);
            view.textBoxName2Lvl3TextChanged += new EventHandler(view_textBoxName2Lvl3TextChanged);
            view.textBoxName3Lvl3TextChanged += new EventHandler(view_textBoxName3Lvl3TextChanged);
            view.textBoxName4Lvl3TextChanged += new EventHandler(view_textBoxName4Lvl3TextChanged);
            view.textBoxName5Lvl3TextChanged += new EventHandler(view_textBoxName5Lvl3TextChanged);
            view.textBoxName6Lvl3TextChanged += new EventHandler(view_textBoxName6Lvl3TextChanged);

            view.textBoxName1Lvl4TextChanged += new EventHandler(view_textBoxName1Lvl4TextChanged);
            view.textBoxName2Lvl4TextChanged += new EventHandler(view_textBoxName2Lvl4TextChanged);
            view.textBoxName3Lvl4TextChanged += new EventHandler(view_textBoxName3Lvl4TextChanged);
            view.textBoxName4Lvl4TextChanged += new EventHandler(view_textBoxName4Lvl4TextChanged);
            view.textBoxName5Lvl4TextChanged += new EventHandler(view_textBoxName5Lvl4TextChanged);
            view.textBoxName6Lvl4TextChanged += new EventHandler(view_textBoxName6Lvl4TextChanged);


            // Each edit of a value box updates the registry at once, so the next click of the
            // matching button sends the edited text.
            view.textBoxValue1Lvl1TextChanged += new EventHandler(view_textBoxValue1Lvl1TextChanged);
            view.textBoxValue2Lvl1TextChanged += new EventHandler(view_textBoxValue2Lvl1TextChanged);
            view.textBoxValue3Lvl1TextChanged += new EventHandler(view_textBoxValue3Lvl1TextChanged);
            view.textBoxValue4Lvl1TextChanged += new EventHandler(view_textBoxValue4Lvl1TextChanged);
            view.textBoxValue5Lvl1TextChanged += new EventHandler(view_textBoxValue5Lvl1TextChanged);
            view.textBoxValue6Lvl1TextChanged += new EventHandler(view_textBoxValue6Lvl1TextChanged);

            view.textBoxValue1Lvl2TextChanged += new EventHandler(view_textBoxValue1Lvl2TextChanged);
            view.textBoxValue2Lvl2TextChanged += new EventHandler(view_textBoxValue2Lvl2TextChanged);
            view.textBoxValue3Lvl2TextChanged += new EventHandler(view_textBoxValue3Lvl2TextChanged);
            view.textBoxValue4Lvl2TextChanged += new EventHandler(view_textBoxValue4Lvl2TextChanged);
            view.textBoxValue5Lvl2TextChanged += new EventHandler(view_textBoxValue5Lvl2TextChanged);
            view.textBoxValue6Lvl2TextChanged += new EventHandler(view_textBoxValue6Lvl2TextChanged);

            view.textBoxValue1Lvl3TextChanged += new EventHandler(view_textBoxValue1Lvl3TextChanged);
            view.textBoxValue2Lvl3TextChanged += new EventHandler(view_textBoxValue2Lvl3TextChanged);
            view.textBoxValue3Lvl3TextChanged += new EventHandler(view_textBoxValue3Lvl3TextChanged);
            view.textBoxValue4Lvl3TextChanged += new EventHandler(view_textBoxValue4Lvl3TextChanged);
            view.textBoxValue5Lvl3TextChanged += new EventHandler(view_textBoxValue5Lvl3TextChanged);
            view.textBoxValue6Lvl3TextChanged += new EventHandler(view_textBoxValue6Lvl3TextChanged);

            view.textBoxValue1Lvl4TextChanged += new EventHandler(view_textBoxValue1Lvl4TextChanged);
            view.textBoxValue2Lvl4TextChanged += new EventHandler(view_textBoxValue2Lvl4TextChanged);
            view.textBoxValue3Lvl4TextChanged += new EventHandler(view_textBoxValue3Lvl4TextChanged);
            view.textBoxValue4Lvl4TextChanged += new EventHandler(view_textBoxValue4Lvl4TextChanged);
            view.textBoxValue5Lvl4TextChanged += new EventHandler(view_textBoxValue5Lvl4TextChanged);
            view.textBoxValue6Lvl4TextChanged += new EventHandler(view_textBoxValue6Lvl4TextChanged);


            // TimerEnabled mirrors timer1.Enabled so that timer1_Tick can tell when the view has
            // been disposed; disposing the timer alone does not clear the flag.
            timer1.Enabled = true;
            TimerEnabled = true;
            // At 200 ms the terminal text box is refreshed about five times a second while not
            // paused.
            this.timer1.Interval = 200;
            this.timer1.Tick += new EventHandler(timer1_Tick);
        }


        /// <summary>
        /// The database handlers are reused with null arguments to copy both flags into the
        /// checkboxes. This way the boxes show the current settings without waiting for a change
        /// event.
        /// </summary>
        void view_ControlLoaded(object sender, EventArgs e)
        {
            db_JshowMessagesUpdateEnabledChanged(null, null);
            db_VerboseTerminalEnabledChanged(null, null);
        }

        /// <summary>
        /// Writes the checkbox state to the database. If db answers with its changed event,
        /// db_JshowMessagesUpdateEnabledChanged writes the same value back, which leaves the
        /// checkbox as it is.
        /// </summary>
        void view_checkBoxJShowUpdateEnabledClick(object sender, EventArgs e)
        {
            db.JshowMessagesUpdateEnabled = view.checkBoxJShowUpdateEnabled_Checked;
        }

        /// <summary>
        /// Same pattern for the verbose flag: the checkbox is the source on a click, and the
        /// database is the source on its change event.
        /// </summary>
        void view_checkBoxVerboseTerminalEnabledClick(object sender, EventArgs e)
        {
            db.VerboseTerminalEnabled = view.checkBoxVerboseTerminalEnabled_Checked;
        }

        /// <summary>
        /// Runs on the database's change event and from view_ControlLoaded. It ignores both
        /// arguments and only reads the flag, so null arguments are fine.
        /// </summary>
        void db_JshowMessagesUpdateEnabledChanged(object sender, EventArgs e)
        {
            view.checkBoxJShowUpdateEnabled_Checked = db.JshowMessagesUpdateEnabled;
        }

        /// <summary>
        /// Counterpart for the verbose flag; view_ControlLoaded also calls it with null arguments.
        /// </summary>
        void db_VerboseTerminalEnabledChanged(object sender, EventArgs e)
        {
            view.checkBoxVerboseTerminalEnabled_Checked = db.VerboseTerminalEnabled;
        }

        /// <summary>
        /// Removing these handlers matters because db is a singleton. If they stayed, each flag
        /// change would call into a disposed view, and the database would keep this presenter
        /// alive.
        /// </summary>
        void view_ControlDisposed(object sender, EventArgs e)
        {
            db.JshowMessagesUpdateEnabledChanged -= new EventHandler(db_JshowMessagesUpdateEnabledChanged);
            db.VerboseTerminalEnabledChanged -= new EventHandler(db_VerboseTerminalEnabledChanged);
            // Releases the timer; a pending tick sees the flag and does nothing.
            TimerEnabled = false;
            timer1.Dispose();
        }

        /// <summary>
        /// Sends the combo box text, then keeps it as a reusable command. The duplicate test looks
        /// for the upper-case form, while the item stored is the text as typed. With "RESET"
        /// already listed, typing "reset" sends it and adds nothing. With an empty list, typing
        /// "Reset" adds "Reset".
        /// </summary>
        void view_buttonCommandSendClick(object sender, EventArgs e)
        {
            // The text is sent before the list is changed or the box cleared, so what is sent is
            // exactly what the user entered.
            OnWriteLine(view.comboBoxTerminalCommands_Text);
            if (!view.comboBoxTerminalCommands_Items.Contains(view.comboBoxTerminalCommands_Text.ToUpper()))
            {
                view.comboBoxTerminalCommands_Items.Add(view.comboBoxTerminalCommands_Text);
            }
            // Clearing the text and setting SelectedIndex to -1 leaves the box empty with no item
            // selected, ready for the next command.
            view.comboBoxTerminalCommands_Text = "";
            view.comboBoxTerminalCommands_SelectedIndex = -1;
        }

        /// <summary>
        /// Toggles the shared pause flag and labels the button with the action its next click will
        /// take. While paused, timer1_Tick stops copying the buffer into the text box.
        /// </summary>
        void view_buttonTerminalPauseClick(object sender, EventArgs e)
        {
            // The flag lives in db rather than in this presenter, so any other code reading
            // db.PauseTerminal sees the same state.
            db.PauseTerminal = !db.PauseTerminal;
            if (db.PauseTerminal)
                view.buttonTerminalPause_Text = "resume";
            else
                view.buttonTerminalPause_Text = "pause";
        }

        /// <summary>
        /// On the first tick it clears the database buffer once. After that, unless paused, each
        /// tick replaces the whole text box with the buffer, so the box always shows the buffer as
        /// of the last unpaused tick.
        /// </summary>
        void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                // Clearing on the first tick, not in the constructor, drops whatever the buffer
                // held before this view started refreshing; output after that accumulates in db
                // and is shown.
                if (!ClearedTerminalData)
                {
                    db.ClearTerminalData();
                    ClearedTerminalData = true;
                }

                // While paused the box keeps its last contents. The first tick after resuming
                // shows the buffer as it then stands.
                if (!db.PauseTerminal)
                {
                    view.textBoxTerminal_Text = db.TerminalData;
                }
            }
        }

        /// <summary>
        /// Single write path for typed commands and hot keys. It writes one line to the stream of
        /// the view's SerialConnection. Any exception from that write propagates to the click
        /// handler that called it.
        /// </summary>
        private void OnWriteLine(string str)
        {
            view.SerialConnection.Stream.WriteLine(str);
        }



        /// <summary>
        /// One click handler per hot-key slot. The value is read from the registry at click time,
        /// so edits made since construction apply. An empty value sends nothing, so a slot with no
        /// value is inert. The 24 handlers differ only in the slot they read.
        /// </summary>
        private void view_button1Lvl1Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue1Lvl1.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue1Lvl1);
            }
        }

        private void view_button2Lvl1Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue2Lvl1.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue2Lvl1);
            }
        }

        private void view_button3Lvl1Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue3Lvl1.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue3Lvl1);
            }
        }

        private void view_button4Lvl1Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue4Lvl1.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue4Lvl1);
            }
        }

        private void view_button5Lvl1Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue5Lvl1.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue5Lvl1);
            }
        }

        private void view_button6Lvl1Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue6Lvl1.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue6Lvl1);
            }
        }

        /// <summary>
        /// Level 2 slots follow the same rule: a nonempty value is written as one line, and an
        /// empty one is skipped.
        /// </summary>
        private void view_button1Lvl2Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue1Lvl2.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue1Lvl2);
            }
        }

        private void view_button2Lvl2Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue2Lvl2.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue2Lvl2);
            }
        }

        private void view_button3Lvl2Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue3Lvl2.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue3Lvl2);
            }
        }

        private void view_button4Lvl2Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue4Lvl2.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue4Lvl2);
            }
        }

        private void view_button5Lvl2Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue5Lvl2.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue5Lvl2);
            }
        }

        private void view_button6Lvl2Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue6Lvl2.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue6Lvl2);
            }
        }

        /// <summary>
        /// Level 3 slots, same pattern as levels 1 and 2.
        /// </summary>
        private void view_button1Lvl3Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue1Lvl3.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue1Lvl3);
            }
        }

        private void view_button2Lvl3Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue2Lvl3.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue2Lvl3);
            }
        }

        private void view_button3Lvl3Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue3Lvl3.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue3Lvl3);
            }
        }

        private void view_button4Lvl3Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue4Lvl3.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue4Lvl3);
            }
        }

        private void view_button5Lvl3Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue5Lvl3.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue5Lvl3);
            }
        }

        private void view_button6Lvl3Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue6Lvl3.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue6Lvl3);
            }
        }

        /// <summary>
        /// Level 4 slots, the last group of click handlers.
        /// </summary>
        private void view_button1Lvl4Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue1Lvl4.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue1Lvl4);
            }
        }

        private void view_button2Lvl4Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue2Lvl4.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue2Lvl4);
            }
        }

        private void view_button3Lvl4Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue3Lvl4.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue3Lvl4);
            }
        }

        private void view_button4Lvl4Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue4Lvl4.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue4Lvl4);
            }
        }

        private void view_button5Lvl4Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue5Lvl4.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue5Lvl4);
            }
        }

        private void view_button6Lvl4Click(object sender, EventArgs e)
        {
            if (hotKeys.HotKeyValue6Lvl4.Length > 0)
            {
                OnWriteLine(hotKeys.HotKeyValue6Lvl4);
            }
        }

        /// <summary>
        /// One name handler per slot. It stores the box text in the registry and copies it to the
        /// matching button label, so the label always equals the last name entered. The constructor
        /// calls each of these once directly to set the labels.
        /// </summary>
        private void view_textBoxName1Lvl1TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName1Lvl1 = view.textBoxName1Lvl1_Text;
            view.button1Lvl1_Text = view.textBoxName1Lvl1_Text;
        }

        private void view_textBoxName2Lvl1TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName2Lvl1 = view.textBoxName2Lvl1_Text;
            view.button2Lvl1_Text = view.textBoxName2Lvl1_Text;
        }

        private void view_textBoxName3Lvl1TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName3Lvl1 = view.textBoxName3Lvl1_Text;
            view.button3Lvl1_Text = view.textBoxName3Lvl1_Text;
        }

        private void view_textBoxName4Lvl1TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName4Lvl1 = view.textBoxName4Lvl1_Text;
            view.button4Lvl1_Text = view.textBoxName4Lvl1_Text;
        }

        private void view_textBoxName5Lvl1TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName5Lvl1 = view.textBoxName5Lvl1_Text;
            view.button5Lvl1_Text = view.textBoxName5Lvl1_Text;
        }

        private void view_textBoxName6Lvl1TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName6Lvl1 = view.textBoxName6Lvl1_Text;
            view.button6Lvl1_Text = view.textBoxName6Lvl1_Text;
        }

        /// <summary>
        /// Level 2 names, with the same two steps of storing and relabelling.
        /// </summary>
        private void view_textBoxName1Lvl2TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName1Lvl2 = view.textBoxName1Lvl2_Text;
            view.button1Lvl2_Text = view.textBoxName1Lvl2_Text;
        }

        private void view_textBoxName2Lvl2TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName2Lvl2 = view.textBoxName2Lvl2_Text;
            view.button2Lvl2_Text = view.textBoxName2Lvl2_Text;
        }

        private void view_textBoxName3Lvl2TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName3Lvl2 = view.textBoxName3Lvl2_Text;
            view.button3Lvl2_Text = view.textBoxName3Lvl2_Text;
        }

        private void view_textBoxName4Lvl2TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName4Lvl2 = view.textBoxName4Lvl2_Text;
            view.button4Lvl2_Text = view.textBoxName4Lvl2_Text;
        }

        private void view_textBoxName5Lvl2TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName5Lvl2 = view.textBoxName5Lvl2_Text;
            view.button5Lvl2_Text = view.textBoxName5Lvl2_Text;
        }

        private void view_textBoxName6Lvl2TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName6Lvl2 = view.textBoxName6Lvl2_Text;
            view.button6Lvl2_Text = view.textBoxName6Lvl2_Text;
        }

        /// <summary>
        /// Level 3 names follow the same pattern.
        /// </summary>
        private void view_textBoxName1Lvl3TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName1Lvl3 = view.textBoxName1Lvl3_Text;
            view.button1Lvl3_Text = view.textBoxName1Lvl3_Text;
        }

        private void view_textBoxName2Lvl3TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName2Lvl3 = view.textBoxName2Lvl3_Text;
            view.button2Lvl3_Text = view.textBoxName2Lvl3_Text;
        }

        private void view_textBoxName3Lvl3TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName3Lvl3 = view.textBoxName3Lvl3_Text;
            view.button3Lvl3_Text = view.textBoxName3Lvl3_Text;
        }

        private void view_textBoxName4Lvl3TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName4Lvl3 = view.textBoxName4Lvl3_Text;
            view.button4Lvl3_Text = view.textBoxName4Lvl3_Text;
        }

        private void view_textBoxName5Lvl3TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName5Lvl3 = view.textBoxName5Lvl3_Text;
            view.button5Lvl3_Text = view.textBoxName5Lvl3_Text;
        }

        private void view_textBoxName6Lvl3TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName6Lvl3 = view.textBoxName6Lvl3_Text;
            view.button6Lvl3_Text = view.textBoxName6Lvl3_Text;
        }

        /// <summary>
        /// Level 4 names, the last group that updates button labels.
        /// </summary>
        private void view_textBoxName1Lvl4TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName1Lvl4 = view.textBoxName1Lvl4_Text;
            view.button1Lvl4_Text = view.textBoxName1Lvl4_Text;
        }

        private void view_textBoxName2Lvl4TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName2Lvl4 = view.textBoxName2Lvl4_Text;
            view.button2Lvl4_Text = view.textBoxName2Lvl4_Text;
        }

        private void view_textBoxName3Lvl4TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName3Lvl4 = view.textBoxName3Lvl4_Text;
            view.button3Lvl4_Text = view.textBoxName3Lvl4_Text;
        }

        private void view_textBoxName4Lvl4TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName4Lvl4 = view.textBoxName4Lvl4_Text;
            view.button4Lvl4_Text = view.textBoxName4Lvl4_Text;
        }

        private void view_textBoxName5Lvl4TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName5Lvl4 = view.textBoxName5Lvl4_Text;
            view.button5Lvl4_Text = view.textBoxName5Lvl4_Text;
        }

        private void view_textBoxName6Lvl4TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyName6Lvl4 = view.textBoxName6Lvl4_Text;
            view.button6Lvl4_Text = view.textBoxName6Lvl4_Text;
        }


        /// <summary>
        /// Value handlers only store the text and change no label, because buttons show names, not
        /// values. Clearing a value to empty makes the matching click handler skip sending.
        /// </summary>
        private void view_textBoxValue1Lvl1TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue1Lvl1 = view.textBoxValue1Lvl1_Text;
        }

        private void view_textBoxValue2Lvl1TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue2Lvl1 = view.textBoxValue2Lvl1_Text;
        }

        private void view_textBoxValue3Lvl1TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue3Lvl1 = view.textBoxValue3Lvl1_Text;
        }

        private void view_textBoxValue4Lvl1TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue4Lvl1 = view.textBoxValue4Lvl1_Text;
        }

        private void view_textBoxValue5Lvl1TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue5Lvl1 = view.textBoxValue5Lvl1_Text;
        }

        private void view_textBoxValue6Lvl1TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue6Lvl1 = view.textBoxValue6Lvl1_Text;
        }

        /// <summary>
        /// Level 2 values; each is stored as typed, with no trimming or checks.
        /// </summary>
        private void view_textBoxValue1Lvl2TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue1Lvl2 = view.textBoxValue1Lvl2_Text;
        }

        private void view_textBoxValue2Lvl2TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue2Lvl2 = view.textBoxValue2Lvl2_Text;
        }

        private void view_textBoxValue3Lvl2TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue3Lvl2 = view.textBoxValue3Lvl2_Text;
        }

        private void view_textBoxValue4Lvl2TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue4Lvl2 = view.textBoxValue4Lvl2_Text;
        }

        private void view_textBoxValue5Lvl2TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue5Lvl2 = view.textBoxValue5Lvl2_Text;
        }

        private void view_textBoxValue6Lvl2TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue6Lvl2 = view.textBoxValue6Lvl2_Text;
        }

        /// <summary>
        /// Level 3 values follow the same pattern.
        /// </summary>
        private void view_textBoxValue1Lvl3TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue1Lvl3 = view.textBoxValue1Lvl3_Text;
        }

        private void view_textBoxValue2Lvl3TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue2Lvl3 = view.textBoxValue2Lvl3_Text;
        }

        private void view_textBoxValue3Lvl3TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue3Lvl3 = view.textBoxValue3Lvl3_Text;
        }

        private void view_textBoxValue4Lvl3TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue4Lvl3 = view.textBoxValue4Lvl3_Text;
        }

        private void view_textBoxValue5Lvl3TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue5Lvl3 = view.textBoxValue5Lvl3_Text;
        }

        private void view_textBoxValue6Lvl3TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue6Lvl3 = view.textBoxValue6Lvl3_Text;
        }

        /// <summary>
        /// Level 4 values, the last group of registry writers.
        /// </summary>
        private void view_textBoxValue1Lvl4TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue1Lvl4 = view.textBoxValue1Lvl4_Text;
        }

        private void view_textBoxValue2Lvl4TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue2Lvl4 = view.textBoxValue2Lvl4_Text;
        }

        private void view_textBoxValue3Lvl4TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue3Lvl4 = view.textBoxValue3Lvl4_Text;
        }

        private void view_textBoxValue4Lvl4TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue4Lvl4 = view.textBoxValue4Lvl4_Text;
        }

        private void view_textBoxValue5Lvl4TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue5Lvl4 = view.textBoxValue5Lvl4_Text;
        }

        /// <summary>
        /// Last slot. Adding a slot takes a view property, a registry property, handlers here, a
        /// seeding line, a direct call and subscriptions in the constructor, all kept in the same
        /// order.
        /// </summary>
        private void view_textBoxValue6Lvl4TextChanged(object sender, EventArgs e)
        {
            hotKeys.HotKeyValue6Lvl4 = view.textBoxValue6Lvl4_Text;
        }

    }
}
