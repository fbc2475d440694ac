/*
 * Describes a terminal view with a terminal text box, a command combo box with send and pause
 * buttons, and two check boxes. It also has a grid of 24 buttons in six positions across four
 * levels, each paired with a name box and a value box. Each grid control has both an event and a
 * Text property, 72 of each, so code holding the interface can relabel buttons and read or write
 * the name and value pairs. Events are listed level by level and properties position by position,
 * so the two blocks line up differently when edited.
 */
using CommonCode;
using System;
using System.Windows.Forms;

namespace PM3
{    
    // View Interface
    public interface ITerminalControlView
    {
        // Event Handlers
        event EventHandler buttonTerminalPauseClick;
        event EventHandler buttonCommandSendClick;
        event EventHandler buttonCloseClick;
        event EventHandler ControlDisposed;
        event EventHandler ControlLoaded;

        // Event Handlers
        event EventHandler button1Lvl1Click;
        event EventHandler button2Lvl1Click;
        event EventHandler button3Lvl1Click;
        event EventHandler button4Lvl1Click;
        event EventHandler button5Lvl1Click;
        event EventHandler button6Lvl1Click;
        event EventHandler button1Lvl2Click;
        event EventHandler button2Lvl2Click;
        event EventHandler button3Lvl2Click;
        event EventHandler button4Lvl2Click;
        event EventHandler button5Lvl2Click;
        event EventHandler button6Lvl2Click;
        event EventHandler button1Lvl3Click;
        event EventHandler button2Lvl3Click;
        event EventHandler button3Lvl3Click;
        event EventHandler button4Lvl3Click;
        event EventHandler button5Lvl3Click;
        event EventHandler button6Lvl3Click;
        event EventHandler button1Lvl4Click;
        event EventHandler button2Lvl4Click;
        event EventHandler button3Lvl4Click;
        event EventHandler button4Lvl4Click;
        event EventHandler button5Lvl4Click;
        event EventHandler button6Lvl4Click;
        /// <summary>
        /// In WinForms, assigning TextBox.Text from code raises TextChanged just as typing does, so
        /// if the _Text setters below write to these boxes, a handler that sets a name or value box
        /// can be called again by its own assignment.
        /// </summary>
        event EventHandler textBoxName1Lvl1TextChanged;
        event EventHandler textBoxName2Lvl1TextChanged;
        event EventHandler textBoxName3Lvl1TextChanged;
        event EventHandler textBoxName4Lvl1TextChanged;
        event EventHandler textBoxName5Lvl1TextChanged;
        event EventHandler textBoxName6Lvl1TextChanged;
        event EventHandler textBoxName1Lvl2TextChanged;
        event EventHandler textBoxName2Lvl2TextChanged;
        event EventHandler textBoxName3Lvl2TextChanged;
        event EventHandler textBoxName4Lvl2TextChanged;
        event EventHandler textBoxName5Lvl2TextChanged;
        event EventHandler textBoxName6Lvl2TextChanged;
        event EventHandler textBoxName1Lvl3TextChanged;
        event EventHandler textBoxName2Lvl3TextChanged;
        event EventHandler textBoxName3Lvl3TextChanged;
        event EventHandler textBoxName4Lvl3TextChanged;
        event EventHandler textBoxName5Lvl3TextChanged;
        event EventHandler textBoxName6Lvl3TextChanged;
        event EventHandler textBoxName1Lvl4TextChanged;
        event EventHandler textBoxName2Lvl4TextChanged;
        event EventHandler textBoxName3Lvl4TextChanged;
        event EventHandler textBoxName4Lvl4TextChanged;
        event EventHandler textBoxName5Lvl4TextChanged;
        event EventHandler textBoxName6Lvl4TextChanged;
        event EventHandler textBoxValue1Lvl1TextChanged;
        event EventHandler textBoxValue2Lvl1TextChanged;
        event EventHandler textBoxValue3Lvl1TextChanged;
        event EventHandler textBoxValue4Lvl1TextChanged;
        event EventHandler textBoxValue5Lvl1TextChanged;
        event EventHandler textBoxValue6Lvl1TextChanged;
        event EventHandler textBoxValue1Lvl2TextChanged;
        event EventHandler textBoxValue2Lvl2TextChanged;
        event EventHandler textBoxValue3Lvl2TextChanged;
        event EventHandler textBoxValue4Lvl2TextChanged;
        event EventHandler textBoxValue5Lvl2TextChanged;
        event EventHandler textBoxValue6Lvl2TextChanged;
        event EventHandler textBoxValue1Lvl3TextChanged;
        event EventHandler textBoxValue2Lvl3TextChanged;
        event EventHandler textBoxValue3Lvl3TextChanged;
        event EventHandler textBoxValue4Lvl3TextChanged;
        event EventHandler textBoxValue5Lvl3TextChanged;
        event EventHandler textBoxValue6Lvl3TextChanged;
        event EventHandler textBoxValue1Lvl4TextChanged;
        event EventHandler textBoxValue2Lvl4TextChanged;
        event EventHandler textBoxValue3Lvl4TextChanged;
        event EventHandler textBoxValue4Lvl4TextChanged;
        event EventHandler textBoxValue5Lvl4TextChanged;
        event EventHandler textBoxValue6Lvl4TextChanged;

        /// <summary>
        /// Properties run button1Lvl1 to button1Lvl4, then button2, and so on, unlike the events
        /// above, which run through all six positions of level one before level two; for example,
        /// button2Lvl1_Text comes fifth here but button2Lvl1Click comes second above.
        /// </summary>
        String button1Lvl1_Text { get; set; }
        String button1Lvl2_Text { get; set; }
        String button1Lvl3_Text { get; set; }
        String button1Lvl4_Text { get; set; }
        String button2Lvl1_Text { get; set; }
        String button2Lvl2_Text { get; set; }
        String button2Lvl3_Text { get; set; }
        String button2Lvl4_Text { get; set; }
        String button3Lvl1_Text { get; set; }
        String button3Lvl2_Text { get; set; }
        String button3Lvl3_Text { get; set; }
        String button3Lvl4_Text { get; set; }
        String button4Lvl1_Text { get; set; }
        String button4Lvl2_Text { get; set; }
        String button4Lvl3_Text { get; set; }
        String button4Lvl4_Text { get; set; }
        String button5Lvl1_Text { get; set; }
        String button5Lvl2_Text { get; set; }
        String button5Lvl3_Text { get; set; }
        String button5Lvl4_Text { get; set; }
        String button6Lvl1_Text { get; set; }
        String button6Lvl2_Text { get; set; }
        String button6Lvl3_Text { get; set; }
        String button6Lvl4_Text { get; set; }
        String textBoxName1Lvl1_Text { get; set; }
        String textBoxName1Lvl2_Text { get; set; }
        String textBoxName1Lvl3_Text { get; set; }
        String textBoxName1Lvl4_Text { get; set; }
        String textBoxName2Lvl1_Text { get; set; }
        String textBoxName2Lvl2_Text { get; set; }
        String textBoxName2Lvl3_Text { get; set; }
        String textBoxName2Lvl4_Text { get; set; }
        String textBoxName3Lvl1_Text { get; set; }
        String textBoxName3Lvl2_Text { get; set; }
        String textBoxName3Lvl3_Text { get; set; }
        String textBoxName3Lvl4_Text { get; set; }
        String textBoxName4Lvl1_Text { get; set; }
        String textBoxName4Lvl2_Text { get; set; }
        String textBoxName4Lvl3_Text { get; set; }
        String textBoxName4Lvl4_Text { get; set; }
        String textBoxName5Lvl1_Text { get; set; }
        String textBoxName5Lvl2_Text { get; set; }
        String textBoxName5Lvl3_Text { get; set; }
        String textBoxName5Lvl4_Text { get; set; }
        String textBoxName6Lvl1_Text { get; set; }
        String textBoxName6Lvl2_Text { get; set; }
        String textBoxName6Lvl3_Text { get; set; }
        String textBoxName6Lvl4_Text { get; set; }
        String textBoxValue1Lvl1_Text { get; set; }
        String textBoxValue1Lvl2_Text { get; set; }
        String textBoxValue1Lvl3_Text { get; set; }
        String textBoxValue1Lvl4_Text { get; set; }
        String textBoxValue2Lvl1_Text { get; set; }
        String textBoxValue2Lvl2_Text { get; set; }
        String textBoxValue2Lvl3_Text { get; set; }
        String textBoxValue2Lvl4_Text { get; set; }
        String textBoxValue3Lvl1_Text { get; set; }
        String textBoxValue3Lvl2_Text { get; set; }
        String textBoxValue3Lvl3_Text { get; set; }
        String textBoxValue3Lvl4_Text { get; set; }
        String textBoxValue4Lvl1_Text { get; set; }
        String textBoxValue4Lvl2_Text { get; set; }
        String textBoxValue4Lvl3_Text { get; set; }
        String textBoxValue4Lvl4_Text { get; set; }
        String textBoxValue5Lvl1_Text { get; set; }
        String textBoxValue5Lvl2_Text { get; set; }
        String textBoxValue5Lvl3_Text { get; set; }
        String textBoxValue5Lvl4_Text { get; set; }
        String textBoxValue6Lvl1_Text { get; set; }
        String textBoxValue6Lvl2_Text { get; set; }
        String textBoxValue6Lvl3_Text { get; set; }
        String textBoxValue6Lvl4_Text { get; set; }
        
        /// <summary>
        /// Get-only, so a caller can use the connection this view carries but cannot replace it
        /// through the interface.
        /// </summary>
        SerialConnection SerialConnection { get; }

        /// <summary>
        /// This is a Click event, not CheckedChanged; in WinForms setting CheckBox.Checked from
        /// code raises CheckedChanged but not Click, so if this event is forwarded from the check
        /// box's Click, writing checkBoxJShowUpdateEnabled_Checked does not raise it.
        /// </summary>
        event EventHandler checkBoxJShowUpdateEnabledClick;

        Boolean checkBoxJShowUpdateEnabled_Checked { get; set; }

        event EventHandler checkBoxVerboseTerminalEnabledClick;

        Boolean checkBoxVerboseTerminalEnabled_Checked { get; set; }

        /// <summary>
        /// ComboBox.ObjectCollection belongs to a single ComboBox, so items added, removed or
        /// cleared through this getter change that combo box's list directly, with no separate copy
        /// to keep in step.
        /// </summary>
        ComboBox.ObjectCollection comboBoxTerminalCommands_Items { get; }

        String textBoxTerminal_Text { get; set; }

        /// <summary>
        /// In a ComboBox whose style allows typing, Text can hold text that matches no item, so
        /// this value and comboBoxTerminalCommands_SelectedIndex can disagree, for example typed
        /// text with SelectedIndex at -1.
        /// </summary>
        String comboBoxTerminalCommands_Text
        {
            get;
            set;
        }

        String buttonTerminalPause_Text
        {
            get;
            set;
        }

        /// <summary>
        /// In WinForms, ComboBox.SelectedIndex is -1 when nothing is selected, and setting a value
        /// below -1 or past the last item throws ArgumentOutOfRangeException; the same holds here
        /// if the setter writes to the combo box.
        /// </summary>
        Int32 comboBoxTerminalCommands_SelectedIndex
        {
            get;
            set;
        }
    }
}
