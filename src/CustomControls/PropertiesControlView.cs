/*
 * Wraps a list view, text box, combo box, title label and button inherited from PropertiesControl
 * and exposes them through IPropertiesControlView properties and events. The constructor passes
 * itself to a new PropertiesControlPresenter, subscribes private handlers that re-raise each child
 * control event as a public event, and hides the editing controls. Callers fill Rows and Columns
 * and call Bind to rebuild the list view; UpdateRows later refreshes texts and row colors in
 * place, relying on the items Bind created still matching Rows by index. Both raise
 * ListViewDataChanged when finished. WordWrap and BreakLine are static text helpers.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace CustomControls
{
    public class PropertiesControlView : CustomControls.PropertiesControl, IPropertiesControlView
    {
		/// <summary>
		/// WordWrap both searches for this separator and appends it after every output line.
		/// </summary>
		protected const string _newline = "\r\n";

        #region IPropertiesControlView
        public event EventHandler ListView1SelectedIndexChanged;
        public event EventHandler TextBox1LostFocus;
        public event EventHandler ComboBox1LostFocus;
        public event EventHandler ComboBox1SelectedIndexChanged;
        public event EventHandler Button1Clicked;
        public event KeyEventHandler ControlKeyUp;
        public event EventHandler ListViewDataChanged;
        #endregion

        #region Fields

        /// <summary>
        /// Owned by this control and exposed read-only through Rows and Columns; callers change
        /// their contents, never the collection objects.
        /// </summary>
        private CustomRowCollection _rows = new CustomRowCollection();
        private CustomColumnCollection _columns = new CustomColumnCollection();

        #endregion Fields

        public PropertiesControlView()
        {
            // The presenter receives the control through its interface; this class keeps no
            // reference to it.
            var view = (IPropertiesControlView)this;
            PropertiesControlPresenter presenter = new PropertiesControlPresenter(view);

            listView1.GridLines = true;

            listView1.SelectedIndexChanged += new EventHandler(listView1_SelectedIndexChanged);
            textBox1.LostFocus += new EventHandler(textBox1_LostFocus);
            comboBox1.LostFocus += new EventHandler(comboBox1_LostFocus);
            comboBox1.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);

            textBox1.KeyUp += new KeyEventHandler(Control_KeyUp);
            comboBox1.KeyUp += new KeyEventHandler(Control_KeyUp);

            button1.Click += new EventHandler(button1_Click);

            button1_Visible = false;
            textBox1_Visible = false;
            label1_Visible = false;
            comboBox1_Visible = false;
        }
        #region Event-Methods -------------------------------------------------

        /// <summary>
        /// Each handler re-raises with the original sender, so subscribers see the child control,
        /// not this view.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.Button1Clicked != null)
            {
                this.Button1Clicked(sender, e);
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ListView1SelectedIndexChanged != null)
            {
                this.ListView1SelectedIndexChanged(sender, e);
            }
        }

        private void textBox1_LostFocus(object sender, EventArgs e)
        {
            if (this.TextBox1LostFocus != null)
            {
                this.TextBox1LostFocus(sender, e);
            }
        }

        private void comboBox1_LostFocus(object sender, EventArgs e)
        {
            if (this.ComboBox1LostFocus != null)
            {
                this.ComboBox1LostFocus(sender, e);
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ComboBox1SelectedIndexChanged != null)
            {
                this.ComboBox1SelectedIndexChanged(sender, e);
            }
        }

        private void Control_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.ControlKeyUp != null)
            {
                this.ControlKeyUp(sender, e);
            }
        }

        #endregion Event-Methods
        /// <summary>
        /// Columns are bound before rows because BindRows resets widths from Columns by list view
        /// column index.
        /// </summary>
        public void Bind()
        {
            this.listView1.Font = ListViewFont;
            BindColumns();
            BindRows();
            // Copying the delegate to a local keeps the null check and the call on the same
            // subscriber list.
            EventHandler eventHandler = this.ListViewDataChanged;
            if (eventHandler != null)
            {
                eventHandler(this, new EventArgs());
            }
        }

        // Spaltenüberschriften binden
        private void BindColumns()
        {
            // The second loop reapplies width and TextAlign, since Add fixed every column to left
            // alignment; after clearing and adding, both counts match.
            this.listView1.Columns.Clear();
            for (int i = 0; i < this.Columns.Count; i++)
            {
                this.listView1.Columns.Add(this.Columns[i].Text, this.Columns[i].Width, HorizontalAlignment.Left);
            }
            for (int i = 0; i < this.listView1.Columns.Count; i++)
            {
                this.listView1.Columns[i].Width = Columns[i].Width;
                this.listView1.Columns[i].TextAlign = Columns[i].TextAlign;
            }
        }

        /// <summary>
        /// Breaks text at "\r\n" and then wraps each line at whitespace so no chunk exceeds width.
        /// Example with "aaa bbb ccc" and width 5: BreakLine returns 3, "aaa" is emitted, the space
        /// is skipped, then "bbb" and "ccc" follow, giving "aaa\r\nbbb\r\nccc\r\n". Every output
        /// line, the last included, ends with the separator; empty text gives an empty string and a
        /// width below 1 returns the text unchanged.
        /// </summary>
        public static string WordWrap(string text, int width)
        {
            int pos, next;
            StringBuilder sb = new StringBuilder();

            // Lucidity check
            if (width < 1)
                return text;

            // Parse each line of text
            for (pos = 0; pos < text.Length; pos = next)
            {
                // Find end of line
                int eol = text.IndexOf(_newline, pos);
                // Without a further separator the rest is the last line, and next = text.Length
                // ends the outer loop.
                if (eol == -1)
                    next = eol = text.Length;
                else
                    next = eol + _newline.Length;

                // Copy this line of text, breaking into smaller lines as needed
                if (eol > pos)
                {
                    do
                    {
                        int len = eol - pos;
                        // BreakLine is only called when more than width characters remain, so
                        // every index it reads lies before eol.
                        if (len > width)
                            len = BreakLine(text, pos, width);
                        sb.Append(text, pos, len);
                        sb.Append(_newline);

                        // Trim whitespace following break
                        pos += len;
                        // Skips whitespace after a break so wrapped lines do not start with
                        // spaces, stopping at eol so the separator is not consumed.
                        while (pos < eol && Char.IsWhiteSpace(text[pos]))
                            pos++;
                    } while (eol > pos);
                }
                else sb.Append(_newline); // Empty line
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns how many characters to take from pos: everything before the last whitespace run
        /// within the first max characters. Example: "ab cd" from 0 with max 4 finds the space at
        /// index 2 and returns 2. With no whitespace it cuts hard at max. The caller must ensure
        /// pos + max - 1 is inside text.
        /// </summary>
        public static int BreakLine(string text, int pos, int max)
        {
            // Find last whitespace in line
            int i = max - 1;
            while (i >= 0 && !Char.IsWhiteSpace(text[pos + i]))
                i--;
            if (i < 0)
                return max; // No whitespace found; break at maximum length
            // Find start of whitespace
            while (i >= 0 && Char.IsWhiteSpace(text[pos + i]))
                i--;
            // Return length of text before whitespace
            return i + 1;
        }

        /// <summary>
        /// Creates one ListViewItem per row, with one sub-item per row item, replacing all existing
        /// items.
        /// </summary>
        private void BindRows()
        {
            this.listView1.Items.Clear();
            for (int i = 0; i < this.Rows.Count; i++)
            {
                List<string> item = new List<string>();
                for (int j = 0; j < this.Rows[i].Items.Count; j++)
                {
                    string text = this.Rows[i].Items[j].Text;
                    switch (this.Rows[i].Items[j].Editable)
                    {
                        case EditMode.OpenFileDialog:
                        case EditMode.SaveFileDialog:
                            if (text.Trim() == "")
                            {
                                item.Add("");
                                break;
                            }
                            // Only the file name is shown, so "C:\data\in.txt" displays as
                            // "(...)\in.txt"; a blank path shows as empty.
                            item.Add("(...)\\" + Path.GetFileName(text));
                            break;

                        default:
                            item.Add(text.Trim());
                            break;
                    }
                }

                ListViewItem item2 = new ListViewItem(item.ToArray());

                // Without a row font the item keeps the list view font.
                if (this.Rows[i].Font != null)
                {
                    item2.Font = this.Rows[i].Font;
                }
                item2.ToolTipText = this.Rows[i].ToolTipText;
                this.listView1.Items.Add(item2);
            }
            // Widths are applied again after the rows are added, indexing Columns by list view
            // column position.
            for (int i = 0; i < this.listView1.Columns.Count; i++)
            {
                this.listView1.Columns[i].Width = Columns[i].Width;
            }
        }

        /// <summary>
        /// Recomputes display texts exactly as BindRows does but writes a sub-item text or back
        /// color only when it differs. Requires a list view item for every row with at least as
        /// many sub-items as the row has items, so the row count must not change between Bind and
        /// this call.
        /// </summary>
        public void UpdateRows()
        {
            for (int i = 0; i < this.Rows.Count; i++)
            {
                List<string> item = new List<string>();
                bool differencesFound = false;
                // Tracks the last non-empty raw text among items flagged CompareItem; any later
                // one that differs marks the row. Example: compared texts "5", "", "7" skip the
                // empty one and flag "5" against "7". Raw texts are compared, so two paths sharing
                // a file name in different folders still differ.
                string oldvalue = "";
                for (int j = 0; j < this.Rows[i].Items.Count; j++)
                {
                    string text = this.Rows[i].Items[j].Text;
                    switch (this.Rows[i].Items[j].Editable)
                    {
                        case EditMode.OpenFileDialog:
                        case EditMode.SaveFileDialog:
                            if (text.Trim() == "")
                            {
                                item.Add("");
                                break;
                            }
                            item.Add("(...)\\" + Path.GetFileName(text));
                            break;

                        default:
                            item.Add(text.Trim());
                            break;
                    }
                    if (this.Rows[i].Items[j].CompareItem && text != "")
                    {
                        if (oldvalue != "" && oldvalue != text)
                            differencesFound = true;
                        oldvalue = text;
                    }
                }

                for (int j = 0; j < item.Count; j++)
                {
                    if (this.listView1.Items[i].SubItems[j].Text != item[j])
                        this.listView1.Items[i].SubItems[j].Text = item[j];
                }
                // Rows with differences get ChangedRowColor; all others are reset to
                // DefaultRowColor.
                if (differencesFound)
                {
                    if (this.listView1.Items[i].BackColor != this.Rows[i].ChangedRowColor)
                        this.listView1.Items[i].BackColor = this.Rows[i].ChangedRowColor;
                }
                else if (this.listView1.Items[i].BackColor != this.Rows[i].DefaultRowColor)
                    this.listView1.Items[i].BackColor = this.Rows[i].DefaultRowColor;
            }

            // Raised after every update, even when no text or color changed.
            EventHandler eventHandler = this.ListViewDataChanged;
            if (eventHandler != null)
            {
                eventHandler(this, new EventArgs());
            }
        }

        /// <summary>
        /// Lets the presenter move focus without touching the child controls directly.
        /// </summary>
        public void listView1_Focus()
        {
            this.listView1.Focus();
        }

        public void textBox1_Focus()
        {
            this.textBox1.Focus();
        }

        #region Properties

        /// <summary>
        /// Rows and Columns are read only by Bind and UpdateRows; editing them changes nothing on
        /// screen until one of those runs.
        /// </summary>
        public CustomRowCollection Rows { get { return _rows; } }

        public CustomColumnCollection Columns { get { return _columns; } }


        /// <summary>
        /// These properties forward straight to the child controls; the label1 members map to
        /// labelTitle.
        /// </summary>
        public string textBox1_Text { get { return textBox1.Text; } set { textBox1.Text = value; } }
        public string comboBox1_Text { get { return comboBox1.Text; } set { comboBox1.Text = value; } }
        public bool textBox1_Visible { get { return textBox1.Visible; } set { textBox1.Visible = value; } }
        public bool comboBox1_Visible { get { return comboBox1.Visible; } set { comboBox1.Visible = value; } }
        public bool label1_Visible { get { return labelTitle.Visible; } set { labelTitle.Visible = value; } }
        public bool button1_Visible { get { return button1.Visible; } set { button1.Visible = value; } }
        /// <summary>
        /// Returns the live list view collections, so changes made through them bypass Rows and are
        /// overwritten by the next Bind.
        /// </summary>
        public ListView.SelectedIndexCollection listView1_SelectedIndices { get { return listView1.SelectedIndices; } }
        public ComboBox.ObjectCollection comboBox1_Items { get { return comboBox1.Items; } }
        public string label1_Text { get { return labelTitle.Text; } set { labelTitle.Text = value; } }
        public ComboBoxStyle comboBox1_DropDownStyle { get { return comboBox1.DropDownStyle; } set { comboBox1.DropDownStyle = value; } }
        public string button1_Text { get { return button1.Text; } set { button1.Text = value; } }
        public ListView.ListViewItemCollection listView1_Items { get { return listView1.Items; } }
        /// <summary>
        /// Bind assigns this value back to the list view before creating columns and rows.
        /// </summary>
        public Font ListViewFont
        {
            get { return listView1.Font; }
            set { listView1.Font = value; }
        }
        #endregion 
    }
}
