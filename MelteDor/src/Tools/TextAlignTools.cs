/*
 * Supplies the nine text alignment choices and connects them to DevExpress combo boxes. Each item
 * holds its ETextAlignment value as an integer. SelectComboItem picks the item with a given number
 * and GetSelectedValue reads that number back, so a stored setting survives a round trip through
 * the combo.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using GeomStyles;
using GeomStyles.Enums;
using System.Drawing.Drawing2D;
using ValvaTo.Tools;

namespace MelteDor.Tools
{
    internal class TextAlignTools
    {
        #region Public / 

        public static void InitCombo(ComboBoxEdit cb)
        {
            foreach (TextAlignItem item in TextAlignmentItems)
            {
                cb.Properties.Items.Add(item);
            }

            // Preselects the first item, top left.
            cb.SelectedIndex = 0;
        }

        public static void SelectComboItem(ComboBoxEdit cb, Int32 value)
        {
            // Matches on the number only; with no match, the selection stays as it was.
            foreach (TextAlignItem item in cb.Properties.Items)
            {
                if (item.Align == value)
                {
                    cb.SelectedItem = item;
                    break;
                }
            }
        }       

        public static Int32 GetSelectedValue(ComboBoxEdit cb)
        {
            if (cb.SelectedItem is TextAlignItem)
            {
                return (cb.SelectedItem as TextAlignItem).Align;
            }

            // Returns 0 when nothing is selected or the selected object is not a TextAlignItem.
            return 0;
        }

        #region Inner class

        public class TextAlignItem
        {
            public Int32 Align;
            public string Name;

            public TextAlignItem(Int32 align, string name)
            {
                Align = align;
                Name = name;
            }

            public override string ToString()
            {
                // Shows only the name, because the pattern references argument {1} alone.
                return String.Format("{1}", Align, Name);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// List order is the order shown in the combo: left, right, then center within each row.
        /// The same item instances are shared by every combo that InitCombo fills.
        /// </summary>
        public static IList<TextAlignItem> TextAlignmentItems = new List<TextAlignItem>()
        {
            new TextAlignItem((Int32)ETextAlignment.TopLeft, ValvaTo.Properties.ResourceConstants.align_top_left),
            new TextAlignItem((Int32)ETextAlignment.TopRight, ValvaTo.Properties.ResourceConstants.align_top_right),
            new TextAlignItem((Int32)ETextAlignment.TopCenter, ValvaTo.Properties.ResourceConstants.align_top_center),

            new TextAlignItem((Int32)ETextAlignment.MiddleLeft, ValvaTo.Properties.ResourceConstants.align_middle_left),
            new TextAlignItem((Int32)ETextAlignment.MiddleRight, ValvaTo.Properties.ResourceConstants.align_middle_right),
            new TextAlignItem((Int32)ETextAlignment.MiddleCenter, ValvaTo.Properties.ResourceConstants.align_middle_center),

            new TextAlignItem((Int32)ETextAlignment.BottomLeft, ValvaTo.Properties.ResourceConstants.align_bottom_left),
            new TextAlignItem((Int32)ETextAlignment.BottomRight, ValvaTo.Properties.ResourceConstants.align_bottom_right),
            new TextAlignItem((Int32)ETextAlignment.BottomCenter, ValvaTo.Properties.ResourceConstants.align_bottom_center)
        };
    }
}
