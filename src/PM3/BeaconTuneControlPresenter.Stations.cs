/*
 * Drives a cascade of region, country and station combo boxes and tunes the chosen station.
 * Picking a region lists its countries and clears the station list. Picking a country lists its
 * stations. Picking a station enables the tune button, which leads to TuneStationByName writing a
 * $GPMSK sentence through OnWriteLine. All lookups index the Regions collection with the view's
 * current selections.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;

namespace PM3
{
	public partial class BeaconTuneControlPresenter
	{
		void view_ControlDisposed(object sender, System.EventArgs e)
		{
			// Clears TimerEnabled when the view goes away.
			TimerEnabled = false;
		}

		void timer1_Tick(object sender, EventArgs e)
		{
		}
		
		void TuneStationByName()
		{
			// Needs valid selections in all three combo boxes; an index of -1 here would throw.
			int BitRate = Regions[view.comboBoxRegion_SelectedIndex].Countries[view.comboBoxCountry_SelectedIndex].Stations[view.comboBoxStation_SelectedIndex].BitRate;
			
			float Frequency = Regions[view.comboBoxRegion_SelectedIndex].Countries[view.comboBoxCountry_SelectedIndex].Stations[view.comboBoxStation_SelectedIndex].Frequency;
			// Zero bit rate sends A (automatic) with an empty bit rate field; otherwise the rate
			// goes out with M (manual).
			if (BitRate == 0)
			{
				// Frequencies below 283 send an empty field with A. From 283 up, the value is sent
				// with one decimal and M, e.g. 295f with bit rate 100 gives
				// "$GPMSK,295.0,M,100,M,0".
				if (Frequency < 283f)
				{
					OnWriteLine("$GPMSK,,A,,A,0");	//automatic
				}
				else
				{
                    OnWriteLine("$GPMSK," + Frequency.ToString("0.0", CultureInfo.InvariantCulture) + ",M,,A,0");
				}
			}
			else
			{
				if (Frequency < 283f)
				{
					OnWriteLine("$GPMSK,,A," + BitRate.ToString() +",M,0");
				}
				else
				{
                    OnWriteLine("$GPMSK," + Frequency.ToString("0.0", CultureInfo.InvariantCulture) +",M," + BitRate.ToString() + ",M,0");
				}
			}
		}
		
		public class Station
		{
			public string Name;
			public int BitRate;
            public float Frequency;
		}
		
		public class StationsCollection : Collection<Station>
		{
			public void Add(int CountryIndex)
			{
				Station NewItem = new Station();
				// The new station has a null Name and zero BitRate and Frequency, which tune as
				// fully automatic.
				base.Items.Add(NewItem);
			}
		}
		
		public class Country
		{
			public string CountryName = "";
			public StationsCollection Stations = new StationsCollection();
		}
		
		public class CountriesCollection : Collection<Country>
		{
			
		}
		
		public class RegionsCollection : Collection<Region>
		{
			
		}
		
		public class Region
		{
			public string RegionName = "";
			public CountriesCollection Countries = new CountriesCollection();
		}
		
		void view_comboBoxStationSelectedIndexChanged(object sender, EventArgs e)
		{
			if(view.comboBoxStation_SelectedIndex > -1)
			{
				// The tune button is enabled only for a real station selection.
				view.buttonTuneName_Enabled = true;
			}
		}
		
		void view_comboBoxRegionSelectedIndexChanged(object sender, EventArgs e)
		{
			// The station list belongs to the old region, so it and the tune button are reset.
			view.buttonTuneName_Enabled = false;
			
			view.comboBoxCountry_Items.Clear();
			view.comboBoxCountry_Text = "";
			view.comboBoxCountry_Enabled = false;
			
			if(view.comboBoxRegion_SelectedIndex > -1)
			{
				foreach(Country C in Regions[view.comboBoxRegion_SelectedIndex].Countries)
				{
					view.comboBoxCountry_Items.Add(C.CountryName);
					// The country box is enabled only if at least one country was added.
					view.comboBoxCountry_Enabled = true;
				}
			}

			view.comboBoxStation_Enabled = false;
			view.comboBoxStation_Items.Clear();
			view.comboBoxStation_Text = "";
		}

		void view_comboBoxCountrySelectedIndexChanged(object sender, EventArgs e)
		{
			view.buttonTuneName_Enabled = false;
			view.comboBoxStation_Enabled = false;
			view.comboBoxStation_Items.Clear();
			view.comboBoxStation_Text = "";
			
			// With either selection at -1 there is nothing to list, so the station box stays empty
			// and disabled.
			if(view.comboBoxRegion_SelectedIndex < 0 || view.comboBoxCountry_SelectedIndex < 0)
			{
				return;
			}
			
			foreach(Station S in Regions[view.comboBoxRegion_SelectedIndex].Countries[view.comboBoxCountry_SelectedIndex].Stations)
			{
				view.comboBoxStation_Items.Add(S.Name);
				view.comboBoxStation_Enabled = true;
			}
		}
	}
}
