/*
 * Holds an ordered list of column descriptors and offers shorthand Add overloads that build a
 * CustomColumn from loose values and append it. Fields an overload does not take keep their
 * defaults: Tag stays null and TextAlign stays Left.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace CustomControls
{
	public class CustomColumnCollection : Collection<CustomColumn>
	{
		
		/// <summary>
		/// Appends through Items, the wrapped list, so any InsertItem override is bypassed; the
		/// inherited Add(CustomColumn) is still available for a prebuilt column.
		/// </summary>
		public void Add(string name, string text, string tag, int width)
        {
            CustomColumn newColumn = new CustomColumn();
            newColumn.Name = name;
            newColumn.Text = text;
            newColumn.Width = width;
			newColumn.Tag = tag;
            this.Items.Add(newColumn);
        }
		
		public void Add(string name, string text, int width)
        {
            CustomColumn newColumn = new CustomColumn();
            newColumn.Name = name;
            newColumn.Text = text;
            newColumn.Width = width;
            this.Items.Add(newColumn);
        }

        public void Add(string name, string text, int width, HorizontalAlignment textAlign)
        {
            CustomColumn newColumn = new CustomColumn();
            newColumn.Name = name;
            newColumn.Text = text;
            newColumn.Width = width;
            newColumn.TextAlign = textAlign;
            this.Items.Add(newColumn);
        }
    }
}
