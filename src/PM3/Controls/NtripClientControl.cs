/*
 * Provides a Windows Forms panel that runs one NTRIP client and up to three NTRIP server uploads
 * over TCP, next to a serial receiver connection. The client can download a caster's source table
 * into the mount-point list, then connect with a GET request carrying Basic credentials and a GGA
 * position. A 250 ms timer copies whatever arrives into the serial stream, and Direct IP mode
 * skips the request altogether. The server opens one SOURCE connection per filled-in mount point
 * and forwards correction bytes from the serial processor's event according to their message type.
 * Each start button toggles between starting and stopping, and settings are saved only after a
 * successful start.
 */
using System;
using System.Drawing;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using PM3.Controls;
using CommonCode;

namespace PM3.Controls
{
    /// <summary>
    /// Summary description for ntripclientcontrol.
    /// </summary>
    public class NtripClientControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Panel panel1;         // header where control is dragged
        protected System.Windows.Forms.Label labelTitle;     // control title
        protected System.Windows.Forms.Button buttonClose;   // user clicked on close control button
        /// <summary>
        /// Raised with the original sender and arguments when the X button is clicked; the control
        /// does not hide or dispose itself, so closing is left to whoever subscribes.
        /// </summary>
        public event EventHandler buttonCloseClick;
        /// <summary>
        /// Polls the client socket every 250 ms while a client connection runs; it is enabled only
        /// after a successful start.
        /// </summary>
        private System.Windows.Forms.Timer timerNTRIPClientService;
        private System.Windows.Forms.Button buttonStartNTRIPClient;
        private System.Windows.Forms.TextBox textBoxClientIPAddress;
        private System.Windows.Forms.Label labelIPAddress;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.TextBox textBoxClientPort;
        private System.Windows.Forms.ComboBox comboBoxMountPoints;
        private System.Windows.Forms.Label labelMountPoints;
        /// <summary>
        /// Serial link to the receiver: client data is written to its Stream, and its Processor
        /// raises the correction data that the server forwards.
        /// </summary>
        private CommonCode.SerialConnection _myConnection;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label labelUserName;
        private System.Windows.Forms.TextBox textBoxClientUsername;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxClientPassword;
        private System.Windows.Forms.Button buttonDownloadSourceTable;
        private System.Windows.Forms.Label labelSendGGA;
        private System.Windows.Forms.ComboBox comboBoxSendGGA;
        private System.Windows.Forms.TextBox textBoxResponses;
        private System.Windows.Forms.Label labelClientBytesReceived;
        /// <summary>
        /// Sends a GGA sentence to the caster at the interval chosen in comboBoxSendGGA; it stays
        /// disabled for Never, for Once after connecting and in Direct IP mode.
        /// </summary>
        private System.Windows.Forms.Timer timerGGAService;
        private System.Windows.Forms.GroupBox groupBoxNTRIPClient;
        private System.Windows.Forms.GroupBox groupBoxNTRIPServer;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxServerCMRMountPoint;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxServerRTCM3MountPoint;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxServerROXMountPoint;
        private System.Windows.Forms.Label labelServerBytesTransmitted;
        private System.Windows.Forms.TextBox textBoxServerPassword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxServerPort;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxServerIPAddress;
        private System.Windows.Forms.Button buttonStartNTRIPServer;
        /// <summary>
        /// Only refreshes the transmitted-bytes label while the server runs.
        /// </summary>
        private System.Windows.Forms.Timer timerNTRIPServerService;
        /// <summary>
        /// Switches the client between an NTRIP request and a plain TCP connection whose bytes go
        /// straight to the receiver.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxDirectIP;

        /// <summary>
        /// Disposes the designer container, which owns the three timers because they were
        /// constructed with it, then lets the base class release the control.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the layout. The client group box holds only the Direct IP check box, while the
        /// other client fields sit on the control itself, drawn over the group box area. The server
        /// fields and the three mount-point boxes sit inside nested group boxes. The client timer
        /// ticks every 250 ms. The GGA timer starts at 5000 ms but is given a new interval before
        /// each enable. The server timer keeps the default 100 ms interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.timerNTRIPClientService = new System.Windows.Forms.Timer(this.components);
            this.buttonStartNTRIPClient = new System.Windows.Forms.Button();
            this.textBoxClientIPAddress = new System.Windows.Forms.TextBox();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.labelPort = new System.Windows.Forms.Label();
            this.textBoxClientPort = new System.Windows.Forms.TextBox();
            this.comboBoxMountPoints = new System.Windows.Forms.ComboBox();
            this.labelMountPoints = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelUserName = new System.Windows.Forms.Label();
            this.textBoxClientUsername = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxClientPassword = new System.Windows.Forms.TextBox();
            this.buttonDownloadSourceTable = new System.Windows.Forms.Button();
            this.labelSendGGA = new System.Windows.Forms.Label();
            this.comboBoxSendGGA = new System.Windows.Forms.ComboBox();
            this.textBoxResponses = new System.Windows.Forms.TextBox();
            this.labelClientBytesReceived = new System.Windows.Forms.Label();
            this.timerGGAService = new System.Windows.Forms.Timer(this.components);
            this.groupBoxNTRIPClient = new System.Windows.Forms.GroupBox();
            this.groupBoxNTRIPServer = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxServerCMRMountPoint = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxServerRTCM3MountPoint = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxServerROXMountPoint = new System.Windows.Forms.TextBox();
            this.labelServerBytesTransmitted = new System.Windows.Forms.Label();
            this.textBoxServerPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxServerPort = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxServerIPAddress = new System.Windows.Forms.TextBox();
            this.buttonStartNTRIPServer = new System.Windows.Forms.Button();
            this.timerNTRIPServerService = new System.Windows.Forms.Timer(this.components);
            this.checkBoxDirectIP = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.groupBoxNTRIPClient.SuspendLayout();
            this.groupBoxNTRIPServer.SuspendLayout();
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
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(4, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(208, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "NTRIP Client and Server Control";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.BackColor = System.Drawing.Color.Cornsilk;
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.Location = new System.Drawing.Point(676, 2);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(21, 20);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "X";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // timerNTRIPClientService
            // 
            this.timerNTRIPClientService.Interval = 250;
            this.timerNTRIPClientService.Tick += new System.EventHandler(this.timerNTRIPService_Tick);
            // 
            // buttonStartNTRIPClient
            // 
            this.buttonStartNTRIPClient.Location = new System.Drawing.Point(451, 46);
            this.buttonStartNTRIPClient.Name = "buttonStartNTRIPClient";
            this.buttonStartNTRIPClient.Size = new System.Drawing.Size(147, 23);
            this.buttonStartNTRIPClient.TabIndex = 126;
            this.buttonStartNTRIPClient.Text = "Start NTRIP Client";
            this.buttonStartNTRIPClient.UseVisualStyleBackColor = true;
            this.buttonStartNTRIPClient.Click += new System.EventHandler(this.buttonStartNTRIP_Click);
            // 
            // textBoxClientIPAddress
            // 
            this.textBoxClientIPAddress.Location = new System.Drawing.Point(184, 46);
            this.textBoxClientIPAddress.Name = "textBoxClientIPAddress";
            this.textBoxClientIPAddress.Size = new System.Drawing.Size(165, 20);
            this.textBoxClientIPAddress.TabIndex = 128;
            // 
            // labelIPAddress
            // 
            this.labelIPAddress.AutoSize = true;
            this.labelIPAddress.Location = new System.Drawing.Point(121, 49);
            this.labelIPAddress.Name = "labelIPAddress";
            this.labelIPAddress.Size = new System.Drawing.Size(58, 13);
            this.labelIPAddress.TabIndex = 129;
            this.labelIPAddress.Text = "IP Address";
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(368, 49);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(26, 13);
            this.labelPort.TabIndex = 130;
            this.labelPort.Text = "Port";
            // 
            // textBoxClientPort
            // 
            this.textBoxClientPort.Location = new System.Drawing.Point(396, 46);
            this.textBoxClientPort.Name = "textBoxClientPort";
            this.textBoxClientPort.Size = new System.Drawing.Size(42, 20);
            this.textBoxClientPort.TabIndex = 131;
            // 
            // comboBoxMountPoints
            // 
            this.comboBoxMountPoints.DropDownWidth = 415;
            this.comboBoxMountPoints.FormattingEnabled = true;
            this.comboBoxMountPoints.Location = new System.Drawing.Point(184, 139);
            this.comboBoxMountPoints.Name = "comboBoxMountPoints";
            this.comboBoxMountPoints.Size = new System.Drawing.Size(254, 21);
            this.comboBoxMountPoints.TabIndex = 132;
            this.comboBoxMountPoints.SelectedIndexChanged += new System.EventHandler(this.comboBoxMountPoints_SelectedIndexChanged);
            // 
            // labelMountPoints
            // 
            this.labelMountPoints.AutoSize = true;
            this.labelMountPoints.Location = new System.Drawing.Point(110, 142);
            this.labelMountPoints.Name = "labelMountPoints";
            this.labelMountPoints.Size = new System.Drawing.Size(69, 13);
            this.labelMountPoints.TabIndex = 133;
            this.labelMountPoints.Text = "Mount Points";
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(90, 362);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(37, 13);
            this.labelStatus.TabIndex = 134;
            this.labelStatus.Text = "Status";
            // 
            // labelUserName
            // 
            this.labelUserName.AutoSize = true;
            this.labelUserName.Location = new System.Drawing.Point(120, 77);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new System.Drawing.Size(57, 13);
            this.labelUserName.TabIndex = 135;
            this.labelUserName.Text = "UserName";
            // 
            // textBoxClientUsername
            // 
            this.textBoxClientUsername.Location = new System.Drawing.Point(184, 74);
            this.textBoxClientUsername.Name = "textBoxClientUsername";
            this.textBoxClientUsername.Size = new System.Drawing.Size(96, 20);
            this.textBoxClientUsername.TabIndex = 136;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(290, 77);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(53, 13);
            this.labelPassword.TabIndex = 137;
            this.labelPassword.Text = "Password";
            // 
            // textBoxClientPassword
            // 
            this.textBoxClientPassword.Location = new System.Drawing.Point(349, 74);
            this.textBoxClientPassword.Name = "textBoxClientPassword";
            this.textBoxClientPassword.Size = new System.Drawing.Size(89, 20);
            this.textBoxClientPassword.TabIndex = 138;
            // 
            // buttonDownloadSourceTable
            // 
            this.buttonDownloadSourceTable.Location = new System.Drawing.Point(451, 137);
            this.buttonDownloadSourceTable.Name = "buttonDownloadSourceTable";
            this.buttonDownloadSourceTable.Size = new System.Drawing.Size(147, 23);
            this.buttonDownloadSourceTable.TabIndex = 139;
            this.buttonDownloadSourceTable.Text = "Download Source Table";
            this.buttonDownloadSourceTable.UseVisualStyleBackColor = true;
            this.buttonDownloadSourceTable.Click += new System.EventHandler(this.buttonDownloadSourceTable_Click);
            // 
            // labelSendGGA
            // 
            this.labelSendGGA.AutoSize = true;
            this.labelSendGGA.Location = new System.Drawing.Point(181, 108);
            this.labelSendGGA.Name = "labelSendGGA";
            this.labelSendGGA.Size = new System.Drawing.Size(107, 13);
            this.labelSendGGA.TabIndex = 140;
            this.labelSendGGA.Text = "Send GGA To Caster";
            // 
            // comboBoxSendGGA
            // 
            this.comboBoxSendGGA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSendGGA.FormattingEnabled = true;
            this.comboBoxSendGGA.Items.AddRange(new object[] {
            "Never",
            "Once after connecting",
            "Every 60 seconds",
            "Every 50 seconds",
            "Every 40 seconds",
            "Every 30 seconds",
            "Every 20 seconds",
            "Every 10 seconds",
            "Every 5 seconds"});
            this.comboBoxSendGGA.Location = new System.Drawing.Point(294, 105);
            this.comboBoxSendGGA.Name = "comboBoxSendGGA";
            this.comboBoxSendGGA.Size = new System.Drawing.Size(144, 21);
            this.comboBoxSendGGA.TabIndex = 141;
            // 
            // textBoxResponses
            // 
            this.textBoxResponses.Location = new System.Drawing.Point(93, 380);
            this.textBoxResponses.Multiline = true;
            this.textBoxResponses.Name = "textBoxResponses";
            this.textBoxResponses.Size = new System.Drawing.Size(513, 107);
            this.textBoxResponses.TabIndex = 142;
            // 
            // labelClientBytesReceived
            // 
            this.labelClientBytesReceived.Location = new System.Drawing.Point(451, 72);
            this.labelClientBytesReceived.Name = "labelClientBytesReceived";
            this.labelClientBytesReceived.Size = new System.Drawing.Size(147, 13);
            this.labelClientBytesReceived.TabIndex = 143;
            this.labelClientBytesReceived.Text = "LabelBytesReceived ";
            // 
            // timerGGAService
            // 
            this.timerGGAService.Interval = 5000;
            this.timerGGAService.Tick += new System.EventHandler(this.timerGGAService_Tick);
            // 
            // groupBoxNTRIPClient
            // 
            this.groupBoxNTRIPClient.Controls.Add(this.checkBoxDirectIP);
            this.groupBoxNTRIPClient.Location = new System.Drawing.Point(93, 29);
            this.groupBoxNTRIPClient.Name = "groupBoxNTRIPClient";
            this.groupBoxNTRIPClient.Size = new System.Drawing.Size(513, 151);
            this.groupBoxNTRIPClient.TabIndex = 144;
            this.groupBoxNTRIPClient.TabStop = false;
            this.groupBoxNTRIPClient.Text = "NTRIP Client Control";
            // 
            // groupBoxNTRIPServer
            // 
            this.groupBoxNTRIPServer.Controls.Add(this.groupBox1);
            this.groupBoxNTRIPServer.Controls.Add(this.labelServerBytesTransmitted);
            this.groupBoxNTRIPServer.Controls.Add(this.textBoxServerPassword);
            this.groupBoxNTRIPServer.Controls.Add(this.label2);
            this.groupBoxNTRIPServer.Controls.Add(this.textBoxServerPort);
            this.groupBoxNTRIPServer.Controls.Add(this.label3);
            this.groupBoxNTRIPServer.Controls.Add(this.label4);
            this.groupBoxNTRIPServer.Controls.Add(this.textBoxServerIPAddress);
            this.groupBoxNTRIPServer.Controls.Add(this.buttonStartNTRIPServer);
            this.groupBoxNTRIPServer.Location = new System.Drawing.Point(93, 186);
            this.groupBoxNTRIPServer.Name = "groupBoxNTRIPServer";
            this.groupBoxNTRIPServer.Size = new System.Drawing.Size(513, 147);
            this.groupBoxNTRIPServer.TabIndex = 145;
            this.groupBoxNTRIPServer.TabStop = false;
            this.groupBoxNTRIPServer.Text = "NTRIP Server Control";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.textBoxServerCMRMountPoint);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.textBoxServerRTCM3MountPoint);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.textBoxServerROXMountPoint);
            this.groupBox1.Location = new System.Drawing.Point(18, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(175, 89);
            this.groupBox1.TabIndex = 160;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Differential Mount Points";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(25, 64);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(31, 13);
            this.label7.TabIndex = 165;
            this.label7.Text = "CMR";
            // 
            // textBoxServerCMRMountPoint
            // 
            this.textBoxServerCMRMountPoint.Location = new System.Drawing.Point(62, 61);
            this.textBoxServerCMRMountPoint.Name = "textBoxServerCMRMountPoint";
            this.textBoxServerCMRMountPoint.Size = new System.Drawing.Size(100, 20);
            this.textBoxServerCMRMountPoint.TabIndex = 164;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 13);
            this.label5.TabIndex = 163;
            this.label5.Text = "RTCM3";
            // 
            // textBoxServerRTCM3MountPoint
            // 
            this.textBoxServerRTCM3MountPoint.Location = new System.Drawing.Point(62, 40);
            this.textBoxServerRTCM3MountPoint.Name = "textBoxServerRTCM3MountPoint";
            this.textBoxServerRTCM3MountPoint.Size = new System.Drawing.Size(100, 20);
            this.textBoxServerRTCM3MountPoint.TabIndex = 162;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(25, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 161;
            this.label6.Text = "ROX";
            // 
            // textBoxServerROXMountPoint
            // 
            this.textBoxServerROXMountPoint.Location = new System.Drawing.Point(62, 19);
            this.textBoxServerROXMountPoint.Name = "textBoxServerROXMountPoint";
            this.textBoxServerROXMountPoint.Size = new System.Drawing.Size(100, 20);
            this.textBoxServerROXMountPoint.TabIndex = 160;
            // 
            // labelServerBytesTransmitted
            // 
            this.labelServerBytesTransmitted.Location = new System.Drawing.Point(358, 49);
            this.labelServerBytesTransmitted.Name = "labelServerBytesTransmitted";
            this.labelServerBytesTransmitted.Size = new System.Drawing.Size(147, 13);
            this.labelServerBytesTransmitted.TabIndex = 151;
            this.labelServerBytesTransmitted.Text = "LabelBytesTransmitted";
            // 
            // textBoxServerPassword
            // 
            this.textBoxServerPassword.Location = new System.Drawing.Point(260, 49);
            this.textBoxServerPassword.Name = "textBoxServerPassword";
            this.textBoxServerPassword.Size = new System.Drawing.Size(85, 20);
            this.textBoxServerPassword.TabIndex = 150;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(199, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 149;
            this.label2.Text = "Password";
            // 
            // textBoxServerPort
            // 
            this.textBoxServerPort.Location = new System.Drawing.Point(303, 23);
            this.textBoxServerPort.Name = "textBoxServerPort";
            this.textBoxServerPort.Size = new System.Drawing.Size(42, 20);
            this.textBoxServerPort.TabIndex = 148;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(275, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 13);
            this.label3.TabIndex = 147;
            this.label3.Text = "Port";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 146;
            this.label4.Text = "IP Address";
            // 
            // textBoxServerIPAddress
            // 
            this.textBoxServerIPAddress.Location = new System.Drawing.Point(91, 23);
            this.textBoxServerIPAddress.Name = "textBoxServerIPAddress";
            this.textBoxServerIPAddress.Size = new System.Drawing.Size(165, 20);
            this.textBoxServerIPAddress.TabIndex = 145;
            // 
            // buttonStartNTRIPServer
            // 
            this.buttonStartNTRIPServer.Location = new System.Drawing.Point(358, 23);
            this.buttonStartNTRIPServer.Name = "buttonStartNTRIPServer";
            this.buttonStartNTRIPServer.Size = new System.Drawing.Size(147, 23);
            this.buttonStartNTRIPServer.TabIndex = 144;
            this.buttonStartNTRIPServer.Text = "Start NTRIP Server";
            this.buttonStartNTRIPServer.UseVisualStyleBackColor = true;
            this.buttonStartNTRIPServer.Click += new System.EventHandler(this.buttonStartNTRIPServer_Click);
            // 
            // timerNTRIPServerService
            // 
            this.timerNTRIPServerService.Tick += new System.EventHandler(this.timerNTRIPServerService_Tick);
            // 
            // checkBoxDirectIP
            // 
            this.checkBoxDirectIP.AutoSize = true;
            this.checkBoxDirectIP.Location = new System.Drawing.Point(358, 78);
            this.checkBoxDirectIP.Name = "checkBoxDirectIP";
            this.checkBoxDirectIP.Size = new System.Drawing.Size(67, 17);
            this.checkBoxDirectIP.TabIndex = 0;
            this.checkBoxDirectIP.Text = "Direct IP";
            this.checkBoxDirectIP.UseVisualStyleBackColor = true;
            this.checkBoxDirectIP.CheckedChanged += new System.EventHandler(this.checkBoxDirectIP_CheckedChanged);
            // 
            // NtripClientControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxNTRIPServer);
            this.Controls.Add(this.labelClientBytesReceived);
            this.Controls.Add(this.textBoxResponses);
            this.Controls.Add(this.comboBoxSendGGA);
            this.Controls.Add(this.labelSendGGA);
            this.Controls.Add(this.buttonDownloadSourceTable);
            this.Controls.Add(this.textBoxClientPassword);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxClientUsername);
            this.Controls.Add(this.labelUserName);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.labelMountPoints);
            this.Controls.Add(this.comboBoxMountPoints);
            this.Controls.Add(this.textBoxClientPort);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.labelIPAddress);
            this.Controls.Add(this.textBoxClientIPAddress);
            this.Controls.Add(this.buttonStartNTRIPClient);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBoxNTRIPClient);
            this.Name = "NtripClientControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.panel1.ResumeLayout(false);
            this.groupBoxNTRIPClient.ResumeLayout(false);
            this.groupBoxNTRIPClient.PerformLayout();
            this.groupBoxNTRIPServer.ResumeLayout(false);
            this.groupBoxNTRIPServer.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// True between a successful client start and the next stop; it decides which branch
        /// buttonStartNTRIP_Click takes.
        /// </summary>
        private bool bStartedClient = false;
        /// <summary>
        /// True between a fully successful server start and the next stop;
        /// Processor_NewCorrectionsData forwards nothing while it is false.
        /// </summary>
        private bool bStartedServer = false;
        /// <summary>
        /// Also sizes each socket read in timerNTRIPService_Tick. With a 250 ms tick, at most 256
        /// bytes per tick, or 1024 bytes per second, are read from the caster.
        /// </summary>
        const int BUFFER_SIZE = 256;      // buffer size in bytes for disk reads and writes

        /// <summary>
        /// Shared by the source-table download and the client connection; each of them replaces it
        /// with a new socket.
        /// </summary>
        private Socket scktClient;
        /// <summary>
        /// One socket per correction type. Each stays null until its mount point is used, and
        /// CloseServerPorts absorbs the null case through its catch blocks.
        /// </summary>
        private Socket scktServerROX;
        private Socket scktServerRTCM3;
        private Socket scktServerCMR;
        private int BroadCasterPortClient;
        private int BroadCasterPortServer;
        /// <summary>
        /// Starts at the length of the caster's reply to the GET request and grows with each tick's
        /// read; it is reset to zero when the client GUI is re-enabled.
        /// </summary>
        private long lBytesReceived = 0;
        /// <summary>
        /// Grows in Processor_NewCorrectionsData and is shown by the server timer; it is reset when
        /// the server GUI is re-enabled.
        /// </summary>
        private long lBytesTransmitted = 0;
        private string username;
        private string password;
        /// <summary>
        /// Mount point name sent in the GET line, taken from the text before the first ';' of the
        /// chosen source-table entry.
        /// </summary>
        private string stream;
        private IPAddress BroadCasterIPClient;
        private IPAddress BroadCasterIPServer;
        /// <summary>
        /// Shared singleton that supplies the position used for GGA sentences and holds the
        /// bNTRIPActive and bNTRIPServerActive flags this control sets.
        /// </summary>
        private CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;
        
        /// <summary>
        /// InitializeComponent must run first so the controls exist before the saved settings are
        /// loaded into them.
        /// </summary>
        public NtripClientControl(SerialConnection inConnection)
        {
            InitializeComponent();
            _myConnection = inConnection;
            // The subscription lasts for the life of the control. Correction bytes arrive here
            // whether or not the server runs, and Processor_NewCorrectionsData drops them when it
            // does not.
            _myConnection.Processor.NewCorrectionsData += new CommonCode.CorrectionDataEventArgs(Processor_NewCorrectionsData);

            // Clears the designer placeholder texts.
            this.textBoxResponses.Text = "";
            this.labelClientBytesReceived.Text = "";
            this.labelServerBytesTransmitted.Text = "";

            // The saved index must lie between -1 and 8, because ComboBox.SelectedIndex throws
            // ArgumentOutOfRangeException outside the nine items.
            comboBoxSendGGA.SelectedIndex = PocketMaxRegistryHandler.Instance.NTRIPGGAIndex;

            // Sets the text rather than selecting an item, because the list is empty until a
            // source table is downloaded. A saved entry therefore lets the client start without a
            // download first.
            comboBoxMountPoints.Text = PocketMaxRegistryHandler.Instance.NTRIPLastMountPointName;
            textBoxClientIPAddress.Text = PocketMaxRegistryHandler.Instance.NTRIPSourceAddressClient;
            textBoxClientPort.Text = PocketMaxRegistryHandler.Instance.NTRIPSourcePortClient.ToString();
            textBoxClientUsername.Text = PocketMaxRegistryHandler.Instance.NTRIPUsername;
            textBoxClientPassword.Text = PocketMaxRegistryHandler.Instance.NTRIPPassword;

            textBoxServerIPAddress.Text = PocketMaxRegistryHandler.Instance.NTRIPSourceAddressServer;
            textBoxServerPort.Text = PocketMaxRegistryHandler.Instance.NTRIPSourcePortServer.ToString();
            textBoxServerPassword.Text = PocketMaxRegistryHandler.Instance.NTRIPServerPassword;
            textBoxServerROXMountPoint.Text = PocketMaxRegistryHandler.Instance.NTRIPROXMountPointName;
            textBoxServerRTCM3MountPoint.Text = PocketMaxRegistryHandler.Instance.NTRIPRTCM3MountPointName;
            textBoxServerCMRMountPoint.Text = PocketMaxRegistryHandler.Instance.NTRIPCMRMountPointName;

        }

        // close control button clicked
        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            if (buttonCloseClick != null)
                buttonCloseClick(sender, e);
        }

        /// <summary>
        /// Runs on the UI thread every 250 ms while the client is started. A blocking Receive,
        /// using the 100 ms timeout set at start, waits for up to 256 bytes. A SocketException,
        /// which includes that timeout, is ignored so a quiet caster keeps the connection. Any
        /// other exception, or a socket that reports it is not connected, calls the start/stop
        /// handler, which takes its stop branch because bStartedClient is true.
        /// </summary>
        private void timerNTRIPService_Tick(object sender, System.EventArgs e)
        {
            // fetch incoming NTRIP data and store into databases
            Byte[] rcvBuffer = new Byte[BUFFER_SIZE];
            int nBytes = 0;
            
            try
            {
                if (scktClient.Connected)
                {
                    nBytes = scktClient.Receive(rcvBuffer);
                    
                    if (nBytes > 0)
                    {
                        // When the serial stream is closed the bytes are dropped but are still
                        // added to the received count.
                        if (_myConnection.Stream.IsOpen)
                        {
                            _myConnection.Stream.WriteBytes(rcvBuffer, nBytes);
                        }
                        lBytesReceived += nBytes;
                        labelClientBytesReceived.Text = "Bytes Rx: " + lBytesReceived.ToString();
                    }
                }
                else
                {
                    // caster connection dropped
                    buttonStartNTRIP_Click(null, null);
                }
            }
            catch (SocketException excp)
            {

            }
            catch (System.Exception excp)
            {
                buttonStartNTRIP_Click(null, null);
            }
        }

        /// <summary>
        /// Encodes the ASCII bytes of the text as Base64 for the Basic Authorization header; for
        /// example "user:pass" becomes "dXNlcjpwYXNz". Encoding.ASCII turns characters outside
        /// ASCII into '?' before encoding.
        /// </summary>
        private string ToBase64(string str)
        {
            System.Text.Encoding encoding = System.Text.Encoding.ASCII;

            //ASCIIの場合は1バイトずつなので単純にByteCountが文字数になるが、
            //Unicodeなどの場合は1文字が2バイト以上のときがあるので、
            //GetBytesで予めbyte配列に変換し、それから文字列化することを推奨。
            Byte[] bytes = new Byte[encoding.GetByteCount(str)];
            bytes = encoding.GetBytes(str);

            return Convert.ToBase64String(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Enables or disables every client input together. True means stopped: the button offers
        /// to start and the received count is cleared. False means running: the button offers to
        /// disconnect. The Direct IP box is locked too, which keeps the mode fixed for the whole
        /// connection.
        /// </summary>
        private void SetupClientGUI(bool bEnabled)
        {

            textBoxClientUsername.Enabled = bEnabled;
            textBoxClientPassword.Enabled = bEnabled;

            textBoxClientIPAddress.Enabled = bEnabled;
            textBoxClientPort.Enabled = bEnabled;

            comboBoxMountPoints.Enabled = bEnabled;
            buttonDownloadSourceTable.Enabled = bEnabled;

            comboBoxSendGGA.Enabled = bEnabled;

            checkBoxDirectIP.Enabled = bEnabled;

            if (bEnabled)
            {
                buttonStartNTRIPClient.Text = "Start NTRIP Client";
                lBytesReceived = 0;
                labelClientBytesReceived.Text = "";
            }
            else
            {
                buttonStartNTRIPClient.Text = "Disconnect Client";
            }

        }

        /// <summary>
        /// Server counterpart of SetupClientGUI: true unlocks the fields and clears the transmitted
        /// count, and false locks them while uploads run.
        /// </summary>
        private void SetupServerGUI(bool bEnabled)
        {
            textBoxServerPassword.Enabled = bEnabled;

            textBoxServerIPAddress.Enabled = bEnabled;
            textBoxServerPort.Enabled = bEnabled;

            textBoxServerCMRMountPoint.Enabled = bEnabled;
            textBoxServerROXMountPoint.Enabled = bEnabled;
            textBoxServerRTCM3MountPoint.Enabled = bEnabled;

            if (bEnabled)
            {
                buttonStartNTRIPServer.Text = "Start NTRIP Server";
                lBytesTransmitted = 0;
                labelServerBytesTransmitted.Text = "";
            }
            else
            {
                buttonStartNTRIPServer.Text = "Disconnect Server";
            }

        }

        /// <summary>
        /// Builds an NMEA GGA sentence from the database position, with a fixed zero time, for both
        /// the Ntrip-GGA header and the GGA timer. The sentence ends with CRLF, so it can stand as
        /// a complete header line.
        /// </summary>
        private string GetNtripGGAString()
        {
            //make sure client decimal format is 0.000 - Lat and Longitude
            int nOld = PocketMaxRegistryHandler.Instance.DMSTypeIndex;
            PocketMaxRegistryHandler.Instance.DMSTypeIndex = 1;


            // Removes only the first space: a value such as "-33 52.1234" becomes "-3352.1234",
            // and double.Parse throws if what remains is not a number.
            string slat = db.sLatitude.Remove(db.sLatitude.IndexOf(' '), 1);
            // Positive values take the N hemisphere. Otherwise the first character, the minus sign
            // in the example, is cut off, so "-3352.1234" becomes "3352.1234,S,".
            if ((double.Parse(slat) > 0))
            {
                slat += ",N," ;
            }
            else
            {
                slat = slat.Substring(1) + ",S,";
            }

            // Same treatment for longitude, with E and W.
            string slong = db.sLongitude.Remove(db.sLongitude.IndexOf(' '), 1);
            if ((double.Parse(slong) > 0))
            {
                slong += ",E,";
            }
            else
            {
                slong = slong.Substring(1) + ",W,";
            }


            // Height with three decimals; the M field that follows marks it as metres.
            string sheight = db.Height.ToString("0.000");

            // The fields after the coordinates are fix quality 1, 4 satellites, HDOP 1.0, the
            // height, a geoid separation of 0, and zeros for differential age and station.
            string sGGA = "GPGGA,000000.00," + slat + slong + "1,4,1.0," + sheight + ",M,0,M,0,0";
            // The checksum is the XOR of every character between '$' and '*'.
            int iChecksum = 0;
            foreach (char c in sGGA)
                iChecksum ^= c;
            // X2 prints two uppercase hex digits, so a checksum of 10 appears as 0A.
            sGGA = "$" + sGGA + "*" + iChecksum.ToString("X2") + "\r\n";

            PocketMaxRegistryHandler.Instance.DMSTypeIndex = nOld;

            return sGGA;
        }

        /// <summary>
        /// Toggles the client. Starting resolves the caster address, parses the port and connects.
        /// In NTRIP mode it then sends the GET request and carries on only if bCheckForMountError
        /// accepts the reply. After that it starts the receive timer, schedules GGA and saves the
        /// settings. Any failure returns before bStartedClient is set, leaving the GUI unlocked.
        /// Stopping closes the socket and both timers. timerNTRIPService_Tick calls this with null
        /// arguments to stop after a dropped connection.
        /// </summary>
        private void buttonStartNTRIP_Click(object sender, System.EventArgs e)
        {
            textBoxResponses.Text = "";

            // prompt to download source table if mount point empty; direct IP uses no mount point
            // no mount points downloaded - do it first
            if (!checkBoxDirectIP.Checked && ((comboBoxMountPoints.Text == null) || (comboBoxMountPoints.Text.Length == 0)))
            {
                // Fills the mount-point list from the caster before connecting; afterwards the
                // combo holds the first entry, if any were found.
                buttonDownloadSourceTable_Click(sender, e);
            }

            // starting client
            if (bStartedClient == false)
            {
                // set broadcaster IP address
                try
                {
                    // A literal address is tried first. If parsing fails, the text is treated as a
                    // host name and the first DNS result is used.
                    BroadCasterIPClient = IPAddress.Parse(textBoxClientIPAddress.Text);
                }
                catch (System.Exception excp)
                {
                    bool bResolved = false;
                    try
                    {
                        BroadCasterIPClient = System.Net.Dns.GetHostAddresses(textBoxClientIPAddress.Text)[0];
                        bResolved = true;
                        ShowResponse("Resolved to :" + BroadCasterIPClient.ToString() + "\r\n");
                    }
                    catch (System.Exception)
                    {

                    }
                    if (!bResolved)
                    {
                        this.ShowResponse("Invalid IP Address\r\n");
                        return;
                    }
                }

                // set broadcaster IP port
                try
                {
                    // int.Parse accepts any integer here. A port outside 0 to 65535 makes the
                    // IPEndPoint constructor throw inside the connect block, which shows its
                    // message.
                    BroadCasterPortClient = int.Parse(textBoxClientPort.Text);
                }
                catch (System.Exception excp)
                {
                    this.ShowResponse("Invalid Port\r\n");
                    return;
                }


                //use setting from field - this is the user going to a different mounpoint
                if (!checkBoxDirectIP.Checked)
                {
                    // set NTRIP client parameters
                    try
                    {
                        // Example: the entry "MOUNT1;City;RTCM 3;..." yields "MOUNT1", and an
                        // entry without ';' is used whole.
                        stream = comboBoxMountPoints.Text.Split(';')[0];
                    }
                    catch (System.Exception excp)
                    {
                        this.ShowResponse("Invalid mount point\r\n");
                    }
                    try
                    {
                        username = textBoxClientUsername.Text;
                        password = textBoxClientPassword.Text;
                    }
                    catch (System.Exception excp)
                    {
                        this.ShowResponse("Invalid credentials\r\n");
                    }
                }

                try
                {
                    // create the socket
                    scktClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    scktClient.ReceiveTimeout = 10000;    // 10 sec to connect using socket
                    scktClient.Blocking = true;
                    // Blocking connect on the UI thread, so the control does not respond until the
                    // connect succeeds or fails.
                    scktClient.Connect(new IPEndPoint(BroadCasterIPClient, BroadCasterPortClient));
                }
                catch (System.Exception excp)
                {
                    this.ShowResponse(excp.Message);
                    return;
                }

                if (!checkBoxDirectIP.Checked)
                {
                    // setup NTRIP Client request string
                    string sCredentials = ToBase64(username + ":" + password);
                    string sHeader = "GET /" + stream + " HTTP/1.1\r\n";
                    // GetNtripGGAString ends with CRLF, and that CRLF terminates this header line.
                    sHeader += "Ntrip-GGA: " + GetNtripGGAString();
                    sHeader += "User-Agent: NTRIP PocketMax3\r\n";
                    // Basic authentication carries the Base64 form of username:password.
                    sHeader += "Authorization: Basic";
                    if (sCredentials.Length > 0)
                    {
                        sHeader += " " + sCredentials;
                    }
                    sHeader += "\r\n";
                    sHeader += "Accept: */*\r\nConnection: close\r\n";
                    sHeader += "\r\n";


                    Byte[] sendBytes = Encoding.ASCII.GetBytes(sHeader);
                    Byte[] bytesReceived = null;
                    // send header
                    try
                    {
                        scktClient.Send(sendBytes);
                        // The reply is read once, 500 ms after sending, so only bytes that arrived
                        // by then are examined. If none arrived, the empty text fails the check in
                        // bCheckForMountError.
                        Thread.Sleep(500);
                        bytesReceived = new Byte[scktClient.Available];
                        scktClient.Receive(bytesReceived);
                    }
                    catch (System.Exception excp)
                    {
                        this.ShowResponse(excp.Message);
                        return;
                    }

                    if (!bCheckForMountError(Encoding.ASCII.GetString(bytesReceived, 0, bytesReceived.Length)))
                    {
                        return;
                    }
                    // Counts the reply itself, so the displayed total includes it.
                    lBytesReceived = bytesReceived.Length;
                }
                // receive at most "BUFFER_SIZE" bytes in timer tick
                scktClient.ReceiveTimeout = 100;

                bStartedClient = true;
                // SetupClientGUI at the end reads this timer's state, so enabling it here is what
                // locks the GUI.
                timerNTRIPClientService.Enabled = true;

                //GGA send only if correcting local device
                if (checkBoxDirectIP.Checked == false)
                {
                    // Index 0 sends nothing, and index 1 sends one sentence at once. Indexes 2 to
                    // 8 pick intervals from 60 s down to 5 s; for example, index 5 gives 30000 ms.
                    // An index of -1 matches no case and sends no GGA.
                    switch (comboBoxSendGGA.SelectedIndex)
                    {
                        case 0:         // never send
                            break;
                        case 1:         // send once after connecting
                            this.timerGGAService_Tick(null, null);
                            break;
                        case 2:         // Every 60 seconds
                            timerGGAService.Interval = 60000;
                            timerGGAService.Enabled = true;
                            break;
                        case 3:         // Every 50 seconds
                            timerGGAService.Interval = 50000;
                            timerGGAService.Enabled = true;
                            break;
                        case 4:         // Every 40 seconds
                            timerGGAService.Interval = 40000;
                            timerGGAService.Enabled = true;
                            break;
                        case 5:         // Every 30 seconds
                            timerGGAService.Interval = 30000;
                            timerGGAService.Enabled = true;
                            break;
                        case 6:         // Every 20 seconds
                            timerGGAService.Interval = 20000;
                            timerGGAService.Enabled = true;
                            break;
                        case 7:         // Every 10 seconds
                            timerGGAService.Interval = 10000;
                            timerGGAService.Enabled = true;
                            break;
                        case 8:         // Every 5 seconds
                            timerGGAService.Interval = 5000;
                            timerGGAService.Enabled = true;
                            break;
                    }
                }

                //remember values
                PocketMaxRegistryHandler.Instance.NTRIPGGAIndex = comboBoxSendGGA.SelectedIndex;

                // Stores the full source-table entry text, not just the mount point, so it can be
                // split again on the next start.
                PocketMaxRegistryHandler.Instance.NTRIPLastMountPointName = comboBoxMountPoints.Text;
                PocketMaxRegistryHandler.Instance.NTRIPSourceAddressClient = textBoxClientIPAddress.Text;
                PocketMaxRegistryHandler.Instance.NTRIPSourcePortClient = BroadCasterPortClient;
                PocketMaxRegistryHandler.Instance.NTRIPUsername = textBoxClientUsername.Text;
                PocketMaxRegistryHandler.Instance.NTRIPPassword = textBoxClientPassword.Text;

                // Published to the shared database for other parts of the program to read.
                db.bNTRIPActive = true;
            }
            else
            // stopping client
            {
                scktClient.Shutdown(SocketShutdown.Both);
                scktClient.Close();
                bStartedClient = false;
                timerNTRIPClientService.Enabled = false;
                // The GGA timer is stopped too; otherwise its ticks would keep sending to the
                // closed socket and fail silently.
                timerGGAService.Enabled = false;

                db.bNTRIPActive = false;
            }

            // The receive timer's state stands in for "started" here. After a stop it is disabled,
            // so the GUI unlocks; after a start it is enabled, so the GUI locks.
            SetupClientGUI(!(timerNTRIPClientService.Enabled));
        }

        /// <summary>
        /// Appends rather than replaces; each action clears textBoxResponses at its own start.
        /// </summary>
        private void ShowResponse(string sData)
        {
            textBoxResponses.Text += sData;
            //scroll box
            textBoxClientIPAddress.ScrollToCaret();
        }

        /// <summary>
        /// Connects to the caster and sends a GET for the root path, which NTRIP casters answer
        /// with their source table. It reads until the end marker or a closed connection. Each STR
        /// line is added to comboBoxMountPoints without its "STR;" prefix, the first entry is
        /// selected, and the socket is shut down and closed.
        /// </summary>
        private void buttonDownloadSourceTable_Click(object sender, System.EventArgs e)
        {
            textBoxResponses.Text = "";
            // set broadcaster IP address
            try
            {
                // Same literal-then-DNS resolution as the client start, repeated so this button
                // can run on its own.
                BroadCasterIPClient = IPAddress.Parse(textBoxClientIPAddress.Text);
            }
            catch (System.Exception excp)
            {
                bool bResolved = false;
                try
                {
                    BroadCasterIPClient = System.Net.Dns.GetHostAddresses(textBoxClientIPAddress.Text)[0];
                    bResolved = true;
                    ShowResponse("Client resolved to :" + BroadCasterIPClient.ToString() + "\r\n");
                }
                catch (System.Exception)
                {

                }
                if (!bResolved)
                {
                    this.ShowResponse("Invalid Client IP Address\r\n");
                    return;
                }
            }

            // set broadcaster IP port
            try
            {
                BroadCasterPortClient = int.Parse(textBoxClientPort.Text);
            }
            catch (System.Exception excp)
            {
                this.ShowResponse("Invalid Client Port\r\n");
                return;
            }

            try
            {
                // create the socket
                scktClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                scktClient.Blocking = true;
                // No ReceiveTimeout is set, but the reads below only take bytes that are already
                // available, so they return at once.
                scktClient.Connect(new IPEndPoint(BroadCasterIPClient, BroadCasterPortClient));
            }
            catch (System.Exception excp)
            {
                this.ShowResponse(excp.Message);
                return;
            }

            // create client request
            String sHeader = "GET / HTTP/1.1\r\n";
            sHeader += "User-Agent: NTRIP PocketMax3\r\n";
            sHeader += "Accept: */*\r\nConnection: close\r\n";
            sHeader += "\r\n";


            // get the bytes for the request
            Byte[] sendBytes = Encoding.ASCII.GetBytes(sHeader);
            Byte[] bytesReceived = null;

            // send request
            scktClient.Send(sendBytes);

            // Cleared only after the request is sent, so a failed connection leaves the previous
            // list intact.
            comboBoxMountPoints.Items.Clear();

            bool bStreamEnd = false;
            string responseData = "";

            // Stops when "ENDSOURCETABLE" appears, or when the caster closes the connection
            // without it, as after an error. The test runs on the accumulated text rather than on
            // each chunk, so the marker is still found when it is split across two reads.
            while (!bStreamEnd)
            {
                // wait for caster to respond
                try
                {
                    // Each pass waits 100 ms and takes whatever has arrived. A pass with nothing
                    // yields an empty chunk and loops again.
                    Thread.Sleep(100);
                    bytesReceived = new Byte[scktClient.Available];
                    scktClient.Receive(bytesReceived);
                }
                catch (System.Exception excp)
                {
                    this.ShowResponse(excp.Message);
                    return;
                }
                string s = Encoding.ASCII.GetString(bytesReceived, 0, bytesReceived.Length);

                responseData += s;

                if (responseData.Contains("ENDSOURCETABLE"))
                {
                    bStreamEnd = true;
                }
                else if (scktClient.Poll(0, SelectMode.SelectRead) && scktClient.Available == 0)
                {
                    bStreamEnd = true;
                }
            }

            // parse response
            string[] lines = responseData.Split("\r\n".ToCharArray());

            // The split breaks on either CR or LF, so each CRLF leaves an empty string between its
            // two characters; the length check skips those.
            foreach (string sTemp in lines)
            {
                if (sTemp.Length > 0)
                {
                    if (sTemp.StartsWith("SOURCETABLE"))
                    {
                        this.ShowResponse(sTemp + "\r\n");
                    }
                    else if (sTemp.StartsWith("ENDSOURCETABLE"))
                    {
                        // end of sourcstable
                        bStreamEnd = true;

                        this.ShowResponse(sTemp + "\r\n");
                    }
                    else if (sTemp.StartsWith("STR"))
                    {
                        // Drops the four characters "STR;", so "STR;MOUNT1;City;..." is listed as
                        // "MOUNT1;City;...", the form that buttonStartNTRIP_Click later splits on
                        // ';'.
                        comboBoxMountPoints.Items.Add(sTemp.Substring(4));
                    }
                    else if (
                        (sTemp.StartsWith("Server")) ||
                        (sTemp.StartsWith("Content")) ||
                        (sTemp.StartsWith("Date")) ||
                        (sTemp.StartsWith("Connection")) ||
                        (sTemp.StartsWith("CAS")) ||
                        (sTemp.StartsWith("Ntrip")) ||
                        (sTemp.StartsWith("NET")))
                    {

                    }
                    else
                    {
                        // Lines outside the known prefixes, such as an HTTP status line, are shown
                        // to the user.
                        this.ShowResponse("Unknown: " + sTemp + "\r\n");
                    }
                }
            }
            if (comboBoxMountPoints.Items.Count > 0)
            {
                // Selecting raises SelectedIndexChanged, which moves focus to the start button.
                comboBoxMountPoints.SelectedIndex = 0;
            }

            scktClient.Shutdown(SocketShutdown.Both);
            scktClient.Close();
        }

        /// <summary>
        /// Moves focus to the start button after any selection change, including the automatic
        /// selection after a download.
        /// </summary>
        private void comboBoxMountPoints_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            buttonStartNTRIPClient.Focus();
        }

        /// <summary>
        /// Sends one GGA sentence built from the current position. Send errors are swallowed,
        /// leaving a dropped connection for the receive timer to detect. The GGA timer calls this,
        /// and so does the start handler once when Once after connecting is chosen.
        /// </summary>
        private void timerGGAService_Tick(object sender, System.EventArgs e)
        {



            Byte[] sendBytes = Encoding.ASCII.GetBytes(GetNtripGGAString()); ;
            // send gga
            try
            {
                scktClient.Send(sendBytes);
            }
            catch (System.Exception)
            {
            }

            return;

        }

        /// <summary>
        /// Toggles the server uploads. Each non-empty mount-point box gets its own socket and
        /// SOURCE request. A failure on any of them sets bError, which closes every server socket
        /// and returns without marking the server started. On success the settings are saved, the
        /// flag that Processor_NewCorrectionsData checks is set, and the label timer starts.
        /// </summary>
        private void buttonStartNTRIPServer_Click(object sender, System.EventArgs e)
        {
            textBoxResponses.Text = "";

            // starting server
            if (bStartedServer == false)
            {
                // set broadcaster IP address
                try
                {
                    BroadCasterIPServer = IPAddress.Parse(textBoxServerIPAddress.Text);
                }
                catch (System.Exception)
                {
                    bool bResolved = false;
                    try
                    {
                        BroadCasterIPServer = System.Net.Dns.GetHostAddresses(textBoxServerIPAddress.Text)[0];
                        bResolved = true;
                        ShowResponse("Server resolved to :" + BroadCasterIPServer.ToString() + "\r\n");
                    }
                    catch (System.Exception)
                    {

                    }
                    if (!bResolved)
                    {
                        this.ShowResponse("Invalid Server IP Address\r\n");
                        return;
                    }
                }

                // set broadcaster IP port
                try
                {
                    BroadCasterPortServer = int.Parse(textBoxServerPort.Text);
                }
                catch (System.Exception)
                {
                    this.ShowResponse("Invalid Server Port\r\n");
                    return;
                }

                // Collects failures from all three types. Checking goes on past a failed type, so
                // every problem is reported before CloseServerPorts runs.
                bool bError = false;
                //-----------ROX
                //test empty mount points first
                //if all three are empty, don't upload
                try
                {
                    if (textBoxServerROXMountPoint.Text.Length > 0)
                    {
                        // create the socket
                        scktServerROX = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        scktServerROX.Blocking = true;
                        scktServerROX.Connect(new IPEndPoint(BroadCasterIPServer, BroadCasterPortServer));


                        // create server request
                        String sHeader = "SOURCE " + textBoxServerPassword.Text +
                                " /" + textBoxServerROXMountPoint.Text + "\r\n";

                        // The line "SOURCE password /mount", then an agent line and a blank line,
                        // forms the NTRIP server login; bCheckForMountError judges the caster's
                        // reply.
                        sHeader += "Source-Agent: NTRIP PocketMax3\r\n\r\n";

                        // get the bytes for the request
                        Byte[] sendBytes = Encoding.ASCII.GetBytes(sHeader);
                        Byte[] bytesReceived = null;

                        // send request
                        scktServerROX.Send(sendBytes);

                        // wait for caster to respond
                        Thread.Sleep(500);
                        // As with the client, only bytes present 500 ms after the request are
                        // read.
                        bytesReceived = new Byte[scktServerROX.Available];
                        scktServerROX.Receive(bytesReceived);
                        ShowResponse(textBoxServerROXMountPoint.Text + ": ");
                        if (!bCheckForMountError(Encoding.ASCII.GetString(bytesReceived, 0, bytesReceived.Length)))
                        {
                            bError = true;
                        }
                        // Written after the reply check whatever its outcome. CloseServerPorts
                        // writes the same line ending in 0 for each socket it manages to close.
                        _myConnection.Stream.WriteLine("$JASC,ROX,1");
                    }
                }
                catch (System.Exception excp)
                {
                    ShowResponse("Server ROX connection Error!\r\n" + excp.Message);
                    bError = true;
                }

                //-----------RTCM3
                try
                {
                    // Same sequence as ROX, with its own socket and the RTCM3 line.
                    if (textBoxServerRTCM3MountPoint.Text.Length > 0)
                    {
                        // create the socket
                        scktServerRTCM3 = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        scktServerRTCM3.Blocking = true;
                        scktServerRTCM3.Connect(new IPEndPoint(BroadCasterIPServer, BroadCasterPortServer));


                        // create server request
                        String sHeader = "SOURCE " + textBoxServerPassword.Text +
                                " /" + textBoxServerRTCM3MountPoint.Text + "\r\n";

                        sHeader += "Source-Agent: NTRIP PocketMax3\r\n\r\n";

                        // get the bytes for the request
                        Byte[] sendBytes = Encoding.ASCII.GetBytes(sHeader);
                        Byte[] bytesReceived = null;

                        // send request
                        scktServerRTCM3.Send(sendBytes);

                        // wait for caster to respond
                        Thread.Sleep(500);
                        bytesReceived = new Byte[scktServerRTCM3.Available];
                        scktServerRTCM3.Receive(bytesReceived);
                        ShowResponse(textBoxServerRTCM3MountPoint.Text + ": ");
                        if (!bCheckForMountError(Encoding.ASCII.GetString(bytesReceived, 0, bytesReceived.Length)))
                        {
                            bError = true;
                        }
                        _myConnection.Stream.WriteLine("$JASC,RTCM3,1");
                    }
                }
                catch (System.Exception excp)
                {
                    this.ShowResponse("Server RTCM3 connection Error!\r\n" + excp.Message);
                    bError = true;
                }
                //----------CMR
                try
                {
                    // Same sequence as ROX, with its own socket and the CMR line.
                    if (textBoxServerCMRMountPoint.Text.Length > 0)
                    {
                        // create the socket
                        scktServerCMR = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        scktServerCMR.Blocking = true;
                        scktServerCMR.Connect(new IPEndPoint(BroadCasterIPServer, BroadCasterPortServer));


                        // create server request
                        String sHeader = "SOURCE " + textBoxServerPassword.Text +
                                " /" + textBoxServerCMRMountPoint.Text + "\r\n";

                        sHeader += "Source-Agent: NTRIP PocketMax3\r\n\r\n";

                        // get the bytes for the request
                        Byte[] sendBytes = Encoding.ASCII.GetBytes(sHeader);
                        Byte[] bytesReceived = null;

                        // send request
                        scktServerCMR.Send(sendBytes);

                        // wait for caster to respond
                        Thread.Sleep(500);
                        bytesReceived = new Byte[scktServerCMR.Available];
                        scktServerCMR.Receive(bytesReceived);
                        ShowResponse(textBoxServerCMRMountPoint.Text + ": ");
                        if (!bCheckForMountError(Encoding.ASCII.GetString(bytesReceived, 0, bytesReceived.Length)))
                        {
                            bError = true;
                        }
                        _myConnection.Stream.WriteLine("$JASC,CMR,1");
                    }
                }
                catch (System.Exception excp)
                {
                    this.ShowResponse("Server CMR connection Error!\r\n" + excp.Message);
                    bError = true;
                }
                // CloseServerPorts also tries the sockets of types that succeeded or were never
                // opened; its catch blocks for each socket absorb the null and unconnected cases.
                if (bError)
                {
                    CloseServerPorts();
                    return;
                }

                // Reached only when every filled-in mount point connected and passed the reply
                // check.
                PocketMaxRegistryHandler.Instance.NTRIPSourceAddressServer = textBoxServerIPAddress.Text;
                PocketMaxRegistryHandler.Instance.NTRIPSourcePortServer = BroadCasterPortServer;
                PocketMaxRegistryHandler.Instance.NTRIPServerPassword = textBoxServerPassword.Text;
                PocketMaxRegistryHandler.Instance.NTRIPROXMountPointName = textBoxServerROXMountPoint.Text;
                PocketMaxRegistryHandler.Instance.NTRIPRTCM3MountPointName = textBoxServerRTCM3MountPoint.Text;
                PocketMaxRegistryHandler.Instance.NTRIPCMRMountPointName = textBoxServerCMRMountPoint.Text;

                bStartedServer = true;
                db.bNTRIPServerActive = true;
                timerNTRIPServerService.Enabled = true;
            }
            else
            // stopping server
            {
                db.bNTRIPServerActive = false;
                CloseServerPorts();
                bStartedServer = false;
            }

            // Locks the server fields while running and unlocks them after a stop; a failed start
            // returns before this line and leaves them unlocked.
            SetupServerGUI(!bStartedServer);
        }
        /// <summary>
        /// Sorts a caster reply by substring. The four listed HTTP errors, or a source table sent
        /// in place of a stream, are shown and rejected; otherwise any reply containing OK is
        /// accepted. "SOURCETABLE 200 OK" must be tested before the plain OK test, because it also
        /// contains OK. Anything else is shown as it stands and rejected, including an empty reply.
        /// </summary>
        private bool bCheckForMountError(string responseData)
        {
            if (responseData.Contains("401 Unauthorized"))
            {
                this.ShowResponse("401 Unauthorized\r\n");
                return false;
            }
            if (responseData.Contains("403 Not Found"))
            {
                this.ShowResponse("403 Not Found\r\n");
                return false;
            }
            if (responseData.Contains("503 Service Unavailable"))
            {
                this.ShowResponse("503 Service Unavailable\r\n");
                return false;
            }
            if (responseData.Contains("501 Not Implemented"))
            {
                this.ShowResponse("501 Not Implemented\r\n");
                return false;
            }

            if (responseData.Contains("SOURCETABLE 200 OK"))
            {
                this.ShowResponse("Invalid Mount Point\r\n");
                return false;
            }
            if (responseData.Contains("OK"))
            {
                this.ShowResponse("Connected\r\n");
                return true;
            }
            this.ShowResponse(responseData);
            return false;
        }
        /// <summary>
        /// Stops the label timer, then shuts down each server socket in turn and writes the
        /// matching $JASC line ending in 0 after each close. Each step has its own catch, so a
        /// null, unconnected or already closed socket skips only its own step and the others still
        /// close.
        /// </summary>
        private void CloseServerPorts()
        {
            timerNTRIPServerService.Enabled = false;
            try
            {
                scktServerROX.Shutdown(SocketShutdown.Both);
                scktServerROX.Close();
                _myConnection.Stream.WriteLine("$JASC,ROX,0");
            }
            catch (Exception)
            {

            }
            try
            {
                scktServerRTCM3.Shutdown(SocketShutdown.Both);
                scktServerRTCM3.Close();
                _myConnection.Stream.WriteLine("$JASC,RTCM3,0");
            }
            catch (Exception)
            {

            }
            try
            {
                scktServerCMR.Shutdown(SocketShutdown.Both);
                scktServerCMR.Close();
                _myConnection.Stream.WriteLine("$JASC,CMR,0");
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Handler for the processor's NewCorrectionsData event; it does nothing unless the server
        /// is started. The message type picks the socket, with CMR, ROX and RTCM3 each going to
        /// their own mount point. The byte count grows by the data length after the switch.
        /// </summary>
        private void Processor_NewCorrectionsData(object sender, byte[] bNewData, CommonCode.MessageType msgType)
        {
            if (bStartedServer)
            {
                // A type without a mount point has no socket, and a dropped caster closes one;
                // that send fails and is not counted, and the error stays out of the processor.
                try
                {
                    // write data to server
                    switch (msgType)
                    {
                        case CommonCode.MessageType.CMR:
                            {
                                scktServerCMR.Send(bNewData);
                                break;
                            }
                        case CommonCode.MessageType.ROX:
                            {
                                scktServerROX.Send(bNewData);
                                break;
                            }
                        case CommonCode.MessageType.RTCM3:
                            {
                                scktServerRTCM3.Send(bNewData);
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                    lBytesTransmitted += bNewData.Length;
                }
                catch (System.Exception)
                {
                }

            }
        }

        /// <summary>
        /// Only updates the label; Processor_NewCorrectionsData keeps the count itself.
        /// </summary>
        private void timerNTRIPServerService_Tick(object sender, System.EventArgs e)
        {
            labelServerBytesTransmitted.Text = "Bytes Tx: " + lBytesTransmitted.ToString();
        }

        /// <summary>
        /// Switches the labels and hides the credential, GGA and mount-point controls in Direct IP
        /// mode, because that mode sends no request. The box can change only while the client is
        /// stopped, since SetupClientGUI disables it while the client runs.
        /// </summary>
        private void checkBoxDirectIP_CheckedChanged(object sender, System.EventArgs e)
        {
            if(checkBoxDirectIP.Checked)
            {
                buttonStartNTRIPClient.Text = "Start Direct IP";
                groupBoxNTRIPClient.Text = "                Client Control";
            }
            else
            {
                buttonStartNTRIPClient.Text = "Start NTRIP Client";
                groupBoxNTRIPClient.Text = "NTRIP Client Control";
            }


            labelUserName.Visible = !checkBoxDirectIP.Checked;
            textBoxClientUsername.Visible = !checkBoxDirectIP.Checked;
            labelPassword.Visible = !checkBoxDirectIP.Checked;
            textBoxClientPassword.Visible = !checkBoxDirectIP.Checked;
            labelSendGGA.Visible = !checkBoxDirectIP.Checked;
            comboBoxSendGGA.Visible = !checkBoxDirectIP.Checked;
            labelMountPoints.Visible = !checkBoxDirectIP.Checked;
            comboBoxMountPoints.Visible = !checkBoxDirectIP.Checked;
            buttonDownloadSourceTable.Visible = !checkBoxDirectIP.Checked;
        }
    }
}
