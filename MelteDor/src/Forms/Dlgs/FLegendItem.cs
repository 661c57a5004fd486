/*
 * Edits one legend row through a dialog. The constructor fills the type combo with three layer
 * types and the symbol combo with a blank entry followed by the symbols from FactoryLayer. Init
 * then copies an existing item into those controls, so it has to run after construction. On OK,
 * BtnOkClicked writes the controls back into the item, creating it first if Init received null,
 * while ValidateInputs rejects an empty description.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GisRenderer.Layer;
using MelteDor.Legend;
using MelteDor.Properties;
using ValvaTo.Forms;
using ValvaTo.Tools;

namespace MelteDor.Forms.Dlgs
{
    /// <summary>
    /// Edits one legend row: description, kind of swatch (line, point, area) with its colour, or a
    /// point symbol instead of the swatch. A null item passed to Init is created on OK.
    /// </summary>
    public class FLegendItem : FDlgOkCancel
    {
        private TextEdit elDescription;
        private ComboBoxEdit cbType;
        private ColorEdit colColor;
        private ImageComboBoxEdit cbSymbol;
        private ImageCollection ilSymbols;

        public FLegendItem()
        {
            InitializeComponent();
            // Each entry pairs a resource text with its LayerType value, and BtnOkClicked casts
            // that stored value back to LayerType.
            ComboBoxTools.AddItem(cbType, ResourceTexts.layer_type_line, LayerType.Line);
            ComboBoxTools.AddItem(cbType, ResourceTexts.layer_type_point, LayerType.Point);
            ComboBoxTools.AddItem(cbType, ResourceTexts.layer_type_polygon, LayerType.Polygon);
            cbType.SelectedIndex = 0;
            // The first entry, without a symbol, keeps the colour swatch.
            cbSymbol.Properties.Items.Add(new ImageComboBoxItem(-1) { Value = "", Description = "" });
            // Symbol items and their images are appended after the blank entry, so index 0 remains
            // the no-symbol choice.
            FactoryLayer.This.InitPointSymbolCombo(cbSymbol.Properties.Items, ilSymbols);
            cbSymbol.SelectedIndex = 0;
        }

        /// <summary>
        /// With a null item the controls keep their constructor and layout defaults: the first
        /// type, black colour and the blank symbol.
        /// </summary>
        public void Init(LegendItem item)
        {
            LegendItem = item;
            if (LegendItem != null)
            {
                elDescription.Text = LegendItem.Description;
                ComboBoxTools.SelectItem(cbType, LegendItem.Type);
                colColor.Color = LegendItem.Color;
                // A null ImageFromFile becomes "", which matches the blank entry's value.
                FactoryLayer.This.SelectSymbolComboValue(cbSymbol, LegendItem.ImageFromFile ?? "");
            }
        }

        public LegendItem LegendItem { get; private set; }

        protected override bool ValidateInputs()
        {
            // Trimming first means a description made only of spaces counts as empty and is
            // rejected.
            if (string.IsNullOrEmpty(elDescription.Text.Trim()))
            {
                elDescription.ErrorText = ValvaTo.Properties.ResourceErrorMessages.msg_err_required;
                return false;
            }
            return base.ValidateInputs();
        }

        protected override void BtnOkClicked()
        {
            if (LegendItem == null)
            {
                LegendItem = new LegendItem();
            }
            LegendItem.Description = elDescription.Text.Trim();
            LegendItem.Type = (LayerType)ComboBoxTools.GetSelectedValue(cbType);
            LegendItem.Color = colColor.Color;
            // A missing selection or the blank entry's "" value ends up as null, so in this method
            // "no symbol" is stored as null and never as an empty string.
            ImageComboBoxItem symbol = cbSymbol.SelectedItem as ImageComboBoxItem;
            string file = symbol == null ? null : symbol.Value as string;
            LegendItem.ImageFromFile = string.IsNullOrEmpty(file) ? null : file;
        }

        #region Layout

        private void InitializeComponent()
        {
            elDescription = new TextEdit();
            cbType = new ComboBoxEdit();
            colColor = new ColorEdit();
            cbSymbol = new ImageComboBoxEdit();
            ilSymbols = new ImageCollection();
            TableLayoutPanel table = new TableLayoutPanel();
            SuspendLayout();

            elDescription.Dock = DockStyle.Fill;
            cbType.Dock = DockStyle.Fill;
            cbType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            colColor.Dock = DockStyle.Fill;
            colColor.Color = Color.Black;
            cbSymbol.Dock = DockStyle.Fill;
            cbSymbol.Properties.SmallImages = ilSymbols;

            table.Dock = DockStyle.Fill;
            table.Padding = new Padding(8);
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.Controls.Add(new Label { Text = ResourceTexts.legend_description + ":", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            table.Controls.Add(elDescription, 1, 0);
            table.Controls.Add(new Label { Text = "Typ:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            table.Controls.Add(cbType, 1, 1);
            table.Controls.Add(new Label { Text = "Barva:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 2);
            table.Controls.Add(colColor, 1, 2);
            table.Controls.Add(new Label { Text = "Symbol:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 3);
            table.Controls.Add(cbSymbol, 1, 3);

            AutoSize = false;
            ClientSize = new Size(380, 180);
            Controls.Add(table);
            Controls.SetChildIndex(table, 0);
            Name = "FLegendItem";
            Text = "Legenda";
            ResumeLayout(false);
        }

        #endregion
    }
}
