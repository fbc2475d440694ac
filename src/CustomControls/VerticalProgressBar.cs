using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// The header-less sibling of VerticalProgressBarHeaderText: the same bars, drawn by the same
    /// code, filling the whole control.
    /// </summary>
    public class VerticalProgressBar : VerticalProgressBarHeaderText
    {
        public VerticalProgressBar()
        {
            Controls["panelHeaderText"].Visible = false;
            Controls["panelBars"].Dock = DockStyle.Fill;
        }
    }
}
