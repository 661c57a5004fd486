/*
 * A dialog for editing a ThemeDz. Init must run before the dialog is shown: it loads the theme's
 * values into the editors, copies each of the theme's column items into a private list that the
 * grid binds to, and fills the combo boxes and the grid's cell editor with column names from the
 * data provider's full feature table. Edits change only the copies until BtnOkClicked writes the
 * editor values back and replaces the theme's item collection with the list's items.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ValvaTo.Forms;
using VeldaZa.Settings;
using GisRenderer.Layer;
using DataProvider;
using DataProvider.Features;
namespace ThemeTS.Forms
{
    internal class FDzSetting : FDlgOkCancel
    {
        private ISetting m_setting = null;
        private ThemeDz m_theme = null;
        private ILayer m_layer = null;
        private IDataProvider m_dataProvider;
        /// <summary>
        /// Holds copies of the theme's items, so grid edits leave the theme's own items unchanged
        /// until OK is pressed.
        /// </summary>
        private IList<ThemeDz.ZnackaColumnItem> m_list = new List<ThemeDz.ZnackaColumnItem>();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tbl;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.ComboBoxEdit cbColumnUhel;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.SpinEdit seScale;
        private DevExpress.XtraEditors.ComboBoxEdit cbColumnNewelScale;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraGrid.GridControl grdColumns;
        private DevExpress.XtraGrid.Views.Grid.GridView grvColumns;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpComboBox;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.SimpleButton btnAddRow;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.CheckEdit chbUseCache;

        public FDzSetting(ISetting setting)
        {
            m_setting = setting;
            this.InitializeComponent();
        }

        public ThemeDz Theme
        {
            get
            {
                return this.m_theme;
            }
        }

        /// <summary>
        /// Writes into the theme object that Init received, so Init must have run first or m_theme
        /// is null. The collection is cleared before adding so it ends up holding only the edited
        /// list.
        /// </summary>
        protected override void BtnOkClicked()
        {
            this.m_theme.ColumnUhel = this.cbColumnUhel.Text;
            this.m_theme.ColumnNewelScale = this.cbColumnNewelScale.Text;
            // The spin editor holds a decimal, so the cast narrows it to float.
            this.m_theme.Scale = (float)this.seScale.Value;
            this.m_theme.UseCache = this.chbUseCache.Checked;
            this.m_theme.ColumnZnackas.Clear();
            foreach (ThemeDz.ZnackaColumnItem item in m_list)
            {
                this.m_theme.ColumnZnackas.Add(item);
            }
        }

        public void Init(ILayer layer, IDataProvider dataProvider, ThemeDz theme)
        {
            this.m_layer = layer;
            this.m_theme = theme;
            this.m_dataProvider = dataProvider;
            // Adding rows is offered only for editable layers, because btnAddRow_Click writes to
            // the data provider.
            this.btnAddRow.Enabled = this.m_layer.Editable;

            foreach (ThemeDz.ZnackaColumnItem item in theme.ColumnZnackas)
            {
                this.m_list.Add(new ThemeDz.ZnackaColumnItem(item));
            }

            this.seScale.Value = (decimal)this.m_theme.Scale;

            // The empty first entry lets the user choose no column in either combo box.
            this.cbColumnUhel.Properties.Items.Add("");
            this.cbColumnNewelScale.Properties.Items.Add("");
            foreach (FeatureDataColumn column in dataProvider.GetFullFeatureDataTableNoClone().Columns)
            {
                this.rpComboBox.Items.Add(column.ColumnName);
                int i = this.cbColumnUhel.Properties.Items.Add(column.ColumnName);
                // The match ignores case, and if several column names match, the last one stays
                // selected.
                if (column.ColumnName.Equals(this.m_theme.ColumnUhel,StringComparison.OrdinalIgnoreCase))
                {
                    this.cbColumnUhel.SelectedIndex = i;
                }
                i = this.cbColumnNewelScale.Properties.Items.Add(column.ColumnName);
                if (column.ColumnName.Equals(this.m_theme.ColumnNewelScale, StringComparison.OrdinalIgnoreCase))
                {
                    this.cbColumnNewelScale.SelectedIndex = i;
                }
            }

            // The list is bound only after it has been filled, so the grid shows every copied
            // item.
            this.grdColumns.DataSource = this.m_list;
            this.chbUseCache.Checked = this.m_theme.UseCache;
        }

        private void grvColumns_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
            {
                // Row handles start at zero, so handle 0 is shown as row 1.
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        private void btnAddRow_Click(object sender, EventArgs e)
        {
            // The next position is the list count plus one; with two rows it is 3. The list itself
            // is passed in, and a List raises no change events, so the grid is refreshed by hand.
            ThemeDzProvider.AddPositionToDataprovider(m_dataProvider as IDataProviderEditable, m_list.Count + 1, m_list);
            this.grdColumns.RefreshDataSource();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Most of the text, sizes and editor options are read from the form's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDzSetting));
            this.tbl = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbColumnNewelScale = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbColumnUhel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.seScale = new DevExpress.XtraEditors.SpinEdit();
            this.grdColumns = new DevExpress.XtraGrid.GridControl();
            this.grvColumns = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnAddRow = new DevExpress.XtraEditors.SimpleButton();
            this.chbUseCache = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tbl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbColumnNewelScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbColumnUhel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbUseCache.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbl
            // 
            this.tbl.AccessibleDescription = null;
            this.tbl.AccessibleName = null;
            resources.ApplyResources(this.tbl, "tbl");
            this.tbl.BackgroundImage = null;
            this.tbl.Controls.Add(this.label1, 0, 6);
            this.tbl.Controls.Add(this.cbColumnNewelScale, 1, 4);
            this.tbl.Controls.Add(this.label9, 0, 4);
            this.tbl.Controls.Add(this.label8, 0, 5);
            this.tbl.Controls.Add(this.label4, 0, 3);
            this.tbl.Controls.Add(this.cbColumnUhel, 1, 3);
            this.tbl.Controls.Add(this.seScale, 1, 5);
            this.tbl.Controls.Add(this.grdColumns, 0, 0);
            this.tbl.Controls.Add(this.btnAddRow, 1, 1);
            this.tbl.Controls.Add(this.chbUseCache, 1, 6);
            this.tbl.Font = null;
            this.tbl.Name = "tbl";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // cbColumnNewelScale
            // 
            resources.ApplyResources(this.cbColumnNewelScale, "cbColumnNewelScale");
            this.cbColumnNewelScale.BackgroundImage = null;
            this.cbColumnNewelScale.EditValue = null;
            this.cbColumnNewelScale.Name = "cbColumnNewelScale";
            this.cbColumnNewelScale.Properties.AccessibleDescription = null;
            this.cbColumnNewelScale.Properties.AccessibleName = null;
            this.cbColumnNewelScale.Properties.AutoHeight = ((bool)(resources.GetObject("cbColumnNewelScale.Properties.AutoHeight")));
            this.cbColumnNewelScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbColumnNewelScale.Properties.Buttons"))))});
            this.cbColumnNewelScale.Properties.NullValuePrompt = resources.GetString("cbColumnNewelScale.Properties.NullValuePrompt");
            this.cbColumnNewelScale.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Font = null;
            this.label9.Name = "label9";
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Font = null;
            this.label8.Name = "label8";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // cbColumnUhel
            // 
            resources.ApplyResources(this.cbColumnUhel, "cbColumnUhel");
            this.cbColumnUhel.BackgroundImage = null;
            this.cbColumnUhel.EditValue = null;
            this.cbColumnUhel.Name = "cbColumnUhel";
            this.cbColumnUhel.Properties.AccessibleDescription = null;
            this.cbColumnUhel.Properties.AccessibleName = null;
            this.cbColumnUhel.Properties.AutoHeight = ((bool)(resources.GetObject("cbColumnUhel.Properties.AutoHeight")));
            this.cbColumnUhel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbColumnUhel.Properties.Buttons"))))});
            this.cbColumnUhel.Properties.NullValuePrompt = resources.GetString("cbColumnUhel.Properties.NullValuePrompt");
            this.cbColumnUhel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // seScale
            // 
            resources.ApplyResources(this.seScale, "seScale");
            this.seScale.BackgroundImage = null;
            this.seScale.Name = "seScale";
            this.seScale.Properties.AccessibleDescription = null;
            this.seScale.Properties.AccessibleName = null;
            this.seScale.Properties.AutoHeight = ((bool)(resources.GetObject("seScale.Properties.AutoHeight")));
            this.seScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seScale.Properties.DisplayFormat.FormatString = "p0";
            this.seScale.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seScale.Properties.EditFormat.FormatString = "p0";
            this.seScale.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seScale.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.seScale.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seScale.Properties.Mask.AutoComplete")));
            this.seScale.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seScale.Properties.Mask.BeepOnError")));
            this.seScale.Properties.Mask.EditMask = resources.GetString("seScale.Properties.Mask.EditMask");
            this.seScale.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seScale.Properties.Mask.IgnoreMaskBlank")));
            this.seScale.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seScale.Properties.Mask.MaskType")));
            this.seScale.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seScale.Properties.Mask.PlaceHolder")));
            this.seScale.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seScale.Properties.Mask.SaveLiteral")));
            this.seScale.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seScale.Properties.Mask.ShowPlaceHolders")));
            this.seScale.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seScale.Properties.Mask.UseMaskAsDisplayFormat")));
            this.seScale.Properties.NullValuePrompt = resources.GetString("seScale.Properties.NullValuePrompt");
            // 
            // grdColumns
            // 
            this.grdColumns.AccessibleDescription = null;
            this.grdColumns.AccessibleName = null;
            resources.ApplyResources(this.grdColumns, "grdColumns");
            this.grdColumns.BackgroundImage = null;
            this.tbl.SetColumnSpan(this.grdColumns, 2);
            this.grdColumns.EmbeddedNavigator.AccessibleDescription = null;
            this.grdColumns.EmbeddedNavigator.AccessibleName = null;
            this.grdColumns.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdColumns.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grdColumns.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdColumns.EmbeddedNavigator.Anchor")));
            this.grdColumns.EmbeddedNavigator.BackgroundImage = null;
            this.grdColumns.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdColumns.EmbeddedNavigator.BackgroundImageLayout")));
            this.grdColumns.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdColumns.EmbeddedNavigator.ImeMode")));
            this.grdColumns.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdColumns.EmbeddedNavigator.TextLocation")));
            this.grdColumns.EmbeddedNavigator.ToolTip = resources.GetString("grdColumns.EmbeddedNavigator.ToolTip");
            this.grdColumns.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdColumns.EmbeddedNavigator.ToolTipIconType")));
            this.grdColumns.EmbeddedNavigator.ToolTipTitle = resources.GetString("grdColumns.EmbeddedNavigator.ToolTipTitle");
            this.grdColumns.Font = null;
            this.grdColumns.MainView = this.grvColumns;
            this.grdColumns.Name = "grdColumns";
            this.grdColumns.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpComboBox});
            this.grdColumns.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvColumns});
            // 
            // grvColumns
            // 
            resources.ApplyResources(this.grvColumns, "grvColumns");
            this.grvColumns.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.grvColumns.GridControl = this.grdColumns;
            this.grvColumns.IndicatorWidth = 30;
            this.grvColumns.Name = "grvColumns";
            this.grvColumns.OptionsCustomization.AllowGroup = false;
            this.grvColumns.OptionsCustomization.AllowSort = false;
            this.grvColumns.OptionsView.EnableAppearanceEvenRow = true;
            this.grvColumns.OptionsView.EnableAppearanceOddRow = true;
            this.grvColumns.OptionsView.ShowGroupPanel = false;
            this.grvColumns.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.grvColumns_CustomDrawRowIndicator);
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.ColumnEdit = this.rpComboBox;
            this.gridColumn1.FieldName = "ColumnCode";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // rpComboBox
            // 
            this.rpComboBox.AccessibleDescription = null;
            this.rpComboBox.AccessibleName = null;
            resources.ApplyResources(this.rpComboBox, "rpComboBox");
            this.rpComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpComboBox.Buttons"))))});
            this.rpComboBox.Name = "rpComboBox";
            this.rpComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.ColumnEdit = this.rpComboBox;
            this.gridColumn2.FieldName = "ColumnData";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // btnAddRow
            // 
            this.btnAddRow.AccessibleDescription = null;
            this.btnAddRow.AccessibleName = null;
            resources.ApplyResources(this.btnAddRow, "btnAddRow");
            this.btnAddRow.BackgroundImage = null;
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.Click += new System.EventHandler(this.btnAddRow_Click);
            // 
            // chbUseCache
            // 
            resources.ApplyResources(this.chbUseCache, "chbUseCache");
            this.chbUseCache.BackgroundImage = null;
            this.chbUseCache.Name = "chbUseCache";
            this.chbUseCache.Properties.AccessibleDescription = null;
            this.chbUseCache.Properties.AccessibleName = null;
            this.chbUseCache.Properties.AutoHeight = ((bool)(resources.GetObject("chbUseCache.Properties.AutoHeight")));
            this.chbUseCache.Properties.Caption = resources.GetString("chbUseCache.Properties.Caption");
            this.chbUseCache.Properties.DisplayValueChecked = resources.GetString("chbUseCache.Properties.DisplayValueChecked");
            this.chbUseCache.Properties.DisplayValueGrayed = resources.GetString("chbUseCache.Properties.DisplayValueGrayed");
            this.chbUseCache.Properties.DisplayValueUnchecked = resources.GetString("chbUseCache.Properties.DisplayValueUnchecked");
            // 
            // groupControl1
            // 
            this.groupControl1.AccessibleDescription = null;
            this.groupControl1.AccessibleName = null;
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.tbl);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            // 
            // FDzSetting
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Icon = null;
            this.Name = "FDzSetting";
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.tbl.ResumeLayout(false);
            this.tbl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbColumnNewelScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbColumnUhel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbUseCache.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
