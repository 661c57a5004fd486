/*
 * Lets the user choose which table columns a database provider uses for the id and the data, plus
 * geometry type and bounding-box min/max X/Y when the provider implements
 * IDbDataProviderNoSpatial. Init loads the table's columns through the manager into every combo
 * and preselects the one matching the provider's current setting, ignoring case. When nothing
 * matches, it shows the configured name as free text. The rows for the extra columns are hidden
 * for other providers. On OK the trimmed texts are written back onto the same provider object, so
 * Init must run before OK.
 */
using System;
using System.Windows.Forms;
using DataProvider;
using DataProvider.Features;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace MelteDor.Forms.Dlgs
{
    public class FDbSettings : ValvaTo.Forms.FDlgOkCancel
    {
        /// <summary>
        /// Set by Init and used by BtnOkClicked; its Provider is the object whose column names are
        /// edited in place.
        /// </summary>
        private IDbManager m_dbManager;
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label2;
        private GroupControl groupControl1;
        private Label label3;
        private ComboBoxEdit cbColumnId;
        private ComboBoxEdit cbColumnData;
        private ComboBoxEdit cbColumnBBMaxX;
        private ComboBoxEdit cbColumnBBMinX;
        private ComboBoxEdit cbColumnGeometryType;
        private Label label7;
        private Label label1;
        private Label label4;
        private Label label5;
        private Label label6;
        private ComboBoxEdit cbColumnBBMinY;
        private ComboBoxEdit cbColumnBBMaxY;

        public FDbSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the combo's trimmed text, which can be a name typed by the user or kept from the
        /// provider even if the table has no such column.
        /// </summary>
        public string ColumnId { get { return cbColumnId.Text.Trim(); } }
        public string ColumnData { get { return cbColumnData.Text.Trim(); } }

        /// <summary>
        /// Every combo receives the full list of column names, in the order returned by GetColumns.
        /// An empty table list leaves the combos without items, so only the fallback texts below
        /// appear.
        /// </summary>
        public void Init(string tableName, IDbManager dbManager)
        {
            m_dbManager = dbManager;
            FeatureDataColumn[] list = dbManager.GetColumns(tableName);
            int indx;
            foreach (FeatureDataColumn colName in list)
            {
                // Items.Add returns the new item's index, which is used to select it. If two
                // columns match the same setting case-insensitively, the later one stays selected
                // because each match overwrites the selection.
                indx = cbColumnId.Properties.Items.Add(colName.ColumnName);
                if (colName.ColumnName.Equals(dbManager.Provider.ColumnId, StringComparison.OrdinalIgnoreCase))
                {
                    cbColumnId.SelectedIndex = indx;
                }
                indx = cbColumnData.Properties.Items.Add(colName.ColumnName);
                if (colName.ColumnName.Equals(dbManager.Provider.ColumnData, StringComparison.OrdinalIgnoreCase))
                {
                    cbColumnData.SelectedIndex = indx;
                }
                // The five extra combos are filled only for a non-spatial provider; otherwise they
                // stay empty and their rows are hidden below.
                if (dbManager.Provider is IDbDataProviderNoSpatial)
                {
                    indx = cbColumnGeometryType.Properties.Items.Add(colName.ColumnName);
                    if (colName.ColumnName.Equals(((IDbDataProviderNoSpatial)dbManager.Provider).ColumnGeometryType, StringComparison.OrdinalIgnoreCase))
                    {
                        cbColumnGeometryType.SelectedIndex = indx;
                    }
                    indx = cbColumnBBMinX.Properties.Items.Add(colName.ColumnName);
                    if (colName.ColumnName.Equals(((IDbDataProviderNoSpatial)dbManager.Provider).ColumnBbMinX, StringComparison.OrdinalIgnoreCase))
                    {
                        cbColumnBBMinX.SelectedIndex = indx;
                    }
                    indx = cbColumnBBMinY.Properties.Items.Add(colName.ColumnName);
                    if (colName.ColumnName.Equals(((IDbDataProviderNoSpatial)dbManager.Provider).ColumnBbMinY, StringComparison.OrdinalIgnoreCase))
                    {
                        cbColumnBBMinY.SelectedIndex = indx;
                    }
                    indx = cbColumnBBMaxX.Properties.Items.Add(colName.ColumnName);
                    if (colName.ColumnName.Equals(((IDbDataProviderNoSpatial)dbManager.Provider).ColumnBbMaxX, StringComparison.OrdinalIgnoreCase))
                    {
                        cbColumnBBMaxX.SelectedIndex = indx;
                    }
                    indx = cbColumnBBMaxY.Properties.Items.Add(colName.ColumnName);
                    if (colName.ColumnName.Equals(((IDbDataProviderNoSpatial)dbManager.Provider).ColumnBbMaxY, StringComparison.OrdinalIgnoreCase))
                    {
                        cbColumnBBMaxY.SelectedIndex = indx;
                    }
                }
            }
            // A negative index means no listed column matched. The configured name is then put in
            // as text so that OK writes it back unchanged; for example, a provider ColumnId of
            // "gid" on a table without it still shows "gid".
            if (cbColumnId.SelectedIndex < 0)
            {
                cbColumnId.Text = dbManager.Provider.ColumnId;
            }
            if (cbColumnData.SelectedIndex < 0)
            {
                cbColumnData.Text = dbManager.Provider.ColumnData;
            }
            // The same fallback is applied to the extra settings, and only when the provider has
            // them.
            if (dbManager.Provider is IDbDataProviderNoSpatial)
            {
                if (cbColumnGeometryType.SelectedIndex < 0)
                {
                    cbColumnGeometryType.Text = ((IDbDataProviderNoSpatial)dbManager.Provider).ColumnGeometryType;
                }
                if (cbColumnBBMinX.SelectedIndex < 0)
                {
                    cbColumnBBMinX.Text = ((IDbDataProviderNoSpatial)dbManager.Provider).ColumnBbMinX;
                }
                if (cbColumnBBMinY.SelectedIndex < 0)
                {
                    cbColumnBBMinY.Text = ((IDbDataProviderNoSpatial)dbManager.Provider).ColumnBbMinY;
                }
                if (cbColumnBBMaxX.SelectedIndex < 0)
                {
                    cbColumnBBMaxX.Text = ((IDbDataProviderNoSpatial)dbManager.Provider).ColumnBbMaxX;
                }
                if (cbColumnBBMaxY.SelectedIndex < 0)
                {
                    cbColumnBBMaxY.Text = ((IDbDataProviderNoSpatial)dbManager.Provider).ColumnBbMaxY;
                }
            }

            // These calls use the same provider check as the loop above and BtnOkClicked, so the
            // visible rows match the settings that OK writes.
            VeldaZa.FormHelper.FormTools.SetVisibilityRow(tableLayoutPanel1, cbColumnGeometryType, dbManager.Provider is IDbDataProviderNoSpatial);
            VeldaZa.FormHelper.FormTools.SetVisibilityRow(tableLayoutPanel1, cbColumnBBMaxX, dbManager.Provider is IDbDataProviderNoSpatial);
            VeldaZa.FormHelper.FormTools.SetVisibilityRow(tableLayoutPanel1, cbColumnBBMaxY, dbManager.Provider is IDbDataProviderNoSpatial);
            VeldaZa.FormHelper.FormTools.SetVisibilityRow(tableLayoutPanel1, cbColumnBBMinX, dbManager.Provider is IDbDataProviderNoSpatial);
            VeldaZa.FormHelper.FormTools.SetVisibilityRow(tableLayoutPanel1, cbColumnBBMinY, dbManager.Provider is IDbDataProviderNoSpatial);
        }

        /// <summary>
        /// Writes straight into the provider, with no validation. An empty combo stores an empty
        /// string, and calling this before Init fails because m_dbManager is still null.
        /// </summary>
        protected override void BtnOkClicked()
        {
            m_dbManager.Provider.ColumnData = cbColumnData.Text.Trim();
            m_dbManager.Provider.ColumnId = cbColumnId.Text.Trim();
            // The geometry-type and bounding-box names are written only for a non-spatial
            // provider, matching the rows shown for it.
            if (m_dbManager.Provider is IDbDataProviderNoSpatial)
            {
                ((IDbDataProviderNoSpatial)m_dbManager.Provider).ColumnGeometryType = cbColumnGeometryType.Text.Trim();
                ((IDbDataProviderNoSpatial)m_dbManager.Provider).ColumnBbMinX = cbColumnBBMinX.Text.Trim();
                ((IDbDataProviderNoSpatial)m_dbManager.Provider).ColumnBbMinY = cbColumnBBMinY.Text.Trim();
                ((IDbDataProviderNoSpatial)m_dbManager.Provider).ColumnBbMaxX = cbColumnBBMaxX.Text.Trim();
                ((IDbDataProviderNoSpatial)m_dbManager.Provider).ColumnBbMaxY = cbColumnBBMaxY.Text.Trim();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a two-column table with captions in column 0 and combos in column 1. Rows 0–6
        /// hold id, data, geometry type, min X, min Y, max X and max Y, and the texts come from the
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDbSettings));
            tableLayoutPanel1 = new TableLayoutPanel();
            cbColumnBBMaxX = new ComboBoxEdit();
            cbColumnBBMinX = new ComboBoxEdit();
            cbColumnGeometryType = new ComboBoxEdit();
            label7 = new Label();
            label1 = new Label();
            cbColumnId = new ComboBoxEdit();
            label3 = new Label();
            label2 = new Label();
            cbColumnData = new ComboBoxEdit();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            cbColumnBBMinY = new ComboBoxEdit();
            cbColumnBBMaxY = new ComboBoxEdit();
            groupControl1 = new GroupControl();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cbColumnBBMaxX.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbColumnBBMinX.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbColumnGeometryType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbColumnId.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbColumnData.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbColumnBBMinY.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbColumnBBMaxY.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(cbColumnBBMaxX, 1, 5);
            tableLayoutPanel1.Controls.Add(cbColumnBBMinX, 1, 3);
            tableLayoutPanel1.Controls.Add(cbColumnGeometryType, 1, 2);
            tableLayoutPanel1.Controls.Add(label7, 0, 6);
            tableLayoutPanel1.Controls.Add(label1, 0, 2);
            tableLayoutPanel1.Controls.Add(cbColumnId, 1, 0);
            tableLayoutPanel1.Controls.Add(label3, 0, 1);
            tableLayoutPanel1.Controls.Add(label2, 0, 0);
            tableLayoutPanel1.Controls.Add(cbColumnData, 1, 1);
            tableLayoutPanel1.Controls.Add(label4, 0, 5);
            tableLayoutPanel1.Controls.Add(label5, 0, 4);
            tableLayoutPanel1.Controls.Add(label6, 0, 3);
            tableLayoutPanel1.Controls.Add(cbColumnBBMinY, 1, 4);
            tableLayoutPanel1.Controls.Add(cbColumnBBMaxY, 1, 6);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // cbColumnBBMaxX
            // 
            resources.ApplyResources(cbColumnBBMaxX, "cbColumnBBMaxX");
            cbColumnBBMaxX.Name = "cbColumnBBMaxX";
            cbColumnBBMaxX.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("cbColumnBBMaxX.Properties.Buttons"))});
            // 
            // cbColumnBBMinX
            // 
            resources.ApplyResources(cbColumnBBMinX, "cbColumnBBMinX");
            cbColumnBBMinX.Name = "cbColumnBBMinX";
            cbColumnBBMinX.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("cbColumnBBMinX.Properties.Buttons"))});
            // 
            // cbColumnGeometryType
            // 
            resources.ApplyResources(cbColumnGeometryType, "cbColumnGeometryType");
            cbColumnGeometryType.Name = "cbColumnGeometryType";
            cbColumnGeometryType.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("cbColumnGeometryType.Properties.Buttons"))});
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // cbColumnId
            // 
            resources.ApplyResources(cbColumnId, "cbColumnId");
            cbColumnId.Name = "cbColumnId";
            cbColumnId.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("cbColumnId.Properties.Buttons"))});
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // cbColumnData
            // 
            resources.ApplyResources(cbColumnData, "cbColumnData");
            cbColumnData.Name = "cbColumnData";
            cbColumnData.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("cbColumnData.Properties.Buttons"))});
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // cbColumnBBMinY
            // 
            resources.ApplyResources(cbColumnBBMinY, "cbColumnBBMinY");
            cbColumnBBMinY.Name = "cbColumnBBMinY";
            cbColumnBBMinY.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("cbColumnBBMinY.Properties.Buttons"))});
            // 
            // cbColumnBBMaxY
            // 
            resources.ApplyResources(cbColumnBBMaxY, "cbColumnBBMaxY");
            cbColumnBBMaxY.Name = "cbColumnBBMaxY";
            cbColumnBBMaxY.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("cbColumnBBMaxY.Properties.Buttons"))});
            // 
            // groupControl1
            // 
            resources.ApplyResources(groupControl1, "groupControl1");
            groupControl1.Controls.Add(tableLayoutPanel1);
            groupControl1.Name = "groupControl1";
            groupControl1.ShowCaption = false;
            // 
            // FDbSettings
            // 
            Appearance.BackColor = System.Drawing.SystemColors.Control;
            Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupControl1);
            Name = "FDbSettings";
            Controls.SetChildIndex(groupControl1, 0);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)cbColumnBBMaxX.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbColumnBBMinX.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbColumnGeometryType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbColumnId.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbColumnData.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbColumnBBMinY.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbColumnBBMaxY.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
