/*
 * Keeps the RTK view in step with the shared GPS database and the registry. Construction
 * subscribes to the view's load, dispose and distance-selection events. On load, the saved
 * height-type index is restored into the view, and a 5-second UI timer is started. Each tick may
 * send an RTK query over the view's serial stream, then shows the distance to base. On dispose,
 * the timer is shut down. Changing the distance selection writes the new index back to the
 * registry.
 */
namespace PM3
{
	using System;
	using System.Windows.Forms;

	using System.Threading;
	using CommonCode;

	public class RTKControlPresenter
	{
		private IRTKControlView view;
		private GPSDatabase db = GPSDatabase.Instance;
		/// <summary>
		/// This Windows Forms timer raises Tick on the UI thread, so the 100 ms sleep in
		/// timer1_Tick holds that thread.
		/// </summary>
		private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
		private Boolean TimerEnabled;

		public RTKControlPresenter(IRTKControlView View)
		{
			view = View;
			view.ControlDisposed += new EventHandler(view_ControlDisposed);
			view.ControlLoaded += new EventHandler(view_ControlLoaded);

			view.comboBoxDistanceSelectedIndexChanged +=
				new EventHandler(view_comboBoxDistanceSelectedIndexChanged);
		}

		private void view_comboBoxDistanceSelectedIndexChanged(object sender, EventArgs e)
		{
			PocketMaxRegistryHandler.Instance.HeightTypeIndex = view.comboBoxDistance_SelectedIndex;
		}


		private void OnWriteLine(string str)
		{
			view.SerialConnection.Stream.WriteLine(str);
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			if (TimerEnabled == true)
			{
				// Queries only when RTK is authorized and either NTRIP is off or the distance is
				// 0. Example: NTRIP is active and the distance is 12, so no command is sent and
				// only the text box updates.
				if ((db.bNTRIPActive == false || db.DistanceToBase == 0) &&
					db.AuthorizedRTK == true)
				{
					db.bSupressNextRTK18 = true;
					OnWriteLine("$JRTK,18");
					Thread.Sleep(100);
				}
				view.textBoxDistanceToBase_Text = db.DistanceToBase.ToString();
			}
		}

		private void view_ControlLoaded(object sender, EventArgs e)
		{
			view.comboBoxDistance_SelectedIndex = PocketMaxRegistryHandler.Instance.HeightTypeIndex;
			// initialize the timer (for automatic gps status refreshing)
			timer1.Interval = 5000;
			timer1.Enabled = true;
			TimerEnabled = true;
			// The handler is attached after the timer is enabled. Ticks are delivered through the
			// UI message loop, so none can run before this method returns.
			timer1.Tick += new EventHandler(this.timer1_Tick);
		}
		private void view_ControlDisposed(object sender, EventArgs e)
		{
			// The timer is stopped and released with the view; this flag makes any pending tick do nothing.
			TimerEnabled = false;
			timer1.Stop();
			// A new delegate instance still removes the handler, because delegates compare equal
			// by target and method.
			timer1.Tick -= new EventHandler(this.timer1_Tick);
			timer1.Dispose();
		}
	}
}
