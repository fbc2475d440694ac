/*
 * A Windows Forms user control that lays out a GNSS plot screen. The top is a title strip with a
 * close button. Below it sit reference latitude, longitude and altitude entry boxes with format
 * and unit pickers, a plot panel with zoom and scroll buttons plus a right-click menu, axis scale
 * labels, and latitude, longitude and altitude error readouts. InitializeComponent only creates,
 * places and labels these controls.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PM3
    {
    public class PlotControl : System.Windows.Forms.UserControl
        {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hosts the zoom and scroll buttons as children and owns contextMenuStrip1 as its
        /// right-click menu, so the buttons move with the plot.
        /// </summary>
        protected CustomControls.CustomPanel panelPositionErrorPlot;
        protected System.Windows.Forms.Label labelPlotAltitudeErrorUnits;
        protected System.Windows.Forms.Label labelPlotLongitudeErrorUnits;
        protected System.Windows.Forms.Label labelPlotLatitudeErrorUnits;
        protected System.Windows.Forms.Button buttonUseThisPoint;
        protected System.Windows.Forms.Label labelPlotLowerScale;
        /// <summary>
        /// The horizontal scale labels run right to left, 78 px apart: X0 at x=557 reads 0 and X5
        /// at x=167 reads 500.
        /// </summary>
        protected System.Windows.Forms.Label labelPlotScaleX0;
        protected System.Windows.Forms.Label labelPlotScaleX1;
        protected System.Windows.Forms.Label labelPlotScaleX2;
        protected System.Windows.Forms.Label labelPlotScaleX3;
        protected System.Windows.Forms.Label labelPlotScaleX4;
        protected System.Windows.Forms.Label labelPlotScaleX5;
        /// <summary>
        /// The vertical scale labels step 40 px, from -1.00 at y=287 up to 1.00 at y=127, beside
        /// the plot panel's right edge.
        /// </summary>
        protected System.Windows.Forms.Label labelMiddleLowScale;
        protected System.Windows.Forms.Label labelCenterScale;
        protected System.Windows.Forms.Label labelPlotMiddleUpScale;
        protected System.Windows.Forms.Label labelPlotUpperScale;
        protected System.Windows.Forms.TextBox textBoxPlotAltitudeError;
        protected System.Windows.Forms.TextBox textBoxPlotEastingError;
        protected System.Windows.Forms.TextBox textBoxPlotNorthingError;
        protected System.Windows.Forms.Label labelAltitudeError;
        protected System.Windows.Forms.Label labelEastingError;
        protected System.Windows.Forms.Label labelNorthingError;
        protected System.Windows.Forms.Button buttonSnapshot;
        protected System.Windows.Forms.Label labelReferencePosition;
        protected System.Windows.Forms.ComboBox comboBoxPlotReferenceAltitudeUnits;
        protected System.Windows.Forms.TextBox textBoxPlotReferenceAltitude;
        protected System.Windows.Forms.ComboBox comboBoxPlotReferenceDMSLatitude;
        protected System.Windows.Forms.TextBox textBoxPlotReferenceLatitude;
        protected System.Windows.Forms.TextBox textBoxPlotReferenceLongitude;
        protected System.Windows.Forms.Label labelPlotAltitude;
        protected System.Windows.Forms.Label labelPlotLongitude;
        protected System.Windows.Forms.Label labelPlotLatitude;
        protected System.Windows.Forms.Button buttonZoomOut;
        protected System.Windows.Forms.Button buttonZoomIn;
        protected System.Windows.Forms.ComboBox comboBoxPlotReferenceDMSLongitude;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.Button buttonXLeft;
        protected System.Windows.Forms.Button buttonXRight;
        protected System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        protected System.Windows.Forms.ToolStripMenuItem zoomInMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem zoomOutMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem scrollLeftMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem scrollRightMenuItem;

        public PlotControl()
            {
            InitializeComponent();
            }

        /// <summary>
        /// contextMenuStrip1 is created with the components container, so disposing that container
        /// also frees the menu.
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
        /// Layout is suspended on every container before the children are configured and resumed
        /// afterwards. Controls anchored only to Top keep their horizontal place relative to the
        /// parent's center when it is resized, while panel1 stretches across the full width.
        /// </summary>
        private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            this.labelPlotAltitudeErrorUnits = new System.Windows.Forms.Label();
            this.labelPlotLongitudeErrorUnits = new System.Windows.Forms.Label();
            this.labelPlotLatitudeErrorUnits = new System.Windows.Forms.Label();
            this.buttonUseThisPoint = new System.Windows.Forms.Button();
            this.labelPlotLowerScale = new System.Windows.Forms.Label();
            this.labelPlotScaleX0 = new System.Windows.Forms.Label();
            this.labelPlotScaleX1 = new System.Windows.Forms.Label();
            this.labelPlotScaleX2 = new System.Windows.Forms.Label();
            this.labelPlotScaleX3 = new System.Windows.Forms.Label();
            this.labelPlotScaleX4 = new System.Windows.Forms.Label();
            this.labelPlotScaleX5 = new System.Windows.Forms.Label();
            this.labelMiddleLowScale = new System.Windows.Forms.Label();
            this.labelCenterScale = new System.Windows.Forms.Label();
            this.labelPlotMiddleUpScale = new System.Windows.Forms.Label();
            this.labelPlotUpperScale = new System.Windows.Forms.Label();
            this.textBoxPlotAltitudeError = new System.Windows.Forms.TextBox();
            this.textBoxPlotEastingError = new System.Windows.Forms.TextBox();
            this.textBoxPlotNorthingError = new System.Windows.Forms.TextBox();
            this.labelAltitudeError = new System.Windows.Forms.Label();
            this.labelEastingError = new System.Windows.Forms.Label();
            this.labelNorthingError = new System.Windows.Forms.Label();
            this.buttonSnapshot = new System.Windows.Forms.Button();
            this.labelReferencePosition = new System.Windows.Forms.Label();
            this.comboBoxPlotReferenceAltitudeUnits = new System.Windows.Forms.ComboBox();
            this.textBoxPlotReferenceAltitude = new System.Windows.Forms.TextBox();
            this.comboBoxPlotReferenceDMSLatitude = new System.Windows.Forms.ComboBox();
            this.textBoxPlotReferenceLatitude = new System.Windows.Forms.TextBox();
            this.textBoxPlotReferenceLongitude = new System.Windows.Forms.TextBox();
            this.labelPlotAltitude = new System.Windows.Forms.Label();
            this.labelPlotLongitude = new System.Windows.Forms.Label();
            this.labelPlotLatitude = new System.Windows.Forms.Label();
            this.buttonZoomOut = new System.Windows.Forms.Button();
            this.buttonZoomIn = new System.Windows.Forms.Button();
            this.comboBoxPlotReferenceDMSLongitude = new System.Windows.Forms.ComboBox();
            this.panelPositionErrorPlot = new CustomControls.CustomPanel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zoomInMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scrollLeftMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scrollRightMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonXLeft = new System.Windows.Forms.Button();
            this.buttonXRight = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelPositionErrorPlot.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelPlotAltitudeErrorUnits
            // 
            this.labelPlotAltitudeErrorUnits.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelPlotAltitudeErrorUnits.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelPlotAltitudeErrorUnits.ForeColor = System.Drawing.Color.Black;
            this.labelPlotAltitudeErrorUnits.Location = new System.Drawing.Point(304, 387);
            this.labelPlotAltitudeErrorUnits.Name = "labelPlotAltitudeErrorUnits";
            this.labelPlotAltitudeErrorUnits.Size = new System.Drawing.Size(81, 20);
            this.labelPlotAltitudeErrorUnits.TabIndex = 189;
            this.labelPlotAltitudeErrorUnits.Text = "(m)";
            // 
            // labelPlotLongitudeErrorUnits
            // 
            this.labelPlotLongitudeErrorUnits.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelPlotLongitudeErrorUnits.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelPlotLongitudeErrorUnits.ForeColor = System.Drawing.Color.DarkOrange;
            this.labelPlotLongitudeErrorUnits.Location = new System.Drawing.Point(321, 369);
            this.labelPlotLongitudeErrorUnits.Name = "labelPlotLongitudeErrorUnits";
            this.labelPlotLongitudeErrorUnits.Size = new System.Drawing.Size(76, 20);
            this.labelPlotLongitudeErrorUnits.TabIndex = 190;
            this.labelPlotLongitudeErrorUnits.Text = "(m)";
            // 
            // labelPlotLatitudeErrorUnits
            // 
            this.labelPlotLatitudeErrorUnits.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelPlotLatitudeErrorUnits.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelPlotLatitudeErrorUnits.ForeColor = System.Drawing.Color.Blue;
            this.labelPlotLatitudeErrorUnits.Location = new System.Drawing.Point(307, 351);
            this.labelPlotLatitudeErrorUnits.Name = "labelPlotLatitudeErrorUnits";
            this.labelPlotLatitudeErrorUnits.Size = new System.Drawing.Size(78, 19);
            this.labelPlotLatitudeErrorUnits.TabIndex = 191;
            this.labelPlotLatitudeErrorUnits.Text = "(m)";
            // 
            // buttonUseThisPoint
            // 
            this.buttonUseThisPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.buttonUseThisPoint.Font = new System.Drawing.Font("Verdana", 9F);
            this.buttonUseThisPoint.Location = new System.Drawing.Point(284, 17);
            this.buttonUseThisPoint.Name = "buttonUseThisPoint";
            this.buttonUseThisPoint.Size = new System.Drawing.Size(100, 25);
            this.buttonUseThisPoint.TabIndex = 140;
            this.buttonUseThisPoint.Text = "Use This Point";
            // 
            // labelPlotLowerScale
            // 
            this.labelPlotLowerScale.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelPlotLowerScale.Font = new System.Drawing.Font("Verdana", 7F);
            this.labelPlotLowerScale.Location = new System.Drawing.Point(568, 287);
            this.labelPlotLowerScale.Name = "labelPlotLowerScale";
            this.labelPlotLowerScale.Size = new System.Drawing.Size(47, 13);
            this.labelPlotLowerScale.TabIndex = 192;
            this.labelPlotLowerScale.Text = "-1.00";
            // 
            // labelPlotScaleX0
            // 
            this.labelPlotScaleX0.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelPlotScaleX0.Font = new System.Drawing.Font("Verdana", 7F);
            this.labelPlotScaleX0.Location = new System.Drawing.Point(557, 303);
            this.labelPlotScaleX0.Name = "labelPlotScaleX0";
            this.labelPlotScaleX0.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX0.TabIndex = 193;
            this.labelPlotScaleX0.Text = "0";
            // 
            // labelPlotScaleX1
            // 
            this.labelPlotScaleX1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelPlotScaleX1.Font = new System.Drawing.Font("Verdana", 7F);
            this.labelPlotScaleX1.Location = new System.Drawing.Point(479, 303);
            this.labelPlotScaleX1.Name = "labelPlotScaleX1";
            this.labelPlotScaleX1.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX1.TabIndex = 194;
            this.labelPlotScaleX1.Text = "100";
            // 
            // labelPlotScaleX2
            // 
            this.labelPlotScaleX2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelPlotScaleX2.Font = new System.Drawing.Font("Verdana", 7F);
            this.labelPlotScaleX2.Location = new System.Drawing.Point(401, 303);
            this.labelPlotScaleX2.Name = "labelPlotScaleX2";
            this.labelPlotScaleX2.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX2.TabIndex = 195;
            this.labelPlotScaleX2.Text = "200";
            // 
            // labelPlotScaleX3
            // 
            this.labelPlotScaleX3.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelPlotScaleX3.Font = new System.Drawing.Font("Verdana", 7F);
            this.labelPlotScaleX3.Location = new System.Drawing.Point(323, 303);
            this.labelPlotScaleX3.Name = "labelPlotScaleX3";
            this.labelPlotScaleX3.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX3.TabIndex = 196;
            this.labelPlotScaleX3.Text = "300";
            // 
            // labelPlotScaleX4
            // 
            this.labelPlotScaleX4.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelPlotScaleX4.Font = new System.Drawing.Font("Verdana", 7F);
            this.labelPlotScaleX4.Location = new System.Drawing.Point(245, 303);
            this.labelPlotScaleX4.Name = "labelPlotScaleX4";
            this.labelPlotScaleX4.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX4.TabIndex = 197;
            this.labelPlotScaleX4.Text = "400";
            // 
            // labelPlotScaleX5
            // 
            this.labelPlotScaleX5.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelPlotScaleX5.Font = new System.Drawing.Font("Verdana", 7F);
            this.labelPlotScaleX5.Location = new System.Drawing.Point(167, 303);
            this.labelPlotScaleX5.Name = "labelPlotScaleX5";
            this.labelPlotScaleX5.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX5.TabIndex = 198;
            this.labelPlotScaleX5.Text = "500";
            // 
            // labelMiddleLowScale
            // 
            this.labelMiddleLowScale.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelMiddleLowScale.Font = new System.Drawing.Font("Verdana", 7F);
            this.labelMiddleLowScale.Location = new System.Drawing.Point(568, 247);
            this.labelMiddleLowScale.Name = "labelMiddleLowScale";
            this.labelMiddleLowScale.Size = new System.Drawing.Size(47, 13);
            this.labelMiddleLowScale.TabIndex = 199;
            this.labelMiddleLowScale.Text = "-0.50";
            // 
            // labelCenterScale
            // 
            this.labelCenterScale.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelCenterScale.Font = new System.Drawing.Font("Verdana", 7F);
            this.labelCenterScale.Location = new System.Drawing.Point(568, 207);
            this.labelCenterScale.Name = "labelCenterScale";
            this.labelCenterScale.Size = new System.Drawing.Size(47, 13);
            this.labelCenterScale.TabIndex = 200;
            this.labelCenterScale.Text = "0.00";
            // 
            // labelPlotMiddleUpScale
            // 
            this.labelPlotMiddleUpScale.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelPlotMiddleUpScale.Font = new System.Drawing.Font("Verdana", 7F);
            this.labelPlotMiddleUpScale.Location = new System.Drawing.Point(568, 167);
            this.labelPlotMiddleUpScale.Name = "labelPlotMiddleUpScale";
            this.labelPlotMiddleUpScale.Size = new System.Drawing.Size(47, 13);
            this.labelPlotMiddleUpScale.TabIndex = 201;
            this.labelPlotMiddleUpScale.Text = "0.50";
            // 
            // labelPlotUpperScale
            // 
            this.labelPlotUpperScale.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelPlotUpperScale.Font = new System.Drawing.Font("Verdana", 7F);
            this.labelPlotUpperScale.Location = new System.Drawing.Point(568, 127);
            this.labelPlotUpperScale.Name = "labelPlotUpperScale";
            this.labelPlotUpperScale.Size = new System.Drawing.Size(47, 13);
            this.labelPlotUpperScale.TabIndex = 211;
            this.labelPlotUpperScale.Text = "1.00";
            // 
            // textBoxPlotAltitudeError
            // 
            this.textBoxPlotAltitudeError.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.textBoxPlotAltitudeError.BackColor = System.Drawing.Color.White;
            this.textBoxPlotAltitudeError.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxPlotAltitudeError.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textBoxPlotAltitudeError.Location = new System.Drawing.Point(355, 387);
            this.textBoxPlotAltitudeError.Multiline = true;
            this.textBoxPlotAltitudeError.Name = "textBoxPlotAltitudeError";
            this.textBoxPlotAltitudeError.Size = new System.Drawing.Size(79, 19);
            this.textBoxPlotAltitudeError.TabIndex = 137;
            this.textBoxPlotAltitudeError.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPlotEastingError
            // 
            this.textBoxPlotEastingError.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.textBoxPlotEastingError.BackColor = System.Drawing.Color.White;
            this.textBoxPlotEastingError.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxPlotEastingError.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textBoxPlotEastingError.Location = new System.Drawing.Point(355, 369);
            this.textBoxPlotEastingError.Multiline = true;
            this.textBoxPlotEastingError.Name = "textBoxPlotEastingError";
            this.textBoxPlotEastingError.Size = new System.Drawing.Size(79, 19);
            this.textBoxPlotEastingError.TabIndex = 138;
            this.textBoxPlotEastingError.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPlotNorthingError
            // 
            this.textBoxPlotNorthingError.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.textBoxPlotNorthingError.BackColor = System.Drawing.Color.White;
            this.textBoxPlotNorthingError.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxPlotNorthingError.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textBoxPlotNorthingError.Location = new System.Drawing.Point(355, 351);
            this.textBoxPlotNorthingError.Multiline = true;
            this.textBoxPlotNorthingError.Name = "textBoxPlotNorthingError";
            this.textBoxPlotNorthingError.Size = new System.Drawing.Size(79, 19);
            this.textBoxPlotNorthingError.TabIndex = 139;
            this.textBoxPlotNorthingError.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelAltitudeError
            // 
            this.labelAltitudeError.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelAltitudeError.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelAltitudeError.ForeColor = System.Drawing.Color.Black;
            this.labelAltitudeError.Location = new System.Drawing.Point(213, 387);
            this.labelAltitudeError.Name = "labelAltitudeError";
            this.labelAltitudeError.Size = new System.Drawing.Size(164, 20);
            this.labelAltitudeError.TabIndex = 202;
            this.labelAltitudeError.Text = "Altitude Error";
            // 
            // labelEastingError
            // 
            this.labelEastingError.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelEastingError.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelEastingError.ForeColor = System.Drawing.Color.DarkOrange;
            this.labelEastingError.Location = new System.Drawing.Point(213, 369);
            this.labelEastingError.Name = "labelEastingError";
            this.labelEastingError.Size = new System.Drawing.Size(164, 20);
            this.labelEastingError.TabIndex = 203;
            this.labelEastingError.Text = "Longitude Error";
            // 
            // labelNorthingError
            // 
            this.labelNorthingError.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelNorthingError.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelNorthingError.ForeColor = System.Drawing.Color.Blue;
            this.labelNorthingError.Location = new System.Drawing.Point(213, 351);
            this.labelNorthingError.Name = "labelNorthingError";
            this.labelNorthingError.Size = new System.Drawing.Size(164, 20);
            this.labelNorthingError.TabIndex = 204;
            this.labelNorthingError.Text = "Latitude Error";
            // 
            // buttonSnapshot
            // 
            this.buttonSnapshot.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.buttonSnapshot.Font = new System.Drawing.Font("Verdana", 9F);
            this.buttonSnapshot.Location = new System.Drawing.Point(387, 17);
            this.buttonSnapshot.Name = "buttonSnapshot";
            this.buttonSnapshot.Size = new System.Drawing.Size(100, 25);
            this.buttonSnapshot.TabIndex = 136;
            this.buttonSnapshot.Text = "Snap Shot";
            // 
            // labelReferencePosition
            // 
            this.labelReferencePosition.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelReferencePosition.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelReferencePosition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelReferencePosition.Location = new System.Drawing.Point(203, 22);
            this.labelReferencePosition.Name = "labelReferencePosition";
            this.labelReferencePosition.Size = new System.Drawing.Size(115, 15);
            this.labelReferencePosition.TabIndex = 205;
            this.labelReferencePosition.Text = "Reference";
            // 
            // comboBoxPlotReferenceAltitudeUnits
            // 
            this.comboBoxPlotReferenceAltitudeUnits.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.comboBoxPlotReferenceAltitudeUnits.BackColor = System.Drawing.Color.White;
            this.comboBoxPlotReferenceAltitudeUnits.Font = new System.Drawing.Font("Verdana", 8F);
            this.comboBoxPlotReferenceAltitudeUnits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboBoxPlotReferenceAltitudeUnits.Items.AddRange(new object[] {
            "m",
            "ft"});
            this.comboBoxPlotReferenceAltitudeUnits.Location = new System.Drawing.Point(441, 98);
            this.comboBoxPlotReferenceAltitudeUnits.Name = "comboBoxPlotReferenceAltitudeUnits";
            this.comboBoxPlotReferenceAltitudeUnits.Size = new System.Drawing.Size(57, 21);
            this.comboBoxPlotReferenceAltitudeUnits.TabIndex = 135;
            // 
            // textBoxPlotReferenceAltitude
            // 
            this.textBoxPlotReferenceAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.textBoxPlotReferenceAltitude.BackColor = System.Drawing.Color.White;
            this.textBoxPlotReferenceAltitude.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxPlotReferenceAltitude.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textBoxPlotReferenceAltitude.Location = new System.Drawing.Point(275, 97);
            this.textBoxPlotReferenceAltitude.Multiline = true;
            this.textBoxPlotReferenceAltitude.Name = "textBoxPlotReferenceAltitude";
            this.textBoxPlotReferenceAltitude.Size = new System.Drawing.Size(159, 20);
            this.textBoxPlotReferenceAltitude.TabIndex = 134;
            this.textBoxPlotReferenceAltitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // comboBoxPlotReferenceDMSLatitude
            // 
            this.comboBoxPlotReferenceDMSLatitude.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.comboBoxPlotReferenceDMSLatitude.BackColor = System.Drawing.Color.White;
            this.comboBoxPlotReferenceDMSLatitude.Font = new System.Drawing.Font("Verdana", 8F);
            this.comboBoxPlotReferenceDMSLatitude.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboBoxPlotReferenceDMSLatitude.Items.AddRange(new object[] {
            "DMS",
            "DMM",
            "DDD"});
            this.comboBoxPlotReferenceDMSLatitude.Location = new System.Drawing.Point(441, 57);
            this.comboBoxPlotReferenceDMSLatitude.Name = "comboBoxPlotReferenceDMSLatitude";
            this.comboBoxPlotReferenceDMSLatitude.Size = new System.Drawing.Size(57, 21);
            this.comboBoxPlotReferenceDMSLatitude.TabIndex = 133;
            // 
            // textBoxPlotReferenceLatitude
            // 
            this.textBoxPlotReferenceLatitude.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.textBoxPlotReferenceLatitude.BackColor = System.Drawing.Color.White;
            this.textBoxPlotReferenceLatitude.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxPlotReferenceLatitude.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textBoxPlotReferenceLatitude.Location = new System.Drawing.Point(275, 57);
            this.textBoxPlotReferenceLatitude.Multiline = true;
            this.textBoxPlotReferenceLatitude.Name = "textBoxPlotReferenceLatitude";
            this.textBoxPlotReferenceLatitude.Size = new System.Drawing.Size(159, 20);
            this.textBoxPlotReferenceLatitude.TabIndex = 132;
            this.textBoxPlotReferenceLatitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPlotReferenceLongitude
            // 
            this.textBoxPlotReferenceLongitude.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.textBoxPlotReferenceLongitude.BackColor = System.Drawing.Color.White;
            this.textBoxPlotReferenceLongitude.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxPlotReferenceLongitude.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textBoxPlotReferenceLongitude.Location = new System.Drawing.Point(275, 77);
            this.textBoxPlotReferenceLongitude.Multiline = true;
            this.textBoxPlotReferenceLongitude.Name = "textBoxPlotReferenceLongitude";
            this.textBoxPlotReferenceLongitude.Size = new System.Drawing.Size(159, 20);
            this.textBoxPlotReferenceLongitude.TabIndex = 131;
            this.textBoxPlotReferenceLongitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelPlotAltitude
            // 
            this.labelPlotAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelPlotAltitude.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelPlotAltitude.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelPlotAltitude.Location = new System.Drawing.Point(201, 97);
            this.labelPlotAltitude.Name = "labelPlotAltitude";
            this.labelPlotAltitude.Size = new System.Drawing.Size(85, 20);
            this.labelPlotAltitude.TabIndex = 206;
            this.labelPlotAltitude.Text = "Altitude";
            // 
            // labelPlotLongitude
            // 
            this.labelPlotLongitude.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelPlotLongitude.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelPlotLongitude.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelPlotLongitude.Location = new System.Drawing.Point(201, 78);
            this.labelPlotLongitude.Name = "labelPlotLongitude";
            this.labelPlotLongitude.Size = new System.Drawing.Size(85, 20);
            this.labelPlotLongitude.TabIndex = 207;
            this.labelPlotLongitude.Text = "Longitude";
            // 
            // labelPlotLatitude
            // 
            this.labelPlotLatitude.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelPlotLatitude.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelPlotLatitude.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelPlotLatitude.Location = new System.Drawing.Point(201, 58);
            this.labelPlotLatitude.Name = "labelPlotLatitude";
            this.labelPlotLatitude.Size = new System.Drawing.Size(85, 20);
            this.labelPlotLatitude.TabIndex = 208;
            this.labelPlotLatitude.Text = "Latitude";
            // 
            // buttonZoomOut
            // 
            this.buttonZoomOut.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonZoomOut.Location = new System.Drawing.Point(26, 0);
            this.buttonZoomOut.Name = "buttonZoomOut";
            this.buttonZoomOut.Size = new System.Drawing.Size(26, 20);
            this.buttonZoomOut.TabIndex = 164;
            this.buttonZoomOut.Text = "-";
            // 
            // buttonZoomIn
            // 
            this.buttonZoomIn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonZoomIn.Location = new System.Drawing.Point(0, 0);
            this.buttonZoomIn.Name = "buttonZoomIn";
            this.buttonZoomIn.Size = new System.Drawing.Size(26, 20);
            this.buttonZoomIn.TabIndex = 163;
            this.buttonZoomIn.Text = "+";
            // 
            // comboBoxPlotReferenceDMSLongitude
            // 
            this.comboBoxPlotReferenceDMSLongitude.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.comboBoxPlotReferenceDMSLongitude.BackColor = System.Drawing.Color.White;
            this.comboBoxPlotReferenceDMSLongitude.Font = new System.Drawing.Font("Verdana", 8F);
            this.comboBoxPlotReferenceDMSLongitude.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboBoxPlotReferenceDMSLongitude.Items.AddRange(new object[] {
            "DMS",
            "DMM",
            "DDD"});
            this.comboBoxPlotReferenceDMSLongitude.Location = new System.Drawing.Point(441, 77);
            this.comboBoxPlotReferenceDMSLongitude.Name = "comboBoxPlotReferenceDMSLongitude";
            this.comboBoxPlotReferenceDMSLongitude.Size = new System.Drawing.Size(57, 21);
            this.comboBoxPlotReferenceDMSLongitude.TabIndex = 188;
            // 
            // panelPositionErrorPlot
            // 
            this.panelPositionErrorPlot.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.panelPositionErrorPlot.ContextMenuStrip = this.contextMenuStrip1;
            this.panelPositionErrorPlot.Controls.Add(this.buttonXLeft);
            this.panelPositionErrorPlot.Controls.Add(this.buttonXRight);
            this.panelPositionErrorPlot.Controls.Add(this.buttonZoomIn);
            this.panelPositionErrorPlot.Controls.Add(this.buttonZoomOut);
            this.panelPositionErrorPlot.Location = new System.Drawing.Point(174, 137);
            this.panelPositionErrorPlot.Name = "panelPositionErrorPlot";
            this.panelPositionErrorPlot.Size = new System.Drawing.Size(390, 160);
            this.panelPositionErrorPlot.TabIndex = 210;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomInMenuItem,
            this.zoomOutMenuItem,
            this.scrollLeftMenuItem,
            this.scrollRightMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 114);
            // 
            // zoomInMenuItem
            // 
            this.zoomInMenuItem.Name = "zoomInMenuItem";
            this.zoomInMenuItem.Size = new System.Drawing.Size(152, 22);
            this.zoomInMenuItem.Text = "Zoom In";
            // 
            // zoomOutMenuItem
            // 
            this.zoomOutMenuItem.Name = "zoomOutMenuItem";
            this.zoomOutMenuItem.Size = new System.Drawing.Size(152, 22);
            this.zoomOutMenuItem.Text = "Zoom Out";
            // 
            // scrollLeftMenuItem
            // 
            this.scrollLeftMenuItem.Name = "scrollLeftMenuItem";
            this.scrollLeftMenuItem.Size = new System.Drawing.Size(152, 22);
            this.scrollLeftMenuItem.Text = "Scroll Left";
            // 
            // scrollRightMenuItem
            // 
            this.scrollRightMenuItem.Name = "scrollRightMenuItem";
            this.scrollRightMenuItem.Size = new System.Drawing.Size(152, 22);
            this.scrollRightMenuItem.Text = "Scroll Right";
            // 
            // buttonXLeft
            // 
            this.buttonXLeft.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXLeft.Location = new System.Drawing.Point(0, 140);
            this.buttonXLeft.Name = "buttonXLeft";
            this.buttonXLeft.Size = new System.Drawing.Size(26, 20);
            this.buttonXLeft.TabIndex = 165;
            this.buttonXLeft.Text = "<";
            // 
            // buttonXRight
            // 
            this.buttonXRight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXRight.Location = new System.Drawing.Point(26, 140);
            this.buttonXRight.Name = "buttonXRight";
            this.buttonXRight.Size = new System.Drawing.Size(26, 20);
            this.buttonXRight.TabIndex = 166;
            this.buttonXRight.Text = ">";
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
            this.panel1.TabIndex = 212;
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(4, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(208, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "GNSS - Plot";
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
            this.panel2.Controls.Add(this.textBoxPlotAltitudeError);
            this.panel2.Controls.Add(this.textBoxPlotEastingError);
            this.panel2.Controls.Add(this.textBoxPlotNorthingError);
            this.panel2.Controls.Add(this.comboBoxPlotReferenceDMSLongitude);
            this.panel2.Controls.Add(this.labelPlotAltitudeErrorUnits);
            this.panel2.Controls.Add(this.labelPlotLongitudeErrorUnits);
            this.panel2.Controls.Add(this.labelPlotLatitudeErrorUnits);
            this.panel2.Controls.Add(this.buttonUseThisPoint);
            this.panel2.Controls.Add(this.labelPlotLowerScale);
            this.panel2.Controls.Add(this.labelPlotScaleX0);
            this.panel2.Controls.Add(this.labelPlotScaleX1);
            this.panel2.Controls.Add(this.labelPlotScaleX2);
            this.panel2.Controls.Add(this.labelPlotScaleX3);
            this.panel2.Controls.Add(this.labelPlotScaleX4);
            this.panel2.Controls.Add(this.labelPlotScaleX5);
            this.panel2.Controls.Add(this.labelMiddleLowScale);
            this.panel2.Controls.Add(this.labelCenterScale);
            this.panel2.Controls.Add(this.labelPlotMiddleUpScale);
            this.panel2.Controls.Add(this.labelAltitudeError);
            this.panel2.Controls.Add(this.labelEastingError);
            this.panel2.Controls.Add(this.labelNorthingError);
            this.panel2.Controls.Add(this.buttonSnapshot);
            this.panel2.Controls.Add(this.labelReferencePosition);
            this.panel2.Controls.Add(this.comboBoxPlotReferenceAltitudeUnits);
            this.panel2.Controls.Add(this.textBoxPlotReferenceAltitude);
            this.panel2.Controls.Add(this.comboBoxPlotReferenceDMSLatitude);
            this.panel2.Controls.Add(this.textBoxPlotReferenceLatitude);
            this.panel2.Controls.Add(this.textBoxPlotReferenceLongitude);
            this.panel2.Controls.Add(this.labelPlotAltitude);
            this.panel2.Controls.Add(this.labelPlotLongitude);
            this.panel2.Controls.Add(this.labelPlotLatitude);
            this.panel2.Controls.Add(this.panelPositionErrorPlot);
            this.panel2.Controls.Add(this.labelPlotUpperScale);
            this.panel2.Location = new System.Drawing.Point(0, 34);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 466);
            this.panel2.TabIndex = 213;
            // 
            // PlotControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "PlotControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.panelPositionErrorPlot.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

            }




        #endregion
        }
    }
