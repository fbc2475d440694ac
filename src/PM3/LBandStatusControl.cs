/*
 * Builds an L-Band status screen as a user control: a cornsilk title strip with a title and an X
 * button, above a white panel of labels, text boxes preset to "OK" or "Unknown", and a 0–500
 * vertical bar for BER. The constructor runs InitializeComponent, which creates every child
 * control and adds it to one of the two panels. Nothing here writes live values; the child fields
 * are protected, so subclasses can fill them in.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PM3
{
	public class LBandStatusControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Nothing here assigns this container, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Label label5;
        protected System.Windows.Forms.Label label4;
        /// <summary>
        /// Shows the BER reading beside the bar and starts as "500", the bar's maximum.
        /// </summary>
        protected System.Windows.Forms.Label labelBERValue;
        protected System.Windows.Forms.Label labelBER;
        protected System.Windows.Forms.Label labelSatelliteUpdate;
        /// <summary>
        /// The nine status boxes each start as "OK" and sit 18 pixels apart, from y 162
        /// (subscription) down to 306 (satellite update).
        /// </summary>
        protected System.Windows.Forms.TextBox textBoxSatUpdateStatus;
        protected System.Windows.Forms.TextBox textBoxTimeStatus;
        protected System.Windows.Forms.TextBox textBoxPositionStatus;
        protected System.Windows.Forms.TextBox textBoxAlmanacStatus;
        protected System.Windows.Forms.TextBox textBoxRemoteSiteStatus;
        protected System.Windows.Forms.TextBox textBoxMaritimeStatus;
        protected System.Windows.Forms.TextBox textBoxSatLinkStatus;
        protected System.Windows.Forms.TextBox textBoxRegionStatus;
        protected System.Windows.Forms.TextBox textBoxSubscriptionStatus;
        protected System.Windows.Forms.Label labelTime;
        protected System.Windows.Forms.Label labelPosition;
        protected System.Windows.Forms.Label labelAlmanac;
        protected System.Windows.Forms.Label label8;
        protected System.Windows.Forms.Label labelMaritime;
        protected System.Windows.Forms.Label labelSatelliteLink;
        protected System.Windows.Forms.Label labelRegion;
        protected System.Windows.Forms.Label labelSubscription;
        protected System.Windows.Forms.TextBox textBoxOmniStarAzimuth;
        protected System.Windows.Forms.TextBox textBoxOmnistarElevation;
        protected System.Windows.Forms.TextBox textBoxOmnistarLongitude;
        protected System.Windows.Forms.Label labelSatAzimuth;
        protected System.Windows.Forms.Label labelSatElevation;
        protected System.Windows.Forms.Label labelSatLongitude;
        protected System.Windows.Forms.TextBox textBoxSpotBeam;
        protected System.Windows.Forms.TextBox textBoxOmnistarDataRate;
        protected System.Windows.Forms.TextBox textBoxOmnistarFreqUsed;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.Label labelSpotBeam;
        /// <summary>
        /// Runs from 0 to 500, matching the "0" and "500" marks in label5 and label4.
        /// </summary>
        protected CustomControls.VerticalProgressBar verticalProgressBar1;
        /// <summary>
        /// Anchored left and right, so it stretches with the control; panel2 below holds all status
        /// content.
        /// </summary>
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        private Panel panel2;
        private Label labelStatusInfo;

		/// <summary>
		/// Disposes the components container only on an explicit dispose, then lets the base class
		/// release the control.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelBERValue = new System.Windows.Forms.Label();
            this.labelBER = new System.Windows.Forms.Label();
            this.labelSatelliteUpdate = new System.Windows.Forms.Label();
            this.textBoxSatUpdateStatus = new System.Windows.Forms.TextBox();
            this.textBoxTimeStatus = new System.Windows.Forms.TextBox();
            this.textBoxPositionStatus = new System.Windows.Forms.TextBox();
            this.textBoxAlmanacStatus = new System.Windows.Forms.TextBox();
            this.textBoxRemoteSiteStatus = new System.Windows.Forms.TextBox();
            this.textBoxMaritimeStatus = new System.Windows.Forms.TextBox();
            this.textBoxSatLinkStatus = new System.Windows.Forms.TextBox();
            this.textBoxRegionStatus = new System.Windows.Forms.TextBox();
            this.textBoxSubscriptionStatus = new System.Windows.Forms.TextBox();
            this.labelTime = new System.Windows.Forms.Label();
            this.labelPosition = new System.Windows.Forms.Label();
            this.labelAlmanac = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelMaritime = new System.Windows.Forms.Label();
            this.labelSatelliteLink = new System.Windows.Forms.Label();
            this.labelRegion = new System.Windows.Forms.Label();
            this.labelSubscription = new System.Windows.Forms.Label();
            this.textBoxOmniStarAzimuth = new System.Windows.Forms.TextBox();
            this.textBoxOmnistarElevation = new System.Windows.Forms.TextBox();
            this.textBoxOmnistarLongitude = new System.Windows.Forms.TextBox();
            this.labelSatAzimuth = new System.Windows.Forms.Label();
            this.labelSatElevation = new System.Windows.Forms.Label();
            this.labelSatLongitude = new System.Windows.Forms.Label();
            this.textBoxSpotBeam = new System.Windows.Forms.TextBox();
            this.textBoxOmnistarDataRate = new System.Windows.Forms.TextBox();
            this.textBoxOmnistarFreqUsed = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelSpotBeam = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelStatusInfo = new System.Windows.Forms.Label();
            this.verticalProgressBar1 = new CustomControls.VerticalProgressBar();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.Font = new System.Drawing.Font("Verdana", 9F);
            this.label5.Location = new System.Drawing.Point(273, 324);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 20);
            this.label5.TabIndex = 99;
            this.label5.Text = "0";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.Font = new System.Drawing.Font("Verdana", 9F);
            this.label4.Location = new System.Drawing.Point(272, 250);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 20);
            this.label4.TabIndex = 100;
            this.label4.Text = "500";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelBERValue
            // 
            this.labelBERValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelBERValue.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelBERValue.Location = new System.Drawing.Point(310, 345);
            this.labelBERValue.Name = "labelBERValue";
            this.labelBERValue.Size = new System.Drawing.Size(35, 20);
            this.labelBERValue.TabIndex = 101;
            this.labelBERValue.Text = "500";
            this.labelBERValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelBER
            // 
            this.labelBER.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelBER.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelBER.Location = new System.Drawing.Point(275, 287);
            this.labelBER.Name = "labelBER";
            this.labelBER.Size = new System.Drawing.Size(32, 20);
            this.labelBER.TabIndex = 102;
            this.labelBER.Text = "BER";
            // 
            // labelSatelliteUpdate
            // 
            this.labelSatelliteUpdate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelSatelliteUpdate.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelSatelliteUpdate.Location = new System.Drawing.Point(376, 308);
            this.labelSatelliteUpdate.Name = "labelSatelliteUpdate";
            this.labelSatelliteUpdate.Size = new System.Drawing.Size(102, 20);
            this.labelSatelliteUpdate.TabIndex = 103;
            this.labelSatelliteUpdate.Text = "Sat Update:";
            this.labelSatelliteUpdate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxSatUpdateStatus
            // 
            this.textBoxSatUpdateStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxSatUpdateStatus.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxSatUpdateStatus.Location = new System.Drawing.Point(480, 306);
            this.textBoxSatUpdateStatus.Multiline = true;
            this.textBoxSatUpdateStatus.Name = "textBoxSatUpdateStatus";
            this.textBoxSatUpdateStatus.Size = new System.Drawing.Size(53, 19);
            this.textBoxSatUpdateStatus.TabIndex = 83;
            this.textBoxSatUpdateStatus.Text = "OK";
            this.textBoxSatUpdateStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxTimeStatus
            // 
            this.textBoxTimeStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxTimeStatus.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxTimeStatus.Location = new System.Drawing.Point(480, 288);
            this.textBoxTimeStatus.Multiline = true;
            this.textBoxTimeStatus.Name = "textBoxTimeStatus";
            this.textBoxTimeStatus.Size = new System.Drawing.Size(53, 19);
            this.textBoxTimeStatus.TabIndex = 82;
            this.textBoxTimeStatus.Text = "OK";
            this.textBoxTimeStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxPositionStatus
            // 
            this.textBoxPositionStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPositionStatus.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxPositionStatus.Location = new System.Drawing.Point(480, 270);
            this.textBoxPositionStatus.Multiline = true;
            this.textBoxPositionStatus.Name = "textBoxPositionStatus";
            this.textBoxPositionStatus.Size = new System.Drawing.Size(53, 19);
            this.textBoxPositionStatus.TabIndex = 81;
            this.textBoxPositionStatus.Text = "OK";
            this.textBoxPositionStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxAlmanacStatus
            // 
            this.textBoxAlmanacStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxAlmanacStatus.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxAlmanacStatus.Location = new System.Drawing.Point(480, 252);
            this.textBoxAlmanacStatus.Multiline = true;
            this.textBoxAlmanacStatus.Name = "textBoxAlmanacStatus";
            this.textBoxAlmanacStatus.Size = new System.Drawing.Size(53, 19);
            this.textBoxAlmanacStatus.TabIndex = 80;
            this.textBoxAlmanacStatus.Text = "OK";
            this.textBoxAlmanacStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxRemoteSiteStatus
            // 
            this.textBoxRemoteSiteStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRemoteSiteStatus.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxRemoteSiteStatus.Location = new System.Drawing.Point(480, 234);
            this.textBoxRemoteSiteStatus.Multiline = true;
            this.textBoxRemoteSiteStatus.Name = "textBoxRemoteSiteStatus";
            this.textBoxRemoteSiteStatus.Size = new System.Drawing.Size(53, 19);
            this.textBoxRemoteSiteStatus.TabIndex = 79;
            this.textBoxRemoteSiteStatus.Text = "OK";
            this.textBoxRemoteSiteStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMaritimeStatus
            // 
            this.textBoxMaritimeStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxMaritimeStatus.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxMaritimeStatus.Location = new System.Drawing.Point(480, 216);
            this.textBoxMaritimeStatus.Multiline = true;
            this.textBoxMaritimeStatus.Name = "textBoxMaritimeStatus";
            this.textBoxMaritimeStatus.Size = new System.Drawing.Size(53, 19);
            this.textBoxMaritimeStatus.TabIndex = 78;
            this.textBoxMaritimeStatus.Text = "OK";
            this.textBoxMaritimeStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxSatLinkStatus
            // 
            this.textBoxSatLinkStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxSatLinkStatus.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxSatLinkStatus.Location = new System.Drawing.Point(480, 198);
            this.textBoxSatLinkStatus.Multiline = true;
            this.textBoxSatLinkStatus.Name = "textBoxSatLinkStatus";
            this.textBoxSatLinkStatus.Size = new System.Drawing.Size(53, 19);
            this.textBoxSatLinkStatus.TabIndex = 77;
            this.textBoxSatLinkStatus.Text = "OK";
            this.textBoxSatLinkStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxRegionStatus
            // 
            this.textBoxRegionStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRegionStatus.Font = new System.Drawing.Font("Verdana", 8F);
            this.textBoxRegionStatus.Location = new System.Drawing.Point(480, 180);
            this.textBoxRegionStatus.Multiline = true;
            this.textBoxRegionStatus.Name = "textBoxRegionStatus";
            this.textBoxRegionStatus.Size = new System.Drawing.Size(53, 19);
            this.textBoxRegionStatus.TabIndex = 76;
            this.textBoxRegionStatus.Text = "OK";
            this.textBoxRegionStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxSubscriptionStatus
            // 
            this.textBoxSubscriptionStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxSubscriptionStatus.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxSubscriptionStatus.Location = new System.Drawing.Point(480, 162);
            this.textBoxSubscriptionStatus.Multiline = true;
            this.textBoxSubscriptionStatus.Name = "textBoxSubscriptionStatus";
            this.textBoxSubscriptionStatus.Size = new System.Drawing.Size(53, 19);
            this.textBoxSubscriptionStatus.TabIndex = 75;
            this.textBoxSubscriptionStatus.Text = "OK";
            this.textBoxSubscriptionStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelTime
            // 
            this.labelTime.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelTime.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelTime.Location = new System.Drawing.Point(376, 290);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(102, 20);
            this.labelTime.TabIndex = 104;
            this.labelTime.Text = "Time:";
            this.labelTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelPosition
            // 
            this.labelPosition.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPosition.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelPosition.Location = new System.Drawing.Point(376, 272);
            this.labelPosition.Name = "labelPosition";
            this.labelPosition.Size = new System.Drawing.Size(102, 20);
            this.labelPosition.TabIndex = 105;
            this.labelPosition.Text = "Position:";
            this.labelPosition.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelAlmanac
            // 
            this.labelAlmanac.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelAlmanac.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelAlmanac.Location = new System.Drawing.Point(376, 254);
            this.labelAlmanac.Name = "labelAlmanac";
            this.labelAlmanac.Size = new System.Drawing.Size(102, 20);
            this.labelAlmanac.TabIndex = 106;
            this.labelAlmanac.Text = "Almanac:";
            this.labelAlmanac.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label8.Font = new System.Drawing.Font("Verdana", 9F);
            this.label8.Location = new System.Drawing.Point(376, 236);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(102, 20);
            this.label8.TabIndex = 107;
            this.label8.Text = "Remote Site:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelMaritime
            // 
            this.labelMaritime.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelMaritime.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelMaritime.Location = new System.Drawing.Point(376, 218);
            this.labelMaritime.Name = "labelMaritime";
            this.labelMaritime.Size = new System.Drawing.Size(102, 20);
            this.labelMaritime.TabIndex = 108;
            this.labelMaritime.Text = "Maritime:";
            this.labelMaritime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelSatelliteLink
            // 
            this.labelSatelliteLink.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelSatelliteLink.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelSatelliteLink.Location = new System.Drawing.Point(376, 200);
            this.labelSatelliteLink.Name = "labelSatelliteLink";
            this.labelSatelliteLink.Size = new System.Drawing.Size(102, 20);
            this.labelSatelliteLink.TabIndex = 109;
            this.labelSatelliteLink.Text = "Sat Link:";
            this.labelSatelliteLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelRegion
            // 
            this.labelRegion.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelRegion.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelRegion.Location = new System.Drawing.Point(376, 182);
            this.labelRegion.Name = "labelRegion";
            this.labelRegion.Size = new System.Drawing.Size(102, 20);
            this.labelRegion.TabIndex = 110;
            this.labelRegion.Text = "Region:";
            this.labelRegion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelSubscription
            // 
            this.labelSubscription.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelSubscription.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelSubscription.Location = new System.Drawing.Point(376, 164);
            this.labelSubscription.Name = "labelSubscription";
            this.labelSubscription.Size = new System.Drawing.Size(102, 20);
            this.labelSubscription.TabIndex = 111;
            this.labelSubscription.Text = "Subscription:";
            this.labelSubscription.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxOmniStarAzimuth
            // 
            this.textBoxOmniStarAzimuth.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxOmniStarAzimuth.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxOmniStarAzimuth.Location = new System.Drawing.Point(313, 207);
            this.textBoxOmniStarAzimuth.Multiline = true;
            this.textBoxOmniStarAzimuth.Name = "textBoxOmniStarAzimuth";
            this.textBoxOmniStarAzimuth.Size = new System.Drawing.Size(57, 19);
            this.textBoxOmniStarAzimuth.TabIndex = 74;
            this.textBoxOmniStarAzimuth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxOmnistarElevation
            // 
            this.textBoxOmnistarElevation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxOmnistarElevation.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxOmnistarElevation.Location = new System.Drawing.Point(313, 187);
            this.textBoxOmnistarElevation.Multiline = true;
            this.textBoxOmnistarElevation.Name = "textBoxOmnistarElevation";
            this.textBoxOmnistarElevation.Size = new System.Drawing.Size(57, 19);
            this.textBoxOmnistarElevation.TabIndex = 73;
            this.textBoxOmnistarElevation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxOmnistarLongitude
            // 
            this.textBoxOmnistarLongitude.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxOmnistarLongitude.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxOmnistarLongitude.Location = new System.Drawing.Point(313, 167);
            this.textBoxOmnistarLongitude.Multiline = true;
            this.textBoxOmnistarLongitude.Name = "textBoxOmnistarLongitude";
            this.textBoxOmnistarLongitude.Size = new System.Drawing.Size(57, 19);
            this.textBoxOmnistarLongitude.TabIndex = 72;
            this.textBoxOmnistarLongitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelSatAzimuth
            // 
            this.labelSatAzimuth.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelSatAzimuth.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelSatAzimuth.Location = new System.Drawing.Point(250, 209);
            this.labelSatAzimuth.Name = "labelSatAzimuth";
            this.labelSatAzimuth.Size = new System.Drawing.Size(95, 20);
            this.labelSatAzimuth.TabIndex = 112;
            this.labelSatAzimuth.Text = "Azimuth:";
            // 
            // labelSatElevation
            // 
            this.labelSatElevation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelSatElevation.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelSatElevation.Location = new System.Drawing.Point(243, 189);
            this.labelSatElevation.Name = "labelSatElevation";
            this.labelSatElevation.Size = new System.Drawing.Size(95, 20);
            this.labelSatElevation.TabIndex = 113;
            this.labelSatElevation.Text = "Elevation:";
            // 
            // labelSatLongitude
            // 
            this.labelSatLongitude.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelSatLongitude.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelSatLongitude.Location = new System.Drawing.Point(238, 169);
            this.labelSatLongitude.Name = "labelSatLongitude";
            this.labelSatLongitude.Size = new System.Drawing.Size(95, 20);
            this.labelSatLongitude.TabIndex = 114;
            this.labelSatLongitude.Text = "Longitude:";
            // 
            // textBoxSpotBeam
            // 
            this.textBoxSpotBeam.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxSpotBeam.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxSpotBeam.Location = new System.Drawing.Point(325, 75);
            this.textBoxSpotBeam.Multiline = true;
            this.textBoxSpotBeam.Name = "textBoxSpotBeam";
            this.textBoxSpotBeam.Size = new System.Drawing.Size(164, 19);
            this.textBoxSpotBeam.TabIndex = 71;
            this.textBoxSpotBeam.Text = "Unknown";
            this.textBoxSpotBeam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxOmnistarDataRate
            // 
            this.textBoxOmnistarDataRate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxOmnistarDataRate.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxOmnistarDataRate.Location = new System.Drawing.Point(325, 117);
            this.textBoxOmnistarDataRate.Multiline = true;
            this.textBoxOmnistarDataRate.Name = "textBoxOmnistarDataRate";
            this.textBoxOmnistarDataRate.Size = new System.Drawing.Size(164, 19);
            this.textBoxOmnistarDataRate.TabIndex = 70;
            this.textBoxOmnistarDataRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxOmnistarFreqUsed
            // 
            this.textBoxOmnistarFreqUsed.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxOmnistarFreqUsed.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxOmnistarFreqUsed.Location = new System.Drawing.Point(325, 96);
            this.textBoxOmnistarFreqUsed.Multiline = true;
            this.textBoxOmnistarFreqUsed.Name = "textBoxOmnistarFreqUsed";
            this.textBoxOmnistarFreqUsed.Size = new System.Drawing.Size(164, 19);
            this.textBoxOmnistarFreqUsed.TabIndex = 69;
            this.textBoxOmnistarFreqUsed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F);
            this.label2.Location = new System.Drawing.Point(202, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(136, 20);
            this.label2.TabIndex = 115;
            this.label2.Text = "Data Rate (bps):";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.Font = new System.Drawing.Font("Verdana", 9F);
            this.label3.Location = new System.Drawing.Point(199, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(139, 20);
            this.label3.TabIndex = 116;
            this.label3.Text = "Frequency (MHz):";
            // 
            // labelSpotBeam
            // 
            this.labelSpotBeam.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelSpotBeam.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelSpotBeam.Location = new System.Drawing.Point(233, 78);
            this.labelSpotBeam.Name = "labelSpotBeam";
            this.labelSpotBeam.Size = new System.Drawing.Size(105, 20);
            this.labelSpotBeam.TabIndex = 117;
            this.labelSpotBeam.Text = "Spot Beam:";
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
            this.panel1.TabIndex = 122;
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(4, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(208, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "L-Band - Status";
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
            this.panel2.Controls.Add(this.labelStatusInfo);
            this.panel2.Controls.Add(this.verticalProgressBar1);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.labelBERValue);
            this.panel2.Controls.Add(this.labelBER);
            this.panel2.Controls.Add(this.labelSatelliteUpdate);
            this.panel2.Controls.Add(this.textBoxSatUpdateStatus);
            this.panel2.Controls.Add(this.textBoxTimeStatus);
            this.panel2.Controls.Add(this.textBoxPositionStatus);
            this.panel2.Controls.Add(this.textBoxAlmanacStatus);
            this.panel2.Controls.Add(this.textBoxRemoteSiteStatus);
            this.panel2.Controls.Add(this.textBoxMaritimeStatus);
            this.panel2.Controls.Add(this.textBoxSatLinkStatus);
            this.panel2.Controls.Add(this.textBoxRegionStatus);
            this.panel2.Controls.Add(this.textBoxSubscriptionStatus);
            this.panel2.Controls.Add(this.labelTime);
            this.panel2.Controls.Add(this.labelPosition);
            this.panel2.Controls.Add(this.labelAlmanac);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.labelMaritime);
            this.panel2.Controls.Add(this.labelSatelliteLink);
            this.panel2.Controls.Add(this.labelRegion);
            this.panel2.Controls.Add(this.labelSubscription);
            this.panel2.Controls.Add(this.textBoxOmniStarAzimuth);
            this.panel2.Controls.Add(this.textBoxOmnistarElevation);
            this.panel2.Controls.Add(this.textBoxOmnistarLongitude);
            this.panel2.Controls.Add(this.labelSatAzimuth);
            this.panel2.Controls.Add(this.labelSatElevation);
            this.panel2.Controls.Add(this.labelSatLongitude);
            this.panel2.Controls.Add(this.textBoxSpotBeam);
            this.panel2.Controls.Add(this.textBoxOmnistarDataRate);
            this.panel2.Controls.Add(this.textBoxOmnistarFreqUsed);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.labelSpotBeam);
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 469);
            this.panel2.TabIndex = 123;
            // 
            // labelStatusInfo
            // 
            this.labelStatusInfo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.labelStatusInfo.Location = new System.Drawing.Point(199, 44);
            this.labelStatusInfo.Name = "labelStatusInfo";
            this.labelStatusInfo.Size = new System.Drawing.Size(226, 17);
            this.labelStatusInfo.TabIndex = 118;
            this.labelStatusInfo.Text = "Status Information:";
            // 
            // verticalProgressBar1
            // 
            this.verticalProgressBar1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.verticalProgressBar1.BarColor1 = System.Drawing.Color.Blue;
            this.verticalProgressBar1.BarColor2 = System.Drawing.Color.Green;
            this.verticalProgressBar1.BarColor3 = System.Drawing.Color.Maroon;
            this.verticalProgressBar1.Bars = 1;
            this.verticalProgressBar1.Location = new System.Drawing.Point(313, 254);
            this.verticalProgressBar1.Maximum1 = 500;
            this.verticalProgressBar1.Maximum2 = 500;
            this.verticalProgressBar1.Maximum3 = 500;
            this.verticalProgressBar1.Minimum = 0;
            this.verticalProgressBar1.Name = "verticalProgressBar1";
            this.verticalProgressBar1.Size = new System.Drawing.Size(32, 79);
            this.verticalProgressBar1.TabIndex = 98;
            this.verticalProgressBar1.Value1 = 50;
            this.verticalProgressBar1.Value2 = 25;
            this.verticalProgressBar1.Value3 = 12;
            // 
            // LBandStatusControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "LBandStatusControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        public LBandStatusControl()
		{
            InitializeComponent();
        }

        private void textBoxOmnistarFreqUsed_TextChanged(object sender, EventArgs e)
        {

        }
	}
}
