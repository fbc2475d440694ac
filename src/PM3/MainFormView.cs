/*
 * Builds the main window, shows a splash screen while it initializes, optionally runs a version
 * check, and then hands itself to a new MainFormPresenter as an IMainFormView. Close-box clicks,
 * menu clicks, Load and Closing become interface events through small delegates that call Raise.
 * The presenter only subscribes to those events and reaches the tab control and both menus through
 * the properties at the end.
 */
using System;
using System.Windows.Forms;
using VersionControl;

namespace PM3
{
    /// <summary>
    /// The main window: one tab control that hosts every tab, a close box over its top right
    /// corner and the two main menus. Every event is forwarded to MainFormPresenter.
    /// </summary>
    public class MainFormView : Form, IMainFormView
    {
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.TabControl tabControl1;
        /// <summary>
        /// Placed at x 710, just right of the 708-pixel-wide tab control in the 728-pixel client
        /// area, and anchored top-right so it stays in that corner when the form is resized.
        /// </summary>
        protected System.Windows.Forms.PictureBox pictureBoxClose;
        /// <summary>
        /// InitializeComponent attaches neither menu to the form; both reach the presenter through
        /// pocketMaxMainMenu and configMinMainMenu. The full menu has four File items, the minimal
        /// one only Save Settings and Exit.
        /// </summary>
        protected System.Windows.Forms.MainMenu mainMenuFull;
        protected System.Windows.Forms.MainMenu mainMenuConfigMin;
        protected System.Windows.Forms.MenuItem menuItemFile;
        protected System.Windows.Forms.MenuItem menuItemLoadProfile;
        protected System.Windows.Forms.MenuItem menuItemLoadAllControls;
        protected System.Windows.Forms.MenuItem menuItemSaveSettings;
        protected System.Windows.Forms.MenuItem menuItemExit;
        protected System.Windows.Forms.MenuItem menuItemFileMin;
        protected System.Windows.Forms.MenuItem menuItemSaveSettingsMin;
        protected System.Windows.Forms.MenuItem menuItemExitMin;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.pictureBoxClose = new System.Windows.Forms.PictureBox();
            this.mainMenuFull = new System.Windows.Forms.MainMenu();
            this.mainMenuConfigMin = new System.Windows.Forms.MainMenu();
            this.menuItemFile = new System.Windows.Forms.MenuItem();
            this.menuItemLoadProfile = new System.Windows.Forms.MenuItem();
            this.menuItemLoadAllControls = new System.Windows.Forms.MenuItem();
            this.menuItemSaveSettings = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.menuItemFileMin = new System.Windows.Forms.MenuItem();
            this.menuItemSaveSettingsMin = new System.Windows.Forms.MenuItem();
            this.menuItemExitMin = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(708, 526);
            this.tabControl1.TabIndex = 0;
            // 
            // pictureBoxClose
            // 
            this.pictureBoxClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxClose.BackColor = System.Drawing.Color.Firebrick;
            this.pictureBoxClose.Location = new System.Drawing.Point(710, 2);
            this.pictureBoxClose.Name = "pictureBoxClose";
            this.pictureBoxClose.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxClose.TabIndex = 1;
            this.pictureBoxClose.TabStop = false;
            // 
            // mainMenuFull
            // 
            this.mainMenuFull.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.menuItemFile });
            this.menuItemFile.Text = "&File";
            this.menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemLoadProfile, this.menuItemLoadAllControls, this.menuItemSaveSettings, this.menuItemExit });
            this.menuItemLoadProfile.Text = "Load Profile...";
            this.menuItemLoadAllControls.Text = "Load All Controls";
            this.menuItemSaveSettings.Text = "Save Settings";
            this.menuItemExit.Text = "Exit";
            // 
            // mainMenuConfigMin
            // 
            this.mainMenuConfigMin.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.menuItemFileMin });
            this.menuItemFileMin.Text = "&File";
            this.menuItemFileMin.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemSaveSettingsMin, this.menuItemExitMin });
            this.menuItemSaveSettingsMin.Text = "Save Settings";
            this.menuItemExitMin.Text = "Exit";
            // 
            // MainFormView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(728, 526);
            this.Controls.Add(this.pictureBoxClose);
            this.Controls.Add(this.tabControl1);
            this.Name = "MainFormView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public MainFormView(bool doCheck)
        {
            // DoEvents lets the splash paint before the initialization below blocks the message
            // loop; the splash is closed once that work and the version check finish.
            SplashScreen splash = new SplashScreen();
            splash.StartPosition = FormStartPosition.CenterScreen;
            splash.Show();
            Application.DoEvents();

            InitializeComponent();
            this.Icon = Properties.Resources.SXBlueConfig;
            this.Text = Properties.Resources.ApplicationNameIxsatra;

            if (doCheck)
            {
                VersionChecker checker = new VersionChecker();
                // The check runs only when the static connection flag is set, but
                // bExitForNewVersion is read afterwards in either case.
                if (VersionChecker.bInternetConnection)
                {
                    checker.bXmlVersionUpdate(Application.ProductName,
                        GetType().Assembly.GetName().Version.ToString(), true, false);
                }
                if (checker.bExitForNewVersion)
                {
                    // Instead of closing inside the constructor, a Load handler closes the window
                    // as soon as it starts to show.
                    this.Load += delegate { this.Close(); };
                }
            }
            splash.Close();

            IMainFormView view = this;
            // Built before the click handlers below are attached, so it can subscribe to this
            // view's events in its own constructor.
            MainFormPresenter presenter = new MainFormPresenter(view);

            pictureBoxClose.Click += delegate(object sender, EventArgs e) { Raise(PictureBoxCloseClick, sender, e); };
            // Both Exit items, and below both Save Settings items, raise the same event, so the
            // presenter treats them alike whichever menu is in use.
            menuItemExit.Click += delegate(object sender, EventArgs e) { Raise(ExitMenuClick, sender, e); };
            menuItemExitMin.Click += delegate(object sender, EventArgs e) { Raise(ExitMenuClick, sender, e); };
            menuItemLoadProfile.Click += delegate(object sender, EventArgs e) { Raise(LoadProfileMenuClick, sender, e); };
            menuItemLoadAllControls.Click += delegate(object sender, EventArgs e) { Raise(LoadAllControlsMenuClick, sender, e); };
            menuItemSaveSettings.Click += delegate(object sender, EventArgs e) { Raise(menuItemSaveSettingsClick, sender, e); };
            menuItemSaveSettingsMin.Click += delegate(object sender, EventArgs e) { Raise(menuItemSaveSettingsClick, sender, e); };
        }

        /// <summary>
        /// An event with no subscribers is null, hence the guard.
        /// </summary>
        private static void Raise(EventHandler handler, object sender, EventArgs e)
        {
            if (handler != null)
                handler(sender, e);
        }

        #region IMainFormView Members

        public event EventHandler PictureBoxCloseClick, MainFormLoad, ExitMenuClick,
             LoadProfileMenuClick, LoadAllControlsMenuClick, menuItemSaveSettingsClick;

        public event System.ComponentModel.CancelEventHandler MainFormClosing;

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad runs the ordinary Load subscribers, including the version-check close,
            // before the presenter hears MainFormLoad.
            base.OnLoad(e);
            Raise(MainFormLoad, this, e);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // The presenter receives the same CancelEventArgs, so setting Cancel there keeps the
            // window open.
            base.OnClosing(e);
            if (MainFormClosing != null)
                MainFormClosing(this, e);
        }

        public int tabControl1_SelectedIndex
        {
            get { return tabControl1.SelectedIndex; }
            set { tabControl1.SelectedIndex = value; }
        }

        public TabControl.TabPageCollection tabControl1_TabPages
        {
            get { return tabControl1.TabPages; }
        }

        public MainMenu pocketMaxMainMenu
        {
            get { return mainMenuFull; }
        }

        public MainMenu configMinMainMenu
        {
            get { return mainMenuConfigMin; }
        }

        #endregion
    }
}
