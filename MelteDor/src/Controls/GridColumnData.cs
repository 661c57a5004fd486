/*
 * Describes one DevExpress grid column as plain settings and then builds that column on a
 * GridView. The Set methods each change one group of settings and return the same instance, so
 * calls can be chained. AddToGrid reads the settings at the moment it is called, creates a new
 * column, and copies onto it the caption, width, field binding, edit permission, sorting,
 * alignment, editor, display format and summary. It finishes by setting the visible index and, if
 * requested, grouping by the column. Instances compare by VisibleIndex, and two instances with the
 * same Key compare as equal.
 */
using System;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.Data;

namespace MelteDor.Controls
{
    public class GridColumnData : IComparable<GridColumnData>
    {
        internal int VisibleIndex = 0;

        /// <summary>
        /// Returns 0 when both have the same Key, whatever their VisibleIndex; otherwise orders by
        /// VisibleIndex ascending, so 2 comes before 5. obj must not be null, because its Key is
        /// read directly.
        /// </summary>
        public int CompareTo(GridColumnData obj)
        {
            if (this.Key == obj.Key)
                return 0;
            return VisibleIndex.CompareTo(obj.VisibleIndex);
        }


        private object m_tag;

        public string Key;
        public string Caption;
        public int Width;
        public string Field;
        public bool Summary;
        public string FormatString = "";
        public string SummaryFormat;
        public IFormatProvider FormatInfo;
        public bool Editable;
        public RepositoryItem Ctrl;
        
        private GridColumn m_column;
        private ColumnSortMode m_sortMode = ColumnSortMode.Value;
        /// <summary>
        /// A value of -1 means AddToGrid applies no sort to the column; any value of 0 or more
        /// becomes the column's sort index.
        /// </summary>
        private int m_SortIndex = -1;
        public int SortIndex
        {
            get { return m_SortIndex; }
            set { m_SortIndex = value; }
        }

        private DevExpress.Utils.FormatType FormatType;
        private DevExpress.Utils.HorzAlignment Align;
        private DevExpress.Data.SummaryItemType SummaryType;
        private bool m_groupBy;
        public bool SortDesc;

        /// <summary>
        /// Key is copied from Field, so two columns bound to the same field compare as equal in
        /// CompareTo.
        /// </summary>
        public GridColumnData(object tag, string Caption, string Field, int Width, bool editable, RepositoryItem Ctrl, DevExpress.Utils.FormatType FormatType, string FormatString)
        {
            Key = Field;
            this.Caption = Caption;
            this.Width = Width;
            this.Field = Field;
            this.FormatType = FormatType;
            this.FormatString = FormatString;
            this.Editable = editable;
            this.Ctrl = Ctrl;
            m_tag = tag;
        }

        public GridColumnData SetFormat(DevExpress.Utils.FormatType FormatType, string FormatString)
        {
            this.FormatType = FormatType;
            this.FormatString = FormatString;
            return this;
        }

        /// <summary>
        /// A null or empty format turns the summary off; any other string turns it on and becomes
        /// the summary display format.
        /// </summary>
        public GridColumnData SetSummary(string format)
        {
            this.Summary = !String.IsNullOrEmpty(format);
            this.SummaryFormat = format;
            return this;
        }

        public GridColumnData SetAlign(DevExpress.Utils.HorzAlignment Align)
        {
            this.Align = Align;
            return this;
        }

        /// <summary>
        /// When Default is true, the sort index becomes 0 and the column sorts first; when false,
        /// any earlier sort index is kept.
        /// </summary>
        public GridColumnData SetSorting(ColumnSortMode SortMode, bool Default)
        {
            m_sortMode = SortMode;
            if (Default)
                this.m_SortIndex = 0;
            return this;
        }

        public GridColumnData SetSorting(ColumnSortMode SortMode)
        {
            return SetSorting(SortMode, false);
        }

        public GridColumnData SetGroupBy(bool groupBy)
        {
            m_groupBy = groupBy;
            return this;
        }

        /// <summary>
        /// Changes only the sort index and leaves the sort mode as it was.
        /// </summary>
        public GridColumnData SetSorting(bool Default)
        {
            if(Default)
                this.m_SortIndex = 0;
            return this;
        }

        public GridColumnData SetAsDefaultSorting()
        {
            return SetSorting(true);
        }

        /// <summary>
        /// Each call adds a new column and replaces the stored column reference, so settings
        /// changed afterwards do not reach a column that was already added.
        /// </summary>
        public void AddToGrid(GridView view)
        {
            m_column = view.Columns.Add();
            m_column.Tag = m_tag;
            
            m_column.SortMode = m_sortMode;
            m_column.OptionsColumn.AllowSort = DefaultBoolean.True;
            // SortDesc has an effect only when a sort index has been set.
            if (m_SortIndex >= 0)
            {
                m_column.SortIndex = m_SortIndex;
                m_column.SortOrder = SortDesc ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            }

            m_column.Caption = Caption;
            m_column.Width = Width;
            m_column.Visible = true;
            m_column.FieldName = Field;
            m_column.OptionsColumn.AllowEdit = Editable;
            m_column.UnboundType = DevExpress.Data.UnboundColumnType.Bound;

            // UseTextOptions is switched on only for a non-default alignment, so otherwise the
            // view's own cell alignment applies.
            if (Align != HorzAlignment.Default)
            {
                m_column.AppearanceCell.TextOptions.HAlignment = Align;
                m_column.AppearanceCell.Options.UseTextOptions = true;
            }

            if (Ctrl != null)
            {
                m_column.ColumnEdit = Ctrl;
            }
                        
            // A format is applied when there is a provider or a non-empty format string; in both
            // cases the format type ends up as Custom.
            if (FormatInfo != null || (FormatString != null && FormatString.Length > 0))
            {
                m_column.DisplayFormat.FormatString = this.FormatString;
                m_column.DisplayFormat.Format = FormatInfo;
                if (FormatInfo == null)
                    m_column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                else
                    m_column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            }

            // The summary format is applied only after SetSummary has turned the summary on.
            if (this.Summary)
            {
                m_column.SummaryItem.DisplayFormat = this.SummaryFormat;
                m_column.SummaryItem.SummaryType = this.SummaryType;
            }

            // The visible index is set after all other properties, and grouping is done last.
            m_column.VisibleIndex = this.VisibleIndex;
            if(m_groupBy)
                m_column.Group();
        }
    }
}
