/*
 * Describes one grid column: its key, header text, tag, pixel width and text alignment.
 */
using System.Windows.Forms;

namespace CustomControls
{
	public class CustomColumn
	{
        public string Name { get; set; }
        public string Text { get; set; }
        public string Tag { get; set; }
        public int Width { get; set; }
        public HorizontalAlignment TextAlign { get; set; }
	}
}
