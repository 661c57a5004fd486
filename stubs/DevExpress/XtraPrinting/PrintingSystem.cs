// Replacement for the DevExpress WinForms library, written from the project's callers.
// Printing of a control: a PrintableComponentLink makes a WinForms PrintDocument from its
// Component (a GridControl prints as a table) and hands it to a PrintingSystem, whose preview
// form shows the pages and can send them to a printer.
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Internal;

namespace DevExpress.XtraPrinting
{
	public class PrintingSystem : Component
	{
		private PrintDocument m_document;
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

		/// <summary>The document made by the last CreateDocument.</summary>
		internal PrintDocument Document
		{
			get { return m_document; }
			set
			{
				m_document = value;
				if (m_previewForm != null && !m_previewForm.IsDisposed) m_previewForm.ShowDocument(value);
			}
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
			ps.Document = doc;
		}
	}

	/// <summary>The preview window: the pages, and a button printing them.</summary>
	public class PrintPreviewFormEx : Form
	{
		private readonly PrintingSystem m_ps;
		private readonly PrintPreviewControl m_preview = new PrintPreviewControl();
		private readonly ToolStrip m_tools = new ToolStrip();

		internal PrintPreviewFormEx(PrintingSystem ps)
		{
			m_ps = ps;
			Width = 800;
			Height = 600;
			StartPosition = FormStartPosition.CenterParent;
			m_preview.Dock = DockStyle.Fill;
			m_preview.AutoZoom = true;
			m_tools.Items.Add("Print...", null, delegate { Print(); });
			m_tools.Items.Add(new ToolStripSeparator());
			m_tools.Items.Add("<", null, delegate { if (m_preview.StartPage > 0) m_preview.StartPage--; });
			m_tools.Items.Add(">", null, delegate { m_preview.StartPage++; });
			m_tools.Items.Add(new ToolStripSeparator());
			m_tools.Items.Add("+", null, delegate { m_preview.Zoom = m_preview.Zoom * 1.25; });
			m_tools.Items.Add("-", null, delegate { m_preview.Zoom = m_preview.Zoom / 1.25; });
			Controls.Add(m_preview);
			Controls.Add(m_tools);
			ShowDocument(ps.Document);
		}

		internal void ShowDocument(PrintDocument doc)
		{
			m_preview.Document = doc;
			if (doc != null) m_preview.InvalidatePreview();
		}

		private void Print()
		{
			if (m_ps.Document == null) return;
			using (PrintDialog dlg = new PrintDialog())
			{
				dlg.Document = m_ps.Document;
				dlg.UseEXDialog = true;
				if (dlg.ShowDialog(this) == DialogResult.OK) m_ps.Document.Print();
			}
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
