/*
 * Shows beacon status from the shared GPSDatabase singleton. The constructor only attaches to the
 * view's load and dispose events. On load it lays out a three-column property grid, adds six
 * read-only rows bound to database properties by name, binds the grid, and starts a WinForms
 * timer. Each tick copies four beacon readings into the view's vertical progress bars and
 * refreshes the grid rows. Disposing the view disables the timer, so the ticks stop.
 */
using System;
using System.Windows.Forms;
using CommonCode;
using CustomControls;

namespace PM3
{
    public class BeaconStatusControlPresenter
    {
        private IBeaconStatusControlView view;
        private GPSDatabase db = GPSDatabase.Instance;
        Timer timer1 = new Timer();

        public BeaconStatusControlPresenter(IBeaconStatusControlView View)
        {
            view = View;

            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
        }

        void view_ControlLoaded(object sender, EventArgs e)
        {
            // Columns are set up before rows so that each row's three items line up with the
            // Parameter, Current and blank last column. Binding runs only after both exist.
            AddColumnsToPropertyControl();
            AddRowsToPropertyControl();

            view.propertiesControlView1_Bind();

            // A 1000 ms interval gives about one refresh of the bars and rows per second.
            timer1.Interval = 1000;
            timer1.Tick += new EventHandler(timer1_Tick);
            timer1.Enabled = true;
        }
        void view_ControlDisposed(object sender, EventArgs e)
        {
            // Disabling stops further ticks but leaves the Tick handler attached.
            timer1.Enabled = false;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            view.verticalProgressBar1_Value1 = db.BeaconSS;
            view.verticalProgressBar2_Value1 = db.BeaconSNR;
            view.verticalProgressBar3_Value1 = db.BeaconMTP;
            view.verticalProgressBar4_Value1 = db.BeaconWER;

            view.propertiesControlView1_UpdateRows();
        }

        private void AddColumnsToPropertyControl()
        {
            view.propertiesControlView1_Columns.Clear();

            view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter", "", -2);
            view.propertiesControlView1_Columns.Add("ValueColumn", "Current", -2, System.Windows.Forms.HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("LastColumn", " ", -2, System.Windows.Forms.HorizontalAlignment.Center);
        }

        private void AddRowsToPropertyControl()
        {
            view.propertiesControlView1_Rows.Clear();


            CustomRow row0 = new CustomRow("BeaconFrequency");
            row0.Items.Add("Beacon Frequency");
            // The second item binds by property name to db.BeaconFrequency in read-only mode, and
            // the trailing blank string fills the third column. The other rows repeat this label,
            // bound value, blank pattern.
            row0.Items.Add(db, "BeaconFrequency", EditMode.ReadOnly, true);
            row0.Items.Add(" ");

            CustomRow row1 = new CustomRow("TuneMode");
            row1.Items.Add("Tune Mode");
            row1.Items.Add(db, "sBeaconFrequencyMode", EditMode.ReadOnly, true);
            row1.Items.Add(" ");

            CustomRow row2 = new CustomRow("MSKMode");
            row2.Items.Add("MSK Mode");
            row2.Items.Add(db, "sBeaconBaudMode", EditMode.ReadOnly, true);
            row2.Items.Add(" ");

            CustomRow row3 = new CustomRow("MSKRate");
            row3.Items.Add("MSK Rate");
            row3.Items.Add(db, "BeaconBaudrate", EditMode.ReadOnly, true);
            row3.Items.Add(" ");

            CustomRow row4 = new CustomRow("StationID");
            row4.Items.Add("Station ID");
            row4.Items.Add(db, "BeaconID", EditMode.ReadOnly, true);
            row4.Items.Add(" ");

            CustomRow row5 = new CustomRow("BeaconHealth");
            row5.Items.Add("Health");
            row5.Items.Add(db, "BeaconHealth", EditMode.ReadOnly, true);
            row5.Items.Add(" ");

            // Rows appear in the order they are added here.
            view.propertiesControlView1_Rows.Add(row0);
            view.propertiesControlView1_Rows.Add(row1);
            view.propertiesControlView1_Rows.Add(row2);
            view.propertiesControlView1_Rows.Add(row3);
            view.propertiesControlView1_Rows.Add(row4);
            view.propertiesControlView1_Rows.Add(row5);

        }
    }
}
