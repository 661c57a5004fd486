/*
 * Lets the user pick one column of a layer, or all layers, and a search value, and returns the
 * choice as a DataFilter. Init fills the attribute combo from the layer's provider columns and
 * selects the column named by the incoming filter. Each selection change runs
 * cbAttribute_SelectedIndexChanged, which switches between an alias list and the text or number
 * boxes; while the m_initialization flag is set, it also puts the filter's old value back. The
 * Filter property then reads the controls into that same filter object. Init must run before
 * Filter reads a column, because the getter queries m_layer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GisRenderer.Layer;
using DataProvider.Features;
using DataProvider;
using ValvaTo.Forms;

namespace MelteDor.Forms.Dlgs
{
    /// <summary>
    /// Dialog that edits a DataFilter for one layer. A null Column in the filter means search
    /// across all layers.
    /// </summary>
    public class FFind : FDlgOkCancel
    {
        /// <summary>
        /// Layer whose columns and column-value settings fill the editors. Init sets it, and both
        /// the selection handler and Filter read it.
        /// </summary>
        private ILayer m_layer;
        /// <summary>
        /// True only while Init runs. The selection handler then restores the incoming filter's
        /// value instead of keeping the user's input.
        /// </summary>
        private bool m_initialization;
        /// <summary>
        /// Filter passed to Init. Its Column picks the starting attribute and its Value is restored
        /// into the editors. Filter later writes the result back into this same object.
        /// </summary>
        private DataFilter m_filter;
        private IContainer components = null;

        private TableLayoutPanel tableLayoutPanel1;
        private Label label2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private Label label3;
        private DevExpress.XtraEditors.ComboBoxEdit cbAttribute;
        /// <summary>
        /// Radio-styled check edit. It shares RadioGroupIndex 1 with rbValueNumber, so checking one
        /// unchecks the other.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit rbValueText;
        private DevExpress.XtraEditors.CheckEdit rbValueNumber;
        /// <summary>
        /// Filter trims this box's text before returning it.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit elValueText;
        private DevExpress.XtraEditors.TextEdit elValueNumber;
        private Label label1;
        /// <summary>
        /// Shown only for columns whose values are limited to an alias list; its items are the
        /// alias texts.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cbValue;

        public FFind()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With a null filter, no column matches, so the dialog starts on all layers and no value
        /// is restored.
        /// </summary>
        public void Init(ILayer layer, DataFilter filter)
        {
            // Set before any SelectedIndex change, so the handler raised by the selection below
            // sees it.
            m_initialization = true;
            this.m_layer = layer;
            m_filter = filter;

            // The designer caption holds a {0} placeholder for the layer name. After the first
            // call the placeholder is gone.
            this.Text = string.Format(this.Text, layer.Name);

            // Clearing first keeps the list from growing if Init is called again, although the
            // caption is formatted only once.
            cbAttribute.Properties.Items.Clear();
            // Index 0 is always the all-layers entry with a null column. SelectedColumn and the
            // selection handler rely on this position.
            cbAttribute.Properties.Items.Add(new CBItem(MelteDor.Properties.ResourceTexts.find_in_all_layers, null));//all layers

            int index;
            foreach (FeatureDataColumn c in layer.DataProvider.GetFeatureColumns())
            {
                // The item shows the layer's alias for the column but keeps the column itself,
                // which SelectedColumn returns.
                index = cbAttribute.Properties.Items.Add(new CBItem(m_layer.GetColumnAlias(c.ColumnName), c));
                // Columns match by name; if several share the filter's name, the last one added
                // stays selected.
                if (filter != null && c.ColumnName == filter.Column)
                {
                    // Changing the selection raises cbAttribute_SelectedIndexChanged while
                    // m_initialization is still true, so the filter's value is restored there.
                    cbAttribute.SelectedIndex = index;
                }
            }
            // The all-layers entry keeps the count above zero. With no matching column, the dialog
            // starts on all layers.
            if (cbAttribute.Properties.Items.Count > 0 && cbAttribute.SelectedIndex < 0)
            {
                cbAttribute.SelectedIndex = 0;
            }

            // Cleared so that later user selections keep the editors' current values instead of
            // restoring the filter.
            m_initialization = false;
        }

        protected override void BtnOkClicked()
        {
        
        }


        /// <summary>
        /// Pairs the text shown in cbAttribute with its column. ToString supplies the display text,
        /// and a null Column marks the all-layers entry.
        /// </summary>
        class CBItem
        {
            public string Text;
            public FeatureDataColumn Column;

            public CBItem(string text, FeatureDataColumn column)
            {
                this.Text = text;
                this.Column = column;
            }

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// Column holds a column name, or null for all layers. Value holds a trimmed string, the
        /// number box's EditValue, an alias text, or null.
        /// </summary>
        public class DataFilter
        {
            public string Column;
            private object m_Value;
            public object Value
            {
                get { return m_Value; }
                set { m_Value = value; }
            }

            /// <summary>
            /// Clears both fields so each read of Filter starts empty and keeps nothing from an
            /// earlier read.
            /// </summary>
            public void Reset()
            {
                Column = null;
                Value = null;
            }
        }

        private void rbValueText_CheckedChanged(object sender, EventArgs e)
        {
            ValueSelectionChanged();
        }

        private void rbValueNumber_CheckedChanged(object sender, EventArgs e)
        {
            ValueSelectionChanged();
        }
        /// <summary>
        /// Enables only the edit box whose radio is checked. The restore block in the selection
        /// handler tests these Enabled flags.
        /// </summary>
        private void ValueSelectionChanged()
        {
            elValueNumber.Enabled = rbValueNumber.Checked;
            elValueText.Enabled = rbValueText.Checked;
        }

        /// <summary>
        /// Reuses the filter passed to Init and resets it, so every read overwrites the caller's
        /// object.
        /// </summary>
        public DataFilter Filter
        {
            get
            {
                if (m_filter == null)
                {
                    m_filter = new DataFilter();
                }
                else
                {
                    m_filter.Reset();
                }

                // SelectedColumn is null for index 0, so Column stays null for all layers.
                FeatureDataColumn c = SelectedColumn;
                if (c != null)
                {
                    m_filter.Column = c.ColumnName;
                }

                if (SelectedColumn != null)
                {
                    // Same alias test as in the selection handler, so Value comes from cbValue
                    // exactly when that list was the visible editor.
                    ColumnValues cfg = m_layer.GetColumnValues(SelectedColumn.ColumnName);
                    if (cfg != null && cfg.OnlyList && cfg.UseValueAliases)
                    {
                        // For alias-only columns, the selected alias text is returned, not the
                        // underlying value.
                        m_filter.Value = cbValue.SelectedItem.ToString();
                        return m_filter;
                    }
                }

                // If neither radio is checked, Value stays null after Reset.
                if (rbValueText.Checked)
                {
                    // A blank box gives an empty string, not null.
                    m_filter.Value = elValueText.Text.Trim();

                }
                else if (rbValueNumber.Checked)
                {
                    // EditValue is passed through with whatever type the masked editor holds.
                    m_filter.Value = elValueNumber.EditValue;
                }
                return m_filter;
            }
        }

        private FeatureDataColumn SelectedColumn
        {
            get
            {
                // Index 0 is the all-layers entry, whose Column is null anyway; returning early
                // skips the cast.
                if (cbAttribute.SelectedIndex == 0) return null;

                return (cbAttribute.SelectedItem as CBItem).Column;
            }
        }

        /// <summary>
        /// Rebuilds the value editors. Alias-only columns show just the list, typed columns lock
        /// the radios to the column type, and all layers allows both.
        /// </summary>
        private void cbAttribute_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared on every change so that aliases from the previous column don't remain.
            cbValue.Properties.Items.Clear();
            // Index 0, the all-layers entry, and an empty selection both go to the else branch.
            if (cbAttribute.SelectedIndex > 0)
            {
                CBItem item = cbAttribute.SelectedItem as CBItem;
                ColumnValues cfg = m_layer.GetColumnValues(item.Column.ColumnName);
                if (cfg != null && cfg.OnlyList && cfg.UseValueAliases)
                {
                    int index;
                    foreach (ColumnValues.ColumnValue v in cfg.Values)
                    {
                        // Example: with aliases A, B (default) and C and a filter Value of "C"
                        // during Init, B is selected first, then C, so C stays.
                        index = cbValue.Properties.Items.Add(v.Alias);
                        if (v.Default)
                        {
                            cbValue.SelectedIndex = index;
                        }
                        // This check comes after the Default check, so a matching filter value
                        // overrides the default selection during Init.
                        if (m_initialization && m_filter != null && object.Equals(m_filter.Value, v.Alias))
                        {
                            cbValue.SelectedIndex = index;
                        }
                    }
                    // With no default and no match, the first alias is selected.
                    if (cbValue.Properties.Items.Count > 0 && cbValue.SelectedIndex < 0)
                    {
                        cbValue.SelectedIndex = 0;
                    }
                    // Only the alias list row is shown. The radio rows, which also hold the text
                    // and number boxes and label3, are hidden.
                    SetVisibilityRow(tableLayoutPanel1, cbValue, true);
                    SetVisibilityRow(tableLayoutPanel1, rbValueNumber, false);
                    SetVisibilityRow(tableLayoutPanel1, rbValueText, false);
                    // Returning here skips the text and number restore at the end.
                    return;
                }
                else
                {
                    // Any column type other than string is treated as numeric.
                    bool isText = item.Column.DataType == typeof(string);
                    // Setting Checked raises CheckedChanged, which enables the matching edit box.
                    // This must happen before the restore block below tests Enabled.
                    rbValueNumber.Checked = !isText;
                    // Example: a string column checks the text radio; an int column checks the
                    // number radio.
                    rbValueText.Checked = isText;
                    // Disabling the other radio keeps the user from choosing a value type that
                    // does not match the column.
                    rbValueNumber.Enabled = !isText;
                    rbValueText.Enabled = isText;

                    SetVisibilityRow(tableLayoutPanel1, cbValue, false);
                    SetVisibilityRow(tableLayoutPanel1, rbValueNumber, true);
                    SetVisibilityRow(tableLayoutPanel1, rbValueText, true);
                }
            }
            else//vsechny vrstvy
            {
                // Both radios are enabled, but their checked state is left as it was, so the
                // previous column's choice carries over.
                rbValueNumber.Enabled = true;
                rbValueText.Enabled = true;

                SetVisibilityRow(tableLayoutPanel1, cbValue, false);
                SetVisibilityRow(tableLayoutPanel1, rbValueNumber, true);
                SetVisibilityRow(tableLayoutPanel1, rbValueText, true);
            }

            // Only reached for non-alias columns, because the alias branch returns early. A number
            // is restored only when it is a double or decimal, so other numeric types leave the
            // box unchanged.
            if (m_initialization && m_filter != null)
            {
                if (elValueNumber.Enabled)
                {
                    // Example: a filter Value of 5.0 as a double is restored, but 5 as an int is
                    // not.
                    if (m_filter.Value is double || m_filter.Value is decimal)
                    {
                        // Checking the radio also enables its box through CheckedChanged, which
                        // matters on all layers, where both radios are enabled.
                        rbValueNumber.Checked = true;
                        elValueNumber.EditValue = m_filter.Value;
                    }
                }
                if (elValueText.Enabled)
                {
                    // A string is restored only while the text box is enabled, so a string filter
                    // on a numeric column is dropped.
                    if (m_filter.Value is string)
                    {
                        rbValueText.Checked = true;
                        elValueText.Text = m_filter.Value.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Hides or shows every cell in the control's row, including its label. For example, the
        /// row of cbValue also holds label1.
        /// </summary>
        private void SetVisibilityRow(TableLayoutPanel table, Control ctrl, bool Visible)
        {
            // Finds the control's row, then visits every column of that row.
            int row = table.GetRow(ctrl);
            for (int j = 0; j < table.ColumnCount; j++)
            {
                Control ctrlInCell = table.GetControlFromPosition(j, row);
                // Empty cells return null and are skipped.
                if (ctrlInCell != null)
                {
                    ctrlInCell.Visible = Visible;
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when disposing; base.Dispose then releases
            // the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FFind));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbAttribute = new DevExpress.XtraEditors.ComboBoxEdit();
            this.rbValueText = new DevExpress.XtraEditors.CheckEdit();
            this.rbValueNumber = new DevExpress.XtraEditors.CheckEdit();
            this.elValueText = new DevExpress.XtraEditors.TextEdit();
            this.elValueNumber = new DevExpress.XtraEditors.TextEdit();
            this.cbValue = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbAttribute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbValueText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbValueNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elValueText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elValueNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbAttribute, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.rbValueText, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.rbValueNumber, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.elValueText, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.elValueNumber, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbValue, 1, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbAttribute
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cbAttribute, 2);
            resources.ApplyResources(this.cbAttribute, "cbAttribute");
            this.cbAttribute.Name = "cbAttribute";
            this.cbAttribute.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbAttribute.Properties.Buttons")))) });
            this.cbAttribute.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbAttribute.SelectedIndexChanged += new System.EventHandler(this.cbAttribute_SelectedIndexChanged);
            // 
            // rbValueText
            // 
            resources.ApplyResources(this.rbValueText, "rbValueText");
            this.rbValueText.Name = "rbValueText";
            this.rbValueText.Properties.Caption = resources.GetString("rbValueText.Properties.Caption");
            this.rbValueText.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbValueText.Properties.RadioGroupIndex = 1;
            this.rbValueText.CheckedChanged += new System.EventHandler(this.rbValueText_CheckedChanged);
            // 
            // rbValueNumber
            // 
            resources.ApplyResources(this.rbValueNumber, "rbValueNumber");
            this.rbValueNumber.Name = "rbValueNumber";
            this.rbValueNumber.Properties.Caption = resources.GetString("rbValueNumber.Properties.Caption");
            this.rbValueNumber.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbValueNumber.Properties.RadioGroupIndex = 1;
            this.rbValueNumber.TabStop = false;
            this.rbValueNumber.CheckedChanged += new System.EventHandler(this.rbValueNumber_CheckedChanged);
            // 
            // elValueText
            // 
            resources.ApplyResources(this.elValueText, "elValueText");
            this.elValueText.Name = "elValueText";
            // 
            // elValueNumber
            // 
            resources.ApplyResources(this.elValueNumber, "elValueNumber");
            this.elValueNumber.Name = "elValueNumber";
            this.elValueNumber.Properties.Mask.EditMask = resources.GetString("elValueNumber.Properties.Mask.EditMask");
            this.elValueNumber.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("elValueNumber.Properties.Mask.MaskType")));
            this.elValueNumber.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("elValueNumber.Properties.Mask.UseMaskAsDisplayFormat")));
            // 
            // cbValue
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cbValue, 2);
            resources.ApplyResources(this.cbValue, "cbValue");
            this.cbValue.Name = "cbValue";
            this.cbValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbValue.Properties.Buttons")))) });
            this.cbValue.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.tableLayoutPanel1);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            // 
            // FFind
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "FFind";
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbAttribute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbValueText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbValueNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elValueText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elValueNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
