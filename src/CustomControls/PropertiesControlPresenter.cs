/*
 * Drives a property grid made of a list view and one floating editor. Selecting a row binds the
 * editor to that row's first editable cell: a text box, a combo box, or a text box with an Open or
 * Save As button, labelled with the row's first cell. EditRowIndex and EditColumnIndex remember
 * that cell between events. When the editor loses focus, or the row is deselected, its text is
 * written back into the cell and the view redraws its rows. Return and a combo selection send
 * focus back to the list, and Escape restores the text box from the cell.
 */
using System;
using CustomControls;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace CustomControls
{
    public class PropertiesControlPresenter
    {
        private IPropertiesControlView view;
        /// <summary>
        /// These hold the cell bound to the editor, and -1 in either means no cell. Clearing the
        /// selection does not reset them; only a row with no editable cell does.
        /// </summary>
        private int EditRowIndex = -1, EditColumnIndex = -1;

        /// <summary>
        /// Wires the presenter to six of the view's events, and all later behaviour runs from those
        /// handlers.
        /// </summary>
        public PropertiesControlPresenter(IPropertiesControlView View)
        {
            view = View;

            view.ControlKeyUp += new KeyEventHandler(view_ControlKeyUp);
            view.ComboBox1LostFocus += new EventHandler(view_ComboBox1LostFocus);
            view.TextBox1LostFocus += new EventHandler(view_TextBox1LostFocus);
            view.ComboBox1SelectedIndexChanged += new EventHandler(view_ComboBox1SelectedIndexChanged);
            view.ListView1SelectedIndexChanged += new EventHandler(view_ListView1SelectedIndexChanged);
            view.Button1Clicked += new EventHandler(view_Button1Clicked);
        }

        /// <summary>
        /// Acts only on file-dialog cells. The chosen path goes into the text box, not the cell,
        /// and focus returns to the text box whether or not the dialog was accepted. The path
        /// reaches the cell only through the text box's lost-focus commit.
        /// </summary>
        void view_Button1Clicked(object sender, EventArgs e)
        {
            if (view.Rows[EditRowIndex].Items[EditColumnIndex].Editable == EditMode.OpenFileDialog)
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "All files (*.*)|*.*";
                // Starts in the running assembly's folder. CodeBase is a file URI, so the file:
                // prefix left after GetDirectoryName is stripped.
                dlg.InitialDirectory = (Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase)).Replace("file:\\", "");
                dlg.Multiselect = false;
                dlg.CheckFileExists = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    view.textBox1_Text = dlg.FileName;
                }

                view.textBox1_Focus();
            }

            if (view.Rows[EditRowIndex].Items[EditColumnIndex].Editable == EditMode.SaveFileDialog)
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "All files (*.*)|*.*";
                dlg.InitialDirectory = (Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase)).Replace("file:\\", "");
                dlg.OverwritePrompt = true;
                // Pre-fills the current value, and OverwritePrompt asks the user to confirm when
                // an existing file is picked.
                dlg.FileName = view.textBox1_Text;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    view.textBox1_Text = dlg.FileName;
                }

                view.textBox1_Focus();
            }
        }

        /// <summary>
        /// Keeps at most one row selected and moves the single editor onto it.
        /// </summary>
        void view_ListView1SelectedIndexChanged(object sender, EventArgs e)
        {
            if (view.listView1_SelectedIndices.Count > 1)
            {
                // Clears every selection except the first and returns, and this call binds no
                // editor.
                for (int i = 1; i < view.listView1_SelectedIndices.Count; i++)
                {
                    view.listView1_Items[view.listView1_SelectedIndices[i]].Selected = false;
                }

                return;
            }
            else if (view.listView1_SelectedIndices.Count == 0)
            {
                // With nothing selected, the open edit is committed by calling the matching
                // lost-focus handler directly, and then all editor controls are hidden.
                if ((EditRowIndex > -1) && (EditColumnIndex > -1))
                {
                    if ((view.Rows[EditRowIndex].Items[EditColumnIndex].Editable == EditMode.TextBox) ||
                        (view.Rows[EditRowIndex].Items[EditColumnIndex].Editable == EditMode.OpenFileDialog) ||
                        (view.Rows[EditRowIndex].Items[EditColumnIndex].Editable == EditMode.SaveFileDialog))
                        view_TextBox1LostFocus(this, new EventArgs());
                    else if (view.Rows[EditRowIndex].Items[EditColumnIndex].Editable == EditMode.ComboBox)
                        view_ComboBox1LostFocus(this, new EventArgs());
                }

                view.label1_Visible = false;
                view.textBox1_Visible = false;
                view.comboBox1_Visible = false;
                view.button1_Visible = false;

                return;
            }

            // Scans the selected row's cells left to right and binds the editor to the first cell
            // whose mode is TextBox, ComboBox or a file dialog. For example, cells [ReadOnly name,
            // TextBox value] bind column 1, with cell 0's text as the label.
            if (view.listView1_SelectedIndices.Count > 0)
            {
                int iIndex = view.listView1_SelectedIndices[0];
                bool bEdited = false;

                for (int i = 0; i < view.Rows[iIndex].Items.Count; i++)
                {
                    if (bEdited)
                        break;

                    if (view.Rows[iIndex].Items[i].Editable == EditMode.TextBox)
                    {
                        view.button1_Visible = false;
                        view.label1_Text = view.Rows[iIndex].Items[0].Text;
                        view.label1_Visible = true;
                        view.textBox1_Text = view.Rows[iIndex].Items[i].Text;
                        view.textBox1_Visible = true;
                        view.comboBox1_Visible = false;
                        EditColumnIndex = i;
                        EditRowIndex = iIndex;
                        bEdited = true;
                    }
                    else if (view.Rows[iIndex].Items[i].Editable == EditMode.ComboBox)
                    {
                        view.button1_Visible = false;
                        view.label1_Text = view.Rows[iIndex].Items[0].Text;
                        view.label1_Visible = true;
                        view.textBox1_Visible = false;
                        view.comboBox1_Visible = true;
                        view.comboBox1_Items.Clear();
                        // ComboBoxListOnly limits the entry to the listed items; otherwise free
                        // text may be typed.
                        if (view.Rows[iIndex].Items[i].ComboBoxListOnly)
                            view.comboBox1_DropDownStyle = ComboBoxStyle.DropDownList;
                        else
                            view.comboBox1_DropDownStyle = ComboBoxStyle.DropDown;
                        if (view.Rows[iIndex].Items[i].ComboBoxItems != null)
                        {
                            for (int j = 0; j < view.Rows[iIndex].Items[i].ComboBoxItems.Length; j++)
                                view.comboBox1_Items.Add(view.Rows[iIndex].Items[i].ComboBoxItems[j]);
                        }
                        // Needs at least one item, so it is skipped when ComboBoxItems is empty
                        // or null.
                        if (view.Rows[iIndex].Items[i].ComboBoxItems != null && view.Rows[iIndex].Items[i].ComboBoxItems.Length > 0)
                            view.comboBox1_Text = view.comboBox1_Items[0].ToString();
                        // Set after the first-item default, so the cell's current value overrides
                        // it.
                        view.comboBox1_Text = view.Rows[iIndex].Items[i].Text;
                        EditColumnIndex = i;
                        EditRowIndex = iIndex;
                        bEdited = true;
                    }
                    else if (view.Rows[iIndex].Items[i].Editable == EditMode.SaveFileDialog)
                    {
                        // File cells are edited in the text box. The button, captioned Save As
                        // here and Open below, opens the dialog in view_Button1Clicked.
                        view.textBox1_Text = view.Rows[iIndex].Items[i].Text;
                        view.textBox1_Visible = true;
                        view.button1_Visible = true;
                        view.button1_Text = "Save As";
                        view.label1_Text = view.Rows[iIndex].Items[0].Text;
                        view.label1_Visible = true;
                        view.comboBox1_Visible = false;
                        EditColumnIndex = i;
                        EditRowIndex = iIndex;
                        bEdited = true;
                    }
                    else if (view.Rows[iIndex].Items[i].Editable == EditMode.OpenFileDialog)
                    {
                        view.textBox1_Text = view.Rows[iIndex].Items[i].Text;
                        view.textBox1_Visible = true;
                        view.button1_Visible = true;
                        view.button1_Text = "Open";
                        view.label1_Text = view.Rows[iIndex].Items[0].Text;
                        view.label1_Visible = true;
                        view.comboBox1_Visible = false;
                        EditColumnIndex = i;
                        EditRowIndex = iIndex;
                        bEdited = true;
                    }
                }

                // No editable cell, for example a row of only ReadOnly cells: hide every editor
                // and mark no cell as bound.
                if (!bEdited)
                {
                    view.button1_Visible = false;
                    view.textBox1_Visible = false;
                    view.comboBox1_Visible = false;
                    view.label1_Visible = false;
                    EditColumnIndex = -1;
                    EditRowIndex = -1;
                }
            }
        }

        /// <summary>
        /// Return moves focus to the list view and away from the editor. Escape reverts the text
        /// box to the cell's stored text without committing it.
        /// </summary>
        void view_ControlKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                view.listView1_Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                RestorePreviousTextBoxValue();
            }
        }

        /// <summary>
        /// Writes the combo text into the bound cell and refreshes the rows only when the text
        /// differs, so leaving an unchanged editor causes no redraw.
        /// </summary>
        void view_ComboBox1LostFocus(object sender, EventArgs e)
        {
            if (view.Rows[EditRowIndex].Items[EditColumnIndex].Text != view.comboBox1_Text)
            {
                view.Rows[EditRowIndex].Items[EditColumnIndex].Text = view.comboBox1_Text;
                view.UpdateRows();
            }
        }

        /// <summary>
        /// Only the text box is reverted, and nothing happens while no cell is bound.
        /// </summary>
        void RestorePreviousTextBoxValue()
        {
            if (EditRowIndex < 0 || EditColumnIndex < 0)
                return;
            if (view.Rows[EditRowIndex].Items[EditColumnIndex].Text != view.textBox1_Text)
            {
                view.textBox1_Text = view.Rows[EditRowIndex].Items[EditColumnIndex].Text;
            }
        }

        /// <summary>
        /// Same commit rule as the combo box, used for text and file-path cells.
        /// </summary>
        void view_TextBox1LostFocus(object sender, EventArgs e)
        {
            if (view.Rows[EditRowIndex].Items[EditColumnIndex].Text != view.textBox1_Text)
            {
                view.Rows[EditRowIndex].Items[EditColumnIndex].Text = view.textBox1_Text;
                view.UpdateRows();
            }
        }

        /// <summary>
        /// Picking an item moves focus to the list, which takes focus off the combo box.
        /// </summary>
        void view_ComboBox1SelectedIndexChanged(object sender, EventArgs e)
        {
            view.listView1_Focus();
        }
    }
}
