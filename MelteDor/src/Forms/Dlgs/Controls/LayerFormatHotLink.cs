/*
 * A user control that lets the user pick which string columns of a layer act as hot link columns,
 * and whether hot link paths are relative. Init stores the project and layer, rebuilds the
 * checklist from the layer's string columns, and sets the relative check box and the add button.
 * The add button opens a column dialog and raises ColumnListChanged after a string column is
 * added. ValidateInputs checks the relative setting against the project's data source, and Save
 * writes the choices back to a layer.
 */
namespace MelteDor.Forms.Dlgs.Controls
{
    using DataProvider.Features;
    using DevExpress.XtraEditors.Controls;
    using GisRenderer.Layer;
    using MelteDor.Properties;
    using MelteDor.Project;
    using MelteDor.Tools;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class LayerFormatHotLink : UserControl, IColumnListReceiver, IColumnListInvoker
    {
        private Project m_project;
        private ILayer m_layer;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        protected DevExpress.XtraEditors.GroupControl groupControl2;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label5;
        private Label label2;
        private DevExpress.XtraEditors.CheckEdit chbHotLinkRelative;
        private DevExpress.XtraEditors.CheckedListBoxControl chbHotLinks;
        private DevExpress.XtraEditors.SimpleButton btnAddAttribute;

        public event EventHandler<EventArgs> ColumnListChanged;

        public LayerFormatHotLink()
        {
            this.InitializeComponent();
        }

        private void btnAddAttribute_Click(object sender, EventArgs e)
        {
            using (FColumnValueList dialog = new FColumnValueList())
            {
                dialog.Init(this.m_project, this.m_layer, null, null);
                dialog.PreselectValues(typeof(string), 0xff);
                // Only a new column of type string is taken, and it is added already checked; a
                // cancelled dialog or a column of any other type leaves the list unchanged.
                if ((dialog.ShowDialog(this) == DialogResult.OK) && ((dialog.NewColumn != null) && (dialog.NewColumn.DataType == typeof(string))))
                {
                    this.chbHotLinks.Items.Add(dialog.NewColumn.ColumnName, true);
                    if (this.ColumnListChanged != null)
                    {
                        this.ColumnListChanged(this, new EventArgs());
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(LayerFormatHotLink));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.label2 = new Label();
            this.label5 = new Label();
            this.chbHotLinkRelative = new DevExpress.XtraEditors.CheckEdit();
            this.chbHotLinks = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.btnAddAttribute = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupControl2.BeginInit();
            this.groupControl2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.chbHotLinkRelative.Properties.BeginInit();
            this.chbHotLinks.BeginInit();
            base.SuspendLayout();
            manager.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupControl2, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            manager.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.tableLayoutPanel3);
            this.groupControl2.Name = "groupControl2";
            manager.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.chbHotLinkRelative, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.chbHotLinks, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnAddAttribute, 1, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            manager.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            manager.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            manager.ApplyResources(this.chbHotLinkRelative, "chbHotLinkRelative");
            this.chbHotLinkRelative.Name = "chbHotLinkRelative";
            this.chbHotLinkRelative.Properties.AutoHeight = (bool) manager.GetObject("chbHotLinkRelative.Properties.AutoHeight");
            this.chbHotLinkRelative.Properties.Caption = ResourceTexts.String2;
            this.chbHotLinkRelative.Properties.DisplayValueChecked = manager.GetString("chbHotLinkRelative.Properties.DisplayValueChecked");
            this.chbHotLinkRelative.Properties.DisplayValueGrayed = manager.GetString("chbHotLinkRelative.Properties.DisplayValueGrayed");
            this.chbHotLinkRelative.Properties.DisplayValueUnchecked = manager.GetString("chbHotLinkRelative.Properties.DisplayValueUnchecked");
            manager.ApplyResources(this.chbHotLinks, "chbHotLinks");
            this.chbHotLinks.Name = "chbHotLinks";
            manager.ApplyResources(this.btnAddAttribute, "btnAddAttribute");
            this.btnAddAttribute.Name = "btnAddAttribute";
            this.btnAddAttribute.Click += new EventHandler(this.btnAddAttribute_Click);
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.tableLayoutPanel1);
            base.MinimumSize = new System.Drawing.Size(300, 0);
            base.Name = "LayerFormatHotLink";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupControl2.EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.chbHotLinkRelative.Properties.EndInit();
            this.chbHotLinks.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public void Init(Project project, ILayer layer)
        {
            this.m_project = project;
            this.m_layer = layer;
            // Clearing first matters because RefreshColumnList skips names already listed, so
            // entries and check states from an earlier layer would otherwise survive.
            this.chbHotLinks.Items.Clear();
            this.RefreshColumnList();
            this.chbHotLinkRelative.Checked = layer.HotLinkRelativePath;
            // New columns can be added only when the layer is editable.
            this.btnAddAttribute.Enabled = this.m_layer.Editable;
        }

        private bool ListContains(string columnName)
        {
            foreach (CheckedListBoxItem item in this.chbHotLinks.Items)
            {
                if (item.Value.ToString() == columnName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Appends only string columns not yet listed, each checked if the layer already marks it
        /// as a hot link, so repeated calls add new columns without duplicates, keep the user's
        /// existing checks, and never remove an entry.
        /// </summary>
        public void RefreshColumnList()
        {
            foreach (IFeatureDataColumn column in this.m_layer.GetColumnsList(true))
            {
                if ((column.DataType == typeof(string)) && !this.ListContains(column.ColumnName))
                {
                    this.chbHotLinks.Items.Add(column.ColumnName, this.m_layer.IsHotLinkColumn(column.ColumnName));
                }
            }
        }

        public void Save(ILayer layer)
        {
            layer.HotLinkRelativePath = this.chbHotLinkRelative.Checked;
            // Clearing before adding makes the layer's hot links exactly the checked items, so
            // unchecked columns stop being hot links.
            layer.ClearHotlinks();
            foreach (CheckedListBoxItem item in this.chbHotLinks.CheckedItems)
            {
                layer.AddHotLinkColumn(item.Value.ToString());
            }
        }

        public bool ValidateInputs()
        {
            // Fails only when all three conditions hold: the data source is null or prints as
            // empty, relative paths are checked, and at least one column is checked; with no data
            // source and nothing checked, validation passes.
            if (((this.m_project.DataSource == null) || string.IsNullOrEmpty(this.m_project.DataSource.ToString())) && (this.chbHotLinkRelative.Checked && (this.chbHotLinks.CheckedItems.Count > 0)))
            {
                Messages.ShowError(base.ParentForm, ResourceTexts.hotlink_err_msg_1);
                return false;
            }
            return true;
        }
    }
}
