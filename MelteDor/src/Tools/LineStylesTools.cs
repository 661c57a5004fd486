/*
 * Supplies the fixed list of line dash styles and loads it into DevExpress combo boxes. Each item
 * stores its DashStyle as an integer, and SelectValue matches against that integer, so callers
 * store and pass the plain number.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors;
using ValvaTo.Tools;
using DevExpress.XtraEditors.Repository;
using GeomStyles;

namespace MelteDor.Tools
{
    internal class LineStylesTools
    {
        #region Public / 

        public static void InitCombo(ComboBoxEdit cb)
        {
            foreach (LineStyleItem item in StyleItems)
            {
                cb.Properties.Items.Add(item);
            }

            // Preselects the first item, the solid style.
            cb.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills an editor template; unlike the other overload, it sets no selection.
        /// </summary>
        public static void InitCombo(RepositoryItemComboBox cb)
        {
            foreach (LineStyleItem item in StyleItems)
            {
                cb.Properties.Items.Add(item);
            }
        }

        /// <summary>
        /// When no item has that value, the current selection is left unchanged.
        /// </summary>
        public static void SelectValue(ComboBoxEdit cb, Int32 value)
        {
            foreach (LineStyleItem item in cb.Properties.Items)
            {
                if (item.DashStyle == value)
                {
                    cb.SelectedItem = item;
                    break;
                }
            }
        }

        #endregion

        public class LineStyleItem
        {
            #region Constructor / 

            public LineStyleItem(DashStyle dashStyle, string name)
            {
                this.DashStyle = (Int32)dashStyle;
                Name = name;
            }

            #endregion

            public Int32 DashStyle;
            public String Name;

            #region Public / 

            public override string ToString()
            {
                // The combo text shows the number and then the name, e.g. DashStyle.Dash appears
                // as 1 - followed by its resource text.
                return String.Format("{0} - {1}", DashStyle, Name);
            }

            #endregion
        }

        /// <summary>
        /// Shared by every combo, so the same item instances are added to each one.
        /// </summary>
        public static IList<LineStyleItem> StyleItems = new List<LineStyleItem>()
        {
            new LineStyleItem(DashStyle.Solid, ValvaTo.Properties.ResourceConstants.dashtyle_solid),
            new LineStyleItem(DashStyle.Dash, ValvaTo.Properties.ResourceConstants.dashtyle_dash),
            new LineStyleItem(DashStyle.Dot, ValvaTo.Properties.ResourceConstants.dashtyle_dot),
            new LineStyleItem(DashStyle.DashDot, ValvaTo.Properties.ResourceConstants.dashtyle_dashdot),
            new LineStyleItem(DashStyle.DashDotDot, ValvaTo.Properties.ResourceConstants.dashtyle_dashdotdot)
        };
    }
}
