// Replacement for the DevExpress WinForms library, written from the project's callers.
// The list editors: ComboBoxEdit picks one of Properties.Items (EditValue is the item itself; a refilled
// list keeps the pick by its text);
// ImageComboBoxEdit shows items with an image and has the picked item's Value as EditValue;
// LookUpEdit picks a row of Properties.DataSource (EditValue is the row) and shows its DisplayMember.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public partial class ComboBoxEdit : PopupBaseEdit
	{
		public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }

		internal ComboBoxEdit(RepositoryItemComboBox properties) : base(properties)
		{
			OnPropertiesChanged();
		}

		public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

		protected override IList GetListItems() { return Properties.Items; }

		/// <summary>A refilled list keeps the pick: when EditValue is no longer one of the items, the item
		/// showing its text takes its place.</summary>
		protected override void ApplyProperties()
		{
			base.ApplyProperties();
			if (EditValue == null || SelectedIndex >= 0) return;
			foreach (object item in Properties.Items)
				if (ItemText(item) == ItemText(EditValue)) { EditValue = item; break; }
		}
	}

	public partial class ImageComboBoxEdit : PopupBaseEdit
	{
		public ImageComboBoxEdit() : this(new RepositoryItemImageComboBox()) { }

		internal ImageComboBoxEdit(RepositoryItemImageComboBox properties) : base(properties)
		{
			Combo.DrawMode = DrawMode.OwnerDrawFixed;
			OnPropertiesChanged();
		}

		public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }

		protected override IList GetListItems() { return Properties.ShownItems; }

		protected override object ItemToValue(object item) { return ((ImageComboBoxItem)item).Value; }

		protected override void ApplyProperties()
		{
			Size size = Properties.ImageSize;
			Combo.ItemHeight = Math.Max(Combo.Font.Height + 2, size.Height + 2);
			base.ApplyProperties();
		}

		/// <summary>Draws the item's image and description as GlyphAlignment says.</summary>
		protected override void DrawEntry(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index < 0 || e.Index >= Combo.Items.Count) return;
			ImageComboBoxItem item = (ImageComboBoxItem)((Entry)Combo.Items[e.Index]).Item;
			Image img = Properties.GetImage(item.ImageIndex);
			Rectangle r = e.Bounds;
			HorzAlignment align = Properties.GlyphAlignment;
			int imgW = img != null ? Math.Min(img.Width, r.Height * img.Width / Math.Max(1, img.Height)) : 0;
			int imgH = img != null ? Math.Min(img.Height, r.Height) : 0;
			if (align == HorzAlignment.Center)
			{
				if (img != null) e.Graphics.DrawImage(img, r.X + (r.Width - imgW) / 2, r.Y + (r.Height - imgH) / 2, imgW, imgH);
				return;
			}
			Rectangle textRect = r;
			if (img != null)
			{
				int x = align == HorzAlignment.Far ? r.Right - imgW - 2 : r.X + 2;
				e.Graphics.DrawImage(img, x, r.Y + (r.Height - imgH) / 2, imgW, imgH);
				if (align == HorzAlignment.Far) textRect.Width -= imgW + 4;
				else { textRect.X += imgW + 4; textRect.Width -= imgW + 4; }
			}
			TextRenderer.DrawText(e.Graphics, item.Description, e.Font, textRect, e.ForeColor,
				TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
		}
	}

	public partial class LookUpEdit : PopupBaseEdit
	{
		public LookUpEdit() : this(new RepositoryItemLookUpEdit()) { }

		internal LookUpEdit(RepositoryItemLookUpEdit properties) : base(properties)
		{
			Combo.DrawMode = DrawMode.OwnerDrawFixed;
			OnPropertiesChanged();
		}

		public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

		protected override IList GetListItems() { return Properties.Rows; }

		protected override string ItemText(object item) { return Properties.GetDisplayText(item); }

		protected override void ShowEditValue()
		{
			base.ShowEditValue();
			Combo.Invalidate();
		}

		/// <summary>The text field shows DisplayMember (NullText for none); the list shows the visible columns.</summary>
		protected override void DrawEntry(DrawItemEventArgs e)
		{
			e.DrawBackground();
			bool editArea = (e.State & DrawItemState.ComboBoxEdit) != 0;
			object row = e.Index >= 0 && e.Index < Combo.Items.Count ? ((Entry)Combo.Items[e.Index]).Item : null;
			TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis;
			if (editArea || row == null || Properties.Columns.Count == 0)
			{
				TextRenderer.DrawText(e.Graphics, Properties.GetDisplayText(row), e.Font, e.Bounds, e.ForeColor, flags);
				return;
			}
			int x = e.Bounds.X;
			foreach (LookUpColumnInfo col in Properties.Columns)
			{
				if (!col.Visible) continue;
				int w = col.Width > 0 ? col.Width : 100;
				Rectangle r = new Rectangle(x + 2, e.Bounds.Y, w - 4, e.Bounds.Height);
				TextRenderer.DrawText(e.Graphics, col.GetText(row), e.Font, r, e.ForeColor, flags);
				x += w;
			}
		}

		protected override void ApplyProperties()
		{
			base.ApplyProperties();
			int width = 0;
			foreach (LookUpColumnInfo col in Properties.Columns)
				if (col.Visible) width += col.Width > 0 ? col.Width : 100;
			Combo.DropDownWidth = Math.Max(Math.Max(1, Combo.Width), width);
		}
	}
}
