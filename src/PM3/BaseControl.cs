/*
 * Builds a 700×500 base-station setup panel with a title strip and close button above a white
 * panel. The panel holds mode checkboxes, RTCM3 message-type checkboxes, constellation checkboxes,
 * coordinate boxes with format and unit pickers, and status labels. No event handlers are attached
 * here; most controls are protected so a subclass can attach behavior and fill the status labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PM3
{
    public class BaseControl : UserControl
    {
        /// <summary>
        /// Never assigned here, so Dispose releases the child controls only through base.Dispose.
        /// </summary>
        private IContainer components = null;
        protected Panel panel1;
        protected Label labelTitle;
        protected Button buttonClose;
        private Panel panel2;
        protected ComboBox comboBoxDMS2;
        private Label label1;
        protected Button buttonReAverage;
        protected Label labelBaseConvergedCoords;
        protected NumericUpDown numericUpDownBaseCoords;
        protected TextBox textBoxLatitude;
        protected TextBox textBoxLongitude;
        protected TextBox textBoxHeight;
        protected ComboBox comboBoxAltitude;
        protected ComboBox comboBoxDMS;
        private Label labelHeight;
        private Label labelLongitude;
        private Label labelLatitude;
        protected Button buttonSetNewReference;
        protected Label labelBaseStatus;
        protected Label labelMemoryLocation;
        protected CheckBox checkBoxFixedLocationMode;
        protected CheckBox checkBoxSBASNoRTKMode;
        protected CheckBox checkBoxBaseMode;
        protected CheckBox checkBoxRTCM3_1006;
        protected CheckBox checkBoxRTCM3_1005;
        protected CheckBox checkBoxRTCM3_1004;
        private Label label2;
        private Label label3;
        protected CheckBox checkBoxRTCM3_1033;
        protected CheckBox checkBoxRTCM3_1012;
        protected CheckBox checkBoxRTCM3_1008;
        protected CheckBox checkBoxRTCM3_1007;
        protected CheckBox checkBoxGNSSOut_GPS;
        private Label label4;
        protected CheckBox checkBoxGNSSOut_GLONASS;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while controls are built. BeginInit/EndInit on the numeric box apply
        /// its 1–33 range and value together.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxRTCM3_1033 = new System.Windows.Forms.CheckBox();
            this.checkBoxRTCM3_1012 = new System.Windows.Forms.CheckBox();
            this.checkBoxRTCM3_1008 = new System.Windows.Forms.CheckBox();
            this.checkBoxRTCM3_1007 = new System.Windows.Forms.CheckBox();
            this.checkBoxRTCM3_1006 = new System.Windows.Forms.CheckBox();
            this.checkBoxRTCM3_1005 = new System.Windows.Forms.CheckBox();
            this.checkBoxRTCM3_1004 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxFixedLocationMode = new System.Windows.Forms.CheckBox();
            this.checkBoxSBASNoRTKMode = new System.Windows.Forms.CheckBox();
            this.checkBoxBaseMode = new System.Windows.Forms.CheckBox();
            this.comboBoxDMS2 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonReAverage = new System.Windows.Forms.Button();
            this.labelBaseConvergedCoords = new System.Windows.Forms.Label();
            this.numericUpDownBaseCoords = new System.Windows.Forms.NumericUpDown();
            this.textBoxLatitude = new System.Windows.Forms.TextBox();
            this.textBoxLongitude = new System.Windows.Forms.TextBox();
            this.textBoxHeight = new System.Windows.Forms.TextBox();
            this.comboBoxAltitude = new System.Windows.Forms.ComboBox();
            this.comboBoxDMS = new System.Windows.Forms.ComboBox();
            this.labelHeight = new System.Windows.Forms.Label();
            this.labelLongitude = new System.Windows.Forms.Label();
            this.labelLatitude = new System.Windows.Forms.Label();
            this.buttonSetNewReference = new System.Windows.Forms.Button();
            this.labelBaseStatus = new System.Windows.Forms.Label();
            this.labelMemoryLocation = new System.Windows.Forms.Label();
            this.checkBoxGNSSOut_GPS = new System.Windows.Forms.CheckBox();
            this.checkBoxGNSSOut_GLONASS = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBaseCoords)).BeginInit();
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
            this.panel1.TabIndex = 120;
            //
            // labelTitle
            //
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(4, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(208, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Base - Setup";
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
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.checkBoxGNSSOut_GLONASS);
            this.panel2.Controls.Add(this.checkBoxGNSSOut_GPS);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.checkBoxRTCM3_1033);
            this.panel2.Controls.Add(this.checkBoxRTCM3_1012);
            this.panel2.Controls.Add(this.checkBoxRTCM3_1008);
            this.panel2.Controls.Add(this.checkBoxRTCM3_1007);
            this.panel2.Controls.Add(this.checkBoxRTCM3_1006);
            this.panel2.Controls.Add(this.checkBoxRTCM3_1005);
            this.panel2.Controls.Add(this.checkBoxRTCM3_1004);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.checkBoxFixedLocationMode);
            this.panel2.Controls.Add(this.checkBoxSBASNoRTKMode);
            this.panel2.Controls.Add(this.checkBoxBaseMode);
            this.panel2.Controls.Add(this.comboBoxDMS2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.buttonReAverage);
            this.panel2.Controls.Add(this.labelBaseConvergedCoords);
            this.panel2.Controls.Add(this.numericUpDownBaseCoords);
            this.panel2.Controls.Add(this.textBoxLatitude);
            this.panel2.Controls.Add(this.textBoxLongitude);
            this.panel2.Controls.Add(this.textBoxHeight);
            this.panel2.Controls.Add(this.comboBoxAltitude);
            this.panel2.Controls.Add(this.comboBoxDMS);
            this.panel2.Controls.Add(this.labelHeight);
            this.panel2.Controls.Add(this.labelLongitude);
            this.panel2.Controls.Add(this.labelLatitude);
            this.panel2.Controls.Add(this.buttonSetNewReference);
            this.panel2.Controls.Add(this.labelBaseStatus);
            this.panel2.Controls.Add(this.labelMemoryLocation);
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 469);
            this.panel2.TabIndex = 121;
            //
            // label3
            //
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.label3.Font = new System.Drawing.Font("Verdana", 9.00F);
            this.label3.Location = new System.Drawing.Point(34, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(169, 19);
            this.label3.TabIndex = 106;
            this.label3.Text = "Base Mode Selections";
            //
            // checkBoxRTCM3_1033
            //
            this.checkBoxRTCM3_1033.AutoSize = true;
            this.checkBoxRTCM3_1033.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxRTCM3_1033.Location = new System.Drawing.Point(119, 232);
            this.checkBoxRTCM3_1033.Name = "checkBoxRTCM3_1033";
            this.checkBoxRTCM3_1033.Size = new System.Drawing.Size(58, 18);
            this.checkBoxRTCM3_1033.TabIndex = 105;
            this.checkBoxRTCM3_1033.Text = "1033";
            this.checkBoxRTCM3_1033.UseVisualStyleBackColor = true;
            //
            // checkBoxRTCM3_1012
            //
            this.checkBoxRTCM3_1012.AutoSize = true;
            this.checkBoxRTCM3_1012.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxRTCM3_1012.Location = new System.Drawing.Point(119, 209);
            this.checkBoxRTCM3_1012.Name = "checkBoxRTCM3_1012";
            this.checkBoxRTCM3_1012.Size = new System.Drawing.Size(58, 18);
            this.checkBoxRTCM3_1012.TabIndex = 104;
            this.checkBoxRTCM3_1012.Text = "1012";
            this.checkBoxRTCM3_1012.UseVisualStyleBackColor = true;
            //
            // checkBoxRTCM3_1008
            //
            this.checkBoxRTCM3_1008.AutoSize = true;
            this.checkBoxRTCM3_1008.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxRTCM3_1008.Location = new System.Drawing.Point(119, 185);
            this.checkBoxRTCM3_1008.Name = "checkBoxRTCM3_1008";
            this.checkBoxRTCM3_1008.Size = new System.Drawing.Size(58, 18);
            this.checkBoxRTCM3_1008.TabIndex = 103;
            this.checkBoxRTCM3_1008.Text = "1008";
            this.checkBoxRTCM3_1008.UseVisualStyleBackColor = true;
            //
            // checkBoxRTCM3_1007
            //
            this.checkBoxRTCM3_1007.AutoSize = true;
            this.checkBoxRTCM3_1007.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxRTCM3_1007.Location = new System.Drawing.Point(55, 257);
            this.checkBoxRTCM3_1007.Name = "checkBoxRTCM3_1007";
            this.checkBoxRTCM3_1007.Size = new System.Drawing.Size(58, 18);
            this.checkBoxRTCM3_1007.TabIndex = 102;
            this.checkBoxRTCM3_1007.Text = "1007";
            this.checkBoxRTCM3_1007.UseVisualStyleBackColor = true;
            //
            // checkBoxRTCM3_1006
            //
            this.checkBoxRTCM3_1006.AutoSize = true;
            this.checkBoxRTCM3_1006.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxRTCM3_1006.Location = new System.Drawing.Point(55, 233);
            this.checkBoxRTCM3_1006.Name = "checkBoxRTCM3_1006";
            this.checkBoxRTCM3_1006.Size = new System.Drawing.Size(58, 18);
            this.checkBoxRTCM3_1006.TabIndex = 101;
            this.checkBoxRTCM3_1006.Text = "1006";
            this.checkBoxRTCM3_1006.UseVisualStyleBackColor = true;
            //
            // checkBoxRTCM3_1005
            //
            this.checkBoxRTCM3_1005.AutoSize = true;
            this.checkBoxRTCM3_1005.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxRTCM3_1005.Location = new System.Drawing.Point(55, 209);
            this.checkBoxRTCM3_1005.Name = "checkBoxRTCM3_1005";
            this.checkBoxRTCM3_1005.Size = new System.Drawing.Size(58, 18);
            this.checkBoxRTCM3_1005.TabIndex = 100;
            this.checkBoxRTCM3_1005.Text = "1005";
            this.checkBoxRTCM3_1005.UseVisualStyleBackColor = true;
            //
            // checkBoxRTCM3_1004
            //
            this.checkBoxRTCM3_1004.AutoSize = true;
            this.checkBoxRTCM3_1004.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxRTCM3_1004.Location = new System.Drawing.Point(55, 185);
            this.checkBoxRTCM3_1004.Name = "checkBoxRTCM3_1004";
            this.checkBoxRTCM3_1004.Size = new System.Drawing.Size(58, 18);
            this.checkBoxRTCM3_1004.TabIndex = 99;
            this.checkBoxRTCM3_1004.Text = "1004";
            this.checkBoxRTCM3_1004.UseVisualStyleBackColor = true;
            //
            // label2
            //
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.label2.Font = new System.Drawing.Font("Verdana", 9.00F);
            this.label2.Location = new System.Drawing.Point(34, 163);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(169, 19);
            this.label2.TabIndex = 98;
            this.label2.Text = "RTCM3 Tx Message Types";
            //
            // checkBoxFixedLocationMode
            //
            this.checkBoxFixedLocationMode.AutoSize = true;
            this.checkBoxFixedLocationMode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxFixedLocationMode.Location = new System.Drawing.Point(55, 73);
            this.checkBoxFixedLocationMode.Name = "checkBoxFixedLocationMode";
            this.checkBoxFixedLocationMode.Size = new System.Drawing.Size(116, 18);
            this.checkBoxFixedLocationMode.TabIndex = 97;
            this.checkBoxFixedLocationMode.Text = "Fixed Location";
            this.checkBoxFixedLocationMode.UseVisualStyleBackColor = true;
            //
            // checkBoxSBASNoRTKMode
            //
            this.checkBoxSBASNoRTKMode.AutoSize = true;
            this.checkBoxSBASNoRTKMode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSBASNoRTKMode.Location = new System.Drawing.Point(55, 50);
            this.checkBoxSBASNoRTKMode.Name = "checkBoxSBASNoRTKMode";
            this.checkBoxSBASNoRTKMode.Size = new System.Drawing.Size(106, 18);
            this.checkBoxSBASNoRTKMode.TabIndex = 96;
            this.checkBoxSBASNoRTKMode.Text = "SBAS No RTK";
            this.checkBoxSBASNoRTKMode.UseVisualStyleBackColor = true;
            //
            // checkBoxBaseMode
            //
            this.checkBoxBaseMode.AutoSize = true;
            this.checkBoxBaseMode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxBaseMode.Location = new System.Drawing.Point(55, 97);
            this.checkBoxBaseMode.Name = "checkBoxBaseMode";
            this.checkBoxBaseMode.Size = new System.Drawing.Size(95, 18);
            this.checkBoxBaseMode.TabIndex = 95;
            this.checkBoxBaseMode.Text = "Base Mode";
            this.checkBoxBaseMode.UseVisualStyleBackColor = true;
            //
            // comboBoxDMS2
            //
            this.comboBoxDMS2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.comboBoxDMS2.BackColor = System.Drawing.Color.White;
            this.comboBoxDMS2.Font = new System.Drawing.Font("Verdana", 7.25F);
            this.comboBoxDMS2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboBoxDMS2.Items.AddRange(new object[] {
            "DMS",
            "DMM",
            "DDD"});
            this.comboBoxDMS2.Location = new System.Drawing.Point(467, 71);
            this.comboBoxDMS2.Name = "comboBoxDMS2";
            this.comboBoxDMS2.Size = new System.Drawing.Size(71, 20);
            this.comboBoxDMS2.TabIndex = 87;
            //
            // label1
            //
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.label1.Font = new System.Drawing.Font("Verdana", 9.00F);
            this.label1.Location = new System.Drawing.Point(230, 279);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(296, 34);
            this.label1.TabIndex = 88;
            this.label1.Text = "Base Memory Locations:\r\n1=Reference; 2=Manual; 3=Auto";
            //
            // buttonReAverage
            //
            this.buttonReAverage.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.buttonReAverage.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.buttonReAverage.Location = new System.Drawing.Point(435, 125);
            this.buttonReAverage.Name = "buttonReAverage";
            this.buttonReAverage.Size = new System.Drawing.Size(103, 25);
            this.buttonReAverage.TabIndex = 86;
            this.buttonReAverage.Text = "Re-Average";
            //
            // labelBaseConvergedCoords
            //
            this.labelBaseConvergedCoords.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelBaseConvergedCoords.Font = new System.Drawing.Font("Verdana", 9.00F);
            this.labelBaseConvergedCoords.Location = new System.Drawing.Point(230, 163);
            this.labelBaseConvergedCoords.Name = "labelBaseConvergedCoords";
            this.labelBaseConvergedCoords.Size = new System.Drawing.Size(296, 60);
            this.labelBaseConvergedCoords.TabIndex = 89;
            //
            // numericUpDownBaseCoords
            //
            this.numericUpDownBaseCoords.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.numericUpDownBaseCoords.Font = new System.Drawing.Font("Verdana", 9.00F);
            this.numericUpDownBaseCoords.Location = new System.Drawing.Point(233, 128);
            this.numericUpDownBaseCoords.Maximum = new decimal(new int[] {
            33,
            0,
            0,
            0});
            this.numericUpDownBaseCoords.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownBaseCoords.Name = "numericUpDownBaseCoords";
            this.numericUpDownBaseCoords.Size = new System.Drawing.Size(50, 22);
            this.numericUpDownBaseCoords.TabIndex = 85;
            this.numericUpDownBaseCoords.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownBaseCoords.Visible = false;
            //
            // textBoxLatitude
            //
            this.textBoxLatitude.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.textBoxLatitude.Font = new System.Drawing.Font("Verdana", 9.00F);
            this.textBoxLatitude.Location = new System.Drawing.Point(318, 48);
            this.textBoxLatitude.Multiline = true;
            this.textBoxLatitude.Name = "textBoxLatitude";
            this.textBoxLatitude.Size = new System.Drawing.Size(143, 20);
            this.textBoxLatitude.TabIndex = 79;
            this.textBoxLatitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // textBoxLongitude
            //
            this.textBoxLongitude.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.textBoxLongitude.Font = new System.Drawing.Font("Verdana", 9.00F);
            this.textBoxLongitude.Location = new System.Drawing.Point(318, 71);
            this.textBoxLongitude.Multiline = true;
            this.textBoxLongitude.Name = "textBoxLongitude";
            this.textBoxLongitude.Size = new System.Drawing.Size(143, 20);
            this.textBoxLongitude.TabIndex = 80;
            this.textBoxLongitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // textBoxHeight
            //
            this.textBoxHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.textBoxHeight.Font = new System.Drawing.Font("Verdana", 9.00F);
            this.textBoxHeight.Location = new System.Drawing.Point(318, 94);
            this.textBoxHeight.Multiline = true;
            this.textBoxHeight.Name = "textBoxHeight";
            this.textBoxHeight.Size = new System.Drawing.Size(143, 20);
            this.textBoxHeight.TabIndex = 81;
            this.textBoxHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // comboBoxAltitude
            //
            this.comboBoxAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.comboBoxAltitude.BackColor = System.Drawing.Color.White;
            this.comboBoxAltitude.Font = new System.Drawing.Font("Verdana", 7.25F);
            this.comboBoxAltitude.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboBoxAltitude.Items.AddRange(new object[] {
            "m",
            "ft"});
            this.comboBoxAltitude.Location = new System.Drawing.Point(467, 94);
            this.comboBoxAltitude.Name = "comboBoxAltitude";
            this.comboBoxAltitude.Size = new System.Drawing.Size(71, 20);
            this.comboBoxAltitude.TabIndex = 84;
            //
            // comboBoxDMS
            //
            this.comboBoxDMS.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.comboBoxDMS.BackColor = System.Drawing.Color.White;
            this.comboBoxDMS.Font = new System.Drawing.Font("Verdana", 7.25F);
            this.comboBoxDMS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboBoxDMS.Items.AddRange(new object[] {
            "DMS",
            "DMM",
            "DDD"});
            this.comboBoxDMS.Location = new System.Drawing.Point(467, 48);
            this.comboBoxDMS.Name = "comboBoxDMS";
            this.comboBoxDMS.Size = new System.Drawing.Size(71, 20);
            this.comboBoxDMS.TabIndex = 83;
            //
            // labelHeight
            //
            this.labelHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelHeight.AutoSize = true;
            this.labelHeight.Font = new System.Drawing.Font("Verdana", 9.00F);
            this.labelHeight.Location = new System.Drawing.Point(227, 96);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(75, 14);
            this.labelHeight.TabIndex = 90;
            this.labelHeight.Text = "Ell. Height:";
            //
            // labelLongitude
            //
            this.labelLongitude.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelLongitude.AutoSize = true;
            this.labelLongitude.Font = new System.Drawing.Font("Verdana", 9.00F);
            this.labelLongitude.Location = new System.Drawing.Point(227, 73);
            this.labelLongitude.Name = "labelLongitude";
            this.labelLongitude.Size = new System.Drawing.Size(75, 14);
            this.labelLongitude.TabIndex = 91;
            this.labelLongitude.Text = "Longitude:";
            //
            // labelLatitude
            //
            this.labelLatitude.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelLatitude.AutoSize = true;
            this.labelLatitude.Font = new System.Drawing.Font("Verdana", 9.00F);
            this.labelLatitude.Location = new System.Drawing.Point(227, 50);
            this.labelLatitude.Name = "labelLatitude";
            this.labelLatitude.Size = new System.Drawing.Size(64, 14);
            this.labelLatitude.TabIndex = 92;
            this.labelLatitude.Text = "Latitude:";
            //
            // buttonSetNewReference
            //
            this.buttonSetNewReference.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.buttonSetNewReference.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.buttonSetNewReference.Location = new System.Drawing.Point(318, 125);
            this.buttonSetNewReference.Name = "buttonSetNewReference";
            this.buttonSetNewReference.Size = new System.Drawing.Size(103, 25);
            this.buttonSetNewReference.TabIndex = 82;
            this.buttonSetNewReference.Text = "Initialize";
            //
            // labelBaseStatus
            //
            this.labelBaseStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelBaseStatus.Font = new System.Drawing.Font("Verdana", 9.00F);
            this.labelBaseStatus.Location = new System.Drawing.Point(232, 233);
            this.labelBaseStatus.Name = "labelBaseStatus";
            this.labelBaseStatus.Size = new System.Drawing.Size(296, 32);
            this.labelBaseStatus.TabIndex = 93;
            //
            // labelMemoryLocation
            //
            this.labelMemoryLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelMemoryLocation.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.labelMemoryLocation.Location = new System.Drawing.Point(227, 16);
            this.labelMemoryLocation.Name = "labelMemoryLocation";
            this.labelMemoryLocation.Size = new System.Drawing.Size(234, 17);
            this.labelMemoryLocation.TabIndex = 94;
            this.labelMemoryLocation.Text = "Memory Location - [Reference]";
            //
            // checkBoxGNSSOut_GPS
            //
            this.checkBoxGNSSOut_GPS.AutoSize = true;
            this.checkBoxGNSSOut_GPS.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxGNSSOut_GPS.Location = new System.Drawing.Point(55, 338);
            this.checkBoxGNSSOut_GPS.Name = "checkBoxGNSSOut_GPS";
            this.checkBoxGNSSOut_GPS.Size = new System.Drawing.Size(51, 18);
            this.checkBoxGNSSOut_GPS.TabIndex = 107;
            this.checkBoxGNSSOut_GPS.Text = "GPS";
            this.checkBoxGNSSOut_GPS.UseVisualStyleBackColor = true;
            //
            // checkBoxGNSSOut_GLONASS
            //
            this.checkBoxGNSSOut_GLONASS.AutoSize = true;
            this.checkBoxGNSSOut_GLONASS.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxGNSSOut_GLONASS.Location = new System.Drawing.Point(55, 362);
            this.checkBoxGNSSOut_GLONASS.Name = "checkBoxGNSSOut_GLONASS";
            this.checkBoxGNSSOut_GLONASS.Size = new System.Drawing.Size(85, 18);
            this.checkBoxGNSSOut_GLONASS.TabIndex = 108;
            this.checkBoxGNSSOut_GLONASS.Text = "GLONASS";
            this.checkBoxGNSSOut_GLONASS.UseVisualStyleBackColor = true;
            //
            // label4
            //
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.label4.Font = new System.Drawing.Font("Verdana", 9.00F);
            this.label4.Location = new System.Drawing.Point(34, 316);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(178, 19);
            this.label4.TabIndex = 109;
            this.label4.Text = "Differential Transmit Types";
            //
            // BaseControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "BaseControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBaseCoords)).EndInit();
            this.ResumeLayout(false);

        }

        public BaseControl()
        {
            // Fields stay null until this runs; a subclass constructor body runs afterward and can
            // use them.
            InitializeComponent();
        }
    }
}
