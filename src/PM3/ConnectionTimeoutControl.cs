/*
 * Shows a receiver-disconnected notice with a countdown label, a no-data label and Ignore and
 * Re-Connect buttons, and has no close box. It attaches no click handlers, so the protected
 * controls let subclasses change the texts and handle the buttons.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PM3
{
	/// <summary>
	/// Description of ConnectionTimeoutControl.
	/// </summary>
	
	public class ConnectionTimeoutControl : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label4;
		protected System.Windows.Forms.Label labelReset;
		protected System.Windows.Forms.Label labelDataRx;
		protected System.Windows.Forms.Button buttonReConnect;
		protected System.Windows.Forms.Button buttonIgnore;
		private System.Windows.Forms.Label label1;
		protected System.Windows.Forms.Panel panel1;
		protected System.Windows.Forms.Label labelTitle;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.label4 = new System.Windows.Forms.Label();
			this.labelReset = new System.Windows.Forms.Label();
			this.labelDataRx = new System.Windows.Forms.Label();
			this.buttonReConnect = new System.Windows.Forms.Button();
			this.buttonIgnore = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label4.Location = new System.Drawing.Point(127, 136);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(234, 18);
			this.label4.TabIndex = 0;
			this.label4.Text = "If possible re-connect the receiver.";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelReset
			// 
			this.labelReset.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelReset.Location = new System.Drawing.Point(127, 213);
			this.labelReset.Name = "labelReset";
			this.labelReset.Size = new System.Drawing.Size(234, 20);
			this.labelReset.TabIndex = 1;
			this.labelReset.Text = "Resetting In:";
			this.labelReset.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelDataRx
			// 
			this.labelDataRx.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelDataRx.Location = new System.Drawing.Point(130, 186);
			this.labelDataRx.Name = "labelDataRx";
			this.labelDataRx.Size = new System.Drawing.Size(234, 22);
			this.labelDataRx.TabIndex = 2;
			this.labelDataRx.Text = "No data received for x seconds";
			this.labelDataRx.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonReConnect
			// 
			this.buttonReConnect.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonReConnect.Location = new System.Drawing.Point(253, 276);
			this.buttonReConnect.Name = "buttonReConnect";
			this.buttonReConnect.Size = new System.Drawing.Size(99, 33);
			this.buttonReConnect.TabIndex = 7;
			this.buttonReConnect.Text = "Re-Connect";
			// 
			// buttonIgnore
			// 
			this.buttonIgnore.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonIgnore.Location = new System.Drawing.Point(137, 276);
			this.buttonIgnore.Name = "buttonIgnore";
			this.buttonIgnore.Size = new System.Drawing.Size(99, 33);
			this.buttonIgnore.TabIndex = 5;
			this.buttonIgnore.Text = "Ignore";
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label1.Font = new System.Drawing.Font("Tahoma", 12f, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(127, 91);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(234, 20);
			this.label1.TabIndex = 8;
			this.label1.Text = "Receiver Disconnected:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.Color.Cornsilk;
			this.panel1.Controls.Add(this.labelTitle);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(497, 25);
			this.panel1.TabIndex = 122;
			// 
			// labelTitle
			// 
			this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
			this.labelTitle.Location = new System.Drawing.Point(4, 6);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(208, 14);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Text = "Receiver Disconnected";
			// 
			// ConnectionTimeoutControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(496, 388);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.labelReset);
			this.Controls.Add(this.labelDataRx);
			this.Controls.Add(this.buttonReConnect);
			this.Controls.Add(this.buttonIgnore);
			this.Controls.Add(this.label1);
			this.Name = "ConnectionTimeoutControl";
			this.Text = "PocketMax 3";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		/// <summary>
		/// The constructor only builds the controls.
		/// </summary>
		public ConnectionTimeoutControl()
		{
			InitializeComponent();
		}
	}
}
