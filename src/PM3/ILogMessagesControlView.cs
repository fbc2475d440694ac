/*
 * Specifies a message-logging view. Besides load, close and dispose, it raises events for the
 * logging button, file browse and apply. It exposes the log file name, title and info text, enable
 * flags for each setting control, two selector indexes, a logging status image and a properties
 * view of rows and columns. vShowRinexControls switches a group of controls, and ConvertToRinex is
 * a view method the caller invokes directly.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

using CommonCode;

using CustomControls;

namespace PM3
{
	public interface ILogMessagesControlView
	{
		// View event
		event EventHandler ControlLoaded, buttonCloseClick, ControlDisposed, buttonLogMessagesClick, buttonBrowseClick,
			buttonApplyClick;

		CustomRowCollection propertiesControlView1_Rows { get; }
		CustomColumnCollection propertiesControlView1_Columns { get; }

		// Accessor methods that place each controler value / string property in a set or get block.
		string labelTitle_Text { get; set; }
		string textBoxLogFilename_Text { get; set; }
		string labelLogFileInfo_Text { get; set; }
		string buttonLogMessages_Text { get; set; }

		SerialConnection SerialConnection { get; }

		bool checkBoxIncludeReceiverConfig_Checked { get; set; }
		bool buttonLogMessages_Enabled { get; set; }
		bool textBoxLogFilename_Enabled { get; set; }
		bool buttonBrowse_Enabled { get; set; }
		bool checkBoxIncludeReceiverConfig_Enabled { get; set; }
		bool checkBoxTimestamps_Enabled { get; set; }
		bool comboBoxSettings_Enabled { get; set; }
		bool comboBoxAutomaticFiles_Enabled { get; set; }
		bool buttonApply_Enabled { get; set; }
		bool propertiesControlView1_Enabled { get; set; }
		bool checkBoxTimestamps_Checked { get; set; }

 		int comboBoxSettings_SelectedIndex { get; set; }
		int comboBoxAutomaticFiles_SelectedIndex { get; set; }

		Image pictureBoxLogging_Image { get; set; }


		void vShowRinexControls(bool bEnabled);
		void propertiesControlView1_UpdateRows();

		void propertiesControlView1_Bind();

		/// <summary>
		/// Update has the same name and signature as Control.Update, so a control-derived
		/// implementer meets it with the inherited method. That method repaints any invalidated
		/// area at once.
		/// </summary>
		void Update();

		void ConvertToRinex();
	}
}
