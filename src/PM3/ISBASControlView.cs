/*
 * Describes a view with three channel groups and a plot panel. Each channel group has a selection
 * combo box, text boxes for a value and its Az, Ele and Lon fields, a BER label and a vertical
 * progress bar. The plot panel has a five-label X scale and left and right buttons. Paint and
 * mouse events of that panel reach whoever holds the interface, which can also invalidate the
 * panel and read its client area. Only channel three has Visible properties, so that group is the
 * only one this interface can hide.
 */
using CommonCode;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PM3
{    
    // View Interface
    public interface ISBASControlView
    {
        SerialConnection SerialConnection { get; }
        
        // Event Handlers
        event PaintEventHandler panelBERErrorPlotPaint;

        /// <summary>
        /// Down and up are the plot panel's only mouse events here, so code using this interface
        /// sees press and release positions but no movement between them.
        /// </summary>
        event MouseEventHandler panelBERErrorPlotMouseDown;

        event MouseEventHandler panelBERErrorPlotMouseUp;
        
        event EventHandler ControlLoaded;
        event EventHandler ControlDisposed;
        event EventHandler buttonCloseClick;
        event EventHandler buttonXLeftClick;
        event EventHandler buttonXRightClick;

        event EventHandler comboBoxSBASPRN1SelectedIndexChanged;
        event EventHandler comboBoxSBASPRN2SelectedIndexChanged;
        event EventHandler comboBoxSBASPRN3SelectedIndexChanged;
        /// <summary>
        /// Radio buttons sharing a container uncheck each other automatically and each raises its
        /// own CheckedChanged, so one switch between auto and manual can fire both of these events.
        /// </summary>
        event EventHandler radioButtonSBASAutoModeCheckedChanged;
        event EventHandler radioButtonSBASPRNManualCheckedChanged;
        
        String labelPlotScaleX1_Text { get; set; }
        String labelPlotScaleX2_Text { get; set; }
        String labelPlotScaleX3_Text { get; set; }
        String labelPlotScaleX4_Text { get; set; }
        String labelPlotScaleX5_Text { get; set; }
        Boolean comboBoxSBASPRN1_Enabled { get; set; }
        Boolean comboBoxSBASPRN2_Enabled { get; set; }
        Boolean comboBoxSBASPRN3_Enabled { get; set; }
        Boolean textBoxPRN1_ReadOnly { get; set; }
        Boolean textBoxPRN2_ReadOnly { get; set; }
        Boolean textBoxPRN3_ReadOnly { get; set; }
        String comboBoxSBASPRN1_Text { get; set; }
        String comboBoxSBASPRN2_Text { get; set; }
        String comboBoxSBASPRN3_Text { get; set; }
        Boolean labelChannel3PRN_Visible { get; set; }
        Boolean comboBoxSBASPRN3_Visible { get; set; }
        Boolean textBoxPRN3_Az_Visible { get; set; }
        Boolean textBoxPRN3_Ele_Visible { get; set; }
        Boolean textBoxPRN3_Lon_Visible { get; set; }
        Boolean labelPRN3_BER_Visible { get; set; }
        Boolean verticalProgressBar3_Visible { get; set; }
        Boolean textBoxPRN3_Visible { get; set; }
        Boolean radioButtonSBASAutoMode_Checked { get; set; }
        Boolean radioButtonSBASPRNManual_Checked { get; set; }
        String labelPRN1_BER_Text { get; set; }
        String labelPRN2_BER_Text { get; set; }
        String labelPRN3_BER_Text { get; set; }
        String textBoxPRN1_Text { get; set; }
        String textBoxPRN1_Az_Text { get; set; }
        String textBoxPRN1_Ele_Text { get; set; }
        String textBoxPRN1_Lon_Text { get; set; }
        String textBoxPRN2_Text { get; set; }
        String textBoxPRN2_Az_Text { get; set; }
        String textBoxPRN2_Ele_Text { get; set; }
        String textBoxPRN2_Lon_Text { get; set; }
        String textBoxPRN3_Text { get; set; }
        String textBoxPRN3_Az_Text { get; set; }
        String textBoxPRN3_Ele_Text { get; set; }
        String textBoxPRN3_Lon_Text { get; set; }
        int verticalProgressBar1_Value1 { get; set; }
        int verticalProgressBar2_Value1 { get; set; }
        int verticalProgressBar3_Value1 { get; set; }
        Color BackColor { get; set; }
                       
        /// <summary>
        /// Rectangle is a struct, so callers get a copy, and changing it does not move or resize
        /// the panel.
        /// </summary>
        Rectangle panelBERErrorPlot_ClientRectangle { get; }

        // Methods
        void panelBERErrorPlot_Invalidate();
    }
}
