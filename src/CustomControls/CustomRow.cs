/*
 * Describes one grid row: its key, tag, font, tooltip, a normal and a changed background color,
 * and its own list of cells. Every constructor starts with a white normal color, a moccasin
 * changed color and an empty tooltip.
 */
using System.Drawing;

namespace CustomControls
{
	public class CustomRow
	{
		/// <summary>
		/// Created once per row and never replaced, since Items has no setter; callers fill it in
		/// place.
		/// </summary>
		CustomRowItemCollection _rowItems = new CustomRowItemCollection();
        public string Name { get; set; }
		public string Tag { get; set; }
		public Color DefaultRowColor { get; set; }
        public Color ChangedRowColor { get; set; }
		public Font Font { get; set; }
		public string ToolTipText { get; set; }
		
		/// <summary>
		/// Get property for the _rowItems collection
		/// </summary>
        public CustomRowItemCollection Items
		{
			get 
			{
				return _rowItems;
			}
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public CustomRow()
		{
			DefaultRowColor = Color.White;
            ChangedRowColor = Color.Moccasin;
			ToolTipText = "";
		}

        public CustomRow(string name)
        {
            Name = name;
            DefaultRowColor = Color.White;
            ChangedRowColor = Color.Moccasin;
		    ToolTipText = "";
        }

        public CustomRow(string name, Font rowFont)
        {
            Name = name;
            DefaultRowColor = Color.White;
            ChangedRowColor = Color.Moccasin;
            Font = rowFont;
		    ToolTipText = "";
        }
	}
}
