/*
 * Stores text-value pairs in DevExpress ComboBoxEdit items, so the list shows text while code
 * selects and reads the attached value. Items are CBValue objects, whose ToString supplies the
 * displayed text. SelectItem and GetSelectedValue skip anything else in the list.
 */
using System;
using DevExpress.XtraEditors;

namespace ValvaTo.Tools
{
    public class ComboBoxTools
    {
        public class CBValue
        {
            public string Text;
            public object Value;

            public CBValue(string text, object value)
            {
                this.Text = text;
                this.Value = value;
            }

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// Scans the items in order and selects the first one whose value equals the argument, with
        /// null matching a null value. Returns false and leaves the selection unchanged when
        /// nothing matches.
        /// </summary>
        public static bool SelectItem(ComboBoxEdit cb, object value)
        {
            for (int i = 0; i < cb.Properties.Items.Count; i++)
            {
                CBValue cBValue = cb.Properties.Items[i] as CBValue;
                if (cBValue != null)
                {
                    if ((value == null &&
                        cBValue.Value == null)
                        || (cBValue.Value != null &&
                            cBValue.Value.Equals(value)))
                    {
                        cb.SelectedIndex = i;
                        return true;
                    }
                }
            }
            return false;
        }

        public static void AddItem(ComboBoxEdit cb, string text, object value)
        {
            cb.Properties.Items.Add(new CBValue(text, value));
        }

        public static object GetSelectedValue(ComboBoxEdit cb)
        {
            // Returns null when nothing is selected, when the selected item is not a CBValue, and
            // when its value is itself null.
            CBValue cBValue = cb.SelectedItem as CBValue;
            if (cBValue != null)
            {
                return cBValue.Value;
            }
            return null;
        }
    }
}
