using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// Panel whose background is never erased, so whatever is drawn over its area stays visible
    /// until painted over.
    /// </summary>
    public class CustomPanel : Panel
    {
        /// <summary>
        /// Nothing is filled here, so child controls or paint handlers must cover the whole client
        /// area.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        { 
            //Leave all the same dont even call the base event   
        }
    }
}
