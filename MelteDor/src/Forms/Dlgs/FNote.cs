/*
 * Shows the stored look of one note and writes it back on OK or Apply. Init copies every property
 * of the feature from the theme into the editors and keeps the map, theme and feature for later.
 * Save writes them all back through the theme's setters in one go. Both OK and Apply call Save,
 * and Apply then also raises the apply event with the feature. The font face and style are kept in
 * m_font and picked in a font dialog, while the size and its unit come from ctrlFontSize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataProvider.Features;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MelteDor.Forms.Dlgs.Controls;
using MelteDor.Notes;
using ValvaTo.Forms;

namespace MelteDor.Forms.Dlgs
{
    /// <summary>
    /// Edits one note of the notes layer: text, font, colours, box style and side, border, the
    /// symbol at the anchor and the zoom limit up to which the text is shown. Apply writes the
    /// note and lets the map redraw while the dialog stays open.
    /// </summary>
    public class FNote : FDlgOkCancel
    {
        private GisRenderer.Map m_map;
        private ThemeNotes m_theme;
        private IFeatureDataRow m_feature;
        /// <summary>
        /// Only the name and style of this font are stored. The 10-point size it is built with is
        /// never saved.
        /// </summary>
        private Font m_font;

        private MemoEdit elText;
        private ButtonEdit beFont;
        private LineWidthCtrl ctrlFontSize;
        private ColorEdit colText;
        private ColorEdit colBackground;
        private ColorEdit colBorder;
        private SpinEdit seBorderWidth;
        private ComboBoxEdit cbStyle;
        private ComboBoxEdit cbAlignment;
        private ImageComboBoxEdit cbSymbol;
        private ImageCollection ilSymbols;
        private SpinEdit seZoomLimit;
        private SimpleButton btnZoomLimit;

        public FNote()
        {
            InitializeComponent();
            ButtonApply = true;
            cbStyle.Properties.Items.AddRange(Enum.GetNames(typeof(ThemeNotes.EStyle)));
            cbAlignment.Properties.Items.AddRange(Enum.GetNames(typeof(ThemeNotes.EAlignment)));
            // This first entry, with no image and an empty value, stands for no symbol. Save
            // writes its empty string back.
            cbSymbol.Properties.Items.Add(new ImageComboBoxItem(-1) { Value = "", Description = "" });
            FactoryLayer.This.InitPointSymbolCombo(cbSymbol.Properties.Items, ilSymbols);
        }

        public void Init(GisRenderer.Map map, ThemeNotes theme, IFeatureDataRow feature, bool isNew)
        {
            m_map = map;
            m_theme = theme;
            m_feature = feature;
            elText.Text = theme.GetText(feature);
            m_font = new Font(theme.GetFontName(feature), 10f, theme.GetFontStyle(feature));
            beFont.Text = m_font.Name;
            ctrlFontSize.LineWidth = theme.GetFontSize(feature);
            ctrlFontSize.LineWidthType = theme.GetFontSizeType(feature);
            colText.Color = theme.GetTextColor(feature);
            colBackground.Color = theme.GetBackgroundColor(feature);
            colBorder.Color = theme.GetBorderColor(feature);
            seBorderWidth.Value = Convert.ToDecimal(theme.GetBorderWidth(feature));
            // The combo index is the enum value. GetNames lists the names in value order, so this
            // holds while the values run 0, 1, 2 and so on.
            cbStyle.SelectedIndex = (int)theme.GetStyle(feature);
            cbAlignment.SelectedIndex = (int)theme.GetAlignment(feature);
            // The empty entry is selected first, so no symbol is the starting choice before the
            // stored symbol file is looked up.
            cbSymbol.SelectedIndex = 0;
            FactoryLayer.This.SelectSymbolComboValue(cbSymbol, theme.GetSymbolFile(feature));
            seZoomLimit.Value = Convert.ToDecimal(theme.GetZoomLimit(feature));
            // A new note is written straight away; the text is what the user adds first.
            Text = isNew ? "Nová poznámka" : "Poznámka";
        }

        private void Save()
        {
            m_theme.SetText(m_feature, elText.Text);
            m_theme.SetFontName(m_feature, m_font.Name);
            m_theme.SetFontStyle(m_feature, m_font.Style);
            m_theme.SetFontSize(m_feature, ctrlFontSize.LineWidth);
            m_theme.SetFontSizeType(m_feature, ctrlFontSize.LineWidthType);
            m_theme.SetTextColor(m_feature, colText.Color);
            m_theme.SetBackgroundColor(m_feature, colBackground.Color);
            m_theme.SetBorderColor(m_feature, colBorder.Color);
            m_theme.SetBorderWidth(m_feature, Convert.ToSingle(seBorderWidth.Value));
            // With nothing chosen, SelectedIndex is -1, which Math.Max turns into the first value,
            // 0.
            m_theme.SetStyle(m_feature, (ThemeNotes.EStyle)Math.Max(0, cbStyle.SelectedIndex));
            m_theme.SetAlignment(m_feature, (ThemeNotes.EAlignment)Math.Max(0, cbAlignment.SelectedIndex));
            ImageComboBoxItem symbol = cbSymbol.SelectedItem as ImageComboBoxItem;
            // With no item selected, an empty symbol file is written.
            m_theme.SetSymbolFile(m_feature, symbol == null ? "" : symbol.Value as string);
            m_theme.SetZoomLimit(m_feature, Convert.ToDouble(seZoomLimit.Value));
        }

        protected override void BtnOkClicked()
        {
            Save();
        }

        protected override void BtnApplyClicked()
        {
            Save();
            // The note is saved first, so whoever handles the apply event finds the new values
            // already on the feature.
            FileBtnApplyClickedEvent(m_feature);
        }

        private void beFont_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (FontDialog dlg = new FontDialog())
            {
                // The size is set apart (with its unit), so only face and style are taken here.
                dlg.Font = m_font;
                dlg.ShowColor = false;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The size chosen in the dialog is dropped later, as Save takes only the name
                    // and style of m_font.
                    m_font = dlg.Font;
                    beFont.Text = m_font.Name;
                }
            }
        }

        /// <summary>
        /// The text is shown up to the current zoom, i.e. while the pixel is not larger than now.
        /// </summary>
        private void btnZoomLimit_Click(object sender, EventArgs e)
        {
            // Copies the map's current pixel size into the limit. It lands in the same spin that
            // Init fills from the theme's stored zoom limit.
            seZoomLimit.Value = Convert.ToDecimal(m_map.Spatial.PixelSize);
        }

        #region Layout

        /// <summary>
        /// Each label sits in column 0 and its editor in column 1 of the same row, so the two
        /// arrays must stay in matching order. Only the first row, the text, gets a fixed 80-pixel
        /// height. The current-zoom button goes in column 2, beside the zoom limit in the last row.
        /// </summary>
        private void InitializeComponent()
        {
            elText = new MemoEdit();
            beFont = new ButtonEdit();
            ctrlFontSize = new LineWidthCtrl();
            colText = new ColorEdit();
            colBackground = new ColorEdit();
            colBorder = new ColorEdit();
            seBorderWidth = new SpinEdit();
            cbStyle = new ComboBoxEdit();
            cbAlignment = new ComboBoxEdit();
            cbSymbol = new ImageComboBoxEdit();
            ilSymbols = new ImageCollection();
            seZoomLimit = new SpinEdit();
            btnZoomLimit = new SimpleButton();
            TableLayoutPanel table = new TableLayoutPanel();
            SuspendLayout();

            beFont.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            beFont.ButtonClick += new ButtonPressedEventHandler(beFont_ButtonClick);
            seBorderWidth.Properties.IsFloatValue = true;
            seBorderWidth.Properties.MaxValue = 100;
            cbStyle.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cbAlignment.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cbSymbol.Properties.SmallImages = ilSymbols;
            seZoomLimit.Properties.IsFloatValue = true;
            seZoomLimit.Properties.MaxValue = 1000000;
            btnZoomLimit.Text = "Aktuální";
            btnZoomLimit.Click += new EventHandler(btnZoomLimit_Click);

            table.Dock = DockStyle.Fill;
            table.Padding = new Padding(8);
            table.ColumnCount = 3;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            string[] labels = { "Text:", "Písmo:", "Velikost:", "Barva textu:", "Barva pozadí:", "Barva rámečku:",
                "Šířka rámečku:", "Styl:", "Umístění:", "Symbol:", "Zobrazit do velikosti pixelu:" };
            Control[] editors = { elText, beFont, ctrlFontSize, colText, colBackground, colBorder,
                seBorderWidth, cbStyle, cbAlignment, cbSymbol, seZoomLimit };
            for (int i = 0; i < labels.Length; i++)
            {
                table.Controls.Add(new Label { Text = labels[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                editors[i].Dock = DockStyle.Fill;
                table.Controls.Add(editors[i], 1, i);
            }
            table.Controls.Add(btnZoomLimit, 2, labels.Length - 1);

            AutoSize = false;
            ClientSize = new Size(440, 420);
            Controls.Add(table);
            Controls.SetChildIndex(table, 0);
            Name = "FNote";
            Text = "Poznámka";
            ResumeLayout(false);
        }

        #endregion
    }
}
