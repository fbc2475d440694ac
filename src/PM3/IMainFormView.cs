using System;

using System.Windows.Forms;

namespace PM3
{
	/// <summary>
	/// View contract for the main window, which hosts the tabs and switches between two main menus.
	/// </summary>
	public interface IMainFormView
	{
		// View event
		event EventHandler PictureBoxCloseClick, MainFormLoad, ExitMenuClick,
			 LoadProfileMenuClick, LoadAllControlsMenuClick, menuItemSaveSettingsClick;

		/// <summary>
		/// Handlers of this event can set Cancel to stop the window from closing.
		/// </summary>
		event System.ComponentModel.CancelEventHandler MainFormClosing;

		// Accessor methods that place each controler value / string property in a get or set block.
		int tabControl1_SelectedIndex { get; set; }

		TabControl.TabPageCollection tabControl1_TabPages { get; }

		/// <summary>
		/// Assigning pocketMaxMainMenu or configMinMainMenu to Menu switches the menu bar to match
		/// the current mode.
		/// </summary>
		MainMenu Menu { get; set; }
		MainMenu pocketMaxMainMenu { get; }
		MainMenu configMinMainMenu { get; }

		void Show();
		void Hide();
		void Close();
	}
}
