using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace CustomControls
{
	/// <summary>
	/// Each Add overload builds a row with the given name and colour defaults and appends it. Items
	/// are added without a duplicate check.
	/// </summary>
	public class CustomRowCollection : Collection<CustomRow>
	{
		
		/// <summary>
		/// This creates a new Row with the given name and a white row color. 
		/// </summary>
		/// <param name="name">String that holds the name of the row.</param>
		public void Add(string name)
        {
            CustomRow newRow = new CustomRow();
            newRow.Name = name;
            newRow.DefaultRowColor = Color.White;
            this.Items.Add(newRow);
        }
		
		public void Add(string name, Font font)
        {
            CustomRow newRow = new CustomRow();
            newRow.Name = name;
            newRow.DefaultRowColor = Color.White;
            newRow.Font = font;
            this.Items.Add(newRow);
        }
        /// <summary>
        /// This overload sets both the normal and the changed colour. The other overloads keep
        /// Moccasin as the changed colour.
        /// </summary>
        public void Add(string name, Color rowColor, Color changedColor)
        {
            CustomRow newRow = new CustomRow();
            newRow.Name = name;
            newRow.DefaultRowColor = rowColor;
            newRow.ChangedRowColor = changedColor;
            this.Items.Add(newRow);
        }
    }
}
