/*
 * Read-only dialog that takes a list of column values in Init and fills five text boxes from one
 * pass over them. The layout builds a two-column table with one label and one editor per row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelteDor.Properties;
using ValvaTo.Forms;

namespace MelteDor.Forms.Dlgs
{
    /// <summary>
    /// Count of the values of a table column, and over its numbers their sum, minimum, maximum
    /// and mean. Values that are not numbers (dates, yes/no) are counted only.
    /// </summary>
    public class FStatistics : FDlgOkCancel
    {
        private TextEdit teCount;
        private TextEdit teSum;
        private TextEdit teMin;
        private TextEdit teMax;
        private TextEdit teMean;

        public FStatistics()
        {
            InitializeComponent();
            // Setting ButtonOk false reflects that the dialog has nothing to accept.
            ButtonOk = false;
        }

        public void Init(string caption, IList<object> values)
        {
            Text = string.Format("{0} - {1}", ResourceTexts.statistics, caption);
            int count = 0;
            // min and max start at the opposite extremes, so the first number counted replaces
            // both.
            double sum = 0, min = double.MaxValue, max = double.MinValue;
            foreach (object value in values)
            {
                // bool and char are IConvertible too, so they must be excluded by name, and null
                // fails the IConvertible test. For {2, "a", 4, null} only 2 and 4 are counted.
                if (value is string || value is DateTime || value is bool || value is char || !(value is IConvertible))
                    continue;
                double d = Convert.ToDouble(value);
                count++;
                sum += d;
                min = Math.Min(min, d);
                max = Math.Max(max, d);
            }
            // The count is of all values, not just numbers: the example above shows 4 here, while
            // sum 6, min 2, max 4 and mean 3 come from the two numbers.
            teCount.Text = values.Count.ToString();
            // With no numbers the boxes stay empty, rather than showing the extreme start values
            // or 0/0.
            teSum.Text = count > 0 ? sum.ToString() : "";
            teMin.Text = count > 0 ? min.ToString() : "";
            teMax.Text = count > 0 ? max.ToString() : "";
            teMean.Text = count > 0 ? (sum / count).ToString() : "";
        }

        #region Layout

        private TextEdit AddRow(TableLayoutPanel table, string text, string name)
        {
            TextEdit te = new TextEdit();
            te.Name = name;
            te.Properties.ReadOnly = true;
            te.Dock = DockStyle.Fill;
            // Each row adds two controls, so half the current control count is the next free row.
            int row = table.Controls.Count / 2;
            table.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            table.Controls.Add(te, 1, row);
            return te;
        }

        private void InitializeComponent()
        {
            TableLayoutPanel table = new TableLayoutPanel();
            SuspendLayout();
            table.Dock = DockStyle.Fill;
            table.Padding = new Padding(8);
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            teCount = AddRow(table, "Počet:", "teCount");
            teSum = AddRow(table, "Součet:", "teSum");
            teMin = AddRow(table, "Minimum:", "teMin");
            teMax = AddRow(table, "Maximum:", "teMax");
            teMean = AddRow(table, "Průměr:", "teMean");

            AutoSize = false;
            ClientSize = new Size(320, 190);
            Controls.Add(table);
            Controls.SetChildIndex(table, 0);
            Name = "FStatistics";
            ResumeLayout(false);
        }

        #endregion
    }
}
