/*
 * Collects the tension and segment count for spline smoothing. Init sets the starting values, and
 * the caller reads both properties after OK.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelteDor.Properties;
using ValvaTo.Forms;

namespace MelteDor.Forms.Dlgs
{
    /// <summary>
    /// Tension (0 to 1) and number of segments per section of the cardinal spline that smooths
    /// the selected lines.
    /// </summary>
    public class FInterpolation : FDlgOkCancel
    {
        private SpinEdit seTense;
        private SpinEdit seSegments;

        public FInterpolation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts from the values PK tracking smooths with: tension 0.8, 3 segments.
        /// </summary>
        public void Init()
        {
            seTense.Value = 0.8m;
            seSegments.Value = 3;
        }

        public double InterpolationTense
        {
            // The editor limits keep this between 0 and 1.
            get { return (double)seTense.Value; }
        }

        public int InterpolationSegments
        {
            // The cast drops any fraction, and the editor limits keep the result between 2 and
            // 100.
            get { return (int)seSegments.Value; }
        }

        #region Layout

        private void InitializeComponent()
        {
            seTense = new SpinEdit();
            seSegments = new SpinEdit();
            TableLayoutPanel table = new TableLayoutPanel();
            SuspendLayout();

            seTense.Properties.IsFloatValue = true;
            seTense.Properties.MinValue = 0;
            seTense.Properties.MaxValue = 1;
            seTense.Properties.Increment = 0.1m;
            seTense.Dock = DockStyle.Fill;
            // CardinalSpline needs at least 2 segments.
            seSegments.Properties.MinValue = 2;
            seSegments.Properties.MaxValue = 100;
            seSegments.Dock = DockStyle.Fill;

            table.Dock = DockStyle.Fill;
            table.Padding = new Padding(8);
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.Controls.Add(new Label { Text = ResourceTexts.tense + ":", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            table.Controls.Add(seTense, 1, 0);
            table.Controls.Add(new Label { Text = "Počet segmentů:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            table.Controls.Add(seSegments, 1, 1);

            AutoSize = false;
            ClientSize = new Size(300, 110);
            Controls.Add(table);
            Controls.SetChildIndex(table, 0);
            Name = "FInterpolation";
            Text = ResourceTexts.spline;
            ResumeLayout(false);
        }

        #endregion
    }
}
