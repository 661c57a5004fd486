// Replacement for the DevExpress WinForms library, written from the project's callers.
// Printing of a control: a PrintableComponentLink lays out its Component (a GridControl prints as a
// table) on A4 pages and hands the result to a PrintingSystem, whose preview form draws the pages
// itself (so it works without an installed printer) and can send them to a printer through a
// WinForms PrintDocument. An XtraReport hands on its page the same way.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Internal;

namespace DevExpress.XtraPrinting
{
	public class PrintingSystem : Component
	{
		private PrintDocument m_document;
		private IPagePrinter m_printer;
		private Size m_paperSize;
		private Rectangle m_pageBounds;
		private PrintPreviewFormEx m_previewForm;

		/// <summary>The preview form of the document (made on first use).</summary>
		public PrintPreviewFormEx PreviewFormEx
		{
			get
			{
				if (m_previewForm == null || m_previewForm.IsDisposed) m_previewForm = new PrintPreviewFormEx(this);
				return m_previewForm;
			}
		}

		/// <summary>The document made by the last CreateDocument (for a printer).</summary>
		internal PrintDocument Document { get { return m_document; } }

		/// <summary>What the pages show.</summary>
		internal IPagePrinter Printer { get { return m_printer; } }

		/// <summary>The printable area of a page in hundredths of an inch.</summary>
		internal Rectangle PageBounds { get { return m_pageBounds; } }

		/// <summary>The page in hundredths of an inch, as it lies.</summary>
		internal Size PaperSize { get { return m_paperSize; } }

		internal void SetDocument(PrintDocument document, IPagePrinter printer, Size paperSize, Rectangle pageBounds)
		{
			m_document = document;
			m_printer = printer;
			m_paperSize = paperSize;
			m_pageBounds = pageBounds;
			if (m_previewForm != null && !m_previewForm.IsDisposed) m_previewForm.ShowDocument();
		}
	}

	/// <summary>Prints a control; the control given as Component must be a GridControl.</summary>
	public class PrintableComponentLink : Component
	{
		private object m_component;
		private bool m_landscape;

		public object Component
		{
			get { return m_component; }
			set { m_component = value; }
		}

		/// <summary>The pages are wider than high.</summary>
		public bool Landscape
		{
			get { return m_landscape; }
			set { m_landscape = value; }
		}

		/// <summary>Makes the document of Component now and gives it to ps.</summary>
		public void CreateDocument(PrintingSystem ps)
		{
			GridControl grid = m_component as GridControl;
			if (grid == null) throw new NotSupportedException("Only a GridControl can be printed.");
			GridPrinter printer = new GridPrinter(grid);
			PrintDocument doc = new PrintDocument();
			doc.DocumentName = grid.Name;
			doc.DefaultPageSettings.Landscape = m_landscape;
			doc.BeginPrint += printer.BeginPrint;
			doc.PrintPage += printer.PrintPage;
			// A4 with 1 inch margins.
			ps.SetDocument(doc, printer, m_landscape ? new Size(1169, 827) : new Size(827, 1169),
				m_landscape ? new Rectangle(100, 100, 969, 627) : new Rectangle(100, 100, 627, 969));
		}
	}

	/// <summary>Lays out items (grid rows, report pages) page by page in a printable area and draws them.</summary>
	internal interface IPagePrinter
	{
		int RowCount { get; }

		/// <summary>The first item of the page after the one starting at firstRow.</summary>
		int NextPageStart(Rectangle page, int firstRow);

		/// <summary>Draws the page starting at firstRow; returns the first item of the next page.</summary>
		int DrawPage(Graphics g, Rectangle page, int firstRow);
	}

	/// <summary>The preview window: one page at a time, buttons to turn and zoom the pages and to print them.</summary>
	public class PrintPreviewFormEx : Form
	{
		private readonly PrintingSystem m_ps;
		private readonly Panel m_view = new Panel();
		private readonly PictureBox m_page = new PictureBox();
		private readonly ToolStrip m_tools = new ToolStrip();
		private readonly ToolStripLabel m_pageText = new ToolStripLabel();
		private readonly List<int> m_pageStarts = new List<int>();
		private int m_pageIndex;
		private float m_zoom = 1f;

		internal PrintPreviewFormEx(PrintingSystem ps)
		{
			m_ps = ps;
			Width = 900;
			Height = 700;
			StartPosition = FormStartPosition.CenterParent;
			m_view.Dock = DockStyle.Fill;
			m_view.AutoScroll = true;
			m_view.BackColor = SystemColors.AppWorkspace;
			m_page.SizeMode = PictureBoxSizeMode.Zoom;
			m_page.BackColor = Color.White;
			m_page.Location = new Point(10, 10);
			m_view.Controls.Add(m_page);
			m_tools.Items.Add("Print...", null, delegate { Print(); });
			m_tools.Items.Add(new ToolStripSeparator());
			m_tools.Items.Add("<", null, delegate { ShowPage(m_pageIndex - 1); });
			m_tools.Items.Add(m_pageText);
			m_tools.Items.Add(">", null, delegate { ShowPage(m_pageIndex + 1); });
			m_tools.Items.Add(new ToolStripSeparator());
			m_tools.Items.Add("+", null, delegate { m_zoom = Math.Min(4f, m_zoom * 1.25f); ShowPage(m_pageIndex); });
			m_tools.Items.Add("-", null, delegate { m_zoom = Math.Max(0.25f, m_zoom / 1.25f); ShowPage(m_pageIndex); });
			Controls.Add(m_view);
			Controls.Add(m_tools);
			ShowDocument();
		}

		/// <summary>Mono centres the window on its owner even where that puts it off the screen: it is moved into the working area.</summary>
		protected override void OnShown(EventArgs e)
		{
			Rectangle area = Screen.FromControl(this).WorkingArea;
			Location = new Point(Math.Max(area.Left, Math.Min(Left, area.Right - Width)), Math.Max(area.Top, Math.Min(Top, area.Bottom - Height)));
			base.OnShown(e);
		}

		/// <summary>Lays out the pages of the printing system's document and shows the first.</summary>
		internal void ShowDocument()
		{
			m_pageStarts.Clear();
			IPagePrinter printer = m_ps.Printer;
			if (printer != null)
			{
				int row = 0;
				do
				{
					m_pageStarts.Add(row);
					row = printer.NextPageStart(m_ps.PageBounds, row);
				}
				while (row < printer.RowCount);
			}
			ShowPage(0);
		}

		private void ShowPage(int index)
		{
			IPagePrinter printer = m_ps.Printer;
			if (printer == null || m_pageStarts.Count == 0) return;
			m_pageIndex = Math.Max(0, Math.Min(index, m_pageStarts.Count - 1));
			Size paper = m_ps.PaperSize;
			Bitmap bmp = new Bitmap(paper.Width, paper.Height);
			bmp.SetResolution(100, 100);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.White);
				printer.DrawPage(g, m_ps.PageBounds, m_pageStarts[m_pageIndex]);
			}
			Image old = m_page.Image;
			m_page.Image = bmp;
			if (old != null) old.Dispose();
			m_page.Size = new Size((int)(paper.Width * m_zoom * 0.8f), (int)(paper.Height * m_zoom * 0.8f));
			m_pageText.Text = string.Format("{0} / {1}", m_pageIndex + 1, m_pageStarts.Count);
		}

		private void Print()
		{
			PrintDocument doc = m_ps.Document;
			if (doc == null) return;
			try
			{
				using (PrintDialog dlg = new PrintDialog())
				{
					dlg.Document = doc;
					dlg.UseEXDialog = true;
					if (dlg.ShowDialog(this) == DialogResult.OK) doc.Print();
				}
			}
			catch (InvalidPrinterException ex)
			{
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_page.Image != null) m_page.Image.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>Inner spacing of a report band, in the given units per inch.</summary>
	public class PaddingInfo
	{
		private readonly int m_left, m_right, m_top, m_bottom;
		private readonly float m_dpi;

		public PaddingInfo(int left, int right, int top, int bottom, float dpi)
		{
			m_left = left;
			m_right = right;
			m_top = top;
			m_bottom = bottom;
			m_dpi = dpi;
		}
	}

	public enum TextAlignment
	{
		TopLeft
	}

	/// <summary>How a picture box shows its image: Normal at its size, StretchImage filling the box.</summary>
	public enum ImageSizeMode
	{
		Normal,
		StretchImage
	}
}
