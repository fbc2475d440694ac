/*
 * Implements a panel for message logging and RINEX conversion settings. The constructor builds the
 * controls, then fills five RINEX header text boxes from the PocketMaxRegistryHandler singleton.
 * Each box's Leave handler writes its text back to the same singleton field, so the registry
 * handler and the boxes stay paired one to one. The auto-convert checkbox turns those boxes and
 * their labels on or off together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace PM3
{
  /// <summary>
  /// Fields are protected so derived controls can reach and wire these controls. This class itself
  /// handles only the RINEX events.
  /// </summary>
  public class LogMessagesControl : System.Windows.Forms.UserControl
  {
    #region --- Variables -------------------------------------------------
    /// <summary>
    /// This variable contains the required designer object.
    /// </summary>
    private System.ComponentModel.IContainer components;
    protected CustomControls.PropertiesControlView propertiesControlView1;
    protected System.Windows.Forms.PictureBox pictureBoxLogging;
    protected System.Windows.Forms.Label labelLogFileInfo;
    protected System.Windows.Forms.Button buttonLogMessages;
    protected System.Windows.Forms.Button buttonBrowse;
    protected System.Windows.Forms.TextBox textBoxLogFilename;
    protected System.Windows.Forms.Panel panel2;
    protected System.Windows.Forms.Label labelTitle;
    protected System.Windows.Forms.Button buttonClose;
    protected System.Windows.Forms.CheckBox checkBoxIncludeReceiverConfig;
    protected System.Windows.Forms.Button buttonApply;
    protected System.Windows.Forms.CheckBox checkBoxTimestamps;
    protected System.Windows.Forms.Label labelSettings;
    /// <summary>
    /// DropDownList allows only the three listed entries. No initial selection is set, so
    /// SelectedIndex stays -1 until the user picks one.
    /// </summary>
    protected System.Windows.Forms.ComboBox comboBoxSettings;
    protected System.Windows.Forms.CheckBox checkBoxAutoRinexConvert;
    protected System.Windows.Forms.LinkLabel linkLabelDownloadRinexTools;
    protected System.Windows.Forms.ProgressBar progressBarRinexConversion;
    /// <summary>
    /// After "No Auto Filenames" at index 0, the 18 entries run from the longest file span (1 day)
    /// to the shortest (5 min). Code that reads SelectedIndex depends on this order.
    /// </summary>
    protected System.Windows.Forms.ComboBox comboBoxAutomaticFiles;
    protected System.Windows.Forms.Label labelRinexSiteName;
    protected System.Windows.Forms.TextBox textBoxRinexSiteName;
    protected System.Windows.Forms.TextBox textBoxRinexSiteNumber;
    protected System.Windows.Forms.Label labelRinexSiteNumber;
    protected System.Windows.Forms.TextBox textBoxRinexObserverAgency;
    protected System.Windows.Forms.Label labelRinexObserverAgency;
    protected System.Windows.Forms.TextBox textBoxRinexAntennaNumberType;
    protected System.Windows.Forms.Label labelRinexAntennaInfo;
    protected System.Windows.Forms.TextBox textBoxRinexAntennaDelta;
    protected System.Windows.Forms.Label labelRinexAntennaDelta;
    /// <summary>
    /// V2 starts checked. Both buttons sit directly on this control, so checking one unchecks the
    /// other.
    /// </summary>
    protected System.Windows.Forms.RadioButton radioButtonV2;
    protected System.Windows.Forms.RadioButton radioButtonV3;
    #endregion

    #region --- Constructors ----------------------------------------------
    public LogMessagesControl()
    {
      // This call is required by the designer.
      this.InitializeComponent();
      // Must run after InitializeComponent, because that call creates the text boxes. Before it
      // they are null.
      textBoxRinexSiteName.Text = PocketMaxRegistryHandler.Instance.rinex_SiteName;
      textBoxRinexSiteNumber.Text = PocketMaxRegistryHandler.Instance.rinex_SiteNumber;
      textBoxRinexObserverAgency.Text = PocketMaxRegistryHandler.Instance.rinex_ObserverAgency;
      textBoxRinexAntennaNumberType.Text = PocketMaxRegistryHandler.Instance.rinex_AntennaNumberType;
      textBoxRinexAntennaDelta.Text = PocketMaxRegistryHandler.Instance.rinex_AntennaDeltaHEN;
    }
    #endregion

    #region --- Events ----------------------------------------------------
    private void linkLabelDownloadRinexTools_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      string url = "http://www.gnss-vendor.example/download/Rinex/RinexDesktopSetup.msi";
      // Hands the address to Process.Start so the system's default handler opens it.
      Process.Start(url);
    }

    private void checkBoxAutoRinexConvert_CheckedChanged(object sender, EventArgs e)
    {
      // The checkbox starts checked and CheckedChanged fires only on a change. At startup the
      // controls keep their default enabled state, and this handler first runs when the user
      // unchecks the box.
      this.labelRinexAntennaDelta.Enabled = checkBoxAutoRinexConvert.Checked;
      this.labelRinexAntennaInfo.Enabled = checkBoxAutoRinexConvert.Checked;
      this.labelRinexObserverAgency.Enabled = checkBoxAutoRinexConvert.Checked;
      this.labelRinexSiteName.Enabled = checkBoxAutoRinexConvert.Checked;
      this.labelRinexSiteNumber.Enabled = checkBoxAutoRinexConvert.Checked;
      this.textBoxRinexAntennaDelta.Enabled = checkBoxAutoRinexConvert.Checked;
      this.textBoxRinexAntennaNumberType.Enabled = checkBoxAutoRinexConvert.Checked;
      this.textBoxRinexObserverAgency.Enabled = checkBoxAutoRinexConvert.Checked;
      this.textBoxRinexSiteName.Enabled = checkBoxAutoRinexConvert.Checked;
      this.textBoxRinexSiteNumber.Enabled = checkBoxAutoRinexConvert.Checked;
    }

    private void textBoxRinexSiteName_Leave(object sender, EventArgs e)
    {
      // The value is saved only when focus leaves the box, not on each keystroke. The other four
      // Leave handlers follow the same pattern for their own field.
      PocketMaxRegistryHandler.Instance.rinex_SiteName = textBoxRinexSiteName.Text;
    }

    private void textBoxRinexSiteNumber_Leave(object sender, EventArgs e)
    {
      PocketMaxRegistryHandler.Instance.rinex_SiteNumber = textBoxRinexSiteNumber.Text;
    }

    private void textBoxRinexObserverAgency_Leave(object sender, EventArgs e)
    {
      PocketMaxRegistryHandler.Instance.rinex_ObserverAgency = textBoxRinexObserverAgency.Text;
    }

    private void textBoxRinexAntennaNumberType_Leave(object sender, EventArgs e)
    {
      PocketMaxRegistryHandler.Instance.rinex_AntennaNumberType = textBoxRinexAntennaNumberType.Text;
    }

    private void textBoxRinexAntennaDelta_Leave(object sender, EventArgs e)
    {
      PocketMaxRegistryHandler.Instance.rinex_AntennaDeltaHEN = textBoxRinexAntennaDelta.Text;
    }
    #endregion

    #region Component Designer generated code
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Nothing in this class assigns components, so the null check keeps Dispose from
      // dereferencing it.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      // The base call disposes the child controls added in InitializeComponent.
      base.Dispose(disposing);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogMessagesControl));
      this.pictureBoxLogging = new System.Windows.Forms.PictureBox();
      this.labelLogFileInfo = new System.Windows.Forms.Label();
      this.buttonLogMessages = new System.Windows.Forms.Button();
      this.buttonBrowse = new System.Windows.Forms.Button();
      this.textBoxLogFilename = new System.Windows.Forms.TextBox();
      this.panel2 = new System.Windows.Forms.Panel();
      this.labelTitle = new System.Windows.Forms.Label();
      this.buttonClose = new System.Windows.Forms.Button();
      this.checkBoxIncludeReceiverConfig = new System.Windows.Forms.CheckBox();
      this.buttonApply = new System.Windows.Forms.Button();
      this.checkBoxTimestamps = new System.Windows.Forms.CheckBox();
      this.labelSettings = new System.Windows.Forms.Label();
      this.comboBoxSettings = new System.Windows.Forms.ComboBox();
      this.checkBoxAutoRinexConvert = new System.Windows.Forms.CheckBox();
      this.linkLabelDownloadRinexTools = new System.Windows.Forms.LinkLabel();
      this.progressBarRinexConversion = new System.Windows.Forms.ProgressBar();
      this.comboBoxAutomaticFiles = new System.Windows.Forms.ComboBox();
      this.labelRinexSiteName = new System.Windows.Forms.Label();
      this.textBoxRinexSiteName = new System.Windows.Forms.TextBox();
      this.textBoxRinexSiteNumber = new System.Windows.Forms.TextBox();
      this.labelRinexSiteNumber = new System.Windows.Forms.Label();
      this.textBoxRinexObserverAgency = new System.Windows.Forms.TextBox();
      this.labelRinexObserverAgency = new System.Windows.Forms.Label();
      this.textBoxRinexAntennaNumberType = new System.Windows.Forms.TextBox();
      this.labelRinexAntennaInfo = new System.Windows.Forms.Label();
      this.textBoxRinexAntennaDelta = new System.Windows.Forms.TextBox();
      this.labelRinexAntennaDelta = new System.Windows.Forms.Label();
      this.radioButtonV2 = new System.Windows.Forms.RadioButton();
      this.radioButtonV3 = new System.Windows.Forms.RadioButton();
      this.propertiesControlView1 = new CustomControls.PropertiesControlView();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogging)).BeginInit();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // pictureBoxLogging
      // 
      this.pictureBoxLogging.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.pictureBoxLogging.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLogging.Image")));
      this.pictureBoxLogging.Location = new System.Drawing.Point(199, 68);
      this.pictureBoxLogging.Name = "pictureBoxLogging";
      this.pictureBoxLogging.Size = new System.Drawing.Size(20, 20);
      this.pictureBoxLogging.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pictureBoxLogging.TabIndex = 0;
      this.pictureBoxLogging.TabStop = false;
      // 
      // labelLogFileInfo
      // 
      this.labelLogFileInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.labelLogFileInfo.Font = new System.Drawing.Font("Verdana", 9F);
      this.labelLogFileInfo.Location = new System.Drawing.Point(238, 72);
      this.labelLogFileInfo.Name = "labelLogFileInfo";
      this.labelLogFileInfo.Size = new System.Drawing.Size(321, 12);
      this.labelLogFileInfo.TabIndex = 1;
      this.labelLogFileInfo.Text = "0:00 - 0 KB";
      // 
      // buttonLogMessages
      // 
      this.buttonLogMessages.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.buttonLogMessages.Font = new System.Drawing.Font("Verdana", 8F);
      this.buttonLogMessages.Location = new System.Drawing.Point(116, 67);
      this.buttonLogMessages.Name = "buttonLogMessages";
      this.buttonLogMessages.Size = new System.Drawing.Size(73, 24);
      this.buttonLogMessages.TabIndex = 7;
      this.buttonLogMessages.Text = "Start";
      // 
      // buttonBrowse
      // 
      this.buttonBrowse.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.buttonBrowse.Font = new System.Drawing.Font("Verdana", 8F);
      this.buttonBrowse.Location = new System.Drawing.Point(464, 34);
      this.buttonBrowse.Name = "buttonBrowse";
      this.buttonBrowse.Size = new System.Drawing.Size(119, 24);
      this.buttonBrowse.TabIndex = 6;
      this.buttonBrowse.Text = "Browse";
      // 
      // textBoxLogFilename
      // 
      this.textBoxLogFilename.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.textBoxLogFilename.Font = new System.Drawing.Font("Verdana", 9F);
      this.textBoxLogFilename.Location = new System.Drawing.Point(116, 34);
      this.textBoxLogFilename.Name = "textBoxLogFilename";
      this.textBoxLogFilename.Size = new System.Drawing.Size(342, 22);
      this.textBoxLogFilename.TabIndex = 5;
      // 
      // panel2
      // 
      this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      this.panel2.BackColor = System.Drawing.Color.Cornsilk;
      this.panel2.Controls.Add(this.labelTitle);
      this.panel2.Controls.Add(this.buttonClose);
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(700, 25);
      this.panel2.TabIndex = 122;
      // 
      // labelTitle
      // 
      this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
      this.labelTitle.Location = new System.Drawing.Point(4, 6);
      this.labelTitle.Name = "labelTitle";
      this.labelTitle.Size = new System.Drawing.Size(208, 14);
      this.labelTitle.TabIndex = 0;
      this.labelTitle.Text = "Log - Messages";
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
      // checkBoxIncludeReceiverConfig
      // 
      this.checkBoxIncludeReceiverConfig.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.checkBoxIncludeReceiverConfig.AutoSize = true;
      this.checkBoxIncludeReceiverConfig.Checked = true;
      this.checkBoxIncludeReceiverConfig.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxIncludeReceiverConfig.Location = new System.Drawing.Point(119, 120);
      this.checkBoxIncludeReceiverConfig.Name = "checkBoxIncludeReceiverConfig";
      this.checkBoxIncludeReceiverConfig.Size = new System.Drawing.Size(150, 17);
      this.checkBoxIncludeReceiverConfig.TabIndex = 124;
      this.checkBoxIncludeReceiverConfig.Text = "Add Receiver Config Data";
      this.checkBoxIncludeReceiverConfig.UseVisualStyleBackColor = true;
      // 
      // buttonApply
      // 
      this.buttonApply.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.buttonApply.Font = new System.Drawing.Font("Verdana", 8F);
      this.buttonApply.Location = new System.Drawing.Point(321, 143);
      this.buttonApply.Name = "buttonApply";
      this.buttonApply.Size = new System.Drawing.Size(80, 24);
      this.buttonApply.TabIndex = 125;
      this.buttonApply.Text = "Apply";
      // 
      // checkBoxTimestamps
      // 
      this.checkBoxTimestamps.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.checkBoxTimestamps.AutoSize = true;
      this.checkBoxTimestamps.Location = new System.Drawing.Point(297, 120);
      this.checkBoxTimestamps.Name = "checkBoxTimestamps";
      this.checkBoxTimestamps.Size = new System.Drawing.Size(104, 17);
      this.checkBoxTimestamps.TabIndex = 126;
      this.checkBoxTimestamps.Text = "Add Timestamps";
      this.checkBoxTimestamps.UseVisualStyleBackColor = true;
      // 
      // labelSettings
      // 
      this.labelSettings.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.labelSettings.AutoSize = true;
      this.labelSettings.Location = new System.Drawing.Point(116, 148);
      this.labelSettings.Name = "labelSettings";
      this.labelSettings.Size = new System.Drawing.Size(48, 13);
      this.labelSettings.TabIndex = 127;
      this.labelSettings.Text = "Settings:";
      // 
      // comboBoxSettings
      // 
      this.comboBoxSettings.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.comboBoxSettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxSettings.Font = new System.Drawing.Font("Verdana", 8F);
      this.comboBoxSettings.Items.AddRange(new object[] {
            "Raw Data (RINEX)",
            "Demo Log",
            "All Off"});
      this.comboBoxSettings.Location = new System.Drawing.Point(172, 144);
      this.comboBoxSettings.Name = "comboBoxSettings";
      this.comboBoxSettings.Size = new System.Drawing.Size(143, 21);
      this.comboBoxSettings.TabIndex = 128;
      // 
      // checkBoxAutoRinexConvert
      // 
      this.checkBoxAutoRinexConvert.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.checkBoxAutoRinexConvert.AutoSize = true;
      this.checkBoxAutoRinexConvert.Checked = true;
      this.checkBoxAutoRinexConvert.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxAutoRinexConvert.Location = new System.Drawing.Point(119, 97);
      this.checkBoxAutoRinexConvert.Name = "checkBoxAutoRinexConvert";
      this.checkBoxAutoRinexConvert.Size = new System.Drawing.Size(231, 17);
      this.checkBoxAutoRinexConvert.TabIndex = 129;
      this.checkBoxAutoRinexConvert.Text = "Automatically convert to RINEX when done";
      this.checkBoxAutoRinexConvert.UseVisualStyleBackColor = true;
      this.checkBoxAutoRinexConvert.Visible = false;
      this.checkBoxAutoRinexConvert.CheckedChanged += new System.EventHandler(this.checkBoxAutoRinexConvert_CheckedChanged);
      // 
      // linkLabelDownloadRinexTools
      // 
      this.linkLabelDownloadRinexTools.AutoSize = true;
      this.linkLabelDownloadRinexTools.Location = new System.Drawing.Point(116, 98);
      this.linkLabelDownloadRinexTools.Name = "linkLabelDownloadRinexTools";
      this.linkLabelDownloadRinexTools.Size = new System.Drawing.Size(293, 13);
      this.linkLabelDownloadRinexTools.TabIndex = 130;
      this.linkLabelDownloadRinexTools.TabStop = true;
      this.linkLabelDownloadRinexTools.Text = "Download the RINEX tools to allow automatic file conversion";
      this.linkLabelDownloadRinexTools.Visible = false;
      this.linkLabelDownloadRinexTools.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDownloadRinexTools_LinkClicked);
      // 
      // progressBarRinexConversion
      // 
      this.progressBarRinexConversion.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.progressBarRinexConversion.Location = new System.Drawing.Point(426, 98);
      this.progressBarRinexConversion.Name = "progressBarRinexConversion";
      this.progressBarRinexConversion.Size = new System.Drawing.Size(157, 16);
      this.progressBarRinexConversion.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
      this.progressBarRinexConversion.TabIndex = 131;
      this.progressBarRinexConversion.Visible = false;
      // 
      // comboBoxAutomaticFiles
      // 
      this.comboBoxAutomaticFiles.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.comboBoxAutomaticFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxAutomaticFiles.Font = new System.Drawing.Font("Verdana", 8F);
      this.comboBoxAutomaticFiles.Items.AddRange(new object[] {
            "No Auto Filenames",
            "Auto 1 Day Files",
            "Auto 12 hr Files",
            "Auto 11 hr Files",
            "Auto 10 hr Files",
            "Auto 9 hr Files",
            "Auto 8 hr Files",
            "Auto 7 hr Files" ,
            "Auto 6 hr Files",
            "Auto 5 hr Files",
            "Auto 4 hr Files",
            "Auto 3 hr Files",
            "Auto 2 hr Files",
            "Auto 1 hr Files",
            "Auto 30 min Files",
            "Auto 15 min Files",
            "Auto 10 min Files",
            "Auto 5 min Files"});
      this.comboBoxAutomaticFiles.Location = new System.Drawing.Point(426, 67);
      this.comboBoxAutomaticFiles.Name = "comboBoxAutomaticFiles";
      this.comboBoxAutomaticFiles.Size = new System.Drawing.Size(157, 21);
      this.comboBoxAutomaticFiles.TabIndex = 132;
      // 
      // labelRinexSiteName
      // 
      this.labelRinexSiteName.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.labelRinexSiteName.AutoSize = true;
      this.labelRinexSiteName.Location = new System.Drawing.Point(589, 174);
      this.labelRinexSiteName.Name = "labelRinexSiteName";
      this.labelRinexSiteName.Size = new System.Drawing.Size(87, 13);
      this.labelRinexSiteName.TabIndex = 133;
      this.labelRinexSiteName.Text = "MARKER NAME";
      this.labelRinexSiteName.Visible = false;
      // 
      // textBoxRinexSiteName
      // 
      this.textBoxRinexSiteName.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.textBoxRinexSiteName.Location = new System.Drawing.Point(592, 193);
      this.textBoxRinexSiteName.Name = "textBoxRinexSiteName";
      this.textBoxRinexSiteName.Size = new System.Drawing.Size(148, 20);
      this.textBoxRinexSiteName.TabIndex = 134;
      this.textBoxRinexSiteName.Visible = false;
      this.textBoxRinexSiteName.Leave += new System.EventHandler(this.textBoxRinexSiteName_Leave);
      // 
      // textBoxRinexSiteNumber
      // 
      this.textBoxRinexSiteNumber.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.textBoxRinexSiteNumber.Location = new System.Drawing.Point(592, 239);
      this.textBoxRinexSiteNumber.Name = "textBoxRinexSiteNumber";
      this.textBoxRinexSiteNumber.Size = new System.Drawing.Size(148, 20);
      this.textBoxRinexSiteNumber.TabIndex = 136;
      this.textBoxRinexSiteNumber.Visible = false;
      this.textBoxRinexSiteNumber.Leave += new System.EventHandler(this.textBoxRinexSiteNumber_Leave);
      // 
      // labelRinexSiteNumber
      // 
      this.labelRinexSiteNumber.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.labelRinexSiteNumber.AutoSize = true;
      this.labelRinexSiteNumber.Location = new System.Drawing.Point(589, 220);
      this.labelRinexSiteNumber.Name = "labelRinexSiteNumber";
      this.labelRinexSiteNumber.Size = new System.Drawing.Size(103, 13);
      this.labelRinexSiteNumber.TabIndex = 135;
      this.labelRinexSiteNumber.Text = "MARKER NUMBER";
      this.labelRinexSiteNumber.Visible = false;
      // 
      // textBoxRinexObserverAgency
      // 
      this.textBoxRinexObserverAgency.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.textBoxRinexObserverAgency.Location = new System.Drawing.Point(592, 285);
      this.textBoxRinexObserverAgency.Name = "textBoxRinexObserverAgency";
      this.textBoxRinexObserverAgency.Size = new System.Drawing.Size(148, 20);
      this.textBoxRinexObserverAgency.TabIndex = 138;
      this.textBoxRinexObserverAgency.Visible = false;
      this.textBoxRinexObserverAgency.Leave += new System.EventHandler(this.textBoxRinexObserverAgency_Leave);
      // 
      // labelRinexObserverAgency
      // 
      this.labelRinexObserverAgency.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.labelRinexObserverAgency.AutoSize = true;
      this.labelRinexObserverAgency.Location = new System.Drawing.Point(589, 266);
      this.labelRinexObserverAgency.Name = "labelRinexObserverAgency";
      this.labelRinexObserverAgency.Size = new System.Drawing.Size(121, 13);
      this.labelRinexObserverAgency.TabIndex = 137;
      this.labelRinexObserverAgency.Text = "OBSERVER / AGENCY";
      this.labelRinexObserverAgency.Visible = false;
      // 
      // textBoxRinexAntennaNumberType
      // 
      this.textBoxRinexAntennaNumberType.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.textBoxRinexAntennaNumberType.Location = new System.Drawing.Point(592, 331);
      this.textBoxRinexAntennaNumberType.Name = "textBoxRinexAntennaNumberType";
      this.textBoxRinexAntennaNumberType.Size = new System.Drawing.Size(148, 20);
      this.textBoxRinexAntennaNumberType.TabIndex = 140;
      this.textBoxRinexAntennaNumberType.Visible = false;
      this.textBoxRinexAntennaNumberType.Leave += new System.EventHandler(this.textBoxRinexAntennaNumberType_Leave);
      // 
      // labelRinexAntennaInfo
      // 
      this.labelRinexAntennaInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.labelRinexAntennaInfo.AutoSize = true;
      this.labelRinexAntennaInfo.Location = new System.Drawing.Point(589, 312);
      this.labelRinexAntennaInfo.Name = "labelRinexAntennaInfo";
      this.labelRinexAntennaInfo.Size = new System.Drawing.Size(78, 13);
      this.labelRinexAntennaInfo.TabIndex = 139;
      this.labelRinexAntennaInfo.Text = "ANT # / TYPE";
      this.labelRinexAntennaInfo.Visible = false;
      // 
      // textBoxRinexAntennaDelta
      // 
      this.textBoxRinexAntennaDelta.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.textBoxRinexAntennaDelta.Location = new System.Drawing.Point(592, 377);
      this.textBoxRinexAntennaDelta.Name = "textBoxRinexAntennaDelta";
      this.textBoxRinexAntennaDelta.Size = new System.Drawing.Size(148, 20);
      this.textBoxRinexAntennaDelta.TabIndex = 142;
      this.textBoxRinexAntennaDelta.Visible = false;
      this.textBoxRinexAntennaDelta.Leave += new System.EventHandler(this.textBoxRinexAntennaDelta_Leave);
      // 
      // labelRinexAntennaDelta
      // 
      this.labelRinexAntennaDelta.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.labelRinexAntennaDelta.AutoSize = true;
      this.labelRinexAntennaDelta.Location = new System.Drawing.Point(589, 358);
      this.labelRinexAntennaDelta.Name = "labelRinexAntennaDelta";
      this.labelRinexAntennaDelta.Size = new System.Drawing.Size(136, 13);
      this.labelRinexAntennaDelta.TabIndex = 141;
      this.labelRinexAntennaDelta.Text = "ANTENNA: DELTA H/E/N";
      this.labelRinexAntennaDelta.Visible = false;
      // 
      // radioButtonV2
      // 
      this.radioButtonV2.AutoSize = true;
      this.radioButtonV2.Checked = true;
      this.radioButtonV2.Location = new System.Drawing.Point(427, 96);
      this.radioButtonV2.Name = "radioButtonV2";
      this.radioButtonV2.Size = new System.Drawing.Size(38, 17);
      this.radioButtonV2.TabIndex = 143;
      this.radioButtonV2.TabStop = true;
      this.radioButtonV2.Text = "V2";
      this.radioButtonV2.UseVisualStyleBackColor = true;
      this.radioButtonV2.Visible = false;
      // 
      // radioButtonV3
      // 
      this.radioButtonV3.AutoSize = true;
      this.radioButtonV3.Location = new System.Drawing.Point(466, 96);
      this.radioButtonV3.Name = "radioButtonV3";
      this.radioButtonV3.Size = new System.Drawing.Size(38, 17);
      this.radioButtonV3.TabIndex = 144;
      this.radioButtonV3.Text = "V3";
      this.radioButtonV3.UseVisualStyleBackColor = true;
      this.radioButtonV3.Visible = false;
      // 
      // propertiesControlView1
      // 
      this.propertiesControlView1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
      this.propertiesControlView1.button1_Text = "Browse";
      this.propertiesControlView1.button1_Visible = false;
      this.propertiesControlView1.comboBox1_DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.propertiesControlView1.comboBox1_Text = "";
      this.propertiesControlView1.comboBox1_Visible = false;
      this.propertiesControlView1.label1_Text = "Title";
      this.propertiesControlView1.label1_Visible = false;
      this.propertiesControlView1.ListViewFont = new System.Drawing.Font("Tahoma", 8F);
      this.propertiesControlView1.Location = new System.Drawing.Point(119, 173);
      this.propertiesControlView1.Name = "propertiesControlView1";
      this.propertiesControlView1.Size = new System.Drawing.Size(467, 314);
      this.propertiesControlView1.TabIndex = 1;
      this.propertiesControlView1.textBox1_Text = "";
      this.propertiesControlView1.textBox1_Visible = false;
      // 
      // LogMessagesControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.radioButtonV2);
      this.Controls.Add(this.textBoxRinexAntennaDelta);
      this.Controls.Add(this.labelRinexAntennaDelta);
      this.Controls.Add(this.textBoxRinexAntennaNumberType);
      this.Controls.Add(this.labelRinexAntennaInfo);
      this.Controls.Add(this.textBoxRinexObserverAgency);
      this.Controls.Add(this.labelRinexObserverAgency);
      this.Controls.Add(this.textBoxRinexSiteNumber);
      this.Controls.Add(this.labelRinexSiteNumber);
      this.Controls.Add(this.textBoxRinexSiteName);
      this.Controls.Add(this.labelRinexSiteName);
      this.Controls.Add(this.progressBarRinexConversion);
      this.Controls.Add(this.comboBoxAutomaticFiles);
      this.Controls.Add(this.checkBoxAutoRinexConvert);
      this.Controls.Add(this.comboBoxSettings);
      this.Controls.Add(this.labelSettings);
      this.Controls.Add(this.checkBoxTimestamps);
      this.Controls.Add(this.buttonApply);
      this.Controls.Add(this.checkBoxIncludeReceiverConfig);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.pictureBoxLogging);
      this.Controls.Add(this.labelLogFileInfo);
      this.Controls.Add(this.buttonLogMessages);
      this.Controls.Add(this.buttonBrowse);
      this.Controls.Add(this.textBoxLogFilename);
      this.Controls.Add(this.propertiesControlView1);
      this.Controls.Add(this.linkLabelDownloadRinexTools);
      this.Controls.Add(this.radioButtonV3);
      this.Name = "LogMessagesControl";
      this.Size = new System.Drawing.Size(700, 500);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogging)).EndInit();
      this.panel2.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
