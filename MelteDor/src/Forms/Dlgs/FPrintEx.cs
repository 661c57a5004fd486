/*
 * Composes a printable page image and prints it through the map report. InitMapBox reads the
 * printer's page, builds the title block and legend from the project, and fills the controls with
 * m_loading set, so that only one page is composed at the end. ComposePage renders the map at the
 * page's pixel size and the chosen scale, draws the title block and legend into their corners, and
 * shows the bitmap. Changing a control, the page setup or the title block composes the page again.
 * btnPrint_Click puts that same bitmap on the report, and when no printer can be used, m_paper
 * stays null and every action does nothing.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using GisRenderer;
using MelteDor.Forms.Dlgs;
using MelteDor.Forms.Dlgs.Print;
using MelteDor.FormsUtils;
using MelteDor.Reports;
using Messages = MelteDor.Tools.Messages;
using ValvaTo.Forms;
using ValvaTo.Tools;
using VectorData.Geometry;

// Not in MelteDor.Forms.Dlgs: there the class name would hide the alias FPrintEx of Print/Header.cs.
namespace MelteDor.Forms.MDIChildren
{
    /// <summary>
    /// Prints the map around the current view centre at a chosen scale on the page of the page
    /// setup, with the title block (Print/Header, FPrintTable) and the project legend
    /// (Print/LegendTable) in page corners. The page is composed at the paper resolution and
    /// shown as the preview.
    /// </summary>
    public class FPrintEx : FDlgOkCancel
    {
        private readonly MelteDor.Project.Project m_project;
        private VectorCanvas.VectorCanvas m_canvas;
        private Map m_map;
        /// <summary>
        /// The view centre when the dialog opened. Every page is centred on it, whatever the map
        /// shows later.
        /// </summary>
        private XCoordinate m_center;
        private PaperSettings m_paper;
        private Header m_header;
        private LegendTable m_legend;
        /// <summary>
        /// The last composed page, owned by this form. Replaced pages are disposed in ComposePage
        /// and the final one in Dispose.
        /// </summary>
        private Bitmap m_page;
        /// <summary>
        /// True while InitMapBox sets the controls, so that their change events don't each compose
        /// a page.
        /// </summary>
        private bool m_loading;

        private SpinEdit seScale;
        private CheckEdit chbHeader;
        private ComboBoxEdit cbHeaderAlign;
        private CheckEdit chbLegend;
        private ComboBoxEdit cbLegendAlign;
        private PictureBox pbPreview;

        public FPrintEx(MelteDor.Project.Project project)
        {
            m_project = project;
            InitializeComponent();
            // With OK off, printing is left to btnPrint_Click.
            ButtonOk = false;
            foreach (FormsPrintUtils.Align align in Enum.GetValues(typeof(FormsPrintUtils.Align)))
            {
                ComboBoxTools.AddItem(cbHeaderAlign, align.ToString(), align);
                ComboBoxTools.AddItem(cbLegendAlign, align.ToString(), align);
            }
        }

        /// <summary>
        /// The scale starts as that of the screen (96 dpi). The map's view is changed while a page
        /// is composed; the caller puts it back.
        /// </summary>
        public void InitMapBox(VectorCanvas.VectorCanvas canvas, Map map)
        {
            m_canvas = canvas;
            m_map = map;
            m_center = new XCoordinate(map.Spatial.Center);
            m_paper = new PaperSettings(canvas);
            try
            {
                // An InvalidPrinterException here leaves m_paper null and m_header unset.
                // ComposePage, settings_Changed and the buttons all check for that before doing
                // anything.
                m_paper.Init();
            }
            catch (InvalidPrinterException ex)
            {
                Messages.ShowError(this, ex.Message);
                m_paper = null;
                return;
            }
            m_header = new Header(m_paper, m_project);
            m_header.Align = FormsPrintUtils.Align.BottomRight;
            m_legend = new LegendTable(m_paper, m_project);
            LegendTableData data = m_project.PrintLegendData;
            m_legend.WidthMM = data.WidthMM;
            m_legend.BackgroundColor = data.BackgroundColor;
            m_legend.BorderColor = data.BorderColor;
            m_legend.TextColor = data.TextColor;
            m_legend.Font = data.Font;
            m_legend.BorderWidth = data.BorderWidth;
            // The legend is shown only when the project's print settings ask for it and the
            // project has at least one legend.
            m_legend.Visible = data.Visible && m_project.Legends.Count > 0;

            m_loading = true;
            // A screen pixel at 96 dpi is 0.0254 / 96 m, so the scale is the ground size of a
            // pixel divided by that. For example, a pixel size of 0.5 gives 0.5 × 96 / 0.0254 ≈
            // 1889.8, rounded to 1890. Math.Max keeps the result at least 1, the spin's minimum.
            seScale.Value = Math.Max(1, Math.Round((decimal)(map.Spatial.PixelSize * 96 / 0.0254)));
            chbHeader.Checked = m_header.Visible;
            chbLegend.Checked = m_legend.Visible;
            ComboBoxTools.SelectItem(cbHeaderAlign, m_header.Align);
            ComboBoxTools.SelectItem(cbLegendAlign, FormsPrintUtils.Align.TopRight);
            // Subscribed once, so every later change of the page setup recomposes the page.
            m_paper.PageSettingsChanged += delegate { ComposePage(); };
            m_loading = false;
            // The single composition after loading, since the control events were skipped while
            // m_loading was set.
            ComposePage();
        }

        /// <summary>
        /// Map, title block and legend on one bitmap of the printable area at the paper resolution.
        /// </summary>
        private void ComposePage()
        {
            if (m_paper == null)
                return;
            Cursor = Cursors.WaitCursor;
            try
            {
                Size pageSize = new Size(m_paper.ResultImgWidthPx, m_paper.ResultImgHeightPx);
                int scale = (int)seScale.Value;
                Bitmap page = new Bitmap(pageSize.Width, pageSize.Height);
                page.SetResolution(m_paper.Dpi, m_paper.Dpi);
                Size mapSize = m_map.Size;
                try
                {
                    // One paper pixel is 0.0254 / Dpi metres on the paper, scale times that on the ground.
                    m_map.Size = pageSize;
                    // For example, with scale 1000 at 300 dpi, each page pixel covers 1000 ×
                    // 0.0254 / 300 ≈ 0.0847 m on the ground. The viewport set here is not put
                    // back; only the size is restored below.
                    m_map.Spatial.SetViewPort(m_center, scale * 0.0254 / m_paper.Dpi);
                    using (Bitmap img = m_map.GetImage(true, true, true, true))
                    using (Graphics g = Graphics.FromImage(page))
                    {
                        g.DrawImage(img, 0, 0, pageSize.Width, pageSize.Height);
                        // The title block gets the current scale before its bitmap is read, so the
                        // scale it shows matches the map drawn on the same page.
                        m_header.SetScaleSilent(scale);
                        m_header.Align = (FormsPrintUtils.Align)ComboBoxTools.GetSelectedValue(cbHeaderAlign);
                        DrawBlock(g, pageSize, m_header.Visible ? m_header.Bitmap : null, m_header.Align);
                        DrawBlock(g, pageSize, m_legend.Visible ? m_legend.Bitmap : null,
                            (FormsPrintUtils.Align)ComboBoxTools.GetSelectedValue(cbLegendAlign));
                    }
                }
                finally
                {
                    // Restored even when rendering throws, so the map keeps its own size.
                    m_map.Size = mapSize;
                }
                // The old page is disposed only after the new one is complete. If anything above
                // throws, the previous page and preview are kept.
                if (m_page != null)
                    m_page.Dispose();
                m_page = page;
                pbPreview.Image = m_page;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private static void DrawBlock(Graphics g, Size page, Bitmap block, FormsPrintUtils.Align align)
        {
            if (block == null)
                return;
            // The block keeps its own pixel size; GetLocation only picks its top-left corner
            // within the page for the alignment.
            g.DrawImage(block, new Rectangle(FormsPrintUtils.GetLocation(align, page, block.Size), block.Size));
        }

        private void settings_Changed(object sender, EventArgs e)
        {
            // m_header is null before InitMapBox and when no printer was found. The refresh button
            // and both alignment combos share this handler, but the scale spin has none, so a new
            // scale shows only after one of them fires.
            if (m_header == null || m_loading)
                return;
            m_header.Visible = chbHeader.Checked;
            m_legend.Visible = chbLegend.Checked;
            ComposePage();
        }

        private void btnPageSetup_Click(object sender, EventArgs e)
        {
            if (m_paper == null)
                return;
            using (PageSetupDialog dlg = new PageSetupDialog())
            {
                // The dialog gets a clone, so Cancel leaves the current page settings untouched.
                dlg.PageSettings = (PageSettings)m_paper.PageSettings.Clone();
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Raises PageSettingsChanged, which composes the page again.
                    m_paper.PageSettings = dlg.PageSettings;
                }
            }
        }

        private void btnHeader_Click(object sender, EventArgs e)
        {
            if (m_paper == null)
                return;
            using (FPrintTable dlg = new FPrintTable())
            {
                dlg.Init(m_project);
                // While the dialog is open, each change of the title block resets the cached block
                // and updates the preview.
                dlg.HeaderChanged += delegate { m_header.Reset(); ComposePage(); };
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_header.Reset();
                    ComposePage();
                    m_project.Dirty = true;
                }
            }
        }

        /// <summary>
        /// The composed page goes on the map report, its picture box over the printable area (the
        /// empty page header and footer bands get no height, so the map keeps its scale), and is
        /// printed from the report's print preview.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (m_page == null)
                return;
            using (XtraRepMap report = new XtraRepMap())
            {
                // Page size and margins come from the page setup, so the report's page matches the
                // page the bitmap was composed for.
                report.Landscape = m_paper.PaperLandscape;
                report.PageWidth = m_paper.PaperWidth;
                report.PageHeight = m_paper.PaperHeight;
                report.Margins = m_paper.PageSettings.Margins;
                foreach (Band band in report.Bands)
                {
                    if (!(band is DetailBand))
                        band.Height = 0;
                }
                report.xrPictureBox1.Location = Point.Empty;
                report.xrPictureBox1.Size = new Size(m_paper.PaperPrintingWidth, m_paper.PaperPrintingHeight);
                report.xrPictureBox1.Image = m_page;
                report.ShowPreviewDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the last page is left to dispose here; earlier ones were disposed in
            // ComposePage.
            if (disposing && m_page != null)
            {
                m_page.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Layout

        /// <summary>
        /// The left column stacks the controls one per auto-sized row. The preview spans all of
        /// those rows plus a final stretching row, so it takes the full height beside them.
        /// </summary>
        private void InitializeComponent()
        {
            seScale = new SpinEdit();
            chbHeader = new CheckEdit();
            cbHeaderAlign = new ComboBoxEdit();
            chbLegend = new CheckEdit();
            cbLegendAlign = new ComboBoxEdit();
            pbPreview = new PictureBox();
            SimpleButton btnPageSetup = new SimpleButton();
            SimpleButton btnHeader = new SimpleButton();
            SimpleButton btnRefresh = new SimpleButton();
            SimpleButton btnPrint = new SimpleButton();
            TableLayoutPanel table = new TableLayoutPanel();
            SuspendLayout();

            seScale.Properties.MinValue = 1;
            seScale.Properties.MaxValue = 100000000;
            seScale.Properties.Increment = 100;
            chbHeader.Properties.Caption = "Popisové pole";
            chbHeader.CheckedChanged += new EventHandler(settings_Changed);
            cbHeaderAlign.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cbHeaderAlign.SelectedIndexChanged += new EventHandler(settings_Changed);
            chbLegend.Properties.Caption = "Legenda";
            chbLegend.CheckedChanged += new EventHandler(settings_Changed);
            cbLegendAlign.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cbLegendAlign.SelectedIndexChanged += new EventHandler(settings_Changed);
            btnPageSetup.Text = "Vzhled stránky...";
            btnPageSetup.Click += new EventHandler(btnPageSetup_Click);
            btnHeader.Text = "Popisové pole...";
            btnHeader.Click += new EventHandler(btnHeader_Click);
            btnRefresh.Text = "Náhled";
            btnRefresh.Click += new EventHandler(settings_Changed);
            btnPrint.Text = "Tisk...";
            btnPrint.Click += new EventHandler(btnPrint_Click);
            pbPreview.Dock = DockStyle.Fill;
            pbPreview.SizeMode = PictureBoxSizeMode.Zoom;
            pbPreview.BackColor = SystemColors.AppWorkspace;

            table.Dock = DockStyle.Fill;
            table.Padding = new Padding(8);
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            Control[] left = { new Label { Text = "Měřítko 1 :", AutoSize = true }, seScale, chbHeader, cbHeaderAlign,
                chbLegend, cbLegendAlign, btnPageSetup, btnHeader, btnRefresh, btnPrint };
            for (int i = 0; i < left.Length; i++)
            {
                table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                left[i].Dock = DockStyle.Top;
                table.Controls.Add(left[i], 0, i);
            }
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            table.Controls.Add(pbPreview, 1, 0);
            table.SetRowSpan(pbPreview, left.Length + 1);

            AutoSize = false;
            FormBorderStyle = FormBorderStyle.Sizable;
            ClientSize = new Size(760, 560);
            Controls.Add(table);
            Controls.SetChildIndex(table, 0);
            Name = "FPrintEx";
            Text = "Tisk mapy";
            ResumeLayout(false);
        }

        #endregion
    }
}
