/*
 * Fills DevExpress combo boxes with the GDI+ line joins and line caps, and reads the chosen value
 * back. Each pick list is a static list of name and enum value pairs, stored as ints in
 * ComboBoxTools.CBValue items, which the select and read methods cast back to the enum. One wait
 * dialog is kept in a static field, so Show, Hide, Restore and Close all act on the same window
 * until Close clears it. Layer types are mapped to localized display names through a lazily
 * created singleton, and an event argument class carries a feature row.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using ValvaTo.Tools;

namespace MelteDor.Tools
{
    internal class LineJoinTools
    {
        #region Public / 

        /// <summary>
        /// Items are appended, not replaced, so index 0 is the first entry of StyleItems (Bevel)
        /// only when the combo starts empty.
        /// </summary>
        public static void InitCombo(ComboBoxEdit cb)
        {
            foreach (LineStyleItem item in StyleItems)
            {
                cb.Properties.Items.Add(new ComboBoxTools.CBValue(item.Name, item.DashStyle));
            }

            cb.SelectedIndex = 0;
        }

        /// <summary>
        /// When no item holds the value, the current selection stays as it was.
        /// </summary>
        public static void SelectValue(ComboBoxEdit cb, LineJoin cap)
        {
            for(int a = 0; a < cb.Properties.Items.Count; a++)
            {
                ComboBoxTools.CBValue cbVal = cb.Properties.Items[a] as ComboBoxTools.CBValue;

                // The item stores a boxed int, and unboxing it as LineJoin works because the
                // enum's underlying type is int.
                if ((LineJoin)cbVal.Value == cap)
                {
                    cb.SelectedIndex = a;
                    return;
                }
            }
        }

        /// <summary>
        /// SelectedItem is null when nothing is chosen (SelectedIndex -1), so the cast yields null
        /// and the default below is used.
        /// </summary>
        public static LineJoin GetValue(ComboBoxEdit cb)
        {
            ComboBoxTools.CBValue value = cb.SelectedItem as ComboBoxTools.CBValue;

            if (value != null)
            {
                return (LineJoin)value.Value;
            }
            else
            {
                return LineJoin.Round;
            }
        }

        #endregion

        /// <summary>
        /// Pairs an enum value, kept as its int, with the resource text the combo shows.
        /// </summary>
        private class LineStyleItem
        {
            #region Constructor / 

            public LineStyleItem(LineJoin dashStyle, string name)
            {
                // Kept as int, so the CBValue built in InitCombo boxes an int rather than the
                // enum.
                this.DashStyle = (int)dashStyle;
                this.Name = name;
            }

            #endregion


            public int DashStyle;
            public string Name;

            #region Public / 

            /// <summary>
            /// For Round, whose GDI+ value is 2, this gives "2 - " followed by the name.
            /// </summary>
            public override string ToString()
            {
                return string.Format("{0} - {1}", DashStyle, Name);
            }

            #endregion
        }

        /// <summary>
        /// The order here is the order in the combo; Bevel comes first, so a fresh combo shows
        /// Bevel, while GetValue falls back to Round when nothing is selected.
        /// </summary>
        private static IList<LineStyleItem> StyleItems = new List<LineStyleItem>()
        {
            new LineStyleItem(LineJoin.Bevel, ValvaTo.Properties.ResourceConstants.line_join_bevel),
            new LineStyleItem(LineJoin.Miter, ValvaTo.Properties.ResourceConstants.line_join_miter),
            new LineStyleItem(LineJoin.MiterClipped, ValvaTo.Properties.ResourceConstants.line_join_miter_clipped),
            new LineStyleItem(LineJoin.Round, ValvaTo.Properties.ResourceConstants.line_join_round)
        };
    }

    /// <summary>
    /// Same scheme as LineJoinTools, applied to the cap at a line's start or end.
    /// </summary>
    internal class LineCapTools
    {
        #region Public / 

        public static void InitCombo(ComboBoxEdit cb)
        {
            foreach (LineStyleItem item in StyleItems)
            {
                cb.Properties.Items.Add(new ComboBoxTools.CBValue(item.Name, item.DashStyle));
            }

            cb.SelectedIndex = 0;
        }

        public static void SelectValue(ComboBoxEdit cb, LineCap cap)
        {
            for (int a = 0; a < cb.Properties.Items.Count; a++)
            {
                ComboBoxTools.CBValue cbVal = cb.Properties.Items[a] as ComboBoxTools.CBValue;

                // The int unboxes as LineCap; anchor caps have GDI+ values from 16 up, e.g.
                // ArrowAnchor is 20.
                if ((LineCap)cbVal.Value == cap)
                {
                    cb.SelectedIndex = a;
                    return;
                }
            }
        }

        public static LineCap GetValue(ComboBoxEdit cb)
        {
            ComboBoxTools.CBValue value = cb.SelectedItem as ComboBoxTools.CBValue;

            if (value != null)
            {
                return (LineCap)value.Value;
            }
            else
            {
                // Returned when no item is selected.
                return LineCap.Round;
            }
        }
        #endregion

        private class LineStyleItem
        {
            #region Constructor / 

            public LineStyleItem(LineCap dashStyle, string name)
            {
                this.DashStyle = (int)dashStyle;
                this.Name = name;
            }
            #endregion


            public int DashStyle;
            public string Name;

            #region Public / 

            public override string ToString()
            {
                return string.Format("{0} - {1}", DashStyle, Name);
            }

            #endregion
        }

        /// <summary>
        /// Nine caps, listed alphabetically by enum name, so InitCombo selects ArrowAnchor.
        /// </summary>
        private static IList<LineStyleItem> StyleItems = new List<LineStyleItem>()
        {
            new LineStyleItem(LineCap.ArrowAnchor, ValvaTo.Properties.ResourceConstants.line_cap_arrow_anchor),
            new LineStyleItem(LineCap.DiamondAnchor, ValvaTo.Properties.ResourceConstants.line_cap_diamond_anchor),
            new LineStyleItem(LineCap.Flat, ValvaTo.Properties.ResourceConstants.line_cap_flat),
            new LineStyleItem(LineCap.NoAnchor, ValvaTo.Properties.ResourceConstants.line_cap_no_anchor),
            new LineStyleItem(LineCap.Round, ValvaTo.Properties.ResourceConstants.line_cap_round),
            new LineStyleItem(LineCap.RoundAnchor, ValvaTo.Properties.ResourceConstants.line_cap_round_anchor),
            new LineStyleItem(LineCap.Square, ValvaTo.Properties.ResourceConstants.line_cap_square),
            new LineStyleItem(LineCap.SquareAnchor, ValvaTo.Properties.ResourceConstants.line_cap_square_anchor),
            new LineStyleItem(LineCap.Triangle, ValvaTo.Properties.ResourceConstants.line_cap_triangle),
        };
    }

    internal class ImageComboBoxTools
    {
        #region Constructor / 

        public ImageComboBoxTools()
        { }
        #endregion
    }

    /// <summary>
    /// Wrapper pro DevEx DlgWait.
    /// </summary>
    public class DlgWaitWrapper
    {
        /// <summary>
        /// The one dialog shared by all callers; null means none is open.
        /// </summary>
        private static DevExpress.Utils.WaitDialogForm m_dlg;

        /// <summary>
        /// While a dialog exists, a second Show changes nothing, and its caption and text are not
        /// applied.
        /// </summary>
        public static void Show(string caption, string text)
        {
            if (m_dlg == null)
            {
                m_dlg = new DevExpress.Utils.WaitDialogForm(caption, text);
            }
        }

        /// <summary>
        /// Clearing the field after disposing lets the next Show build a new dialog.
        /// </summary>
        public static void Close()
        {
            if (m_dlg != null)
            {
                m_dlg.Close();
                m_dlg.Dispose();
                m_dlg = null;
            }
        }

        /// <summary>
        /// True whenever a dialog exists, even while Hide has made it invisible.
        /// </summary>
        public static bool Visible
        {
            get
            {
                return m_dlg != null;
            }
        }

        /// <summary>
        /// Keeps the instance so Restore can show the same dialog again.
        /// </summary>
        public static void Hide()
        {
            if (m_dlg != null)
            {
                m_dlg.Visible = false;
            }
        }

        public static void Restore()
        {
            if (m_dlg != null)
            {
                m_dlg.Visible = true;
                // Processes pending window messages so the dialog repaints at once, even while the
                // caller keeps the thread busy.
                Application.DoEvents();
            }
        }

    }


    #region Public Enums

    /// <summary>
    /// Popisné texty pro enumy
    /// </summary>
    public class Enums
    {
        #region Singleton / Instance

        private static Enums m_this;

        /// <summary>
        /// Created on first access; every caller then shares the instance.
        /// </summary>
        public static Enums This
        {
            get
            {
                if (m_this == null)
                {
                    m_this = new Enums();
                }
                return m_this;
            }
        }

        #endregion

        #region Constructor / 

        private Enums()
        { }

        #endregion

        #region Public / 

        /// <summary>
        /// Types with no case here come back as the enum's own name from ToString.
        /// </summary>
        public string GetString(GisRenderer.Layer.LayerType layerType)
        {
            switch (layerType)
            {
                case GisRenderer.Layer.LayerType.Line:
                    return Properties.ResourceTexts.layer_type_line;
                case GisRenderer.Layer.LayerType.Point:
                    return Properties.ResourceTexts.layer_type_point;
                case GisRenderer.Layer.LayerType.Polygon:
                    return Properties.ResourceTexts.layer_type_polygon;
                case GisRenderer.Layer.LayerType.Group:
                    return Properties.ResourceTexts.layer_type_group;
                case GisRenderer.Layer.LayerType.Raster:
                    return Properties.ResourceTexts.layer_type_raster;
                case GisRenderer.Layer.LayerType.MultilayeredFile:
                    return Properties.ResourceTexts.layer_type_file;
                case GisRenderer.Layer.LayerType.Mixed:
                    return Properties.ResourceTexts.layer_type_geometry;
                default:
                    return layerType.ToString();
            }
        }

        #endregion
    }

    #endregion

    /// <summary>
    /// Passes one feature row with an event; the row is set in the constructor and kept in a public
    /// field.
    /// </summary>
    public class FeatureEventArgs : System.EventArgs
    {
        #region Constructor / 

        public FeatureEventArgs(DataProvider.Features.IFeatureDataRow row)
        {
            Row = row;
        }
        #endregion

        public DataProvider.Features.IFeatureDataRow Row;
    }
}
