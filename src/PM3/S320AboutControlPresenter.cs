/*
 * Shows a read-only property grid of S320 authorization fields taken from the shared GPSDatabase,
 * plus a GSM status row that appears only while the live GSM power state is "ON". When the view
 * reports it has loaded, the presenter builds the columns and rows, binds them, and starts a
 * 5-second Windows Forms timer. Each tick sends a GSM status query over the view's serial stream
 * when GSM is on. It then rebuilds and rebinds the rows if the power state changed since the
 * previous tick, or only refreshes their values if it did not. Disposal of the view stops further
 * tick work.
 */
using System;
using System.Collections.Generic;
using System.Threading;


using Resources = PM3.Properties.Resources;
using System.Windows.Forms;


using Range = System.Collections.Generic.KeyValuePair<double, double>;

using CommonCode;
using CustomControls;


namespace PM3
{
	public class S320AboutControlPresenter
	{
		/// <summary>
		/// All grid and serial access goes through this view, supplied in the constructor.
		/// </summary>
		IS320AboutControlView					view;
		/// <summary>
		/// Shared instance: OriginalS320Config backs the authorization rows and DataS320Config
		/// backs the live GSM fields.
		/// </summary>
		GPSDatabase								db = GPSDatabase.Instance;

		System.Windows.Forms.Timer				timer1;

		/// <summary>
		/// Every tick checks this before doing any work; it is set on load.
		/// </summary>
		bool									TimerEnabled = false;

        /// <summary>
        /// Last GSM power state seen by a tick, compared on the next tick to choose between
        /// rebuilding and refreshing the rows.
        /// </summary>
        string StoreGSMPowerState = "";
		
       /// <summary>
       /// Only subscribes to lifecycle events; the timer is created here but does not start until
       /// the control loads.
       /// </summary>
       public S320AboutControlPresenter(IS320AboutControlView View)
       {
			view = View;
			view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
            timer1 = new System.Windows.Forms.Timer();
        }

        void view_ControlLoaded(object sender, EventArgs e)
        {
            // Columns must exist before rows are added and the grid is bound.
            AddColumnsToPropertyControl();
            AddRowsToPropertyControl();

            view.propertiesControlView1_Bind();

            // One status query and refresh every 5000 ms, i.e. every 5 s.
            timer1.Interval = 5000;
            timer1.Enabled = true;
            TimerEnabled = true;
            // The Tick handler can be attached after enabling because a Windows Forms timer raises
            // Tick through the UI message loop, so no tick fires before this method returns.
            timer1.Tick += new EventHandler(timer1_Tick);
        }

        /// <summary>
        /// Disposal clears the flag and releases the timer.
        /// </summary>
        void view_ControlDisposed(object sender, EventArgs e)
        {
            TimerEnabled = false;
            timer1.Dispose();
        }

		private void AddColumnsToPropertyControl()
		{
			view.propertiesControlView1_Columns.Clear();
			view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter", "", -2);
			view.propertiesControlView1_Columns.Add("ValueColumn", "Current", -2, HorizontalAlignment.Right);
			view.propertiesControlView1_Columns.Add("LastColumn", " ", -2, HorizontalAlignment.Center);
		}
		
		private void AddRowsToPropertyControl()
		{
			// Clearing first matters because the tick handler calls this again when the GSM power
			// state changes; the rows are replaced rather than appended.
			view.propertiesControlView1_Rows.Clear();

			// Each row holds a label item, then an item bound by property name to a config object,
			// shown read-only.
			CustomRow rowBluetoothPower = new CustomRow("Bluetooth");
			rowBluetoothPower.Items.Add("Authorized: Bluetooth");
            rowBluetoothPower.Items.Add(db.OriginalS320Config, "S320AuthBT", EditMode.ReadOnly, false);

			CustomRow rowGSMPower = new CustomRow("GSM");
			rowGSMPower.Items.Add("Authorized: GSM");
			rowGSMPower.Items.Add(db.OriginalS320Config, "S320AuthGSM", EditMode.ReadOnly, false);

			CustomRow rowModemPower = new CustomRow("UHFRadio");
			rowModemPower.Items.Add("Authorized: UH Radio");
			rowModemPower.Items.Add(db.OriginalS320Config, "S320AuthUHFRadio", EditMode.ReadOnly, false);

			CustomRow rowSDPower = new CustomRow("SD");
			rowSDPower.Items.Add("Authorized: SD");
			rowSDPower.Items.Add(db.OriginalS320Config, "S320AuthSD", EditMode.ReadOnly, false);

			CustomRow rowExpiry = new CustomRow("Expiry");
			rowExpiry.Items.Add("Authorized: Expiry");
			rowExpiry.Items.Add(db.OriginalS320Config, "S320AuthExpiry", EditMode.ReadOnly, false);


            // Bound to the live DataS320Config, unlike the authorization rows, which read
            // OriginalS320Config.
            CustomRow rowGSMStatus = new CustomRow("GSM Status:");
            rowGSMStatus.Items.Add("GSM Status:");
            rowGSMStatus.Items.Add(db.DataS320Config, "GSMStatus", EditMode.ReadOnly, false);


			view.propertiesControlView1_Rows.Add(rowBluetoothPower);
			view.propertiesControlView1_Rows.Add(rowGSMPower);
			view.propertiesControlView1_Rows.Add(rowModemPower);
			view.propertiesControlView1_Rows.Add(rowSDPower);
			view.propertiesControlView1_Rows.Add(rowExpiry);
            // Only the exact string "ON" adds the status row; any other value leaves it out.
            if (db.DataS320Config.S320PowerstateGSM == "ON")
            {
                view.propertiesControlView1_Rows.Add(rowGSMStatus);
            }

        }

		private void OnWriteLine(string str)
		{
            view.SerialConnection.Stream.WriteLine(str);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled) // see view_ControlDisposed
            {
                // The query is only written here; nothing in this class reads a reply.
                if (db.DataS320Config.S320PowerstateGSM == "ON")
                {
                    OnWriteLine("$JRELAY,PORTC,$GSM,STATUS");
                }
                // Example: the state goes from "OFF" to "ON", so the rows are rebuilt with the GSM
                // Status row and rebound. If it stays "ON", only the values are refreshed.
                if (StoreGSMPowerState != db.DataS320Config.S320PowerstateGSM)
                {
                    AddRowsToPropertyControl();
                    view.propertiesControlView1_Bind();
                }
                else
                {
                    view.propertiesControlView1_UpdateRows();
                }
                // Stored after the comparison so the next tick compares against this tick's state.
                StoreGSMPowerState = db.DataS320Config.S320PowerstateGSM;
            }
        }
	}
}
