/*
 * Presents an L-band status view: load, dispose and close events plus read-write text for the spot
 * beam, Omnistar frequency and data rate, a run of status fields, and Omnistar longitude,
 * elevation and azimuth. Every value is a string, so the caller formats numbers before writing
 * them. One integer sets a vertical progress bar.
 */
using System;

namespace PM3
{
	public interface ILBANDControlView
	{
		// View event
		event EventHandler ControlLoaded, ControlDisposed,
			buttonCloseClick;

		// Accessor methods that place each controler value / string property in a set or get block.
		String textBoxSpotBeam_Text { get; set; }
		String textBoxOmnistarFreqUsed_Text { get; set; }
		String textBoxOmnistarDataRate_Text { get; set; }
		String textBoxSubscriptionStatus_Text { get; set; }
		String textBoxRegionStatus_Text { get; set; }
		String textBoxSatLinkStatus_Text { get; set; }
		String textBoxMaritimeStatus_Text { get; set; }
		String textBoxRemoteSiteStatus_Text { get; set; }
		String textBoxAlmanacStatus_Text { get; set; }
		String textBoxPositionStatus_Text { get; set; }
		String textBoxTimeStatus_Text { get; set; }
		String textBoxSatUpdateStatus_Text { get; set; }
		String textBoxOmnistarLongitude_Text { get; set; }
		String textBoxOmnistarElevation_Text { get; set; }
		String textBoxOmniStarAzimuth_Text { get; set; }

		int verticalProgressBar1_Value1 { get; set; }
	}
}
