// Replacement for the DevExpress WinForms library, written from the project's callers.
// Prints the rows of a grid as a table: the header row (captions) on every page, then the rows as
// the grid shows them (filtered, sorted, with their display texts, images and colours). Columns
// wider than the page together are narrowed in proportion. The content is taken when the document
// is created, so later changes to the grid do not change the printout.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Internal
{
	internal sealed class GridPrinter : IPagePrinter
	{
		private readonly List<string> m_captions = new List<string>();
		private readonly List<int> m_widths = new List<int>();
		private readonly List<HorizontalAlignment> m_aligns = new List<HorizontalAlignment>();
		private readonly List<object[]> m_values = new List<object[]>();
		private readonly List<string[]> m_texts = new List<string[]>();
		private readonly int m_headerHeight;
		private readonly Font m_font;
		private int m_nextRow;

		public GridPrinter(GridControl grid)
		{
			m_font = grid.Font;
			GridView view = grid.View;
			m_headerHeight = view != null && view.ColumnPanelRowHeight > 0 ? view.ColumnPanelRowHeight : m_font.Height + 8;
			if (view == null) return;
			foreach (GridColumn col in view.ShownColumns)
			{
				m_captions.Add(col.Caption);
				m_widths.Add(col.Width);
			}
			for (int r = 0; r < view.RowCount; r++)
			{
				object[] values = new object[view.ShownColumns.Count];
				string[] texts = new string[values.Length];
				for (int c = 0; c < values.Length; c++)
				{
					GridColumn col = view.ShownColumns[c];
					values[c] = view.GetRowCellValue(r, col);
					texts[c] = view.GetRowCellDisplayText(r, col);
					if (r == 0) m_aligns.Add(CellPainter.Align(col.AppearanceCell, CellPainter.DefaultAlign(values[c])));
				}
				m_values.Add(values);
				m_texts.Add(texts);
			}
		}

		/// <summary>Number of rows printed.</summary>
		public int RowCount { get { return m_values.Count; } }

		/// <summary>Prints from the first row again (each print run).</summary>
		public void BeginPrint(object sender, PrintEventArgs e)
		{
			m_nextRow = 0;
		}

		public void PrintPage(object sender, PrintPageEventArgs e)
		{
			// Mono's printer Graphics places and sizes text in points whatever its page unit, so text laid
			// out in hundredths of an inch falls outside its cell (and is cut away): draw in points, scaled.
			e.Graphics.PageUnit = GraphicsUnit.Point;
			e.Graphics.ScaleTransform(0.72f, 0.72f);
			m_nextRow = DrawPage(e.Graphics, e.MarginBounds, m_nextRow);
			e.HasMorePages = m_nextRow < m_values.Count;
		}

		/// <summary>Column edges on a page: the widths narrowed in proportion when together wider than it.</summary>
		private int[] ColumnEdges(Rectangle page, out float scale)
		{
			int total = 0;
			foreach (int w in m_widths) total += w;
			scale = total > page.Width ? (float)page.Width / total : 1f;
			int[] xs = new int[m_widths.Count + 1];
			xs[0] = page.Left;
			for (int i = 0; i < m_widths.Count; i++) xs[i + 1] = xs[i] + (int)(m_widths[i] * scale);
			return xs;
		}

		/// <summary>The first row of the page after the one starting at firstRow (at least one row per page).</summary>
		public int NextPageStart(Rectangle page, int firstRow)
		{
			float scale;
			ColumnEdges(page, out scale);
			int y = page.Top + m_headerHeight;
			int row = firstRow;
			while (row < m_values.Count)
			{
				int h = RowHeight(row, scale);
				if (row > firstRow && y + h > page.Bottom) break;
				y += h;
				row++;
			}
			return row;
		}

		/// <summary>Draws the header and the rows from firstRow that fit on the page; returns the next row.</summary>
		public int DrawPage(Graphics g, Rectangle page, int firstRow)
		{
			float scale;
			int[] xs = ColumnEdges(page, out scale);
			int y = page.Top;
			for (int c = 0; c < m_captions.Count; c++)
			{
				Rectangle cell = new Rectangle(xs[c], y, xs[c + 1] - xs[c], m_headerHeight);
				g.FillRectangle(Brushes.Gainsboro, cell);
				g.DrawRectangle(Pens.Gray, cell);
				TextRenderer.DrawText(g, m_captions[c], m_font, Rectangle.Inflate(cell, -2, -1), Color.Black,
					TextFormatFlags.WordBreak | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
			}
			y += m_headerHeight;
			int last = NextPageStart(page, firstRow);
			for (int row = firstRow; row < last; row++)
			{
				int h = RowHeight(row, scale);
				for (int c = 0; c < m_captions.Count; c++)
				{
					Rectangle cell = new Rectangle(xs[c], y, xs[c + 1] - xs[c], h);
					g.DrawRectangle(Pens.LightGray, cell);
					CellPainter.Draw(g, cell, m_values[row][c], m_texts[row][c], m_font, Color.Black, c < m_aligns.Count ? m_aligns[c] : HorizontalAlignment.Left);
				}
				y += h;
			}
			return last;
		}

		private int RowHeight(int row, float scale)
		{
			int h = m_font.Height + 6;
			foreach (object v in m_values[row])
			{
				Image img = v as Image;
				if (img != null) h = Math.Max(h, (int)(img.Height * scale) + 4);
			}
			return h;
		}
	}
}
