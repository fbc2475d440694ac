/*
 * Lays out a Windows Forms panel for tuning a beacon in three ways. The first is manual, with a
 * frequency list from 283.5 to 325.0 kHz in 0.5 kHz steps or Auto, and an MSK rate of 100, 200 or
 * Auto. The second uses automatic or database tune buttons. The third chooses a region, then a
 * country, then a station by name. A cornsilk title strip with a close button sits above a white
 * panel that holds every tuning control. The selection and button controls are protected, so
 * derived classes can reach them to add behaviour.
 */
namespace PM3
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using CommonCode;

	/// <summary>
	/// Summary description for BeaconTuneControl.
	/// </summary>
	public class BeaconTuneControl : UserControl
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Holds designer components that need disposal. Dispose releases it only when it is
		/// non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelBeacon;
		private System.Windows.Forms.Label labelCountry;
		private System.Windows.Forms.Label labelRegion;
		private System.Windows.Forms.Label labelChooseName;

		private System.Windows.Forms.Label labelManualTuneMSKRate;
		private System.Windows.Forms.Label labelManualTuneFrequency;
		private System.Windows.Forms.Label labelManualTune;

		/// <summary>
		/// The country and beacon combo boxes and the tune-name button start disabled in
		/// InitializeComponent. The region box, whose first item is blank, is the only enabled
		/// control in the by-name group.
		/// </summary>
		protected System.Windows.Forms.Button buttonTuneName;
		protected System.Windows.Forms.ComboBox comboBoxStation;
		protected System.Windows.Forms.ComboBox comboBoxCountry;
		protected System.Windows.Forms.ComboBox comboBoxRegion; 
		protected System.Windows.Forms.Button buttonTuneDatabase;
		protected System.Windows.Forms.Button buttonAutomaticTune;
		protected System.Windows.Forms.Button buttonManualTune;
		protected System.Windows.Forms.ComboBox comboBoxManualMSK;
		protected System.Windows.Forms.ComboBox comboBoxManualFreq;
		
		protected System.Windows.Forms.Panel panel1;
		protected System.Windows.Forms.Label labelTitle;
		protected System.Windows.Forms.Button buttonClose;
		private Panel panel2;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit Dispose, not from a finalizer. The
			// base call runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonTuneName = new System.Windows.Forms.Button();
			this.comboBoxStation = new System.Windows.Forms.ComboBox();
			this.comboBoxCountry = new System.Windows.Forms.ComboBox();
			this.labelBeacon = new System.Windows.Forms.Label();
			this.labelCountry = new System.Windows.Forms.Label();
			this.comboBoxRegion = new System.Windows.Forms.ComboBox();
			this.labelRegion = new System.Windows.Forms.Label();
			this.labelChooseName = new System.Windows.Forms.Label();
			this.buttonTuneDatabase = new System.Windows.Forms.Button();
			this.buttonAutomaticTune = new System.Windows.Forms.Button();
			this.buttonManualTune = new System.Windows.Forms.Button();
			this.comboBoxManualMSK = new System.Windows.Forms.ComboBox();
			this.comboBoxManualFreq = new System.Windows.Forms.ComboBox();
			this.labelManualTuneMSKRate = new System.Windows.Forms.Label();
			this.labelManualTuneFrequency = new System.Windows.Forms.Label();
			this.labelManualTune = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonTuneName
			// 
			this.buttonTuneName.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonTuneName.Enabled = false;
			this.buttonTuneName.Font = new System.Drawing.Font("Verdana", 9F);
			this.buttonTuneName.Location = new System.Drawing.Point(366, 358);
			this.buttonTuneName.Name = "buttonTuneName";
			this.buttonTuneName.Size = new System.Drawing.Size(121, 26);
			this.buttonTuneName.TabIndex = 70;
			this.buttonTuneName.Text = "tune name";
			// 
			// comboBoxStation
			// 
			this.comboBoxStation.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.comboBoxStation.Enabled = false;
			this.comboBoxStation.Font = new System.Drawing.Font("Verdana", 9F);
			this.comboBoxStation.Location = new System.Drawing.Point(366, 320);
			this.comboBoxStation.Name = "comboBoxStation";
			this.comboBoxStation.Size = new System.Drawing.Size(121, 22);
			this.comboBoxStation.TabIndex = 69;
			// 
			// comboBoxCountry
			// 
			this.comboBoxCountry.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.comboBoxCountry.Enabled = false;
			this.comboBoxCountry.Font = new System.Drawing.Font("Verdana", 9F);
			this.comboBoxCountry.Location = new System.Drawing.Point(366, 296);
			this.comboBoxCountry.Name = "comboBoxCountry";
			this.comboBoxCountry.Size = new System.Drawing.Size(121, 22);
			this.comboBoxCountry.TabIndex = 68;
			// 
			// labelBeacon
			// 
			this.labelBeacon.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelBeacon.Font = new System.Drawing.Font("Verdana", 9F);
			this.labelBeacon.Location = new System.Drawing.Point(255, 320);
			this.labelBeacon.Name = "labelBeacon";
			this.labelBeacon.Size = new System.Drawing.Size(72, 20);
			this.labelBeacon.TabIndex = 71;
			this.labelBeacon.Text = "Beacon";
			// 
			// labelCountry
			// 
			this.labelCountry.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelCountry.Font = new System.Drawing.Font("Verdana", 9F);
			this.labelCountry.Location = new System.Drawing.Point(255, 296);
			this.labelCountry.Name = "labelCountry";
			this.labelCountry.Size = new System.Drawing.Size(72, 20);
			this.labelCountry.TabIndex = 72;
			this.labelCountry.Text = "Country";
			// 
			// comboBoxRegion
			// 
			this.comboBoxRegion.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.comboBoxRegion.Font = new System.Drawing.Font("Verdana", 9F);
			this.comboBoxRegion.Items.AddRange(new object[] {
            "",
            "Africa",
            "Asia",
            "Australia",
            "Central America",
            "Europe",
            "North America",
            "South America"});
			this.comboBoxRegion.Location = new System.Drawing.Point(366, 272);
			this.comboBoxRegion.Name = "comboBoxRegion";
			this.comboBoxRegion.Size = new System.Drawing.Size(121, 22);
			this.comboBoxRegion.TabIndex = 67;
			// 
			// labelRegion
			// 
			this.labelRegion.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelRegion.Font = new System.Drawing.Font("Verdana", 9F);
			this.labelRegion.Location = new System.Drawing.Point(255, 272);
			this.labelRegion.Name = "labelRegion";
			this.labelRegion.Size = new System.Drawing.Size(72, 20);
			this.labelRegion.TabIndex = 73;
			this.labelRegion.Text = "Region";
			// 
			// labelChooseName
			// 
			this.labelChooseName.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelChooseName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.labelChooseName.Location = new System.Drawing.Point(231, 242);
			this.labelChooseName.Name = "labelChooseName";
			this.labelChooseName.Size = new System.Drawing.Size(142, 20);
			this.labelChooseName.TabIndex = 74;
			this.labelChooseName.Text = "Choose by Name:";
			// 
			// buttonTuneDatabase
			// 
			this.buttonTuneDatabase.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonTuneDatabase.Font = new System.Drawing.Font("Verdana", 9F);
			this.buttonTuneDatabase.Location = new System.Drawing.Point(366, 181);
			this.buttonTuneDatabase.Name = "buttonTuneDatabase";
			this.buttonTuneDatabase.Size = new System.Drawing.Size(121, 26);
			this.buttonTuneDatabase.TabIndex = 66;
			this.buttonTuneDatabase.Text = "database tune";
			// 
			// buttonAutomaticTune
			// 
			this.buttonAutomaticTune.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonAutomaticTune.Font = new System.Drawing.Font("Verdana", 9F);
			this.buttonAutomaticTune.Location = new System.Drawing.Point(234, 181);
			this.buttonAutomaticTune.Name = "buttonAutomaticTune";
			this.buttonAutomaticTune.Size = new System.Drawing.Size(121, 26);
			this.buttonAutomaticTune.TabIndex = 65;
			this.buttonAutomaticTune.Text = "automatic tune";
			// 
			// buttonManualTune
			// 
			this.buttonManualTune.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonManualTune.Font = new System.Drawing.Font("Verdana", 9F);
			this.buttonManualTune.Location = new System.Drawing.Point(366, 124);
			this.buttonManualTune.Name = "buttonManualTune";
			this.buttonManualTune.Size = new System.Drawing.Size(121, 26);
			this.buttonManualTune.TabIndex = 64;
			this.buttonManualTune.Text = "manual tune";
			// 
			// comboBoxManualMSK
			// 
			this.comboBoxManualMSK.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.comboBoxManualMSK.Font = new System.Drawing.Font("Verdana", 9F);
			this.comboBoxManualMSK.Items.AddRange(new object[] {
            "100",
            "200",
            "Auto"});
			this.comboBoxManualMSK.Location = new System.Drawing.Point(366, 84);
			this.comboBoxManualMSK.Name = "comboBoxManualMSK";
			this.comboBoxManualMSK.Size = new System.Drawing.Size(121, 22);
			this.comboBoxManualMSK.TabIndex = 63;
			// 
			// comboBoxManualFreq
			// 
			this.comboBoxManualFreq.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.comboBoxManualFreq.Font = new System.Drawing.Font("Verdana", 9F);
			this.comboBoxManualFreq.Items.AddRange(new object[] {
            "283.5",
            "284.0",
            "284.5",
            "285.0",
            "285.5",
            "286.0",
            "286.5",
            "287.0",
            "287.5",
            "288.0",
            "288.5",
            "289.0",
            "289.5",
            "290.0",
            "290.5",
            "291.0",
            "291.5",
            "292.0",
            "292.5",
            "293.0",
            "293.5",
            "294.0",
            "294.5",
            "295.0",
            "295.5",
            "296.0",
            "296.5",
            "297.0",
            "297.5",
            "298.0",
            "298.5",
            "299.0",
            "299.5",
            "300.0",
            "300.5",
            "301.0",
            "301.5",
            "302.0",
            "302.5",
            "303.0",
            "303.5",
            "304.0",
            "304.5",
            "305.0",
            "305.5",
            "306.0",
            "306.5",
            "307.0",
            "307.5",
            "308.0",
            "308.5",
            "309.0",
            "309.5",
            "310.0",
            "310.5",
            "311.0",
            "311.5",
            "312.0",
            "312.5",
            "313.0",
            "313.5",
            "314.0",
            "314.5",
            "315.0",
            "315.5",
            "316.0",
            "316.5",
            "317.0",
            "317.5",
            "318.0",
            "318.5",
            "319.0",
            "319.5",
            "320.0",
            "320.5",
            "321.0",
            "321.5",
            "322.0",
            "322.5",
            "323.0",
            "323.5",
            "324.0",
            "324.5",
            "325.0",
            "Auto"});
			this.comboBoxManualFreq.Location = new System.Drawing.Point(366, 60);
			this.comboBoxManualFreq.Name = "comboBoxManualFreq";
			this.comboBoxManualFreq.Size = new System.Drawing.Size(121, 22);
			this.comboBoxManualFreq.TabIndex = 62;
			// 
			// labelManualTuneMSKRate
			// 
			this.labelManualTuneMSKRate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelManualTuneMSKRate.Font = new System.Drawing.Font("Verdana", 9F);
			this.labelManualTuneMSKRate.Location = new System.Drawing.Point(255, 86);
			this.labelManualTuneMSKRate.Name = "labelManualTuneMSKRate";
			this.labelManualTuneMSKRate.Size = new System.Drawing.Size(105, 20);
			this.labelManualTuneMSKRate.TabIndex = 75;
			this.labelManualTuneMSKRate.Text = "MSK Rate (bps):";
			// 
			// labelManualTuneFrequency
			// 
			this.labelManualTuneFrequency.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelManualTuneFrequency.Font = new System.Drawing.Font("Verdana", 9F);
			this.labelManualTuneFrequency.Location = new System.Drawing.Point(255, 62);
			this.labelManualTuneFrequency.Name = "labelManualTuneFrequency";
			this.labelManualTuneFrequency.Size = new System.Drawing.Size(105, 20);
			this.labelManualTuneFrequency.TabIndex = 76;
			this.labelManualTuneFrequency.Text = "Frequency (kHz):";
			// 
			// labelManualTune
			// 
			this.labelManualTune.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelManualTune.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.labelManualTune.Location = new System.Drawing.Point(231, 34);
			this.labelManualTune.Name = "labelManualTune";
			this.labelManualTune.Size = new System.Drawing.Size(142, 20);
			this.labelManualTune.TabIndex = 77;
			this.labelManualTune.Text = "Manual Tune:";
			// 
			// panel1
			// 
			this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.panel1.BackColor = System.Drawing.Color.Cornsilk;
			this.panel1.Controls.Add(this.labelTitle);
			this.panel1.Controls.Add(this.buttonClose);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(700, 25);
			this.panel1.TabIndex = 121;
			// 
			// labelTitle
			// 
			this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTitle.Location = new System.Drawing.Point(4, 6);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(208, 14);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Text = "Beacon - Tune";
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonClose.BackColor = System.Drawing.Color.Cornsilk;
			this.buttonClose.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonClose.Location = new System.Drawing.Point(676, 2);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(21, 20);
			this.buttonClose.TabIndex = 0;
			this.buttonClose.Text = "X";
			this.buttonClose.UseVisualStyleBackColor = false;
			// 
			// panel2
			// 
			this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.Controls.Add(this.buttonTuneName);
			this.panel2.Controls.Add(this.comboBoxStation);
			this.panel2.Controls.Add(this.comboBoxCountry);
			this.panel2.Controls.Add(this.labelBeacon);
			this.panel2.Controls.Add(this.labelCountry);
			this.panel2.Controls.Add(this.comboBoxRegion);
			this.panel2.Controls.Add(this.labelRegion);
			this.panel2.Controls.Add(this.labelChooseName);
			this.panel2.Controls.Add(this.buttonTuneDatabase);
			this.panel2.Controls.Add(this.buttonAutomaticTune);
			this.panel2.Controls.Add(this.buttonManualTune);
			this.panel2.Controls.Add(this.comboBoxManualMSK);
			this.panel2.Controls.Add(this.comboBoxManualFreq);
			this.panel2.Controls.Add(this.labelManualTuneMSKRate);
			this.panel2.Controls.Add(this.labelManualTuneFrequency);
			this.panel2.Controls.Add(this.labelManualTune);
			this.panel2.Location = new System.Drawing.Point(0, 31);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(700, 469);
			this.panel2.TabIndex = 122;
			// 
			// BeaconTuneControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "BeaconTuneControl";
			this.Size = new System.Drawing.Size(700, 500);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region PUBLIC_INTERFACE

		/// <summary>
		/// Constructor 
		/// </summary>
		public BeaconTuneControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion

		#region custom_event_handlers
		private void buttonTuneName_Click(object sender, EventArgs e)
		{
		}

		private void comboBoxCountry_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void comboBoxRegion_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void buttonTuneDatabase_Click(object sender, EventArgs e)
		{
		}

		private void buttonAutomaticTune_Click(object sender, EventArgs e)
		{
		}

		private void buttonManualTune_Click(object sender, EventArgs e)
		{
		}
		#endregion
	}
}
