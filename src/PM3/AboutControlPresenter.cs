/*
 * Keeps the About screen's version details current. When the view raises ControlLoaded, the
 * presenter fills every field at once, then refreshes them every five seconds from the shared
 * GPSDatabase instance until the view raises ControlDisposed. It reaches the screen only through
 * IAboutControlView properties, so each refresh is a run of property assignments. The constructor
 * must subscribe before the view raises ControlLoaded, which AboutControlView does by creating the
 * presenter first.
 */
using System;
using System.Windows.Forms;
using CommonCode;

namespace PM3
{
    public class AboutControlPresenter
    {
        /// <summary>
        /// Shared singleton read afresh on every tick, so changes to its values appear on screen
        /// within one interval.
        /// </summary>
        private GPSDatabase db = GPSDatabase.Instance;
        private IAboutControlView view;

        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and may set control properties
        /// directly.
        /// </summary>
        private Timer timer1 = new Timer();
        /// <summary>
        /// Separate from timer1.Enabled. Disposal clears this flag and releases the timer, so a
        /// pending tick does nothing.
        /// </summary>
        private Boolean TimerEnabled;

        /// <summary>
        /// Only subscribes to the view's events; no screen work happens until ControlLoaded is
        /// raised.
        /// </summary>
        public AboutControlPresenter(IAboutControlView View)
        {
            //Set the View property to the view.
            view = View;

            //Event Wire Up: Here we wire up the specific events in my
            //wired in View with any corresponding methods we need to handle
            //those events here in the Presenter.

            //ControlLoaded event, which fires when this user control gets loaded 
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
        }

        #region Event View_ControlLoaded / View_ControlDisposed
        void view_ControlLoaded(Object sender, EventArgs e)
        {
            /*
             *  Timer is used to override the re-paint of the labels 
             *  in the about screen.  If the code is left in the 
             *  view_ControlLoaded it will only work intermittently 
             *  as it is being called and overridden by some other paint code. 
             *  For some reason it works better with the timer.
             */
            timer1.Interval = 5000;
            // Enabling before the Tick handler is added is harmless, because a Forms timer cannot
            // tick while this UI-thread method is still running.
            timer1.Enabled = true;
            TimerEnabled = true;
            timer1.Tick += new EventHandler(timer1_Tick);

            // Fills the fields now instead of five seconds later; the handler never reads the null
            // arguments.
            timer1_Tick(null, null);
        }

        void view_ControlDisposed(object sender, EventArgs e)
        {
            TimerEnabled = false;
            timer1.Dispose();
        }

        #endregion

        void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                view.labelPocketMaxVersionInfo_Text = "";
                view.labelPocketMaxVersionInfo_Text = view.labelPocketMaxVersionInfo_Text + " v" + this.GetType().Assembly.GetName().Version.ToString();

                // The in-use application is always shown bold on LightGreen and the other regular
                // on White; the number only decides whether the in-use one sits in the first or
                // the second box. Each new font keeps the current name and size and changes only
                // the style.
                if(db.iInUseApplicationNumber == 1) 
                {
                    view.labelApplication1_Font = new System.Drawing.Font(view.labelApplication1_Font.Name, view.labelApplication1_Font.Size, System.Drawing.FontStyle.Bold);
                    view.textBoxApplication1_Font = new System.Drawing.Font(view.labelApplication1_Font.Name, view.labelApplication1_Font.Size, System.Drawing.FontStyle.Bold);
                    view.textBoxApplication1_BackColor = System.Drawing.Color.LightGreen;

                    view.labelApplication2_Font = new System.Drawing.Font(view.labelApplication2_Font.Name, view.labelApplication2_Font.Size, System.Drawing.FontStyle.Regular);
                    view.textBoxApplication2_Font = new System.Drawing.Font(view.labelApplication2_Font.Name, view.labelApplication2_Font.Size, System.Drawing.FontStyle.Regular);
                    view.textBoxApplication2_BackColor = System.Drawing.Color.White;
                    
                    view.textBoxApplication1_Text = db.InUseApplicationName + " " + db.InUseAppFWVersion;
                    view.textBoxApplication2_Text = db.OtherApplicationName + " " + db.OtherAppFWVersion;
                }
                else
                {
                    // labelApplication2's font is read here before it is replaced, and the label 1
                    // font read further down is already this new one. So all four fonts in this
                    // branch take labelApplication2's name and size.
                    view.labelApplication1_Font = new System.Drawing.Font(view.labelApplication2_Font.Name, view.labelApplication2_Font.Size, System.Drawing.FontStyle.Regular);
                    view.textBoxApplication1_Font = new System.Drawing.Font(view.labelApplication2_Font.Name, view.labelApplication2_Font.Size, System.Drawing.FontStyle.Regular);
                    view.textBoxApplication1_BackColor = System.Drawing.Color.White;

                    view.labelApplication2_Font = new System.Drawing.Font(view.labelApplication1_Font.Name, view.labelApplication1_Font.Size, System.Drawing.FontStyle.Bold);
                    view.textBoxApplication2_Font = new System.Drawing.Font(view.labelApplication1_Font.Name, view.labelApplication1_Font.Size, System.Drawing.FontStyle.Bold);
                    view.textBoxApplication2_BackColor = System.Drawing.Color.LightGreen;
                                        
                    view.textBoxApplication1_Text = db.OtherApplicationName + " " + db.OtherAppFWVersion;
                    view.textBoxApplication2_Text = db.InUseApplicationName + " " + db.InUseAppFWVersion;
                }

                // Each optional label and its text box are shown or hidden together; their texts
                // are still written below while hidden.
                if (db.ControlSW)
                {
                    view.labelDeviceVersion_Visible = true;
                    view.textBoxControlSoftware_Visible = true;
                }

                else
                {
                    view.labelDeviceVersion_Visible = false;
                    view.textBoxControlSoftware_Visible = false;
                }

                // A null DSPVersion is also unequal to the empty string, so it shows this pair
                // too.
                if (db.DSPVersion != "")
                {
                    view.labelDSPVersion_Visible = true;
                    view.textBoxDSPVersion_Visible = true;
                }

                else
                {
                    view.labelDSPVersion_Visible = false;
                    view.textBoxDSPVersion_Visible = false;
                }

                if (db.Beacon)
                {
                    view.labelBeaconEngine_Visible = true;
                    view.textBoxBeaconEngine_Visible = true;
                }

                else
                {
                    view.labelBeaconEngine_Visible = false;
                    view.textBoxBeaconEngine_Visible = false;
                }

                // These fields are rewritten on every tick, whatever their visibility.
                view.textBoxSerialNumber_Text = db.SerialNumber.ToString();
                view.textBoxControlSoftware_Text = db.ControlVersion;
                view.textBoxDSPVersion_Text = db.DSPVersion;
                view.textBoxBeaconEngine_Text = db.BeaconVersion;
                view.textBoxReceiverEngine_Text = db.ReceiverEngine;
                view.textBoxReceiverSysver_Text = db.Sysver;
                view.textBoxRxSubscriptions_Text = db.SubscriptionString;
            }
        }
    }
}
