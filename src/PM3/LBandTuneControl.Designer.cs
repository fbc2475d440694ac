namespace PM3
{
    public partial class LBandTuneControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        protected System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.Label labelManualTune;
        protected System.Windows.Forms.Label labelManualFreq;
        protected System.Windows.Forms.ComboBox comboBoxManualFreq;
        protected System.Windows.Forms.Label labelManualDatarate;
        protected System.Windows.Forms.ComboBox comboBoxManualDatarate;
        protected System.Windows.Forms.Button buttonManualTune;
        protected System.Windows.Forms.Button buttonAutomaticTune;
        protected System.Windows.Forms.Label labelChooseName;
        protected System.Windows.Forms.Label labelContinent;
        protected System.Windows.Forms.ComboBox comboBoxContinent;
        protected System.Windows.Forms.Label labelBeam;
        protected System.Windows.Forms.ComboBox comboBoxBeam;
        protected System.Windows.Forms.Button buttonTuneName;
        protected System.Windows.Forms.Label labelSentFrequency;
        protected System.Windows.Forms.TextBox textBoxSentFrequency;
        protected System.Windows.Forms.Label labelUsedFrequency;
        protected System.Windows.Forms.TextBox textBoxUsedFrequency;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelManualTune = new System.Windows.Forms.Label();
            this.labelManualFreq = new System.Windows.Forms.Label();
            this.comboBoxManualFreq = new System.Windows.Forms.ComboBox();
            this.labelManualDatarate = new System.Windows.Forms.Label();
            this.comboBoxManualDatarate = new System.Windows.Forms.ComboBox();
            this.buttonManualTune = new System.Windows.Forms.Button();
            this.buttonAutomaticTune = new System.Windows.Forms.Button();
            this.labelChooseName = new System.Windows.Forms.Label();
            this.labelContinent = new System.Windows.Forms.Label();
            this.comboBoxContinent = new System.Windows.Forms.ComboBox();
            this.labelBeam = new System.Windows.Forms.Label();
            this.comboBoxBeam = new System.Windows.Forms.ComboBox();
            this.buttonTuneName = new System.Windows.Forms.Button();
            this.labelSentFrequency = new System.Windows.Forms.Label();
            this.textBoxSentFrequency = new System.Windows.Forms.TextBox();
            this.labelUsedFrequency = new System.Windows.Forms.Label();
            this.textBoxUsedFrequency = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(4, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(208, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "LBand - Tune";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.BackColor = System.Drawing.Color.Cornsilk;
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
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
            this.panel2.Controls.Add(this.labelManualTune);
            this.panel2.Controls.Add(this.labelManualFreq);
            this.panel2.Controls.Add(this.comboBoxManualFreq);
            this.panel2.Controls.Add(this.labelManualDatarate);
            this.panel2.Controls.Add(this.comboBoxManualDatarate);
            this.panel2.Controls.Add(this.buttonManualTune);
            this.panel2.Controls.Add(this.buttonAutomaticTune);
            this.panel2.Controls.Add(this.labelChooseName);
            this.panel2.Controls.Add(this.labelContinent);
            this.panel2.Controls.Add(this.comboBoxContinent);
            this.panel2.Controls.Add(this.labelBeam);
            this.panel2.Controls.Add(this.comboBoxBeam);
            this.panel2.Controls.Add(this.buttonTuneName);
            this.panel2.Controls.Add(this.labelSentFrequency);
            this.panel2.Controls.Add(this.textBoxSentFrequency);
            this.panel2.Controls.Add(this.labelUsedFrequency);
            this.panel2.Controls.Add(this.textBoxUsedFrequency);
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 469);
            this.panel2.TabIndex = 122;
            // 
            // labelManualTune
            // 
            this.labelManualTune.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.labelManualTune.Location = new System.Drawing.Point(231, 34);
            this.labelManualTune.Name = "labelManualTune";
            this.labelManualTune.Size = new System.Drawing.Size(142, 20);
            this.labelManualTune.TabIndex = 10;
            this.labelManualTune.Text = "Manual Tune:";
            // 
            // labelManualFreq
            // 
            this.labelManualFreq.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelManualFreq.Location = new System.Drawing.Point(255, 62);
            this.labelManualFreq.Name = "labelManualFreq";
            this.labelManualFreq.Size = new System.Drawing.Size(110, 20);
            this.labelManualFreq.TabIndex = 11;
            this.labelManualFreq.Text = "Frequency (MHz):";
            // 
            // comboBoxManualFreq
            // 
            this.comboBoxManualFreq.Font = new System.Drawing.Font("Verdana", 9F);
            this.comboBoxManualFreq.Items.AddRange(new object[] {
            "1537.4400",
            "1539.9125",
            "1539.9225",
            "1539.9325",
            "1539.9525",
            "1539.9625",
            "1539.9725",
            "1557.8350",
            "1557.8450",
            "1557.8550"});
            this.comboBoxManualFreq.Location = new System.Drawing.Point(366, 60);
            this.comboBoxManualFreq.Name = "comboBoxManualFreq";
            this.comboBoxManualFreq.Size = new System.Drawing.Size(121, 22);
            this.comboBoxManualFreq.TabIndex = 1;
            // 
            // labelManualDatarate
            // 
            this.labelManualDatarate.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelManualDatarate.Location = new System.Drawing.Point(255, 86);
            this.labelManualDatarate.Name = "labelManualDatarate";
            this.labelManualDatarate.Size = new System.Drawing.Size(110, 20);
            this.labelManualDatarate.TabIndex = 12;
            this.labelManualDatarate.Text = "Data Rate (bps):";
            // 
            // comboBoxManualDatarate
            // 
            this.comboBoxManualDatarate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxManualDatarate.Font = new System.Drawing.Font("Verdana", 9F);
            this.comboBoxManualDatarate.Items.AddRange(new object[] {
            "1200",
            "600"});
            this.comboBoxManualDatarate.Location = new System.Drawing.Point(366, 84);
            this.comboBoxManualDatarate.Name = "comboBoxManualDatarate";
            this.comboBoxManualDatarate.Size = new System.Drawing.Size(121, 22);
            this.comboBoxManualDatarate.TabIndex = 2;
            // 
            // buttonManualTune
            // 
            this.buttonManualTune.Font = new System.Drawing.Font("Verdana", 9F);
            this.buttonManualTune.Location = new System.Drawing.Point(366, 124);
            this.buttonManualTune.Name = "buttonManualTune";
            this.buttonManualTune.Size = new System.Drawing.Size(121, 26);
            this.buttonManualTune.TabIndex = 3;
            this.buttonManualTune.Text = "manual tune";
            // 
            // buttonAutomaticTune
            // 
            this.buttonAutomaticTune.Font = new System.Drawing.Font("Verdana", 9F);
            this.buttonAutomaticTune.Location = new System.Drawing.Point(366, 181);
            this.buttonAutomaticTune.Name = "buttonAutomaticTune";
            this.buttonAutomaticTune.Size = new System.Drawing.Size(121, 26);
            this.buttonAutomaticTune.TabIndex = 4;
            this.buttonAutomaticTune.Text = "automatic tune";
            // 
            // labelChooseName
            // 
            this.labelChooseName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.labelChooseName.Location = new System.Drawing.Point(231, 242);
            this.labelChooseName.Name = "labelChooseName";
            this.labelChooseName.Size = new System.Drawing.Size(142, 20);
            this.labelChooseName.TabIndex = 13;
            this.labelChooseName.Text = "Choose by Name:";
            // 
            // labelContinent
            // 
            this.labelContinent.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelContinent.Location = new System.Drawing.Point(255, 272);
            this.labelContinent.Name = "labelContinent";
            this.labelContinent.Size = new System.Drawing.Size(72, 20);
            this.labelContinent.TabIndex = 14;
            this.labelContinent.Text = "Region";
            // 
            // comboBoxContinent
            // 
            this.comboBoxContinent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxContinent.Font = new System.Drawing.Font("Verdana", 9F);
            this.comboBoxContinent.Items.AddRange(new object[] {
            "North America",
            "Europe",
            "Asia"});
            this.comboBoxContinent.Location = new System.Drawing.Point(366, 270);
            this.comboBoxContinent.Name = "comboBoxContinent";
            this.comboBoxContinent.Size = new System.Drawing.Size(121, 22);
            this.comboBoxContinent.TabIndex = 5;
            // 
            // labelBeam
            // 
            this.labelBeam.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelBeam.Location = new System.Drawing.Point(255, 296);
            this.labelBeam.Name = "labelBeam";
            this.labelBeam.Size = new System.Drawing.Size(72, 20);
            this.labelBeam.TabIndex = 15;
            this.labelBeam.Text = "Beam";
            // 
            // comboBoxBeam
            // 
            this.comboBoxBeam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBeam.DropDownWidth = 300;
            this.comboBoxBeam.Font = new System.Drawing.Font("Verdana", 9F);
            this.comboBoxBeam.Location = new System.Drawing.Point(366, 294);
            this.comboBoxBeam.Name = "comboBoxBeam";
            this.comboBoxBeam.Size = new System.Drawing.Size(121, 22);
            this.comboBoxBeam.TabIndex = 6;
            // 
            // buttonTuneName
            // 
            this.buttonTuneName.Font = new System.Drawing.Font("Verdana", 9F);
            this.buttonTuneName.Location = new System.Drawing.Point(366, 332);
            this.buttonTuneName.Name = "buttonTuneName";
            this.buttonTuneName.Size = new System.Drawing.Size(121, 26);
            this.buttonTuneName.TabIndex = 7;
            this.buttonTuneName.Text = "tune name";
            // 
            // labelSentFrequency
            // 
            this.labelSentFrequency.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelSentFrequency.Location = new System.Drawing.Point(231, 392);
            this.labelSentFrequency.Name = "labelSentFrequency";
            this.labelSentFrequency.Size = new System.Drawing.Size(134, 20);
            this.labelSentFrequency.TabIndex = 16;
            this.labelSentFrequency.Text = "Sent Freq (MHz):";
            // 
            // textBoxSentFrequency
            // 
            this.textBoxSentFrequency.BackColor = System.Drawing.Color.White;
            this.textBoxSentFrequency.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxSentFrequency.Location = new System.Drawing.Point(366, 390);
            this.textBoxSentFrequency.Name = "textBoxSentFrequency";
            this.textBoxSentFrequency.ReadOnly = true;
            this.textBoxSentFrequency.Size = new System.Drawing.Size(121, 22);
            this.textBoxSentFrequency.TabIndex = 8;
            // 
            // labelUsedFrequency
            // 
            this.labelUsedFrequency.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelUsedFrequency.Location = new System.Drawing.Point(231, 418);
            this.labelUsedFrequency.Name = "labelUsedFrequency";
            this.labelUsedFrequency.Size = new System.Drawing.Size(134, 20);
            this.labelUsedFrequency.TabIndex = 17;
            this.labelUsedFrequency.Text = "Used Freq (MHz):";
            // 
            // textBoxUsedFrequency
            // 
            this.textBoxUsedFrequency.BackColor = System.Drawing.Color.White;
            this.textBoxUsedFrequency.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxUsedFrequency.Location = new System.Drawing.Point(366, 416);
            this.textBoxUsedFrequency.Name = "textBoxUsedFrequency";
            this.textBoxUsedFrequency.ReadOnly = true;
            this.textBoxUsedFrequency.Size = new System.Drawing.Size(121, 22);
            this.textBoxUsedFrequency.TabIndex = 9;
            // 
            // LBandTuneControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "LBandTuneControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
