/*
 * Builds the cells of one row. Add overloads either wrap a plain text value in a read-only cell
 * that is not compared, or bind a cell to a property of an object; the shorter bound overloads
 * fill in defaults and forward to the fuller ones.
 */
using System.Collections.ObjectModel;
using System.Drawing;

namespace CustomControls
{
	public class CustomRowItemCollection : Collection<CustomRowItem>
	{
		
		public void Add(string text)
        {
            CustomRowItem newItem = new CustomRowItem();
            // Text is assigned while BindObject is still null, so the value lands in the cell's
            // own text field instead of going through reflection.
            newItem.MemberName = "";
            newItem.Text = text;
            newItem.BindObject = null;
            newItem.Editable = EditMode.ReadOnly;
            newItem.CompareItem = false;
            newItem.ComboBoxEditing = false;
            this.Items.Add(newItem);
        }

        public void Add(string text, Font rowFont)
		{
			CustomRowItem newItem = new CustomRowItem();
            newItem.MemberName = "";
            newItem.Text = text;
            newItem.BindObject = null;
            newItem.Editable = EditMode.ReadOnly;
            newItem.CompareItem = false;
            newItem.ComboBoxEditing = false;
            this.Items.Add(newItem);
		}

        /// <summary>
        /// ComboBoxItems stay null and ComboBoxEditing stays false on cells added here.
        /// </summary>
        public void Add(object BindingObject, string propertyName, CustomControls.EditMode EditModeType, bool compareItem)
        {
            CustomRowItem newItem = new CustomRowItem();
            newItem.BindObject = BindingObject;
            newItem.MemberName = propertyName;
            newItem.Editable = EditModeType;
            newItem.CompareItem = compareItem;
            this.Items.Add(newItem);
        }

        public void Add(object BindingObject, string propertyName, CustomControls.EditMode EditModeType)
        {
            // Bound cells without an explicit choice are compared.
            Add(BindingObject, propertyName, EditModeType, true);
        }

        public void Add(object BindingObject, string propertyName, CustomControls.EditMode EditModeType, string[] ComboBoxItems)
        {
            // Without an explicit choice, a combo box cell accepts only list values and is
            // compared.
            Add(BindingObject, propertyName, EditModeType, ComboBoxItems, true, true);
        }

        public void Add(object BindingObject, string propertyName, CustomControls.EditMode EditModeType, string[] ComboBoxItems, bool ComboBoxListOnly)
        {
            // Unlike the four-argument combo box overload, this one turns comparison off.
            Add(BindingObject, propertyName, EditModeType, ComboBoxItems, ComboBoxListOnly, false);
        }

        /// <summary>
        /// Leaves ComboBoxEditing at false.
        /// </summary>
        public void Add(object BindingObject, string propertyName, CustomControls.EditMode EditModeType, string[] ComboBoxItems, bool ComboBoxListOnly, bool compareItem)
        {
            CustomRowItem newItem = new CustomRowItem();
            newItem.BindObject = BindingObject;
            newItem.MemberName = propertyName;
            newItem.Editable = EditModeType;
            newItem.ComboBoxItems = ComboBoxItems;
            newItem.ComboBoxListOnly = ComboBoxListOnly;
            newItem.CompareItem = compareItem;
            this.Items.Add(newItem);
        }
    }
}
