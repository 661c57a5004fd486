/*
 * Edits how a layer labels its features: Init reads the text settings of the default style into
 * the editors, and Save writes them back. The five column choices are written to both the default
 * and the selection style, while font, height, alignment, colours, border and shadow go to the
 * default style only. A column created in any of the five column boxes refreshes the other four
 * and is raised again through ColumnListChanged, so listeners outside the tab can refresh as well.
 * The font chosen in the dialog is held in a field between Init and Save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GisRenderer.Layer;
using GisRenderer.Style;
using MelteDor.Tools;

namespace MelteDor.Forms.Dlgs.Controls
{
    /// <summary>
    /// The "Text" tab of the layer dialogs: which columns give the text of a feature and its
    /// angle, colour, size and alignment, and how the text looks (font, height, colour, border,
    /// background). The columns go to the default and the selection style, the look to the
    /// default style.
    /// </summary>
    public class LayerFormatText : UserControl, IColumnListReceiver, IColumnListInvoker
    {
        /// <summary>
        /// Raised after a column box reports a new column; the event arguments are passed on
        /// unchanged.
        /// </summary>
        public event EventHandler<EventArgs> ColumnListChanged;

        private ILayer m_layer;
        /// <summary>
        /// Held here because the font box shows only the font name; Save assigns this object.
        /// </summary>
        private Font m_font;

        private ColumnCtrl cbcText;
        private ColumnCtrl cbcAngle;
        private ColumnCtrl cbcColor;
        private ColumnCtrl cbcSize;
        private ColumnCtrl cbcAlignment;
        private ComboBoxEdit cbAlignment;
        private ButtonEdit beFont;
        private LineWidthCtrl ctrlHeight;
        private ColorEdit colText;
        private CheckEdit chbBorder;
        private ColorEdit colBorder;
        private ColorEdit colBackground;
        private CheckEdit chbShadow;

        public LayerFormatText()
        {
            InitializeComponent();
            TextAlignTools.InitCombo(cbAlignment);
        }

        /// <summary>
        /// Builds a new array on every call. InitializeComponent reads it only after all five boxes
        /// exist; any earlier read would get null entries.
        /// </summary>
        private ColumnCtrl[] ColumnCtrls
        {
            get { return new ColumnCtrl[] { cbcText, cbcAngle, cbcColor, cbcSize, cbcAlignment }; }
        }

        public void Init(Project.Project project, ILayer layer)
        {
            m_layer = layer;
            IStyle style = layer.DefaultStyle;
            cbcText.Init(project, layer, style.UseTextFromColumn, null, typeof(string), 255);
            cbcAngle.Init(project, layer, style.UseTextAngleFromColumn, ColumnCtrl.NUMBER_TYPES, typeof(float));
            cbcColor.Init(project, layer, style.UseTextColorFromColumn, ColumnCtrl.COLOR_TYPES, ColumnCtrl.COLOR_TYPE);
            cbcSize.Init(project, layer, style.UseTextFontSizeFromColumn, ColumnCtrl.NUMBER_TYPES, typeof(float));
            cbcAlignment.Init(project, layer, style.UseTextAlignmentFromColumn, ColumnCtrl.DECIMAL_TYPES, typeof(int));
            TextAlignTools.SelectComboItem(cbAlignment, style.TextAlignment);
            // A style without a font gets a 10-point generic sans-serif one, which Save then
            // stores.
            m_font = style.TextFont ?? new Font(FontFamily.GenericSansSerif, 10f);
            beFont.Text = m_font.Name;
            ctrlHeight.LineWidth = style.TextHeight;
            ctrlHeight.LineWidthType = style.TextHeightType;
            SolidBrush brush = style.TextBrush as SolidBrush;
            // Only a solid brush keeps its colour. Any other brush shows as black, and Save
            // replaces it with a solid brush of the chosen colour.
            colText.Color = brush != null ? brush.Color : Color.Black;
            chbBorder.Checked = style.TextBorder;
            colBorder.Color = style.TextBorderColor;
            colBackground.Color = style.TextBackgroundColor;
            chbShadow.Checked = style.TextBackgroundShadow;
        }

        public void Save()
        {
            foreach (IStyle style in new IStyle[] { m_layer.DefaultStyle, m_layer.DefaultSelectionStyle })
            {
                // A layer without a selection style is skipped.
                if (style == null)
                    continue;
                style.UseTextFromColumn = cbcText.SelectedColumn;
                style.UseTextAngleFromColumn = cbcAngle.SelectedColumn;
                style.UseTextColorFromColumn = cbcColor.SelectedColumn;
                style.UseTextFontSizeFromColumn = cbcSize.SelectedColumn;
                style.UseTextAlignmentFromColumn = cbcAlignment.SelectedColumn;
            }
            IStyle def = m_layer.DefaultStyle;
            def.TextAlignment = TextAlignTools.GetSelectedValue(cbAlignment);
            def.TextFont = m_font;
            def.TextHeight = ctrlHeight.LineWidth;
            def.TextHeightType = ctrlHeight.LineWidthType;
            def.TextBrush = new SolidBrush(colText.Color);
            def.TextBorder = chbBorder.Checked;
            def.TextBorderColor = colBorder.Color;
            def.TextBackgroundColor = colBackground.Color;
            def.TextBackgroundShadow = chbShadow.Checked;
        }

        public void RefreshColumnList()
        {
            foreach (ColumnCtrl ctrl in ColumnCtrls)
            {
                ctrl.RefreshColumnList();
            }
        }

        /// <summary>
        /// A column added in one of the column boxes is offered by the others and passed on.
        /// </summary>
        private void ctrl_ColumnListChanged(object sender, EventArgs e)
        {
            foreach (ColumnCtrl ctrl in ColumnCtrls)
            {
                // The box that raised the event is skipped, since it already lists the new column.
                if (ctrl != sender)
                    ctrl.RefreshColumnList();
            }
            if (ColumnListChanged != null)
                ColumnListChanged(this, e);
        }

        private void beFont_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (FontDialog dlg = new FontDialog())
            {
                // The height is set apart with its unit; the font gives face and style.
                dlg.Font = m_font;
                // The text colour has its own editor, so the dialog offers no colour choice.
                dlg.ShowColor = false;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_font = dlg.Font;
                    beFont.Text = m_font.Name;
                }
            }
        }

        #region Layout

        /// <summary>
        /// Lays out one label and one editor per row, pairing the two arrays by index; the empty
        /// labels belong to the two check boxes, which carry their own captions.
        /// </summary>
        private void InitializeComponent()
        {
            cbcText = new ColumnCtrl();
            cbcAngle = new ColumnCtrl();
            cbcColor = new ColumnCtrl();
            cbcSize = new ColumnCtrl();
            cbcAlignment = new ColumnCtrl();
            cbAlignment = new ComboBoxEdit();
            beFont = new ButtonEdit();
            ctrlHeight = new LineWidthCtrl();
            colText = new ColorEdit();
            chbBorder = new CheckEdit();
            colBorder = new ColorEdit();
            colBackground = new ColorEdit();
            chbShadow = new CheckEdit();
            TableLayoutPanel table = new TableLayoutPanel();
            SuspendLayout();

            foreach (ColumnCtrl ctrl in ColumnCtrls)
            {
                ctrl.ColumnListChanged += new EventHandler<EventArgs>(ctrl_ColumnListChanged);
            }
            cbAlignment.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            beFont.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            beFont.ButtonClick += new ButtonPressedEventHandler(beFont_ButtonClick);
            chbBorder.Properties.Caption = "Rámeček";
            chbShadow.Properties.Caption = "Stín";

            table.Dock = DockStyle.Fill;
            table.Padding = new Padding(4);
            table.AutoScroll = true;
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            string[] labels = { "Text ze sloupce:", "Úhel ze sloupce:", "Barva ze sloupce:", "Velikost ze sloupce:",
                "Zarovnání ze sloupce:", "Zarovnání:", "Písmo:", "Výška:", "Barva:", "", "Barva rámečku:", "Barva pozadí:", "" };
            Control[] editors = { cbcText, cbcAngle, cbcColor, cbcSize, cbcAlignment, cbAlignment, beFont, ctrlHeight,
                colText, chbBorder, colBorder, colBackground, chbShadow };
            for (int i = 0; i < labels.Length; i++)
            {
                table.Controls.Add(new Label { Text = labels[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                editors[i].Dock = DockStyle.Fill;
                table.Controls.Add(editors[i], 1, i);
            }

            Controls.Add(table);
            Name = "LayerFormatText";
            Size = new Size(420, 380);
            ResumeLayout(false);
        }

        #endregion
    }
}
