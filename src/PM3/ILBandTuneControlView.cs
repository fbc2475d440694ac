using System;
using System.Windows.Forms;

using CommonCode;

namespace PM3
{
	/// <summary>
	/// View contract for L-band tuning, either manual or by continent and beam.
	/// </summary>
	public interface ILBandTuneControlView
	{
		SerialConnection SerialConnection { get; }

		// View event
		event EventHandler buttonCloseClick, ControlLoaded, ControlDisposed, buttonManualTuneClick, buttonAutomaticTuneClick,
			buttonTuneNameClick, comboBoxContinentSelectedIndexChanged;

		// Accessor methods that place each controler value / string property in a set or get block.
		String comboBoxManualFreq_Text { get; set; }
		String comboBoxManualDatarate_Text { get; set; }
		String comboBoxBeam_Text { get; set; }
		String textBoxSentFrequency_Text { get; set; }
		String textBoxUsedFrequency_Text { get; set; }

		/// <summary>
		/// The beam list is exposed so that it can be refilled when
		/// comboBoxContinentSelectedIndexChanged fires.
		/// </summary>
		ComboBox.ObjectCollection comboBoxBeam_Items { get; }

		int comboBoxContinent_SelectedIndex { get; set; }
		int comboBoxBeam_SelectedIndex { get; set; }
	}
}
