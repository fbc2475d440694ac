/*
 * Designer-built user control that lays out link-port and baud selection, a connect button, two
 * link check boxes, a command combo with send and pause buttons, two terminal text boxes and a
 * title bar with a close button. Its SerialPort is owned by the components container. No event
 * handlers are attached here; the controls are protected fields, so derived classes can reach
 * them.
 */
namespace PM3
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using CommonCode;

    public class LinkPortsControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Container that owns serialPortLink, so disposing it also disposes the port.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.TextBox textBoxLinkTerminal;
        protected System.Windows.Forms.Button buttonLinkTerminalPause;
        protected System.Windows.Forms.Button buttonLinkSend;
        protected System.Windows.Forms.ComboBox comboBoxLinkCommands;
        protected System.Windows.Forms.Button buttonLinkConnect;
        protected System.Windows.Forms.CheckBox checkBoxLinkAllOutputToPort;
        protected System.Windows.Forms.CheckBox checkBoxLinkAllInputToReceiver;
        protected System.Windows.Forms.ComboBox comboBoxLinkBaudRate;
        protected System.Windows.Forms.Label labeLinkBaud;
        protected System.Windows.Forms.ComboBox comboBoxLinkPort;
        protected System.Windows.Forms.Label labelLinkPort;
        private System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.TextBox textBoxSerialTerminal;

        /// <summary>
        /// Created without a port name or baud rate; both come from outside this class.
        /// </summary>
        protected System.IO.Ports.SerialPort serialPortLink;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;

        public LinkPortsControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Components, including the serial port, are released only on explicit disposal, not
        /// during finalization.
        /// </summary>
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
        /// required method for designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBoxLinkTerminal = new System.Windows.Forms.TextBox();
            this.buttonLinkTerminalPause = new System.Windows.Forms.Button();
            this.buttonLinkSend = new System.Windows.Forms.Button();
            this.comboBoxLinkCommands = new System.Windows.Forms.ComboBox();
            this.buttonLinkConnect = new System.Windows.Forms.Button();
            this.checkBoxLinkAllOutputToPort = new System.Windows.Forms.CheckBox();
            this.checkBoxLinkAllInputToReceiver = new System.Windows.Forms.CheckBox();
            this.comboBoxLinkBaudRate = new System.Windows.Forms.ComboBox();
            this.labeLinkBaud = new System.Windows.Forms.Label();
            this.comboBoxLinkPort = new System.Windows.Forms.ComboBox();
            this.labelLinkPort = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.textBoxSerialTerminal = new System.Windows.Forms.TextBox();
            this.serialPortLink = new System.IO.Ports.SerialPort(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxLinkTerminal
            // 
            this.textBoxLinkTerminal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.textBoxLinkTerminal.Font = new System.Drawing.Font("Verdana", 8F);
            this.textBoxLinkTerminal.Location = new System.Drawing.Point(11, 303);
            this.textBoxLinkTerminal.Multiline = true;
            this.textBoxLinkTerminal.Name = "textBoxLinkTerminal";
            this.textBoxLinkTerminal.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxLinkTerminal.Size = new System.Drawing.Size(674, 150);
            this.textBoxLinkTerminal.TabIndex = 68;
            // 
            // buttonLinkTerminalPause
            // 
            this.buttonLinkTerminalPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.buttonLinkTerminalPause.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLinkTerminalPause.Location = new System.Drawing.Point(524, 98);
            this.buttonLinkTerminalPause.Name = "buttonLinkTerminalPause";
            this.buttonLinkTerminalPause.Size = new System.Drawing.Size(90, 26);
            this.buttonLinkTerminalPause.TabIndex = 67;
            this.buttonLinkTerminalPause.Text = "pause";
            // 
            // buttonLinkSend
            // 
            this.buttonLinkSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.buttonLinkSend.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLinkSend.Location = new System.Drawing.Point(419, 98);
            this.buttonLinkSend.Name = "buttonLinkSend";
            this.buttonLinkSend.Size = new System.Drawing.Size(99, 26);
            this.buttonLinkSend.TabIndex = 66;
            this.buttonLinkSend.Text = "send";
            // 
            // comboBoxLinkCommands
            // 
            this.comboBoxLinkCommands.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.comboBoxLinkCommands.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxLinkCommands.Items.AddRange(new object[] {
            "$JSHOW",
            "$JI",
            "$JK",
            "$JT",
            "$JAPP"});
            this.comboBoxLinkCommands.Location = new System.Drawing.Point(200, 101);
            this.comboBoxLinkCommands.Name = "comboBoxLinkCommands";
            this.comboBoxLinkCommands.Size = new System.Drawing.Size(203, 22);
            this.comboBoxLinkCommands.TabIndex = 65;
            // 
            // buttonLinkConnect
            // 
            this.buttonLinkConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.buttonLinkConnect.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLinkConnect.Location = new System.Drawing.Point(406, 43);
            this.buttonLinkConnect.Name = "buttonLinkConnect";
            this.buttonLinkConnect.Size = new System.Drawing.Size(96, 39);
            this.buttonLinkConnect.TabIndex = 64;
            this.buttonLinkConnect.Text = "Connect";
            // 
            // checkBoxLinkAllOutputToPort
            // 
            this.checkBoxLinkAllOutputToPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.checkBoxLinkAllOutputToPort.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxLinkAllOutputToPort.Location = new System.Drawing.Point(210, 64);
            this.checkBoxLinkAllOutputToPort.Name = "checkBoxLinkAllOutputToPort";
            this.checkBoxLinkAllOutputToPort.Size = new System.Drawing.Size(298, 20);
            this.checkBoxLinkAllOutputToPort.TabIndex = 63;
            this.checkBoxLinkAllOutputToPort.Text = "Link all OUTPUT to port";
            // 
            // checkBoxLinkAllInputToReceiver
            // 
            this.checkBoxLinkAllInputToReceiver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.checkBoxLinkAllInputToReceiver.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxLinkAllInputToReceiver.Location = new System.Drawing.Point(210, 43);
            this.checkBoxLinkAllInputToReceiver.Name = "checkBoxLinkAllInputToReceiver";
            this.checkBoxLinkAllInputToReceiver.Size = new System.Drawing.Size(298, 20);
            this.checkBoxLinkAllInputToReceiver.TabIndex = 62;
            this.checkBoxLinkAllInputToReceiver.Text = "Link all INPUT to receiver";
            // 
            // comboBoxLinkBaudRate
            // 
            this.comboBoxLinkBaudRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.comboBoxLinkBaudRate.BackColor = System.Drawing.Color.White;
            this.comboBoxLinkBaudRate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxLinkBaudRate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboBoxLinkBaudRate.Items.AddRange(new object[] {
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "56000",
            "57600",
            "115200",
            "230400"});
            this.comboBoxLinkBaudRate.Location = new System.Drawing.Point(406, 10);
            this.comboBoxLinkBaudRate.Name = "comboBoxLinkBaudRate";
            this.comboBoxLinkBaudRate.Size = new System.Drawing.Size(96, 22);
            this.comboBoxLinkBaudRate.TabIndex = 61;
            // 
            // labeLinkBaud
            // 
            this.labeLinkBaud.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.labeLinkBaud.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labeLinkBaud.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labeLinkBaud.Location = new System.Drawing.Point(361, 13);
            this.labeLinkBaud.Name = "labeLinkBaud";
            this.labeLinkBaud.Size = new System.Drawing.Size(42, 20);
            this.labeLinkBaud.TabIndex = 70;
            this.labeLinkBaud.Text = "Baud:";
            // 
            // comboBoxLinkPort
            // 
            this.comboBoxLinkPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.comboBoxLinkPort.BackColor = System.Drawing.Color.White;
            this.comboBoxLinkPort.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxLinkPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboBoxLinkPort.Location = new System.Drawing.Point(246, 10);
            this.comboBoxLinkPort.Name = "comboBoxLinkPort";
            this.comboBoxLinkPort.Size = new System.Drawing.Size(96, 22);
            this.comboBoxLinkPort.TabIndex = 60;
            // 
            // labelLinkPort
            // 
            this.labelLinkPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.labelLinkPort.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLinkPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelLinkPort.Location = new System.Drawing.Point(207, 13);
            this.labelLinkPort.Name = "labelLinkPort";
            this.labelLinkPort.Size = new System.Drawing.Size(66, 20);
            this.labelLinkPort.TabIndex = 71;
            this.labelLinkPort.Text = "Link Port:";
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
            this.panel1.TabIndex = 124;
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(4, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(208, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Link Ports";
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
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.panel2.Controls.Add(this.textBoxSerialTerminal);
            this.panel2.Controls.Add(this.textBoxLinkTerminal);
            this.panel2.Controls.Add(this.buttonLinkTerminalPause);
            this.panel2.Controls.Add(this.buttonLinkSend);
            this.panel2.Controls.Add(this.comboBoxLinkCommands);
            this.panel2.Controls.Add(this.buttonLinkConnect);
            this.panel2.Controls.Add(this.checkBoxLinkAllOutputToPort);
            this.panel2.Controls.Add(this.checkBoxLinkAllInputToReceiver);
            this.panel2.Controls.Add(this.comboBoxLinkBaudRate);
            this.panel2.Controls.Add(this.labeLinkBaud);
            this.panel2.Controls.Add(this.comboBoxLinkPort);
            this.panel2.Controls.Add(this.labelLinkPort);
            this.panel2.Location = new System.Drawing.Point(2, 33);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(698, 464);
            this.panel2.TabIndex = 125;
            // 
            // textBoxSerialTerminal
            // 
            this.textBoxSerialTerminal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.textBoxSerialTerminal.Font = new System.Drawing.Font("Verdana", 8F);
            this.textBoxSerialTerminal.Location = new System.Drawing.Point(11, 140);
            this.textBoxSerialTerminal.Multiline = true;
            this.textBoxSerialTerminal.Name = "textBoxSerialTerminal";
            this.textBoxSerialTerminal.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxSerialTerminal.Size = new System.Drawing.Size(674, 150);
            this.textBoxSerialTerminal.TabIndex = 72;
            // 
            // LinkPortsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "LinkPortsControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
