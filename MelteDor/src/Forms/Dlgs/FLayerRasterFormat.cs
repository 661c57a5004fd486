/*
 * Edits a layer's name and opacity. When the layer is a RasterLayer with Data, it also edits the
 * raster's georeference: corner X and Y, pixel size and rotation. Init copies the layer's values
 * into the editors and hides the position rows for every other layer. ValidateInputs requires a
 * non-blank name. BtnOkClicked writes the editors back onto the same layer objects.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GisRenderer.Layer;
using GisRenderer.Raster;
using ValvaTo.Forms;

namespace MelteDor.Forms.Dlgs
{
    /// <summary>
    /// Name and opacity of a raster layer and, for a plain raster, where it lies: the map
    /// position of its upper left corner, the size of one pixel and the rotation. A raster opened
    /// without a world file is placed at the view centre and asks for these through this dialog;
    /// the world file is written when the raster is saved.
    /// </summary>
    public class FLayerRasterFormat : FDlgOkCancel
    {
        /// <summary>
        /// Any layer. Only its name and opacity are written on OK.
        /// </summary>
        private ILayer m_layer;
        /// <summary>
        /// Non-null only for a raster with Data. It decides whether the position rows are shown and
        /// whether they are saved.
        /// </summary>
        private RasterLayer m_raster;
        private TextEdit elName;
        private SpinEdit seOpacity;
        private SpinEdit seX;
        private SpinEdit seY;
        private SpinEdit sePixelX;
        private SpinEdit sePixelY;
        private SpinEdit seRotation;
        private TableLayoutPanel tablePosition;

        public FLayerRasterFormat()
        {
            InitializeComponent();
        }

        public void Init(Project.Project project, ILayer layer)
        {
            m_layer = layer;
            elName.Text = layer.Name;
            // Opacity is stored as 0 to 1 but shown in whole percent: 0.456 becomes 45.6, which is
            // rounded to 46.
            seOpacity.Value = Convert.ToDecimal(Math.Round(layer.Opacity * 100));
            RasterLayer raster = layer as RasterLayer;
            // Only a plain raster has a world file to place it by.
            m_raster = (raster != null && raster.Data != null) ? raster : null;
            tablePosition.Visible = m_raster != null;
            if (m_raster != null)
            {
                seX.Value = Convert.ToDecimal(raster.Data.Data.X);
                seY.Value = Convert.ToDecimal(raster.Data.Data.Y);
                sePixelX.Value = Convert.ToDecimal(raster.Data.Data.PixelMeterX);
                sePixelY.Value = Convert.ToDecimal(raster.Data.Data.PixelMeterY);
                seRotation.Value = Convert.ToDecimal(raster.Rotation);
            }
        }

        protected override bool ValidateInputs()
        {
            // Whitespace alone counts as empty. The error text appears on the name editor and OK
            // is refused.
            if (string.IsNullOrEmpty(elName.Text.Trim()))
            {
                elName.ErrorText = ValvaTo.Properties.ResourceErrorMessages.msg_err_required;
                return false;
            }
            return base.ValidateInputs();
        }

        protected override void BtnOkClicked()
        {
            m_layer.Name = elName.Text.Trim();
            // This goes back to the 0 to 1 range, so 46 becomes 0.46. The fraction rounded off in
            // Init is not restored.
            m_layer.Opacity = Convert.ToSingle(seOpacity.Value) / 100f;
            if (m_raster != null)
            {
                RasterLayer raster = m_raster;
                raster.Data.Data.X = Convert.ToDouble(seX.Value);
                raster.Data.Data.Y = Convert.ToDouble(seY.Value);
                raster.Data.Data.PixelMeterX = Convert.ToDouble(sePixelX.Value);
                raster.Data.Data.PixelMeterY = Convert.ToDouble(sePixelY.Value);
                raster.Rotation = Convert.ToSingle(seRotation.Value);
            }
        }

        #region Layout

        /// <summary>
        /// Every spin box made here accepts fractions; the opacity box switches that off after it
        /// is created.
        /// </summary>
        private static SpinEdit CreateSpin(decimal min, decimal max, decimal increment)
        {
            SpinEdit se = new SpinEdit();
            se.Properties.IsFloatValue = true;
            se.Properties.MinValue = min;
            se.Properties.MaxValue = max;
            se.Properties.Increment = increment;
            se.Dock = DockStyle.Fill;
            return se;
        }

        private static void AddRow(TableLayoutPanel table, string text, Control ctrl)
        {
            // Each row adds one label and one editor, so the row is half the control count. The
            // first call sees 0 and uses row 0; the third call sees 4 and uses row 2. Anything
            // else added to the table would shift the rows.
            int row = table.Controls.Count / 2;
            table.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            table.Controls.Add(ctrl, 1, row);
        }

        private static TableLayoutPanel CreateTable()
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.AutoSize = true;
            table.Dock = DockStyle.Top;
            return table;
        }

        private void InitializeComponent()
        {
            elName = new TextEdit();
            elName.Dock = DockStyle.Fill;
            seOpacity = CreateSpin(0, 100, 10);
            seOpacity.Properties.IsFloatValue = false;
            seX = CreateSpin(-100000000, 100000000, 10);
            seY = CreateSpin(-100000000, 100000000, 10);
            sePixelX = CreateSpin(-100000, 100000, 0.1m);
            sePixelY = CreateSpin(-100000, 100000, 0.1m);
            seRotation = CreateSpin(-360, 360, 1);
            SuspendLayout();

            TableLayoutPanel tableCommon = CreateTable();
            AddRow(tableCommon, "Název:", elName);
            AddRow(tableCommon, "Krytí (%):", seOpacity);
            tablePosition = CreateTable();
            AddRow(tablePosition, "Levý horní roh X:", seX);
            AddRow(tablePosition, "Levý horní roh Y:", seY);
            AddRow(tablePosition, "Velikost pixelu X:", sePixelX);
            AddRow(tablePosition, "Velikost pixelu Y:", sePixelY);
            AddRow(tablePosition, "Rotace (°):", seRotation);

            Panel panel = new Panel();
            panel.Dock = DockStyle.Fill;
            panel.Padding = new Padding(8);
            // Docked to the top in reverse order of adding: the common rows above the position.
            panel.Controls.Add(tablePosition);
            panel.Controls.Add(tableCommon);

            AutoSize = false;
            ClientSize = new Size(400, 250);
            Controls.Add(panel);
            Controls.SetChildIndex(panel, 0);
            Name = "FLayerRasterFormat";
            Text = "Rastrová vrstva";
            ResumeLayout(false);
        }

        #endregion
    }
}
