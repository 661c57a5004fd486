// Replacement for the DevExpress WinForms library, written from the project's callers.
// A report as the designer builds it: bands (page header, detail, page footer) holding report
// controls such as a picture box, over a data source. Its one page (the detail band printed once;
// the data source is not read) is shown in the print preview of the printing replacement and
// printed from there. Sizes are in hundredths of an inch.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
	public class XtraReport : Component, ISupportInitialize
	{
		private readonly BandCollection m_bands = new BandCollection();
		private object m_dataSource;
		private string m_version = "";
		private Margins m_margins = new Margins(100, 100, 100, 100);
		private bool m_landscape;
		private int m_pageWidth = 850;
		private int m_pageHeight = 1100;

		public BandCollection Bands { get { return m_bands; } }

		public Margins Margins
		{
			get { return m_margins; }
			set { m_margins = value; }
		}

		/// <summary>The page is printed wider than high; PageWidth and PageHeight are the page as it lies.</summary>
		public bool Landscape
		{
			get { return m_landscape; }
			set { m_landscape = value; }
		}

		public int PageWidth
		{
			get { return m_pageWidth; }
			set { m_pageWidth = value; }
		}

		public int PageHeight
		{
			get { return m_pageHeight; }
			set { m_pageHeight = value; }
		}

		public object DataSource
		{
			get { return m_dataSource; }
			set { m_dataSource = value; }
		}

		/// <summary>Version of the designer that wrote the report.</summary>
		public string Version
		{
			get { return m_version; }
			set { m_version = value ?? ""; }
		}

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }

		/// <summary>Shows the page in the print preview window until it is closed.</summary>
		public void ShowPreviewDialog()
		{
			ReportPrinter printer = new ReportPrinter(this);
			PrintDocument doc = new PrintDocument();
			// The page settings are set only when printing starts (they need a printer).
			doc.BeginPrint += delegate
			{
				doc.DefaultPageSettings.PaperSize = m_landscape ? new PaperSize("Report", m_pageHeight, m_pageWidth) : new PaperSize("Report", m_pageWidth, m_pageHeight);
				doc.DefaultPageSettings.Landscape = m_landscape;
				doc.DefaultPageSettings.Margins = m_margins;
			};
			doc.PrintPage += delegate (object sender, PrintPageEventArgs e) { Draw(e.Graphics); };
			using (PrintingSystem ps = new PrintingSystem())
			{
				ps.SetDocument(doc, printer, new Size(m_pageWidth, m_pageHeight), new Rectangle(m_margins.Left, m_margins.Top,
					m_pageWidth - m_margins.Left - m_margins.Right, m_pageHeight - m_margins.Top - m_margins.Bottom));
				using (Form form = ps.PreviewFormEx)
					form.ShowDialog();
			}
		}

		/// <summary>
		/// The page: the page header below the top margin, the detail band under it (as high as its
		/// controls need), the page footer above the bottom margin.
		/// </summary>
		internal void Draw(Graphics g)
		{
			int top = m_margins.Top;
			foreach (Band band in m_bands)
				if (band is PageHeaderBand) top = band.Draw(g, m_margins.Left, top);
			foreach (Band band in m_bands)
				if (band is DetailBand) top = band.Draw(g, m_margins.Left, top);
			foreach (Band band in m_bands)
				if (band is PageFooterBand) band.Draw(g, m_margins.Left, m_pageHeight - m_margins.Bottom - band.Height);
		}

		/// <summary>The report as one preview page.</summary>
		private sealed class ReportPrinter : IPagePrinter
		{
			private readonly XtraReport m_report;

			public ReportPrinter(XtraReport report)
			{
				m_report = report;
			}

			public int RowCount { get { return 1; } }

			public int NextPageStart(Rectangle page, int firstRow) { return 1; }

			public int DrawPage(Graphics g, Rectangle page, int firstRow)
			{
				m_report.Draw(g);
				return 1;
			}
		}
	}

	public class BandCollection : Collection<Band>
	{
		public void AddRange(Band[] bands)
		{
			foreach (Band b in bands) Add(b);
		}
	}

	/// <summary>A horizontal strip of a report page.</summary>
	public abstract class Band : Component
	{
		private readonly XRControlCollection m_controls = new XRControlCollection();
		private string m_name = "";
		private int m_height = 100;
		private PaddingInfo m_padding;
		private TextAlignment m_textAlignment = TextAlignment.TopLeft;

		public XRControlCollection Controls { get { return m_controls; } }

		public string Name
		{
			get { return m_name; }
			set { m_name = value ?? ""; }
		}

		public int Height
		{
			get { return m_height; }
			set { m_height = value; }
		}

		public PaddingInfo Padding
		{
			get { return m_padding; }
			set { m_padding = value; }
		}

		public TextAlignment TextAlignment
		{
			get { return m_textAlignment; }
			set { m_textAlignment = value; }
		}

		/// <summary>Draws the controls with the band's top left corner at (x, y); returns the band's bottom.</summary>
		internal int Draw(Graphics g, int x, int y)
		{
			int bottom = y + m_height;
			foreach (XRControl control in m_controls)
			{
				Rectangle bounds = new Rectangle(new Point(x + control.Location.X, y + control.Location.Y), control.Size);
				control.Draw(g, bounds);
				bottom = Math.Max(bottom, bounds.Bottom);
			}
			return bottom;
		}
	}

	/// <summary>The band printed once for each data row.</summary>
	public class DetailBand : Band
	{
	}

	/// <summary>The band at the top of every page.</summary>
	public class PageHeaderBand : Band
	{
	}

	/// <summary>The band at the bottom of every page.</summary>
	public class PageFooterBand : Band
	{
	}

	public class XRControlCollection : Collection<XRControl>
	{
		public void AddRange(XRControl[] controls)
		{
			foreach (XRControl c in controls) Add(c);
		}
	}

	/// <summary>A control placed in a band.</summary>
	public abstract class XRControl : Component
	{
		private string m_name = "";
		private Point m_location;
		private Size m_size = new Size(100, 25);

		public string Name
		{
			get { return m_name; }
			set { m_name = value ?? ""; }
		}

		public Point Location
		{
			get { return m_location; }
			set { m_location = value; }
		}

		public Size Size
		{
			get { return m_size; }
			set { m_size = value; }
		}

		internal abstract void Draw(Graphics g, Rectangle bounds);
	}

	public class XRPictureBox : XRControl
	{
		private ImageSizeMode m_sizing = ImageSizeMode.Normal;
		private Image m_image;

		public ImageSizeMode Sizing
		{
			get { return m_sizing; }
			set { m_sizing = value; }
		}

		public Image Image
		{
			get { return m_image; }
			set { m_image = value; }
		}

		/// <summary>Normal: the image at its own size (by its resolution) from the top left corner, cut at the box.</summary>
		internal override void Draw(Graphics g, Rectangle bounds)
		{
			if (m_image == null)
				return;
			if (m_sizing == ImageSizeMode.StretchImage)
			{
				g.DrawImage(m_image, bounds);
				return;
			}
			Region clip = g.Clip;
			g.SetClip(bounds);
			g.DrawImage(m_image, bounds.X, bounds.Y);
			g.Clip = clip;
		}
	}
}
