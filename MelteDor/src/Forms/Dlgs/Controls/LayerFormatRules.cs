/*
 * Lets the user keep a list of conditional style rules for one layer style and write it back. Init
 * clones every rule of the style into row wrappers, so edits in the grid and in the rule dialog
 * touch only the copies, and leaving without Save leaves the style as it was. The grid's add, edit
 * and delete events open the nested rule dialog or drop a row, then rebind the grid to the same
 * list. Save replaces the style's rules with the row objects themselves, so after it the rows and
 * the style share those rule objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DataProvider.Features;
using GisRenderer.Layer;
using GisRenderer.Rules;
using GisRenderer.Style;
using MelteDor.Tools;
using ValvaTo.Forms;
using ValvaTo.Forms.Controls;

namespace MelteDor.Forms.Dlgs.Controls
{
    /// <summary>
    /// The "Rules" tab of the layer dialogs: while rules are used, the first enabled rule whose
    /// column value compares true to its value gives the feature another outline, fill or
    /// background colour, symbol or line style. The rules are edited on a copy and written to
    /// the style by Save.
    /// </summary>
    public class LayerFormatRules : UserControl, IColumnListReceiver
    {
        /// <summary>
        /// Indexed by the numeric value of Rule.EOperator, both to show a condition and to fill the
        /// operator box, whose index is cast back; the order must therefore match that enum.
        /// </summary>
        private static readonly string[] OPERATORS = { "=", "<>", ">", "<", ">=", "<=" };
        /// <summary>
        /// Indexed by the numeric value of Rule.EValueType in the same way; the first three entries
        /// are colour results and the last two are symbol and line style.
        /// </summary>
        private static readonly string[] VALUE_TYPES = { "Barva obrysu", "Barva výplně", "Barva pozadí", "Symbol", "Styl čáry" };

        private Project.Project m_project;
        private ILayer m_layer;
        private IStyle m_style;
        /// <summary>
        /// Row wrappers around the cloned rules; the grid is bound to this list.
        /// </summary>
        private List<RuleRow> m_rows = new List<RuleRow>();

        private CheckEdit chbUseRules;
        private GridEditable greRules;

        /// <summary>
        /// A rule as the list shows it.
        /// </summary>
        public class RuleRow
        {
            public RuleRow(Rule rule)
            {
                Rule = rule;
            }

            /// <summary>
            /// Replaced as a whole when the rule dialog returns OK, because that dialog builds a
            /// new rule instead of changing this one.
            /// </summary>
            internal Rule Rule { get; set; }

            /// <summary>
            /// Bound to the editable grid column, so ticking it changes the cloned rule directly.
            /// </summary>
            public bool Enabled
            {
                get { return Rule.Enabled; }
                set { Rule.Enabled = value; }
            }

            public string Condition
            {
                // Example: column TYP, operator value 1 and value 5 give "TYP <> 5".
                get { return string.Format("{0} {1} {2}", Rule.ColumnName, OPERATORS[(int)Rule.Operator], Rule.ColumnValue); }
            }

            public string Result
            {
                get
                {
                    object result = Rule.ValueResult;
                    // Colour results are stored as ARGB integers and shown as HTML colour text;
                    // for example, opaque pure red shows as #FF0000. Symbol and line style values
                    // print as they are.
                    if (result is int && Rule.ValueType != Rule.EValueType.LineStyle && Rule.ValueType != Rule.EValueType.Symbol)
                        result = ColorTranslator.ToHtml(Color.FromArgb((int)result));
                    return string.Format("{0}: {1}", VALUE_TYPES[(int)Rule.ValueType], result);
                }
            }
        }

        public LayerFormatRules()
        {
            chbUseRules = new CheckEdit();
            chbUseRules.Properties.Caption = "Použít pravidla";
            chbUseRules.Dock = DockStyle.Top;
            greRules = new GridEditable();
            greRules.Dock = DockStyle.Fill;
            greRules.AddColumn("", "Enabled", true, 30);
            greRules.AddColumn("Podmínka", "Condition", false, 180);
            greRules.AddColumn("Výsledek", "Result", false, 180);
            greRules.AddObject += new EventHandler<EventArgs>(greRules_AddObject);
            greRules.EditObject += new EventHandler<GridEditable.DataEventArgs>(greRules_EditObject);
            greRules.DeleteObject += new EventHandler<GridEditable.DataEventArgs>(greRules_DeleteObject);
            // Added before the check box so that the fill grid takes only the space the top-docked
            // box leaves.
            Controls.Add(greRules);
            Controls.Add(chbUseRules);
            Name = "LayerFormatRules";
            Size = new Size(420, 380);
        }

        public void Init(Project.Project project, ILayer layer, IStyle style)
        {
            m_project = project;
            m_layer = layer;
            m_style = style;
            chbUseRules.Checked = style.UseRules;
            m_rows.Clear();
            foreach (Rule rule in style.Rules)
            {
                // Clones, so the style's own rules stay unchanged until Save.
                m_rows.Add(new RuleRow((Rule)rule.Clone()));
            }
            RefreshColumnList();
        }

        public void Save()
        {
            m_style.UseRules = chbUseRules.Checked;
            // The style's list is rebuilt from the rows in their grid order.
            m_style.Rules.Clear();
            foreach (RuleRow row in m_rows)
            {
                m_style.Rules.Add(row.Rule);
            }
            // Symbol rules get their images.
            FactoryLayer.This.InitRuleSymbols(m_style.Rules, m_layer.LayerType);
        }

        public void RefreshColumnList()
        {
            // Rebinds the grid to the same list after every change to it.
            greRules.RefreshDataSource(m_rows);
        }

        private void greRules_AddObject(object sender, EventArgs e)
        {
            // Opening with no rule gives empty editors, the first operator and value type, and an
            // enabled rule.
            using (FRule dlg = new FRule(m_project, m_layer, null))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_rows.Add(new RuleRow(dlg.Rule));
                    RefreshColumnList();
                }
            }
        }

        private void greRules_EditObject(object sender, GridEditable.DataEventArgs e)
        {
            RuleRow row = e.Data as RuleRow;
            using (FRule dlg = new FRule(m_project, m_layer, row.Rule))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The dialog builds a new rule, so the row is pointed at it and the old clone
                    // is dropped.
                    row.Rule = dlg.Rule;
                    RefreshColumnList();
                }
            }
        }

        private void greRules_DeleteObject(object sender, GridEditable.DataEventArgs e)
        {
            // The row handed over by the grid is removed by reference.
            m_rows.Remove(e.Data as RuleRow);
            RefreshColumnList();
        }

        /// <summary>
        /// One rule: column, operator and value of the condition, and what it gives.
        /// </summary>
        private class FRule : FDlgOkCancel
        {
            private readonly ColumnCtrl cbcColumn = new ColumnCtrl();
            private readonly ComboBoxEdit cbOperator = new ComboBoxEdit();
            private readonly TextEdit elValue = new TextEdit();
            private readonly ComboBoxEdit cbValueType = new ComboBoxEdit();
            private readonly ColorEdit colResult = new ColorEdit();
            private readonly ImageComboBoxEdit cbSymbol = new ImageComboBoxEdit();
            private readonly ImageCollection ilSymbols = new ImageCollection();
            private readonly ComboBoxEdit cbLineStyle = new ComboBoxEdit();
            /// <summary>
            /// True for new rules; for an edited rule it takes that rule's flag and is carried into
            /// the rule built on OK, so editing keeps the tick the grid showed.
            /// </summary>
            private readonly bool m_enabled = true;

            public FRule(Project.Project project, ILayer layer, Rule rule)
            {
                InitializeComponent();
                cbOperator.Properties.Items.AddRange(OPERATORS);
                cbValueType.Properties.Items.AddRange(VALUE_TYPES);
                LineStylesTools.InitCombo(cbLineStyle);
                // The symbol list depends on the layer type: points and lines have their own, and
                // every other type gets the polygon symbols from both folders.
                if (layer.LayerType == LayerType.Point)
                    FactoryLayer.This.InitPointSymbolCombo(cbSymbol.Properties.Items, ilSymbols);
                else if (layer.LayerType == LayerType.Line)
                    FactoryLayer.This.InitLineSymbolCombo(cbSymbol.Properties.Items, ilSymbols);
                else
                    FactoryLayer.This.InitSymbolCombo(cbSymbol.Properties.Items, ilSymbols, FactoryLayer.PolygonSymbolFolder, FactoryLayer.PolygonSymbolFolderCustom);

                cbcColumn.Init(project, layer, rule == null ? null : rule.ColumnName, null, typeof(string), 255);
                // The enum values index the boxes directly, matching the arrays the boxes were
                // filled from.
                cbOperator.SelectedIndex = rule == null ? 0 : (int)rule.Operator;
                cbValueType.SelectedIndex = rule == null ? 0 : (int)rule.ValueType;
                // Only the editor for the rule's own value type is filled. A colour result is an
                // ARGB integer, and a null one leaves the colour box at its default.
                if (rule != null)
                {
                    m_enabled = rule.Enabled;
                    // The stored value is turned back into text with the current culture, the same
                    // culture ValidateInputs and BtnOkClicked parse with, so decimals round-trip.
                    elValue.Text = Convert.ToString(rule.ColumnValue, CultureInfo.CurrentCulture);
                    if (rule.ValueType == Rule.EValueType.Symbol)
                        FactoryLayer.This.SelectSymbolComboValue(cbSymbol, Convert.ToString(rule.ValueResult));
                    else if (rule.ValueType == Rule.EValueType.LineStyle)
                        LineStylesTools.SelectValue(cbLineStyle, Convert.ToInt32(rule.ValueResult));
                    else if (rule.ValueResult != null)
                        colResult.Color = Color.FromArgb(Convert.ToInt32(rule.ValueResult));
                }
                // Shows just the result editor that fits the selected value type; it is called
                // directly so the first layout matches even without a change event.
                cbValueType_SelectedIndexChanged(null, null);
            }

            /// <summary>
            /// The new rule after OK.
            /// </summary>
            public Rule Rule { get; private set; }

            private Rule.EValueType ValueType
            {
                // With nothing selected the index is -1, which is taken as 0, the outline colour.
                get { return (Rule.EValueType)Math.Max(0, cbValueType.SelectedIndex); }
            }

            private void cbValueType_SelectedIndexChanged(object sender, EventArgs e)
            {
                colResult.Visible = ValueType != Rule.EValueType.Symbol && ValueType != Rule.EValueType.LineStyle;
                cbSymbol.Visible = ValueType == Rule.EValueType.Symbol;
                cbLineStyle.Visible = ValueType == Rule.EValueType.LineStyle;
            }

            protected override bool ValidateInputs()
            {
                // A missing column shows a message box and stops; the other failures mark the
                // editor instead.
                IFeatureDataColumn column = cbcColumn.SelectedDataColumn;
                if (column == null)
                {
                    MessageBox.Show(this, ValvaTo.Properties.ResourceErrorMessages.msg_err_required, Text);
                    return false;
                }
                try
                {
                    // The value must be of the column's type, since rules compare with Equals.
                    Convert.ChangeType(elValue.Text, column.DataType, CultureInfo.CurrentCulture);
                }
                catch (Exception)
                {
                    // Example: the text "abc" for an Int32 column fails conversion, and the value
                    // box shows "Int32?". An empty text fails for numeric types but passes for
                    // strings.
                    elValue.ErrorText = string.Format("{0}?", column.DataType.Name);
                    return false;
                }
                // A symbol result needs a real item of the image list.
                if (ValueType == Rule.EValueType.Symbol && !(cbSymbol.SelectedItem is ImageComboBoxItem))
                {
                    cbSymbol.ErrorText = ValvaTo.Properties.ResourceErrorMessages.msg_err_required;
                    return false;
                }
                return base.ValidateInputs();
            }

            protected override void BtnOkClicked()
            {
                IFeatureDataColumn column = cbcColumn.SelectedDataColumn;
                object result;
                // The result type follows the value type: the symbol item's value, the line
                // style's dash style, or the colour as an ARGB integer, which RuleRow.Result and
                // the constructor read back.
                if (ValueType == Rule.EValueType.Symbol)
                    result = (cbSymbol.SelectedItem as ImageComboBoxItem).Value;
                else if (ValueType == Rule.EValueType.LineStyle)
                    result = (cbLineStyle.SelectedItem as LineStylesTools.LineStyleItem).DashStyle;
                else
                    result = colResult.Color.ToArgb();
                // The value is converted again, as in ValidateInputs, so the rule stores it in the
                // column's own type.
                Rule = new Rule(column.ColumnName, column.DataType,
                    Convert.ChangeType(elValue.Text, column.DataType, CultureInfo.CurrentCulture),
                    ValueType, (Rule.EOperator)cbOperator.SelectedIndex, result);
                Rule.Enabled = m_enabled;
            }

            /// <summary>
            /// The three result editors share one 22-pixel panel, stacked on top of each other, and
            /// only the visible one is seen. The table is moved to index 0 of the dialog's controls
            /// so that, as the fill control, it takes the space the dialog's other docked controls
            /// leave.
            /// </summary>
            private void InitializeComponent()
            {
                TableLayoutPanel table = new TableLayoutPanel();
                Panel result = new Panel();
                SuspendLayout();
                cbOperator.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                cbValueType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                cbValueType.SelectedIndexChanged += new EventHandler(cbValueType_SelectedIndexChanged);
                cbLineStyle.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                cbSymbol.Properties.SmallImages = ilSymbols;
                result.Height = 22;
                foreach (Control c in new Control[] { colResult, cbSymbol, cbLineStyle })
                {
                    c.Dock = DockStyle.Fill;
                    result.Controls.Add(c);
                }

                table.Dock = DockStyle.Fill;
                table.Padding = new Padding(8);
                table.ColumnCount = 2;
                table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
                string[] labels = { "Sloupec:", "Operátor:", "Hodnota:", "Mění:", "Na:" };
                Control[] editors = { cbcColumn, cbOperator, elValue, cbValueType, result };
                for (int i = 0; i < labels.Length; i++)
                {
                    table.Controls.Add(new Label { Text = labels[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                    editors[i].Dock = DockStyle.Fill;
                    table.Controls.Add(editors[i], 1, i);
                }

                AutoSize = false;
                ClientSize = new Size(380, 190);
                Controls.Add(table);
                Controls.SetChildIndex(table, 0);
                Text = "Pravidlo";
                ResumeLayout(false);
            }
        }
    }
}
