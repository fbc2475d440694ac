namespace PM3.Controls
{
    partial class miniVTestControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonStartTest = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxMCODE = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxSubscriptionCode = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxRxAppVersion = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxAppName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxControllerVersion = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxControlName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxHeadingError = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxHeading = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxSNRPassFail = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.textBoxGyro = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            this.panel1.TabIndex = 125;
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(4, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(208, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "miniV Production Test";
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
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonStartTest
            // 
            this.buttonStartTest.Location = new System.Drawing.Point(62, 41);
            this.buttonStartTest.Name = "buttonStartTest";
            this.buttonStartTest.Size = new System.Drawing.Size(147, 23);
            this.buttonStartTest.TabIndex = 126;
            this.buttonStartTest.Text = "Start miniV Production Test";
            this.buttonStartTest.UseVisualStyleBackColor = true;
            this.buttonStartTest.Click += new System.EventHandler(this.buttonStartTest_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(62, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 13);
            this.label1.TabIndex = 132;
            this.label1.Text = "1. Communications - OK";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(62, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(177, 13);
            this.label2.TabIndex = 133;
            this.label2.Text = "2. Checking Master Antenna SNR...";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(62, 136);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(172, 13);
            this.label3.TabIndex = 134;
            this.label3.Text = "3. Checking Slave Antenna SNR...";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(62, 192);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 13);
            this.label4.TabIndex = 135;
            this.label4.Text = "5. Checking positive tilt...";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(62, 220);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 13);
            this.label5.TabIndex = 136;
            this.label5.Text = "6. Checking negative tilt...";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(62, 248);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(128, 13);
            this.label6.TabIndex = 137;
            this.label6.Text = "7. Checking positive roll...";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(62, 276);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(133, 13);
            this.label7.TabIndex = 138;
            this.label7.Text = "8. Checking negative roll...";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(62, 360);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(147, 23);
            this.button1.TabIndex = 139;
            this.button1.Text = "Save test report...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "TXT Files|*.txt|All Files|*.*";
            this.saveFileDialog1.Title = "Save miniV Test Report";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxGyro);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.textBoxMCODE);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.textBoxSubscriptionCode);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.textBoxRxAppVersion);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.textBoxAppName);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.textBoxControllerVersion);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.textBoxControlName);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.textBoxHeadingError);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.textBoxHeading);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.textBoxSNRPassFail);
            this.groupBox1.Location = new System.Drawing.Point(319, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(234, 275);
            this.groupBox1.TabIndex = 142;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Expected values for Pass/Fail";
            // 
            // textBoxMCODE
            // 
            this.textBoxMCODE.Location = new System.Drawing.Point(118, 210);
            this.textBoxMCODE.Name = "textBoxMCODE";
            this.textBoxMCODE.Size = new System.Drawing.Size(83, 20);
            this.textBoxMCODE.TabIndex = 158;
            this.textBoxMCODE.Text = "88";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(15, 214);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(98, 13);
            this.label16.TabIndex = 159;
            this.label16.Text = "Manufacturer Code";
            // 
            // textBoxSubscriptionCode
            // 
            this.textBoxSubscriptionCode.Location = new System.Drawing.Point(118, 184);
            this.textBoxSubscriptionCode.Name = "textBoxSubscriptionCode";
            this.textBoxSubscriptionCode.Size = new System.Drawing.Size(83, 20);
            this.textBoxSubscriptionCode.TabIndex = 156;
            this.textBoxSubscriptionCode.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(15, 188);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(93, 13);
            this.label15.TabIndex = 157;
            this.label15.Text = "Subscription Code";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(15, 162);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 13);
            this.label14.TabIndex = 155;
            this.label14.Text = "Rx App Version";
            // 
            // textBoxRxAppVersion
            // 
            this.textBoxRxAppVersion.Location = new System.Drawing.Point(118, 158);
            this.textBoxRxAppVersion.Name = "textBoxRxAppVersion";
            this.textBoxRxAppVersion.Size = new System.Drawing.Size(83, 20);
            this.textBoxRxAppVersion.TabIndex = 154;
            this.textBoxRxAppVersion.Text = "1.5Qe_C";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 136);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(73, 13);
            this.label13.TabIndex = 153;
            this.label13.Text = "Rx App Name";
            // 
            // textBoxAppName
            // 
            this.textBoxAppName.Location = new System.Drawing.Point(118, 132);
            this.textBoxAppName.Name = "textBoxAppName";
            this.textBoxAppName.Size = new System.Drawing.Size(83, 20);
            this.textBoxAppName.TabIndex = 152;
            this.textBoxAppName.Text = "ATTITUD2";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 110);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 13);
            this.label12.TabIndex = 151;
            this.label12.Text = "Controller Version";
            // 
            // textBoxControllerVersion
            // 
            this.textBoxControllerVersion.Location = new System.Drawing.Point(118, 106);
            this.textBoxControllerVersion.Name = "textBoxControllerVersion";
            this.textBoxControllerVersion.Size = new System.Drawing.Size(83, 20);
            this.textBoxControllerVersion.TabIndex = 150;
            this.textBoxControllerVersion.Text = "1.0.0.1";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 84);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(82, 13);
            this.label11.TabIndex = 149;
            this.label11.Text = "Controller Name";
            // 
            // textBoxControlName
            // 
            this.textBoxControlName.Location = new System.Drawing.Point(118, 80);
            this.textBoxControlName.Name = "textBoxControlName";
            this.textBoxControlName.Size = new System.Drawing.Size(83, 20);
            this.textBoxControlName.TabIndex = 148;
            this.textBoxControlName.Text = "MINI_VECTOR";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(151, 58);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(16, 13);
            this.label10.TabIndex = 147;
            this.label10.Text = " ±";
            // 
            // textBoxHeadingError
            // 
            this.textBoxHeadingError.Location = new System.Drawing.Point(174, 54);
            this.textBoxHeadingError.Name = "textBoxHeadingError";
            this.textBoxHeadingError.Size = new System.Drawing.Size(27, 20);
            this.textBoxHeadingError.TabIndex = 146;
            this.textBoxHeadingError.Text = "10";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 58);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 13);
            this.label9.TabIndex = 145;
            this.label9.Text = "Heading";
            // 
            // textBoxHeading
            // 
            this.textBoxHeading.Location = new System.Drawing.Point(118, 54);
            this.textBoxHeading.Name = "textBoxHeading";
            this.textBoxHeading.Size = new System.Drawing.Size(27, 20);
            this.textBoxHeading.TabIndex = 144;
            this.textBoxHeading.Text = "180";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 13);
            this.label8.TabIndex = 143;
            this.label8.Text = "Minimum SNR";
            // 
            // textBoxSNRPassFail
            // 
            this.textBoxSNRPassFail.Location = new System.Drawing.Point(118, 28);
            this.textBoxSNRPassFail.Name = "textBoxSNRPassFail";
            this.textBoxSNRPassFail.Size = new System.Drawing.Size(83, 20);
            this.textBoxSNRPassFail.TabIndex = 142;
            this.textBoxSNRPassFail.Text = "20";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(62, 164);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(116, 13);
            this.label17.TabIndex = 143;
            this.label17.Text = "4. Checking Heading...";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(62, 304);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(124, 13);
            this.label18.TabIndex = 144;
            this.label18.Text = "9. Checking static gyro...";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(62, 332);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(144, 13);
            this.label19.TabIndex = 145;
            this.label19.Text = "10. Checking dynamic gyro...";
            // 
            // textBoxGyro
            // 
            this.textBoxGyro.Location = new System.Drawing.Point(118, 239);
            this.textBoxGyro.Name = "textBoxGyro";
            this.textBoxGyro.Size = new System.Drawing.Size(83, 20);
            this.textBoxGyro.TabIndex = 160;
            this.textBoxGyro.Text = "8750";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(15, 243);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(89, 13);
            this.label20.TabIndex = 161;
            this.label20.Text = "Static Gyro Value";
            // 
            // miniVTestControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonStartTest);
            this.Controls.Add(this.panel1);
            this.Name = "miniVTestControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonStartTest;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxMCODE;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBoxSubscriptionCode;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBoxRxAppVersion;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBoxAppName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxControllerVersion;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBoxControlName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxHeadingError;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxHeading;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxSNRPassFail;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBoxGyro;
        private System.Windows.Forms.Label label20;
    }
}
