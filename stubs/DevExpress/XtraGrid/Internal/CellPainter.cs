// Replacement for the DevExpress WinForms library, written from the project's callers.
// Draws one cell value the way the grid, the tree list and the vertical grid show it: an image
// fitted into the cell, a colour as a swatch, a boolean as a check box, anything else as the text
// the repository item (or the display format) gives for it.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid.Internal
{
	internal static class CellPainter
	{
		/// <summary>Text of a value: the format when it has one, else the editor's text, else ToString.</summary>
		public static string GetText(object value, RepositoryItem editor, FormatInfo format)
		{
			if (value == null || value is DBNull) return "";
			if (format != null && format.FormatType != FormatType.None && format.FormatString.Length > 0)
				return format.GetDisplayText(value);
			if (editor != null) return editor.GetDisplayText(value);
			return Convert.ToString(value);
		}

		/// <summary>The value as drawn by an editor: a check editor shows a check box, a colour editor
		/// a colour (also for a colour stored as its ARGB integer).</summary>
		public static object ShownValue(object value, RepositoryItem editor)
		{
			if (editor is RepositoryItemCheckEdit) return value is bool && (bool)value;
			if (editor is RepositoryItemColorEdit && (value is int || value is long)) return Color.FromArgb(unchecked((int)Convert.ToInt64(value)));
			return value;
		}

		/// <summary>The editor used for a cell without one: a check editor for booleans, a colour editor for colours, else a text editor.</summary>
		public static RepositoryItem DefaultEditor(Type type)
		{
			if (type == typeof(bool)) return new RepositoryItemCheckEdit();
			if (type == typeof(Color)) return new RepositoryItemColorEdit();
			return new RepositoryItemTextEdit();
		}

		/// <summary>Draws value inside bounds; alignment applies to text only.</summary>
		public static void Draw(Graphics g, Rectangle bounds, object value, string text, Font font, Color foreColor, HorizontalAlignment align)
		{
			Rectangle r = Rectangle.Inflate(bounds, -2, -1);
			if (r.Width <= 0 || r.Height <= 0) return;
			Image image = value as Image;
			if (image != null)
			{
				DrawImage(g, r, image);
				return;
			}
			if (value is Color)
			{
				Rectangle sw = new Rectangle(r.X, r.Y + 1, r.Width, r.Height - 2);
				using (SolidBrush b = new SolidBrush((Color)value)) g.FillRectangle(b, sw);
				g.DrawRectangle(Pens.Gray, sw.X, sw.Y, sw.Width - 1, sw.Height - 1);
				return;
			}
			if (value is bool)
			{
				int size = Math.Min(13, Math.Min(r.Width, r.Height));
				Rectangle box = new Rectangle(r.X + (r.Width - size) / 2, r.Y + (r.Height - size) / 2, size, size);
				ControlPaint.DrawCheckBox(g, box, ((bool)value ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
				return;
			}
			TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
			if (align == HorizontalAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
			else if (align == HorizontalAlignment.Right) flags |= TextFormatFlags.Right;
			TextRenderer.DrawText(g, text ?? "", font, r, foreColor, flags);
		}

		/// <summary>Draws an image scaled down (never up) to fit, centred.</summary>
		public static void DrawImage(Graphics g, Rectangle r, Image image)
		{
			float scale = Math.Min(1f, Math.Min((float)r.Width / image.Width, (float)r.Height / image.Height));
			int w = Math.Max(1, (int)(image.Width * scale));
			int h = Math.Max(1, (int)(image.Height * scale));
			g.DrawImage(image, new Rectangle(r.X + (r.Width - w) / 2, r.Y + (r.Height - h) / 2, w, h));
		}

		/// <summary>A WinForms alignment for a text alignment of an appearance (Default gives def).</summary>
		public static HorizontalAlignment Align(AppearanceObject appearance, HorizontalAlignment def)
		{
			if (appearance == null || !appearance.Options.UseTextOptions) return def;
			switch (appearance.TextOptions.HAlignment)
			{
				case HorzAlignment.Near: return HorizontalAlignment.Left;
				case HorzAlignment.Center: return HorizontalAlignment.Center;
				case HorzAlignment.Far: return HorizontalAlignment.Right;
			}
			return def;
		}

		/// <summary>Right alignment for numbers, left for the rest (what an unformatted cell uses).</summary>
		public static HorizontalAlignment DefaultAlign(object value)
		{
			if (value is byte || value is short || value is int || value is long || value is float || value is double || value is decimal)
				return HorizontalAlignment.Right;
			return HorizontalAlignment.Left;
		}
	}
}
