/*
 * Declares a set of form outcomes and the about view's surface: version and serial-number text
 * fields, two images, and the positions, visibility, fonts and colours of selected labels and
 * boxes. A presenter can fill it and rearrange rows without touching the controls.
 */
using System;
using System.Drawing;
using CommonCode;

namespace PM3
{
    /// <summary>
    /// None is value 0, so it is what an unset field of this type holds.
    /// </summary>
    public enum FormDialogResult
    {
        None,
        Close,
        Disconnect,
        ExitApplication
    }

    public interface IAboutControlView
    {
        event EventHandler ControlLoaded;
        event EventHandler ControlDisposed;
        event EventHandler buttonCloseClick;

        string labelPocketMaxVersionInfo_Text { get; set; }
        Image pictureBoxHemisphereLogo_Image { get; set; }
        Image pictureBoxPocketMaxBean_Image { get; set; }
        string textBoxApplication1_Text { get; set; }
        string textBoxApplication2_Text { get; set; }
        string textBoxBeaconEngine_Text { get; set; }
        string textBoxControlSoftware_Text { get; set; }
        string textBoxReceiverEngine_Text { get; set; }
        string textBoxReceiverSysver_Text { get; set; }
        string textBoxRxSubscriptions_Text { get; set; }
        string textBoxDSPVersion_Text { get; set; }
        string textBoxSerialNumber_Text { get; set; }
        /// <summary>
        /// Location and Visible pairs for the device, beacon, DSP and control-software rows allow
        /// those rows to be shown, hidden or moved; textBoxStartingPointY can only be read.
        /// </summary>
        Point labelDeviceVersion_Location { get; set; }
        Point labelBeaconEngine_Location { get; set; }
        Point labelDSPVersion_Location { get; set; }
        Point textBoxBeaconEngine_Location { get; set; }
        Point textBoxControlSoftware_Location { get; set; }
        Point textBoxDSPVersion_Location { get; set; }
        int textBoxStartingPointY { get; }
        bool labelDeviceVersion_Visible { get; set; }
        bool labelBeaconEngine_Visible { get; set; }
        bool labelDSPVersion_Visible { get; set; }
        bool textBoxBeaconEngine_Visible { get; set; }
        bool textBoxControlSoftware_Visible { get; set; }
        bool textBoxDSPVersion_Visible { get; set; }
        /// <summary>
        /// Font and back-colour setters for the two application rows allow them to be styled apart
        /// from the other rows.
        /// </summary>
        Font labelApplication1_Font { get; set; }
        Font labelApplication2_Font { get; set; }
        Font textBoxApplication1_Font { get; set; }
        Font textBoxApplication2_Font { get; set; }
        Color textBoxApplication1_BackColor { get; set; }
        Color textBoxApplication2_BackColor { get; set; }
    }
}
