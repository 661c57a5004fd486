/*
 * Lists every attribute of a layer, provider columns first and then pseudo columns, in a read-only
 * grid showing name, alias, visibility and allowed values, and edits them through dialogs. Init
 * adds the grid columns, and RefreshDataList builds one RowData per attribute, creating an empty
 * ColumnValues entry on the layer for any attribute that lacks one. Toolbar buttons add pseudo
 * columns through FPseudoColumn and real columns through FColumnValueList. The grid's edit and
 * delete events change existing attributes, and every add or delete rebuilds the rows and raises
 * ColumnListChanged.
 */
using ValvaTo.Forms.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

using DataProvider.Features;
using DataProvider;
using DataProvider.Structure;
using ValvaTo.Tools;
using MelteDor.Properties;
using GisRenderer.Layer;
using GisRenderer;
using MelteDor.Project;
using MelteDor.Tools;
using Messages = MelteDor.Tools.Messages;

namespace MelteDor.Forms.Dlgs.Controls
{
    public partial class ColumnValuesCtrl : UserControl, IColumnListReceiver, IColumnListInvoker
    {
        #region ValueChanged Event
        public event EventHandler<EventArgs> ColumnListChanged;
        #endregion ValueChanged Event

        private ILayer m_layer;
        private Project.Project m_project;

        public ColumnValuesCtrl()
        {
            InitializeComponent();
            // The grid's own Add button is hidden; attributes are added only through the two
            // buttons created below, both of which use image index 1.
            greList.rbtnAdd.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

            DevExpress.XtraBars.BarButtonItem rbtnPseudoAttribute = new DevExpress.XtraBars.BarButtonItem();
            rbtnPseudoAttribute.ImageIndex = 1;
            rbtnPseudoAttribute.Caption = ResourceTexts.btn_add_pseudo_attribute;
            rbtnPseudoAttribute.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            rbtnPseudoAttribute.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(rbtnPseudoAttribute_ItemClick);
            greList.bar1.AddItem(rbtnPseudoAttribute);
            // The button for real columns exists only when ProgramCore reports the program as
            // editable; pseudo columns can be added either way.
            if(ProgramCore.This.IsEditable)
            {
                DevExpress.XtraBars.BarButtonItem rbtnAttribute = new DevExpress.XtraBars.BarButtonItem();
                rbtnAttribute.ImageIndex = 1;
                rbtnAttribute.Caption = ResourceTexts.btn_add_attribute;
                rbtnAttribute.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
	            rbtnAttribute.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(rbtnAttribute_ItemClick);
                greList.bar1.AddItem(rbtnAttribute);
            }
            greList.grdView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(grdView_CustomDrawCell);
        }

        /// <summary>
        /// Rows that wrap a pseudo column are drawn in italics to set them apart from provider
        /// columns.
        /// </summary>
        void grdView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            RowData rowData = greList.grdView.GetRow(e.RowHandle) as RowData;
            if (rowData != null && rowData.PseudoColumn != null)
            {
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Italic);
            }
        }

        /// <summary>
        /// Each call appends four more grid columns, and the layer must not be null because
        /// RefreshDataList reads it at once. Each FieldName binds to the RowData property of the
        /// same name.
        /// </summary>
        public void Init(Project.Project project, ILayer layer)
        {
            m_project = project;
            m_layer = layer;

            DevExpress.XtraGrid.Columns.GridColumn col = greList.grdView.Columns.Add();
            col.Caption = ResourceTexts.layer_common_col_name;
            col.FieldName = "ColumnName";
            col.Width = 80;
            col.Visible = true;
            col.OptionsColumn.AllowEdit = false;

            col = greList.grdView.Columns.Add();
            col.Caption = ResourceTexts.layer_common_col_alias;
            col.FieldName = "Alias";
            col.Width = 80;
            col.Visible = true;
            col.OptionsColumn.AllowEdit = false;

            col = greList.grdView.Columns.Add();
            col.Caption = ResourceTexts.layer_common_col_visible;
            col.FieldName = "Visible";
            col.Width = 80;
            col.Visible = true;
            col.OptionsColumn.AllowEdit = false;

            col = greList.grdView.Columns.Add();
            col.Caption = ResourceTexts.layer_common_col_allowed_values;
            col.FieldName = "Values";
            col.Width = 200;
            col.Visible = true;
            col.OptionsColumn.AllowEdit = false;
            RefreshDataList();
        }

        private void RefreshDataList()
        {
            IList<RowData> data = new List<RowData>();

            ColumnValues columnVals;
            RowData rowData;
            // Filling the grid changes the layer: CheckColumnValues registers an empty
            // ColumnValues for each attribute that had none, so every RowData gets a non-null
            // ColumnValues.
            foreach (IFeatureDataColumn col in m_layer.DataProvider.GetFeatureColumns())
            {
                columnVals = CheckColumnValues(col.ColumnName, col.DataType);
                
                rowData = new RowData(col, columnVals);
                data.Add(rowData);
            }

            ColumnValues pseudoColumnVals;
            RowData pseudoRowData;
            foreach (PseudoColumn col in m_layer.PseudoColumns)
            {
                pseudoColumnVals = CheckColumnValues(col.ColumnName, col.DataType);
                pseudoRowData = new RowData(col, pseudoColumnVals);
                data.Add(pseudoRowData);
            }
            // The grid gets a fresh list on each call rather than an update of the old one.
            greList.RefreshDataSource((System.Collections.IList)data);
        }

        /// <summary>
        /// Returns the layer's existing entry, or creates one typed with dataType and adds it to
        /// the layer under columnName.
        /// </summary>
        private ColumnValues CheckColumnValues(string columnName, Type dataType)
        {
            ColumnValues vals =m_layer.GetColumnValues(columnName);
            if (vals == null)
            {
                vals = new ColumnValues();
                vals.ColumnType = dataType;
                m_layer.AddColumnValues(columnName, vals);
            }
            return vals; 
        }

        #region IColumnListReceiver Members

        public void RefreshColumnList()
        {
            RefreshDataList();
        }

        #endregion

        /// <summary>
        /// One grid row for either a provider column or a pseudo column. Each public constructor
        /// sets one of DataColumn and PseudoColumn, and the name, length and type properties read
        /// whichever one is set.
        /// </summary>
        private class RowData
        {
            public ColumnValues ColumnValues
            {
                get;
                private set;
            }

            public IFeatureDataColumn DataColumn
            {
                get;
                private set;
            }

            public PseudoColumn PseudoColumn
            {
                get;
                private set;
            }

            private RowData(ColumnValues columnValues)
            {
                ColumnValues = columnValues;
                if (columnValues != null)
                {
                    // DefaultValue stays null when the values define no default.
                    object defVal = columnValues.GetDefaultValue();
                    if (defVal != null)
                        DefaultValue = defVal.ToString();
                    string al;
                    // Values joins one text per allowed value with "; ": the alias when aliases
                    // are in use and it is non-empty, otherwise the value's text, otherwise an
                    // empty string. For example, values 1 (alias Low) and 2 with aliases on give
                    // "Low; 2", while a null value followed by 3 gives "3", because the separator
                    // is added only after non-empty text.
                    foreach (ColumnValues.ColumnValue val in columnValues.Values)
                    {
                        al = "";
                        if (!String.IsNullOrEmpty(val.Alias) && columnValues.UseValueAliases)
                        {
                            al = val.Alias;
                        }
                        else if (val.Value != null)
                        {
                            al = val.Value.ToString();
                        }
                        Values = Values + (!string.IsNullOrEmpty(Values) ? "; " : "") + al;
                    }
                }
            }

            public RowData(IFeatureDataColumn column, ColumnValues columnValues)
                : this(columnValues)
            {
                DataColumn = column;
            }

            public RowData(PseudoColumn column, ColumnValues columnValues)
                : this(columnValues)
            {
                PseudoColumn = column;
                // For pseudo columns the expression replaces the value list built by the base
                // constructor, so the Values grid column shows the expression.
                Values = column.Expression;
            }

            /// <summary>
            /// Visible and Alias dereference ColumnValues, which every row built by RefreshDataList
            /// has.
            /// </summary>
            public bool Visible
            {
                get
                {
                    return ColumnValues.Visible;
                }
            }

            public string Alias
            {
                get
                {
                    return ColumnValues.Alias;
                }
            }

            public int MaxLength
            {
                get
                {
                    if (DataColumn == null)
                        return PseudoColumn.MaxLength;

                    return DataColumn.MaxLength;
                }
            }

            public string TypeDescription
            {
                get
                {
                    return ValvaTo.Tools.DataTypes.DataTypeToLocalString(DataColumn != null ? DataColumn.DataType : PseudoColumn.DataType);
                }
            }

            public string ColumnName
            {
                get
                {
                    if (DataColumn == null)
                        return PseudoColumn.ColumnName;

                    return DataColumn.ColumnName;
                }
            }

            public string DefaultValue
            {
                get;
                private set;
            }

            public string Values
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// FPseudoColumn starts with no column and no values; only an OK result rebuilds the rows
        /// and notifies listeners.
        /// </summary>
        private void rbtnPseudoAttribute_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using(FPseudoColumn frm = new FPseudoColumn())
            {
                frm.Init(m_project, m_layer, null, null);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {                   
                    RefreshColumnList();
                    if (ColumnListChanged != null)
                        ColumnListChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Adding a real column needs an editable layer; otherwise an error is shown. On OK the
        /// rows are rebuilt, a non-database layer is marked dirty and listeners are notified.
        /// </summary>
        private void rbtnAttribute_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(!m_layer.Editable)
            {
                Messages.ShowError(this, ResourceTexts.err_msg_3);
                return;
            }
            using (FColumnValueList frm = new FColumnValueList())
            {
                frm.Init(m_project, m_layer, null, null);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    RefreshColumnList();
                    SetDirtyLayer();
                    if (ColumnListChanged != null)
                        ColumnListChanged(this, new EventArgs());
                }
            }
        }

        #region GridList Events
        private void greList_AddObject(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the editor that matches the row's kind, passing the row's column and its
        /// ColumnValues object; ParentForm owns the dialog.
        /// </summary>
        private void greList_EditObject(object sender, GridEditable.DataEventArgs e)
        {
            RowData rowData = e.Data as RowData;
            if (rowData != null)
            {
                if (rowData.DataColumn != null)
                {
                    using (FColumnValueList frm = new FColumnValueList())
                    {
                        frm.Init(m_project, m_layer, rowData.DataColumn, rowData.ColumnValues);
                        if (frm.ShowDialog(ParentForm) == DialogResult.OK)
                        {
                            // If the layer no longer holds values for the column, the row's
                            // ColumnValues object is registered again before the rows are rebuilt.
                            if (m_layer.GetColumnValues(rowData.DataColumn.ColumnName) == null)
                            {
                                m_layer.AddColumnValues(rowData.DataColumn.ColumnName, rowData.ColumnValues);
                            }
                            RefreshDataList();
                        }
                    }
                }
                else if (rowData.PseudoColumn != null)
                {
                    using (FPseudoColumn frm = new FPseudoColumn())
                    {
                        frm.Init(m_project, m_layer, rowData.PseudoColumn, rowData.ColumnValues);
                        if (frm.ShowDialog(ParentForm) == DialogResult.OK)
                        {
                            // The layer's evaluators are reset after a pseudo column edit, since
                            // its expression may have changed; edits do not raise
                            // ColumnListChanged.
                            m_layer.ResetEvaluators();
                            RefreshDataList();
                        }
                    }
                }
            }
        }

        private void greList_DeleteObject(object sender, GridEditable.DataEventArgs e)
        {
            RowData rowData = e.Data as RowData;
            if (rowData != null)
            {
                if (rowData.DataColumn != null)
                {
                    // Removes a provider column through a structure change from that column to
                    // null on the editable provider, then rebuilds the rows, marks a non-database
                    // layer dirty and notifies listeners.
                    FactoryProviderDataStructures.ChangeStructure(this, m_layer.EditableDataProvider, new DataStructureChange(rowData.DataColumn as FeatureDataColumn, null));
                    RefreshDataList();
                    SetDirtyLayer();
                    if (ColumnListChanged != null)
                        ColumnListChanged(this, new EventArgs());
                }
                else if (rowData.PseudoColumn != null)
                {
                    // A pseudo column is removed from the layer's PseudoColumns list, and then the
                    // rows and listeners are updated.
                    m_layer.PseudoColumns.Remove(rowData.PseudoColumn);
                    RefreshDataList();
                    if (ColumnListChanged != null)
                        ColumnListChanged(this, new EventArgs());
                }
            }
        }

        #endregion GridList Events

        /// <summary>
        /// Database layers are never flagged here; other layers get Dirty set after a real column
        /// is added or deleted.
        /// </summary>
        private void SetDirtyLayer()
        {
            if (!m_layer.IsDbLayer)
                m_layer.Dirty = true;
        }
    }
}
