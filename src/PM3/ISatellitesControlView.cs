/*
 * Describes a satellite view with text boxes for tracked, above-mask, corrections and used values,
 * and progress bars in GPS and GLONASS arrays on a tab control of SNR bar pages. It also has
 * master and slave radio buttons, SBAS labels and boxes that can be hidden, and a polar plot panel
 * whose Paint event is forwarded and which can be invalidated. The page index getters can be
 * compared with tabControlSNRBars_SelectedIndex.
 */
using CommonCode;
using CustomControls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PM3
{ 
    // View Interface
    public interface ISatellitesControlView
    {
        // Event Handlers
        event PaintEventHandler panelSatellitePolarPlotPaint;
        event EventHandler SatelliteDataChanged;
        event EventHandler ControlDisposed;
        event EventHandler ControlLoad;

        event EventHandler buttonCloseClick;
        event EventHandler radioButtonMasterCheckedChanged;

        String textBoxGNSSTracked_Text { get; set; }
        String textBoxAboveMask_Text { get; set; }
        String textBoxCorrections_Text { get; set; }
        String textBoxUsedL1_Text { get; set; }
        String textBoxUsedL2_Text { get; set; }
        String textBoxUsedG1_Text { get; set; }
        String textBoxUsedG2_Text { get; set; }

        String textBoxSBASTracked_Text { get; set; }
        String textBoxSBASUsed_Text { get; set; }

        Boolean radioButtonMaster_Visible { get; set; }
        Boolean radioButtonSlave_Visible { get; set; }
        Boolean radioButtonMaster_Checked { get; set; }

        int tabPageSNRGalileo_Index { get; }
        int tabPageSNRGLONASS_Index { get; }
        int tabControlSNRBars_SelectedIndex { get; set; }
        /// <summary>
        /// TabControl.TabPageCollection belongs to one TabControl, so pages added or removed
        /// through it change that control's tabs directly.
        /// </summary>
        TabControl.TabPageCollection tabControlSNRBars_TabPages { get; }

        Boolean textBoxSBASTracked_Visible { get; set; }

        Boolean textBoxSBASUsed_Visible { get; set; }

        Boolean labelSBASTracked_Visible { get; set; }

        Boolean labelSBASUsed_Visible { get; set; }

        Boolean labelSBASSatsStatic_Visible { get; set; }

        SerialConnection SerialConnection { get; }

        VerticalProgressBarHeaderText[] vGPSProgressBars { get; }

        VerticalProgressBarHeaderText[] vGLONASSProgressBars { get; }
        
        Color BackgroundColor { get; }

        Rectangle panelSatellitePolarPlot_ClientRectangle { get; }

        void panelSatellitePolarPlot_Invalidate();
    }
}
