/*
 * Defines the editor kinds a property cell can ask for, and the view that the properties presenter
 * drives: a list view of rows plus one text box, combo box, label and button exposed by their raw
 * properties, the events the presenter listens to, and calls to focus or refresh.
 */
using System;
using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// Every alias shares ComboBox's value, so a test against EditMode.ComboBox matches all of
    /// them, and Enum.ToString on such a value may return any of the shared names.
    /// </summary>
    public enum EditMode
    {
        ReadOnly,
        TextBox,
        ComboBox,
        SaveFileDialog,
        OpenFileDialog,
        // Names the presenters use for the same combo-list editing.
        ListBox = ComboBox, ComboBoxList = ComboBox, DropDown = ComboBox, Options = ComboBox,
        ListEditable = ComboBox, Combo = ComboBox, ReadOnlyList = ComboBox, DropDownList = ComboBox
    }

    public interface IPropertiesControlView
    {
        CustomRowCollection Rows { get; }
        CustomColumnCollection Columns { get; }
        ListView.ListViewItemCollection listView1_Items { get; }
        string textBox1_Text { get; set; }
        string comboBox1_Text { get; set; }
        string label1_Text { get; set; }
        string button1_Text { get; set; }
        bool textBox1_Visible { get; set; }
        bool comboBox1_Visible { get; set; }
        bool button1_Visible { get; set; }
        bool label1_Visible { get; set; }
        System.Windows.Forms.ListView.SelectedIndexCollection listView1_SelectedIndices { get; }
        ComboBox.ObjectCollection comboBox1_Items { get; }
        ComboBoxStyle comboBox1_DropDownStyle { get; set; }

        event EventHandler ListView1SelectedIndexChanged;
        event EventHandler TextBox1LostFocus;
        event EventHandler ComboBox1LostFocus;
        event EventHandler ComboBox1SelectedIndexChanged;
        event EventHandler Button1Clicked;
        event KeyEventHandler ControlKeyUp;
        event EventHandler ListViewDataChanged;

        void listView1_Focus();
        void textBox1_Focus();
        /// <summary>
        /// The presenter calls this after it writes an edited value into a cell, so the list shows
        /// the new text.
        /// </summary>
        void UpdateRows();
        void Bind();
    }
}
