/*
 * Borderless splash form that shows one picture sized to the primary screen. The designer code
 * builds two picture boxes. The constructor then picks a small or large image by working-area
 * width, resizes the picture box and the form to match, and hides the logo box.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace PM3
{
    public class SplashScreen : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Designer dispose pattern: the components container is released only when disposing is
        /// true, then the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Code

        private System.Windows.Forms.PictureBox pictureBoxSplash;
        private System.Windows.Forms.PictureBox pictureBoxProductName;

        private void InitializeComponent()
        {
            this.pictureBoxSplash = new System.Windows.Forms.PictureBox();
            this.pictureBoxProductName = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pictureBoxSplash
            // 
            this.pictureBoxSplash.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxSplash.Name = "pictureBoxSplash";
            this.pictureBoxSplash.Size = new System.Drawing.Size(240, 294);
            this.pictureBoxProductName.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            // 
            // pictureBoxProductName
            // 
            this.pictureBoxProductName.Image = Properties.Resources.PocketMax3_Logo_small;
            this.pictureBoxProductName.Location = new System.Drawing.Point(12, 241);
            this.pictureBoxProductName.Name = "pictureBoxProductName";
            this.pictureBoxProductName.Size = new System.Drawing.Size(224, 29);
            this.pictureBoxProductName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxProductName);
            this.Controls.Add(this.pictureBoxSplash);
            this.MinimizeBox = false;
            this.Name = "SplashScreen";
            this.Text = "PocketMax3";
            this.ResumeLayout(false);

        }
        #endregion

        public SplashScreen()
        {
            // Required for Window Forms Designer support
            InitializeComponent();
            // Remove title bar and borders etc.
            this.FormBorderStyle = FormBorderStyle.None;

            this.pictureBoxProductName.Image = Properties.Resources.PocketMax3_Logo_small;

            // Working areas 640 px wide or narrower get the small image. The picture box and the
            // form then take the full working-area size.
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width <= 640)
            {
                this.pictureBoxSplash.Image = Properties.Resources.HemisphereGNSS_SplashScreen_320x240_QVGA;
                this.pictureBoxSplash.Image = Properties.Resources.ixsatra_small;
                this.pictureBoxSplash.Width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                this.pictureBoxSplash.Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
                this.Width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                this.Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
            }
            else
            {
                this.pictureBoxSplash.Image = Properties.Resources.HemisphereGNSS_SplashScreen_640x480_VGA;
                this.pictureBoxSplash.Width = Properties.Resources.HemisphereGNSS_SplashScreen_640x480_VGA.Width;
                this.pictureBoxSplash.Height = Properties.Resources.HemisphereGNSS_SplashScreen_640x480_VGA.Height;
                this.pictureBoxSplash.Image = Properties.Resources.ixsatra_large;
                this.pictureBoxSplash.Width = Properties.Resources.ixsatra_large.Width;
                this.pictureBoxSplash.Height = Properties.Resources.ixsatra_large.Height;
                // The form is 11 px narrower and 17 px shorter than the image-sized picture box at
                // (0,0), so that much of the right and bottom edges is cut off.
                this.Width = this.pictureBoxSplash.Width - 11;//resize to match splash screen dimensions 
                this.Height = this.pictureBoxSplash.Height - 17;//resize to match splash screen dimensions
            }

            // The logo image is assigned twice but the box is hidden before display, so only the
            // splash picture shows.
            this.pictureBoxProductName.Visible = false;

            // CenterImage centres the chosen image in the picture box without scaling it.
            this.pictureBoxSplash.SizeMode = PictureBoxSizeMode.CenterImage;
                  
        }
    }
}
