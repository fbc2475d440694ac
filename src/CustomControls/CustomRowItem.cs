/*
 * Represents one cell whose text is either kept locally or read and written live through
 * reflection on a named property of a bound object, together with settings for how the cell may be
 * edited and which combo box choices it offers.
 */
using System.Data;

namespace CustomControls
{
	public class CustomRowItem
    {
        /// <summary>
        /// Starts empty so an unbound cell reads as an empty string rather than null.
        /// </summary>
        private string _text = "";
        private object src;
        private string[] _comboboxItems;
        public object BindObject 
        {
            get 
            {                
                return src;
            }
            set 
            {
                src = value;
            }
        }
        public bool CompareItem { get; set; }
        public string MemberName { get; set; }
        public EditMode Editable { get; set; }
        public bool ComboBoxListOnly { get; set; }
        public string[] ComboBoxItems 
        {
            get 
            {
                return _comboboxItems;
            }
            set 
            {
                _comboboxItems = value;
            }
        }
        public bool ComboBoxEditing {get; set;}
        public string Tag { get; set; }
        /// <summary>
        /// Nothing is cached: each read of a bound cell goes back to the object, so changes made
        /// elsewhere show on the next read.
        /// </summary>
        public string Text 
        {
            get 
            {
                // Binding applies only with both an object and a nonempty MemberName. A null
                // MemberName still counts as bound, and an unknown name throws here; a null property
                // value reads as empty text.
                if (src != null && MemberName != "")
                {
                    System.Reflection.PropertyInfo pInfo = src.GetType().GetProperty(MemberName);
                    return System.Convert.ToString(pInfo.GetValue(src, null));
                }
                else
                    return _text;
            }
            set 
            {
                if (src != null && MemberName != "")
                {
                    System.Reflection.PropertyInfo pInfo = src.GetType().GetProperty(MemberName);
                    // SetValue does not convert types, so the bound property must accept a string;
                    // a property of any other type throws here.
                    pInfo.SetValue(src, value, null);
                }
                else
                    _text = value;
            }
        }
    }
}
