/*
 * Works on a LayersData object handed in by the caller. Init fills the two layer lists from the
 * project's editable line and polygon layers and loads the earlier choices; ValidateInputs
 * requires both layers; BtnOkClicked writes every choice back into that same object, so the caller
 * reads results from the instance it passed in.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GisRenderer.Layer;
using MelteDor.Properties;
using ValvaTo.Forms;
using ValvaTo.Tools;
using VectorCanvas.ModeWorkers;

namespace MelteDor.Forms.Dlgs
{
    /// <summary>
    /// Target layers of PK corridor tracking, an editable line layer for the axis and an editable
    /// polygon layer for the corridor, and the smoothing of the axis.
    /// </summary>
    public class FTrackingParams : FDlgOkCancel
    {
        /// <summary>
        /// Held by reference and changed in place; no new object is returned.
        /// </summary>
        private PkTrackingWorker.LayersData m_data;
        private ComboBoxEdit cbLineLayer;
        private ComboBoxEdit cbPolygonLayer;
        private CheckEdit chbInterpolation;
        private SpinEdit seTense;
        private SpinEdit seSegments;

        public FTrackingParams()
        {
            InitializeComponent();
        }

        public void Init(Project.Project project, PkTrackingWorker.LayersData data)
        {
            m_data = data;
            foreach (ILayer layer in project.Map.GetAllLayers())
            {
                // Non-editable layers are skipped, and layers that are neither line nor polygon go
                // to no list.
                if (!layer.Editable)
                    continue;
                if (layer.LayerType == LayerType.Line)
                    ComboBoxTools.AddItem(cbLineLayer, layer.Name, layer);
                else if (layer.LayerType == LayerType.Polygon)
                    ComboBoxTools.AddItem(cbPolygonLayer, layer.Name, layer);
            }
            // The layers of the last run are offered again.
            ComboBoxTools.SelectItem(cbLineLayer, data.VectorLayer);
            ComboBoxTools.SelectItem(cbPolygonLayer, data.PolygonLayer);
            chbInterpolation.Checked = data.Interpolation;
            seTense.Value = (decimal)data.InterpolatorTense;
            seSegments.Value = data.InterpolatorSegments;
        }

        protected override bool ValidateInputs()
        {
            // Checks stop at the first missing layer, so only one error is shown at a time.
            if (ComboBoxTools.GetSelectedValue(cbLineLayer) == null)
            {
                cbLineLayer.ErrorText = ValvaTo.Properties.ResourceErrorMessages.msg_err_required;
                return false;
            }
            if (ComboBoxTools.GetSelectedValue(cbPolygonLayer) == null)
            {
                cbPolygonLayer.ErrorText = ValvaTo.Properties.ResourceErrorMessages.msg_err_required;
                return false;
            }
            return base.ValidateInputs();
        }

        protected override void BtnOkClicked()
        {
            m_data.VectorLayer = ComboBoxTools.GetSelectedValue(cbLineLayer) as ILayer;
            m_data.PolygonLayer = ComboBoxTools.GetSelectedValue(cbPolygonLayer) as ILayer;
            m_data.Interpolation = chbInterpolation.Checked;
            m_data.InterpolatorTense = (double)seTense.Value;
            // The spin value is decimal; the cast gives the integer the editor holds within its
            // 2–100 range.
            m_data.InterpolatorSegments = (int)seSegments.Value;
        }

        private void chbInterpolation_CheckedChanged(object sender, System.EventArgs e)
        {
            // Tension and segment count can be edited only while the spline option is checked.
            seTense.Enabled = chbInterpolation.Checked;
            seSegments.Enabled = chbInterpolation.Checked;
        }

        #region Layout

        /// <summary>
        /// Controls are listed as label–editor pairs; index i goes to column i%2, row i/2, so
        /// chbInterpolation at index 5 sits in column 1 of row 2, beside an empty label.
        /// </summary>
        private void InitializeComponent()
        {
            cbLineLayer = new ComboBoxEdit();
            cbPolygonLayer = new ComboBoxEdit();
            chbInterpolation = new CheckEdit();
            seTense = new SpinEdit();
            seSegments = new SpinEdit();
            TableLayoutPanel table = new TableLayoutPanel();
            SuspendLayout();

            cbLineLayer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbPolygonLayer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            chbInterpolation.Properties.Caption = ResourceTexts.spline;
            chbInterpolation.CheckedChanged += new System.EventHandler(chbInterpolation_CheckedChanged);
            seTense.Properties.IsFloatValue = true;
            seTense.Properties.MinValue = 0;
            seTense.Properties.MaxValue = 1;
            seTense.Properties.Increment = 0.1m;
            seSegments.Properties.MinValue = 2;
            seSegments.Properties.MaxValue = 100;

            table.Dock = DockStyle.Fill;
            table.Padding = new Padding(8);
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            Control[] rows = { new Label { Text = "Osa (liniová vrstva):" }, cbLineLayer,
                new Label { Text = "Koridor (plošná vrstva):" }, cbPolygonLayer,
                new Label(), chbInterpolation,
                new Label { Text = ResourceTexts.tense + ":" }, seTense,
                new Label { Text = "Počet segmentů:" }, seSegments };
            for (int i = 0; i < rows.Length; i++)
            {
                if (rows[i] is Label)
                {
                    rows[i].Anchor = AnchorStyles.Left;
                    ((Label)rows[i]).AutoSize = true;
                }
                else
                {
                    rows[i].Dock = DockStyle.Fill;
                }
                table.Controls.Add(rows[i], i % 2, i / 2);
            }

            AutoSize = false;
            ClientSize = new Size(400, 180);
            Controls.Add(table);
            Controls.SetChildIndex(table, 0);
            Name = "FTrackingParams";
            Text = "PK";
            ResumeLayout(false);
        }

        #endregion
    }
}
