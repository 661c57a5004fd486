/*
 * Edits a named layer filter made of a name and a list of rules, each with a layer, an attribute
 * and a value. Init copies the given filter's rules into the working list m_items. The grid's add,
 * edit and delete events change that list through FFilterItem dialogs, and each change then
 * rebuilds the grid rows. On OK the name is checked, then the name and the rules are written to
 * Filter. Init should run before the dialog is shown, because it supplies the Project that the
 * rule dialogs receive.
 */
using ValvaTo.Forms.Controls;
using System.Collections.Generic;
using System.Windows.Forms;
using ValvaTo.Forms;
using ValvaTo.Properties;
using MelteDor.Forms.Dlgs.Controls;
using MelteDor.Project;

namespace MelteDor.Forms.Dlgs
{
    public class FFilter : FDlgOkCancel
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TextEdit elName;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private GridEditable greList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

        public FFilter()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because greList only exists once the designer code
            // has created it.
            InitColumns();
        }

        /// <summary>
        /// Set only by Init and used only to hand to FFilterItem.Init.
        /// </summary>
        private Project.Project Project { get; set; }

		public MelteDor.Filter.LayerFilter Filter { get; private set; }

        /// <summary>
        /// Holds the working rules. The wrappers shown in the grid refer to these same objects,
        /// which is how delete and edit find their entry.
        /// </summary>
        public List<MelteDor.Filter.LayerFilterItem> m_items = new List<MelteDor.Filter.LayerFilterItem>();

        /// <summary>
        /// A null filter means a new one: the name stays empty and the list starts with no rules.
        /// </summary>
        public void Init(Project.Project project, MelteDor.Filter.LayerFilter filter)
        {
            Project = project;
			Filter = filter;
            if (Filter != null)
            {
                // m_items starts as a copy of the filter's rule list, so adding or removing rows
                // leaves Filter.Items untouched until OK is pressed.
                m_items.AddRange(Filter.Items);
                elName.Text = Filter.Name;
            }
            RefreshList();
        }


        private void InitColumns()
        {
            // The field names Layer, Attribute and Value match the property names of
            // LayerFilterItemWrapper.
            greList.AddColumn(Properties.ResourceTexts.filter_col_layer, "Layer", false, 150);
            greList.AddColumn(Properties.ResourceTexts.filter_col_attribute, "Attribute", false, 100);
            greList.AddColumn(Properties.ResourceTexts.filter_col_value, "Value", false, 100);
        }


        private void greList_AddObject(object sender, System.EventArgs e)
        {
			using (var f = new FFilterItem())
            {
                // Null starts the rule dialog empty. Cancelling it adds nothing.
                f.Init(Project, null);
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    m_items.Add(f.FilterItem);
                    RefreshList();
                }
            }
        }


        private void greList_DeleteObject(object sender, GridEditable.DataEventArgs e)
        {
            // Removes by the object the wrapper carries. If the same rule object appears twice in
            // m_items, only the first entry is removed.
            m_items.Remove((e.Data as LayerFilterItemWrapper).Filter);
            RefreshList();
        }

        private void greList_EditObject(object sender, GridEditable.DataEventArgs e)
        {
			using (var f = new FFilterItem())
            {
                // The dialog edits a copy of the rule, which takes the rule's place in m_items on
                // OK, so the filter changes only when this dialog is confirmed too.
                var item = (e.Data as LayerFilterItemWrapper).Filter;
                f.Init(Project, new MelteDor.Filter.LayerFilterItem { Layer = item.Layer, ColumnName = item.ColumnName, Value = item.Value });
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    // IndexOf still finds the original rule, because the dialog worked on a copy
                    // and m_items was not touched.
                    m_items[m_items.IndexOf(item)] = f.FilterItem;
                    RefreshList();
                }
            }
        }


        /// <summary>
        /// Refreshes list of filter items
        /// </summary>
        void RefreshList()
        {
            // The grid gets a new list of wrappers each time, so every change to m_items must be
            // followed by this call to show up.
            var rules = new List<LayerFilterItemWrapper>();
            foreach (var f in m_items)
            {
                rules.Add(new LayerFilterItemWrapper(f));
            }
            greList.RefreshDataSource(rules);
        }


        protected override bool ValidateInputs()
        {
            // The check is on the raw text, so a name of only spaces passes here but is saved as
            // an empty string after Trim.
            if (string.IsNullOrEmpty(elName.Text))
            {
                // Returns before the base checks run, so the base validation only runs once a name
                // is present.
                elName.ErrorText = ValvaTo.Properties.ResourceErrorMessages.msg_err_required;
                return false;
            }
            return base.ValidateInputs();
        }


        protected override void BtnOkClicked()
        {
            // With no filter passed to Init, a new one is only created on OK; a cancelled dialog
            // leaves Filter null.
            if (Filter == null)
            {
				Filter = new MelteDor.Filter.LayerFilter();
            }
            Filter.Name = elName.Text.Trim();
            // Items is cleared and refilled from m_items, so rules removed in the grid drop out of
            // the filter; an existing filter is changed in place, not replaced.
            Filter.Items.Clear();
            Filter.Items.AddRange(m_items);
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
        /// Stacks two groups in tableLayoutPanel2: the name row first, then the grid with its dock
        /// control. It also hooks up the three grid events handled above.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FFilter));
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            label2 = new System.Windows.Forms.Label();
            elName = new DevExpress.XtraEditors.TextEdit();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            bar1 = new DevExpress.XtraBars.Bar();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            greList = new GridEditable();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            bar2 = new DevExpress.XtraBars.Bar();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)elName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl2).BeginInit();
            groupControl2.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AccessibleDescription = null;
            tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.BackgroundImage = null;
            tableLayoutPanel1.Controls.Add(label2, 0, 0);
            tableLayoutPanel1.Controls.Add(elName, 1, 0);
            tableLayoutPanel1.Font = null;
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label2
            // 
            label2.AccessibleDescription = null;
            label2.AccessibleName = null;
            resources.ApplyResources(label2, "label2");
            label2.Font = null;
            label2.Name = "label2";
            // 
            // elName
            // 
            resources.ApplyResources(elName, "elName");
            elName.BackgroundImage = null;
            elName.EditValue = null;
            elName.Name = "elName";
            elName.Properties.AccessibleDescription = null;
            elName.Properties.AccessibleName = null;
            elName.Properties.AutoHeight = (bool)resources.GetObject("elName.Properties.AutoHeight");
            elName.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("elName.Properties.Mask.AutoComplete");
            elName.Properties.Mask.BeepOnError = (bool)resources.GetObject("elName.Properties.Mask.BeepOnError");
            elName.Properties.Mask.EditMask = resources.GetString("elName.Properties.Mask.EditMask");
            elName.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("elName.Properties.Mask.IgnoreMaskBlank");
            elName.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("elName.Properties.Mask.MaskType");
            elName.Properties.Mask.PlaceHolder = (char)resources.GetObject("elName.Properties.Mask.PlaceHolder");
            elName.Properties.Mask.SaveLiteral = (bool)resources.GetObject("elName.Properties.Mask.SaveLiteral");
            elName.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("elName.Properties.Mask.ShowPlaceHolders");
            elName.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("elName.Properties.Mask.UseMaskAsDisplayFormat");
            elName.Properties.NullValuePrompt = resources.GetString("elName.Properties.NullValuePrompt");
            elName.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("elName.Properties.NullValuePromptShowForEmptyValue");
            // 
            // groupControl1
            // 
            groupControl1.AccessibleDescription = null;
            groupControl1.AccessibleName = null;
            resources.ApplyResources(groupControl1, "groupControl1");
            groupControl1.Controls.Add(tableLayoutPanel1);
            groupControl1.Name = "groupControl1";
            groupControl1.ShowCaption = false;
            // 
            // bar1
            // 
            bar1.BarName = "Custom 3";
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            resources.ApplyResources(bar1, "bar1");
            // 
            // groupControl2
            // 
            groupControl2.AccessibleDescription = null;
            groupControl2.AccessibleName = null;
            resources.ApplyResources(groupControl2, "groupControl2");
            groupControl2.Controls.Add(greList);
            groupControl2.Controls.Add(barDockControlTop);
            groupControl2.Name = "groupControl2";
            // 
            // greList
            // 
            greList.AccessibleDescription = null;
            greList.AccessibleName = null;
            resources.ApplyResources(greList, "greList");
            greList.BackgroundImage = null;
            greList.Font = null;
            greList.Name = "greList";
            greList.EditObject += new System.EventHandler<GridEditable.DataEventArgs>(greList_EditObject);
            greList.AddObject += new System.EventHandler<System.EventArgs>(greList_AddObject);
            greList.DeleteObject += new System.EventHandler<GridEditable.DataEventArgs>(greList_DeleteObject);
            // 
            // barDockControlTop
            // 
            barDockControlTop.AccessibleDescription = null;
            barDockControlTop.AccessibleName = null;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            barDockControlTop.Font = null;
            // 
            // bar2
            // 
            bar2.BarName = "Custom 3";
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            resources.ApplyResources(bar2, "bar2");
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AccessibleDescription = null;
            tableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.BackgroundImage = null;
            tableLayoutPanel2.Controls.Add(groupControl1, 0, 0);
            tableLayoutPanel2.Controls.Add(groupControl2, 0, 1);
            tableLayoutPanel2.Font = null;
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // FFilter
            // 
            AccessibleDescription = null;
            AccessibleName = null;
            Appearance.BackColor = System.Drawing.SystemColors.Control;
            Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel2);
            Icon = null;
            Name = "FFilter";
            Controls.SetChildIndex(tableLayoutPanel2, 0);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)elName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl2).EndInit();
            groupControl2.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }


        /// <summary>
        /// Exposes Layer, Attribute and Value as flat properties for the grid columns added in
        /// InitColumns.
        /// </summary>
        private class LayerFilterItemWrapper
        {
            /// <summary>
            /// Keeps the reference rather than a copy, so Filter identifies the row's entry in
            /// m_items.
            /// </summary>
            public LayerFilterItemWrapper(MelteDor.Filter.LayerFilterItem filter)
            {
                Filter = filter;
            }

            public MelteDor.Filter.LayerFilterItem Filter { get; private set; }

            /// <summary>
            /// Read through Layer, so every rule shown needs its Layer set.
            /// </summary>
            public string Layer { get { return Filter.Layer.Name; } }

            public string Attribute { get { return Filter.ColumnName; } }

            /// <summary>
            /// Returned as object and left to the grid to format.
            /// </summary>
            public object Value { get { return Filter.Value; } }
        }
    }
}
