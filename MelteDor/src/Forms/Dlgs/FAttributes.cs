/*
 * Shows one feature's attributes in a vertical grid and writes each committed cell edit straight
 * into that feature. Init stores the project, layer and feature, then InitAttributes rebuilds the
 * grid's rows: a UID row for non-DB layers, one row per visible table column, then the layer's
 * pseudo-columns. Each time a cell editor is about to open, vgrdProperties_ShowingEditor picks one
 * of the shared editors by value list, type, hot-link or color flag. A committed value goes
 * through vgrdProperties_CellValueChanged to UpdateValue, which unwraps combo items and colors
 * before calling SetColumnValue. On OK, BtnOkClicked only updates the layer's
 * ShowAttrDialogAfterAdd flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GisRenderer.Layer;
using DataProvider;
using DataProvider.Features;
using VectorData.Geometry;

namespace MelteDor.Forms.Dlgs
{
    /// <summary>
    /// Dialog that lists one feature's attributes in a vertical grid and writes each committed cell
    /// edit straight back to the feature.
    /// </summary>
    public class FAttributes : ValvaTo.Forms.FDlgOkCancel
    {
        /// <summary>
        /// Answers every column question: visibility, alias, value list, color and hot-link flags,
        /// and editability. The grid handlers read it, so it must be set before the dialog is
        /// shown.
        /// </summary>
        private GisRenderer.Layer.ILayer m_layer;
        /// <summary>
        /// UpdateValue writes edits into this object directly, so the caller's feature changes as
        /// cells are committed.
        /// </summary>
        private DataProvider.Features.IFeatureDataRow m_feature;
        /// <summary>
        /// Used only to set up the shared combo box in vgrdProperties_ShowingEditor.
        /// </summary>
        private MelteDor.Project.Project m_project;

        /// <summary>
        /// Designer container, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraVerticalGrid.VGridControl vgrdProperties;
        /// <summary>
        /// Given to rows two levels below a line-string-tagged row. UpdateValue does not write
        /// those rows back.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rspCoordinatesEdit;
        /// <summary>
        /// InitializeComponent sets StoreColorAsInteger on this editor. UpdateValue also turns any
        /// Color value it receives into an ARGB integer.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit1;
        /// <summary>
        /// This editor and the others below are single shared instances. Settings such as MaxLength
        /// or combo items are reassigned each time an editor opens, so they hold the last column's
        /// values.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repItemFloatEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repItemDecimalEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repItemComboBox;
        /// <summary>
        /// The parent of every attribute row. UpdateValue compares a row's ParentRow to it to
        /// decide whether to write the value back.
        /// </summary>
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow vgridRowAttributes;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        /// <summary>
        /// Its Checked state is read only in BtnOkClicked, and only while it is visible.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chbDoNotShow;

        public FAttributes()
        {
            // Creates the controls and wires both grid handlers. The layer and feature stay null
            // until Init.
            InitializeComponent();
        }

        /// <summary>
        /// Null until Init runs. InitAttributes and AddAttribute use it without a null check, but
        /// vgrdProperties_ShowingEditor does check it.
        /// </summary>
        private GisRenderer.Layer.ILayer Layer
        {
            get
            {
                return m_layer;
            }
        }
		
		/// <summary>
		/// Call before showing. The layer must be non-null whenever the feature is, because
		/// building the rows queries it.
		/// </summary>
		public void Init(MelteDor.Project.Project project, GisRenderer.Layer.ILayer layer, DataProvider.Features.IFeatureDataRow feature, bool isNew, bool editable)
		{
		    // The fields are assigned before InitAttributes because the row builders read Layer
		    // and the handlers read m_feature.
		    m_project = project;
		    m_layer = layer;
		    m_feature = feature;
            chbDoNotShow.Visible = isNew;
		    // The editable flag only sets each row's ReadOnly. Opening an editor also depends on
		    // Layer.Editable.
		    InitAttributes(m_feature, editable);				
		}
        
        /// <summary>
        /// Nothing is saved here, because cell edits were already applied to the feature when they
        /// were committed.
        /// </summary>
        protected override void BtnOkClicked()
        {
            // Checked means "do not show", so the flag is inverted. This runs only on OK, and
            // only when the box is visible and a layer is set.
            if (m_layer != null && chbDoNotShow.Visible)
            {
                m_layer.ShowAttrDialogAfterAdd = !chbDoNotShow.Checked;
            }
        }
        
        #region Attributes

        /// <summary>
        /// Rows are added in this order: UID, then table columns in index order, then
        /// pseudo-columns.
        /// </summary>
        private void InitAttributes(DataProvider.Features.IFeatureDataRow feature, bool editable)
        {
            // Clearing first keeps a repeated Init from stacking duplicate rows. A null feature
            // leaves the category empty.
            vgridRowAttributes.ChildRows.Clear();

            if (feature == null)
            {
                return;
            }
            // Non-DB layers get a read-only UID row. It has no Tag, so UpdateValue ignores it.
            if (!Layer.IsDbLayer)
            {
                DevExpress.XtraVerticalGrid.Rows.EditorRow row = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
                row.Properties.Caption = "UID";
                row.Properties.Value = feature.Id;
                row.Properties.ReadOnly = true;

                // The "d" format shows the id as plain digits, so 1234 shows as "1234" with no
                // group separators.
                row.Properties.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
                row.Properties.Format.FormatString = "d";

                vgridRowAttributes.ChildRows.Add(row);
            }
            for (int i = 0; i < feature.Table.Columns.Count; i++)
            {
                DataProvider.Features.FeatureDataColumn column = feature.Table.Columns[i];
                AddAttribute(column, feature, editable);
            }
            // Pseudo-columns are always read-only, whatever the caller passed as editable.
            foreach (DataProvider.Features.IFeatureDataColumn column in Layer.PseudoColumns)
            {
                AddAttribute(column, feature, false);
            }
        }

        /// <summary>
        /// Builds one row for a column. The Tag is typed IFeatureDataColumn here, but the editor
        /// choice and the write-back cast it to FeatureDataColumn, so a column of any other type
        /// gets neither.
        /// </summary>
        private void AddAttribute(DataProvider.Features.IFeatureDataColumn column, DataProvider.Features.IFeatureDataRow feature, bool editable)
        {
            // Hidden columns get no row at all, so they can be neither seen nor edited here.
            if (Layer.IsColumnVisible(column.ColumnName))
            {
                // This may be null. Both uses below check it.
                GisRenderer.Layer.ColumnValues colValues = Layer.GetColumnValues(column.ColumnName);
                string alias = Layer.GetColumnAlias(column.ColumnName);

                DevExpress.XtraVerticalGrid.Rows.EditorRow row = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
                row.Properties.ReadOnly = !editable;
                row.Properties.Caption = alias;
                // The Tag carries the column. Both the editor choice and the write-back find the
                // column through it.
                row.Tag = column;

                // The value is read through the layer rather than the feature, so pseudo-columns
                // can resolve their values too.
                object value = Layer.GetColumnValue(feature, column.ColumnName);
                
                // DBNull and null both leave the cell empty.
                if (value != System.DBNull.Value && value != null)
                {
                    if (colValues != null && colValues.UseValueAliases)
                    {
                        // With value aliases the cell shows the alias, not the stored value.
                        row.Properties.Value = colValues.GetValueAlias(value);
                    }
                    else
                    {
                        try
                        {
                            // If the value cannot be converted to the column type, the cell stays
                            // empty and no error is reported.
                            row.Properties.Value = Convert.ChangeType(value, column.DataType);
                        }
                        catch
                        { }
                    }
                }
                // The color editor is set when the row is built so an integer color column is
                // drawn as a color before any editing starts.
                if (column.DataType == typeof(System.Int64) ||
                   column.DataType == typeof(Int32))
                {
                    // Only Int32 and Int64 color columns get the color editor when the row is
                    // built. Byte and Int16 color columns get it only when an editor opens.
                    if(Layer.IsColorColumn(column.ColumnName))
                    {
                        row.Properties.RowEdit = repositoryItemColorEdit1;
                    }
                }

                vgridRowAttributes.ChildRows.Add(row);
            }
        }

        /// <summary>
        /// Because RowEdit is assigned to the focused row, the chosen editor stays on that row for
        /// later display as well.
        /// </summary>
        private void vgrdProperties_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This cancels editing on every row when the layer is not editable, even if Init was
            // told the rows are editable.
            if (Layer == null || !Layer.Editable)
            {
                e.Cancel = true;
                return;
            }
            // The focused row is the one whose editor is about to open.
            DevExpress.XtraVerticalGrid.Rows.BaseRow row = vgrdProperties.FocusedRow;

            if (row.Tag is DataProvider.Features.FeatureDataColumn)
            {
                DataProvider.Features.FeatureDataColumn column = row.Tag as DataProvider.Features.FeatureDataColumn;

                GisRenderer.Layer.ColumnValues colValues = Layer.GetColumnValues(column.ColumnName);                

                // A non-empty value list wins over the type-based editors below, so a numeric or
                // string column with values becomes a combo box.
                if (colValues != null && colValues.Values.Count > 0)
                {
                    // The shared combo box is refilled with this column's values on every open.
                    ValvaTo.Tools.DataTypes.InitRepositoryItemComboBox(m_project, repItemComboBox, column, colValues);
                    row.Properties.RowEdit = repItemComboBox;
                }
                else if (column.DataType == typeof(System.String))
                {
                    if (Layer.IsHotLinkColumn(column.ColumnName))
                    {
                        // The shared editor is re-limited to this column's MaxLength each time an
                        // editor opens.
                        repositoryItemButtonEdit1.MaxLength = column.MaxLength;
                        row.Properties.RowEdit = repositoryItemButtonEdit1;
                    }
                    else
                    {
                        repositoryItemTextEdit1.MaxLength = column.MaxLength;
                        row.Properties.RowEdit = repositoryItemTextEdit1;
                    }
                }
                else if (column.DataType == typeof(System.Single) ||
                    column.DataType == typeof(System.Double) ||
                    column.DataType == typeof(float))
                {
                    // Single and float are the same type, so this branch covers two types.
                    row.Properties.RowEdit = repItemFloatEdit;
                }
                else if (column.DataType == typeof(System.Byte) ||
                    column.DataType == typeof(System.Int16) ||
                    column.DataType == typeof(Int32) ||
                    column.DataType == typeof(System.Int64))
                {
                    if(Layer.IsColorColumn(column.ColumnName))
                    {
                        row.Properties.RowEdit = repositoryItemColorEdit1;
                    }
                    else
                    {
                        // Integer types use the spin editor set up with IsFloatValue false in
                        // InitializeComponent.
                        row.Properties.RowEdit = repItemDecimalEdit;
                    }
                }
            }
            else if (row.ParentRow != null && row.ParentRow.ParentRow != null &&
                row.ParentRow.ParentRow.Tag is XLineString)
            {
                // These rows sit two levels below the attributes category, so UpdateValue never
                // writes their values to the feature.
                row.Properties.RowEdit = rspCoordinatesEdit;
            }
        }

        /// <summary>
        /// A value is written only when the row sits directly under the category, a feature is set,
        /// and the Tag is a FeatureDataColumn. The UID row has no Tag and is skipped.
        /// </summary>
        private void UpdateValue(DevExpress.XtraVerticalGrid.Rows.BaseRow row, object value)
        {
            // Only direct children of the attributes category are written back.
            if (row.ParentRow == vgridRowAttributes)
            {
                if (m_feature != null)
                {
                    DataProvider.Features.FeatureDataColumn column = row.Tag as DataProvider.Features.FeatureDataColumn;

                    if (column != null)
                    {
                        #region ComboBox
                        // The row shows the item's text while the feature receives the item's
                        // underlying value.
                        if (value is ValvaTo.Tools.DataTypes.CbItemValue)
                        {
                            row.Properties.Value = (value as ValvaTo.Tools.DataTypes.CbItemValue).Text;
                            value = (value as ValvaTo.Tools.DataTypes.CbItemValue).Value;
                        }
                        #endregion

                        // A Color is stored as its ARGB integer. For example, opaque red becomes
                        // -65536 (0xFFFF0000).
                        if (value is System.Drawing.Color)
                        {
                            m_feature.SetColumnValue(column.ColumnName, ((System.Drawing.Color)value).ToArgb());
                        }
                        else
                        {
                            // All other values are passed on as the editor produced them, with no
                            // conversion to column.DataType.
                            m_feature.SetColumnValue(column.ColumnName, value);
                        }
                    }
                }
            }
        }

        private void vgrdProperties_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            // The feature changes as soon as a cell value is committed. Cancel does not undo it.
            UpdateValue(e.Row, e.Value);
        }

        #endregion

        /// <summary>
        /// Disposes the designer container before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Applies layout, captions and editor masks from the form's resources. It also registers
        /// the seven repository items with the grid, adds the attributes category row, and attaches
        /// CellValueChanged and ShowingEditor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FAttributes));
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.vgrdProperties = new DevExpress.XtraVerticalGrid.VGridControl();
            this.rspCoordinatesEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemColorEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repItemFloatEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repItemDecimalEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.vgridRowAttributes = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.chbDoNotShow = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vgrdProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rspCoordinatesEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemFloatEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemDecimalEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbDoNotShow.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AccessibleDescription = null;
            this.tableLayoutPanel3.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.BackgroundImage = null;
            this.tableLayoutPanel3.Controls.Add(this.vgrdProperties, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.chbDoNotShow, 0, 1);
            this.tableLayoutPanel3.Font = null;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // vgrdProperties
            // 
            this.vgrdProperties.AccessibleDescription = null;
            this.vgrdProperties.AccessibleName = null;
            resources.ApplyResources(this.vgrdProperties, "vgrdProperties");
            this.vgrdProperties.Appearance.DisabledRecordValue.ForeColor = System.Drawing.Color.Black;
            this.vgrdProperties.Appearance.DisabledRecordValue.Options.UseForeColor = true;
            this.vgrdProperties.Appearance.DisabledRow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.vgrdProperties.Appearance.DisabledRow.Options.UseForeColor = true;
            this.vgrdProperties.Appearance.ReadOnlyRecordValue.ForeColor = System.Drawing.Color.Black;
            this.vgrdProperties.Appearance.ReadOnlyRecordValue.Options.UseForeColor = true;
            this.vgrdProperties.Appearance.ReadOnlyRow.ForeColor = System.Drawing.Color.Black;
            this.vgrdProperties.Appearance.ReadOnlyRow.Options.UseForeColor = true;
            this.vgrdProperties.BackgroundImage = null;
            this.vgrdProperties.Font = null;
            this.vgrdProperties.ImageList = null;
            this.vgrdProperties.Name = "vgrdProperties";
            this.vgrdProperties.OptionsView.ShowButtons = false;
            this.vgrdProperties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rspCoordinatesEdit,
            this.repositoryItemColorEdit1,
            this.repositoryItemButtonEdit1,
            this.repItemFloatEdit,
            this.repItemDecimalEdit,
            this.repItemComboBox,
            this.repositoryItemTextEdit1});
            this.vgrdProperties.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.vgridRowAttributes});
            this.vgrdProperties.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.vgrdProperties_CellValueChanged);
            this.vgrdProperties.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.vgrdProperties_ShowingEditor);
            // 
            // rspCoordinatesEdit
            // 
            this.rspCoordinatesEdit.AccessibleDescription = null;
            this.rspCoordinatesEdit.AccessibleName = null;
            resources.ApplyResources(this.rspCoordinatesEdit, "rspCoordinatesEdit");
            this.rspCoordinatesEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rspCoordinatesEdit.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("rspCoordinatesEdit.Mask.AutoComplete")));
            this.rspCoordinatesEdit.Mask.BeepOnError = ((bool)(resources.GetObject("rspCoordinatesEdit.Mask.BeepOnError")));
            this.rspCoordinatesEdit.Mask.EditMask = resources.GetString("rspCoordinatesEdit.Mask.EditMask");
            this.rspCoordinatesEdit.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("rspCoordinatesEdit.Mask.IgnoreMaskBlank")));
            this.rspCoordinatesEdit.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("rspCoordinatesEdit.Mask.MaskType")));
            this.rspCoordinatesEdit.Mask.PlaceHolder = ((char)(resources.GetObject("rspCoordinatesEdit.Mask.PlaceHolder")));
            this.rspCoordinatesEdit.Mask.SaveLiteral = ((bool)(resources.GetObject("rspCoordinatesEdit.Mask.SaveLiteral")));
            this.rspCoordinatesEdit.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("rspCoordinatesEdit.Mask.ShowPlaceHolders")));
            this.rspCoordinatesEdit.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("rspCoordinatesEdit.Mask.UseMaskAsDisplayFormat")));
            this.rspCoordinatesEdit.Name = "rspCoordinatesEdit";
            // 
            // repositoryItemColorEdit1
            // 
            this.repositoryItemColorEdit1.AccessibleDescription = null;
            this.repositoryItemColorEdit1.AccessibleName = null;
            resources.ApplyResources(this.repositoryItemColorEdit1, "repositoryItemColorEdit1");
            this.repositoryItemColorEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemColorEdit1.Buttons"))))});
            this.repositoryItemColorEdit1.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemColorEdit1.Mask.AutoComplete")));
            this.repositoryItemColorEdit1.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemColorEdit1.Mask.BeepOnError")));
            this.repositoryItemColorEdit1.Mask.EditMask = resources.GetString("repositoryItemColorEdit1.Mask.EditMask");
            this.repositoryItemColorEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemColorEdit1.Mask.IgnoreMaskBlank")));
            this.repositoryItemColorEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemColorEdit1.Mask.MaskType")));
            this.repositoryItemColorEdit1.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemColorEdit1.Mask.PlaceHolder")));
            this.repositoryItemColorEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemColorEdit1.Mask.SaveLiteral")));
            this.repositoryItemColorEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemColorEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemColorEdit1.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemColorEdit1.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemColorEdit1.Name = "repositoryItemColorEdit1";
            this.repositoryItemColorEdit1.StoreColorAsInteger = true;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AccessibleDescription = null;
            this.repositoryItemButtonEdit1.AccessibleName = null;
            resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemButtonEdit1.Mask.AutoComplete")));
            this.repositoryItemButtonEdit1.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemButtonEdit1.Mask.BeepOnError")));
            this.repositoryItemButtonEdit1.Mask.EditMask = resources.GetString("repositoryItemButtonEdit1.Mask.EditMask");
            this.repositoryItemButtonEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemButtonEdit1.Mask.IgnoreMaskBlank")));
            this.repositoryItemButtonEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemButtonEdit1.Mask.MaskType")));
            this.repositoryItemButtonEdit1.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemButtonEdit1.Mask.PlaceHolder")));
            this.repositoryItemButtonEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemButtonEdit1.Mask.SaveLiteral")));
            this.repositoryItemButtonEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemButtonEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemButtonEdit1.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemButtonEdit1.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // repItemFloatEdit
            // 
            this.repItemFloatEdit.AccessibleDescription = null;
            this.repItemFloatEdit.AccessibleName = null;
            resources.ApplyResources(this.repItemFloatEdit, "repItemFloatEdit");
            this.repItemFloatEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repItemFloatEdit.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repItemFloatEdit.Mask.AutoComplete")));
            this.repItemFloatEdit.Mask.BeepOnError = ((bool)(resources.GetObject("repItemFloatEdit.Mask.BeepOnError")));
            this.repItemFloatEdit.Mask.EditMask = resources.GetString("repItemFloatEdit.Mask.EditMask");
            this.repItemFloatEdit.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repItemFloatEdit.Mask.IgnoreMaskBlank")));
            this.repItemFloatEdit.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repItemFloatEdit.Mask.MaskType")));
            this.repItemFloatEdit.Mask.PlaceHolder = ((char)(resources.GetObject("repItemFloatEdit.Mask.PlaceHolder")));
            this.repItemFloatEdit.Mask.SaveLiteral = ((bool)(resources.GetObject("repItemFloatEdit.Mask.SaveLiteral")));
            this.repItemFloatEdit.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repItemFloatEdit.Mask.ShowPlaceHolders")));
            this.repItemFloatEdit.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repItemFloatEdit.Mask.UseMaskAsDisplayFormat")));
            this.repItemFloatEdit.Name = "repItemFloatEdit";
            // 
            // repItemDecimalEdit
            // 
            this.repItemDecimalEdit.AccessibleDescription = null;
            this.repItemDecimalEdit.AccessibleName = null;
            resources.ApplyResources(this.repItemDecimalEdit, "repItemDecimalEdit");
            this.repItemDecimalEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repItemDecimalEdit.IsFloatValue = false;
            this.repItemDecimalEdit.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repItemDecimalEdit.Mask.AutoComplete")));
            this.repItemDecimalEdit.Mask.BeepOnError = ((bool)(resources.GetObject("repItemDecimalEdit.Mask.BeepOnError")));
            this.repItemDecimalEdit.Mask.EditMask = resources.GetString("repItemDecimalEdit.Mask.EditMask");
            this.repItemDecimalEdit.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repItemDecimalEdit.Mask.IgnoreMaskBlank")));
            this.repItemDecimalEdit.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repItemDecimalEdit.Mask.MaskType")));
            this.repItemDecimalEdit.Mask.PlaceHolder = ((char)(resources.GetObject("repItemDecimalEdit.Mask.PlaceHolder")));
            this.repItemDecimalEdit.Mask.SaveLiteral = ((bool)(resources.GetObject("repItemDecimalEdit.Mask.SaveLiteral")));
            this.repItemDecimalEdit.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repItemDecimalEdit.Mask.ShowPlaceHolders")));
            this.repItemDecimalEdit.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repItemDecimalEdit.Mask.UseMaskAsDisplayFormat")));
            this.repItemDecimalEdit.Name = "repItemDecimalEdit";
            // 
            // repItemComboBox
            // 
            this.repItemComboBox.AccessibleDescription = null;
            this.repItemComboBox.AccessibleName = null;
            resources.ApplyResources(this.repItemComboBox, "repItemComboBox");
            this.repItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repItemComboBox.Buttons"))))});
            this.repItemComboBox.Name = "repItemComboBox";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AccessibleDescription = null;
            this.repositoryItemTextEdit1.AccessibleName = null;
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemTextEdit1.Mask.AutoComplete")));
            this.repositoryItemTextEdit1.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.BeepOnError")));
            this.repositoryItemTextEdit1.Mask.EditMask = resources.GetString("repositoryItemTextEdit1.Mask.EditMask");
            this.repositoryItemTextEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.IgnoreMaskBlank")));
            this.repositoryItemTextEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit1.Mask.MaskType")));
            this.repositoryItemTextEdit1.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemTextEdit1.Mask.PlaceHolder")));
            this.repositoryItemTextEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.SaveLiteral")));
            this.repositoryItemTextEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // vgridRowAttributes
            // 
            resources.ApplyResources(this.vgridRowAttributes, "vgridRowAttributes");
            this.vgridRowAttributes.OptionsRow.ShowInCustomizationForm = false;
            this.vgridRowAttributes.Properties.Caption = resources.GetString("vgridRowAttributes.Properties.Caption");
            this.vgridRowAttributes.Properties.ImageIndex = ((int)(resources.GetObject("vgridRowAttributes.Properties.ImageIndex")));
            this.vgridRowAttributes.Properties.RowEdit = null;
            this.vgridRowAttributes.Properties.Value = null;
            this.vgridRowAttributes.Tag = null;
            // 
            // chbDoNotShow
            // 
            resources.ApplyResources(this.chbDoNotShow, "chbDoNotShow");
            this.chbDoNotShow.BackgroundImage = null;
            this.chbDoNotShow.Name = "chbDoNotShow";
            this.chbDoNotShow.Properties.AccessibleDescription = null;
            this.chbDoNotShow.Properties.AccessibleName = null;
            this.chbDoNotShow.Properties.AutoHeight = ((bool)(resources.GetObject("chbDoNotShow.Properties.AutoHeight")));
            this.chbDoNotShow.Properties.AutoWidth = true;
            this.chbDoNotShow.Properties.Caption = resources.GetString("chbDoNotShow.Properties.Caption");
            this.chbDoNotShow.Properties.DisplayValueChecked = resources.GetString("chbDoNotShow.Properties.DisplayValueChecked");
            this.chbDoNotShow.Properties.DisplayValueGrayed = resources.GetString("chbDoNotShow.Properties.DisplayValueGrayed");
            this.chbDoNotShow.Properties.DisplayValueUnchecked = resources.GetString("chbDoNotShow.Properties.DisplayValueUnchecked");
            // 
            // FAttributes
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Icon = null;
            this.Name = "FAttributes";
            this.Controls.SetChildIndex(this.tableLayoutPanel3, 0);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vgrdProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rspCoordinatesEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemFloatEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemDecimalEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbDoNotShow.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
