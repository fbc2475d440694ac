/*
 * A WinForms user control whose list view fills the space above a 32-pixel panel docked at the
 * bottom; that panel holds a caption, a button, and a text box and combo box placed at the same
 * spot.
 */
using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// Layout of the properties grid: the list of rows, and under it the caption, text box, combo
    /// box and button that edit the selected row. PropertiesControlView adds the behaviour.
    /// </summary>
    public class PropertiesControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.ListView listView1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.TextBox textBox1;
        protected System.Windows.Forms.ComboBox comboBox1;
        protected System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panelEdit;

        public PropertiesControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The list is added before the panel, so the panel docks first and the filling list takes
        /// only the remaining height, 264 of 296 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.labelTitle = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(400, 264);
            this.listView1.TabIndex = 0;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(0, 8);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(140, 20);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "Title";
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(146, 6);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(170, 20);
            this.textBox1.TabIndex = 2;
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox1.Location = new System.Drawing.Point(146, 6);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(170, 21);
            this.comboBox1.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(322, 5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(78, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Browse";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // panelEdit: the editors sit in a panel docked under the list, since Mono does not move
            // hidden anchored controls when the control is resized.
            // 
            this.panelEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(400, 32);
            this.panelEdit.Controls.Add(this.labelTitle);
            this.panelEdit.Controls.Add(this.textBox1);
            this.panelEdit.Controls.Add(this.comboBox1);
            this.panelEdit.Controls.Add(this.button1);
            // 
            // PropertiesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.panelEdit);
            this.Name = "PropertiesControl";
            this.Size = new System.Drawing.Size(400, 296);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
