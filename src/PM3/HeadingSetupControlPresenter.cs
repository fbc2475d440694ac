/*
 * Builds a grid of heading settings and keeps its values refreshed. The constructor only
 * subscribes to the view's load and dispose events. On load, the presenter fills the grid's
 * columns and then its rows, binds them, and starts a timer whose ticks ask the view to refresh
 * the row values until disposal. Each row pairs a read-only value from db.OriginalVectorConfig
 * with an editable value of the same name from db.DataVectorConfig. The shared GPSDatabase
 * singleton also decides, through bIsCANreceiver, whether the pitch/roll row is shown.
 */
using System;
using CustomControls;
using CommonCode;
using PM3;

namespace PM3
{
    public class HeadingSetupControlPresenter
    {
        private IHeadingSetupControlView view;
        /// <summary>
        /// Shared singleton. Every row binds to one of its two config objects, and its
        /// bIsCANreceiver flag controls one row's presence.
        /// </summary>
        GPSDatabase db = GPSDatabase.Instance;

        /// <summary>
        /// Cleared on dispose, with the timer released, so a pending tick skips the refresh.
        /// </summary>
        bool TimerEnabled;

        /// <summary>
        /// This is a Windows Forms timer, so Tick runs on the UI thread and may touch the view
        /// directly. It is configured and started only in view_ControlLoaded.
        /// </summary>
        System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();

        /// <summary>
        /// Only wires the view's lifecycle events. No column, row or timer activity happens until
        /// the view raises ControlLoaded.
        /// </summary>
        public HeadingSetupControlPresenter(IHeadingSetupControlView View)
        {
            this.view = View;

            this.view.ControlLoaded += new EventHandler(view_ControlLoaded);
            this.view.ControlDisposed += new EventHandler(view_ControlDisposed);
        }

        /// <summary>
        /// Order matters here. Columns and rows are filled before propertiesControlView1_Bind is
        /// called, and the refresh timer starts only after binding, so every UpdateRows call acts
        /// on a bound grid.
        /// </summary>
        void view_ControlLoaded( object sender, EventArgs e)
        {
            AddColumnsToPropertyControl();
            AddRowsToPropertyControl();
            this.view.propertiesControlView1_Bind();

            // Enabling the timer before attaching Tick loses nothing. A Forms timer raises Tick
            // through the UI message loop, which cannot run until this handler returns. The 2000
            // ms interval refreshes the grid every two seconds.
            timer1.Enabled = true;
            TimerEnabled = true;
            timer1.Interval = 2000;
            timer1.Tick += new EventHandler(timer1_Tick);
        }

        private void view_ControlDisposed(object sender, EventArgs e)
        {
            TimerEnabled = false;
            timer1.Dispose();
        }

        /// <summary>
        /// Only re-reads row values through the view. The column and row layout built at load stays
        /// as it is.
        /// </summary>
        void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                view.propertiesControlView1_UpdateRows();
            }
        }

        /// <summary>
        /// Clear first, so the column list always holds exactly these four. The Current and Change
        /// headers follow the order in which each row adds its items: the label, then the
        /// OriginalVectorConfig item, then the DataVectorConfig item.
        /// </summary>
        private void AddColumnsToPropertyControl()
        {
            this.view.propertiesControlView1_Columns.Clear();

            this.view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter", "", -2);

            this.view.propertiesControlView1_Columns.Add("ValueColumn", "Current",
                                                                             (int)-2,
                                                                System.Windows.Forms.HorizontalAlignment.Right);
            this.view.propertiesControlView1_Columns.Add("ChangeColumn", "Change",
                                                                             (int)-2,
                                                                System.Windows.Forms.HorizontalAlignment.Right);
            this.view.propertiesControlView1_Columns.Add("LastColumn", " ",
                                                                             (int)-2,
                                                                System.Windows.Forms.HorizontalAlignment.Center);

        }

        /// <summary>
        /// Every row follows one pattern: a label, a read-only item for the setting in
        /// db.OriginalVectorConfig, and an editable item for the same setting in
        /// db.DataVectorConfig. This lets the grid show the stored value beside the value being
        /// changed. Yes/no and pitch/roll settings are edited through a ListBox with fixed choices;
        /// tau, bias and MSEP values are edited through a TextBox.
        /// </summary>
        private void AddRowsToPropertyControl()
        {
            // Add rows for settings

            this.view.propertiesControlView1_Rows.Clear();

            // The CustomRow argument is the row key. The first Items.Add supplies the visible
            // label, and the string after each config object (GyroAid here) names the setting that
            // item shows.
            CustomRow rowGyroAid1 = new CustomRow("GyroAiding");
            rowGyroAid1.Items.Add("Gyro Aiding");
            rowGyroAid1.Items.Add(this.db.OriginalVectorConfig, "GyroAid",
                                EditMode.ReadOnly, true);
            rowGyroAid1.Items.Add(this.db.DataVectorConfig, "GyroAid", EditMode.ListBox,
                                  new string[] { "Yes", "No" },
                                  true, true);

            // Despite the name rowGyroAid2, this is the Negative Tilt row, keyed NegativeTilt.
            CustomRow rowGyroAid2 = new CustomRow("NegativeTilt");
            rowGyroAid2.Items.Add("Negative Tilt");
            rowGyroAid2.Items.Add(this.db.OriginalVectorConfig, "NegativeTilt",
                                  EditMode.ReadOnly, true);
            rowGyroAid2.Items.Add(
                this.db.DataVectorConfig, "NegativeTilt", EditMode.ListBox,
                            new string[] { "Yes", "No" },
                            true, true);

            CustomRow rowTiltAid = new CustomRow("TiltAiding");
            rowTiltAid.Items.Add("Tilt Aiding");
            rowTiltAid.Items.Add(this.db.OriginalVectorConfig, "TiltAid",
                                 EditMode.ReadOnly, true);
            rowTiltAid.Items.Add(
                this.db.DataVectorConfig, "TiltAid", EditMode.ListBox,
                            new string[] { "Yes", "No" },
                            true, true);

            CustomRow rowFlipBoard = new CustomRow("FlipBoard");
            rowFlipBoard.Items.Add("Flip Board");
            rowFlipBoard.Items.Add(this.db.OriginalVectorConfig, "FlipBoard",
            EditMode.ReadOnly, true);
            rowFlipBoard.Items.Add(
                this.db.DataVectorConfig, "FlipBoard", EditMode.ListBox,
            new string[] { "Yes", "No" },
            true, true);

            CustomRow rowLevel = new CustomRow("LevelOperation");
            rowLevel.Items.Add("Level Operation");
            rowLevel.Items.Add(this.db.OriginalVectorConfig, "Level",
                               EditMode.ReadOnly, true);
            rowLevel.Items.Add(
                this.db.DataVectorConfig, "Level", EditMode.ListBox,
                                             new string[] { "Yes", "No" },
                                             true, true);

            // Its choices are Pitch and Roll instead of Yes and No. The row is always built, but
            // it is added to the grid below only when db.bIsCANreceiver is false.
            CustomRow rowRoll = new CustomRow("PitchRoll");
            rowRoll.Items.Add("Pitch/Roll Mode");
            rowRoll.Items.Add(this.db.OriginalVectorConfig, "BindRollConfig",
                            EditMode.ReadOnly, true);
            rowRoll.Items.Add(
                this.db.DataVectorConfig, "BindRollConfig", EditMode.ListBox,
                            new string[] { "Pitch", "Roll" },
                            true, true);

            // From here on, values are typed into a TextBox, so no fixed list of choices limits
            // the entered text at this level.
            CustomRow rowHTAU = new CustomRow("HeadingTau");
            rowHTAU.Items.Add("Heading Tau");
            rowHTAU.Items.Add(this.db.OriginalVectorConfig, "HTAU",
                              EditMode.ReadOnly, true);
            rowHTAU.Items.Add(this.db.DataVectorConfig, "HTAU",
                              EditMode.TextBox, true);

            CustomRow rowHRTAU = new CustomRow("HeadingRateTau");
            rowHRTAU.Items.Add("Heading Rate Tau");
            rowHRTAU.Items.Add(this.db.OriginalVectorConfig, "HRTAU",
                               EditMode.ReadOnly, true);
            rowHRTAU.Items.Add(this.db.DataVectorConfig, "HRTAU",
                               EditMode.TextBox, true);

            CustomRow rowCOGTAU = new CustomRow("COGTau");
            rowCOGTAU.Items.Add("COG Tau");
            rowCOGTAU.Items.Add(this.db.OriginalVectorConfig, "COGTAU",
                                EditMode.ReadOnly, true);
            rowCOGTAU.Items.Add(this.db.DataVectorConfig, "COGTAU",
                                EditMode.TextBox, true);

            CustomRow rowSPDTAU = new CustomRow("SpeedTau");
            rowSPDTAU.Items.Add("Speed Tau");
            rowSPDTAU.Items.Add(this.db.OriginalVectorConfig, "SPDTAU",
                                EditMode.ReadOnly, true);
            rowSPDTAU.Items.Add(this.db.DataVectorConfig, "SPDTAU",
                                EditMode.TextBox, true);

            CustomRow rowHBIAS = new CustomRow("HeadingBias");
            rowHBIAS.Items.Add("Heading Bias");
            rowHBIAS.Items.Add(this.db.OriginalVectorConfig, "HBias",
                               EditMode.ReadOnly, true);
            rowHBIAS.Items.Add(this.db.DataVectorConfig, "HBias",
                               EditMode.TextBox, true);

            CustomRow rowPBIAS = new CustomRow("PitchBias");
            rowPBIAS.Items.Add("Pitch Bias");
            rowPBIAS.Items.Add(this.db.OriginalVectorConfig, "PBias",
                               EditMode.ReadOnly, true);
            rowPBIAS.Items.Add(this.db.DataVectorConfig, "PBias",
                               EditMode.TextBox, true);

            CustomRow rowMSEP = new CustomRow("MSEP");
            rowMSEP.Items.Add("MSEP");
            rowMSEP.Items.Add(this.db.OriginalVectorConfig, "MSEP",
                              EditMode.ReadOnly, true);
            rowMSEP.Items.Add(this.db.DataVectorConfig, "MSEP",
                              EditMode.TextBox, true);

            // CSEP differs from every other row. It has only a label and one read-only item bound
            // to DataVectorConfig, with no OriginalVectorConfig item, so this grid offers no way
            // to edit it.
            CustomRow rowCSEP = new CustomRow("CSEP");
            rowCSEP.Items.Add("CSEP");  // text on left side of row
            rowCSEP.Items.Add(this.db.DataVectorConfig, "CSEP",
                              EditMode.ReadOnly, true);

            // Add the rows to the propertiesControlView1

            view.propertiesControlView1_Rows.Add(rowGyroAid1);
            view.propertiesControlView1_Rows.Add(rowGyroAid2);

            view.propertiesControlView1_Rows.Add(rowTiltAid);

            view.propertiesControlView1_Rows.Add(rowFlipBoard);

            view.propertiesControlView1_Rows.Add(rowLevel);
            // The order of these Add calls is the display order. With a CAN receiver the
            // Pitch/Roll row is skipped, giving 13 rows instead of 14; the Clear call above keeps
            // these counts exact across reloads.
            if (!db.bIsCANreceiver)
            {
                view.propertiesControlView1_Rows.Add(rowRoll);
            }

            view.propertiesControlView1_Rows.Add(rowHTAU);
            view.propertiesControlView1_Rows.Add(rowHRTAU);
            view.propertiesControlView1_Rows.Add(rowCOGTAU);
            view.propertiesControlView1_Rows.Add(rowSPDTAU);

            view.propertiesControlView1_Rows.Add(rowHBIAS);
            view.propertiesControlView1_Rows.Add(rowPBIAS);
            view.propertiesControlView1_Rows.Add(rowMSEP);
            view.propertiesControlView1_Rows.Add(rowCSEP);
        }
    }
}
