// Replacement for the DevExpress WinForms library, written from the project's callers.
// A button at the side of a button editor; Kind says what it shows, a click raises the editor's
// ButtonClick with the button, so callers tell buttons apart by Kind or by index.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
	public partial class EditorButton
	{
		private ButtonPredefines m_kind;
		private string m_caption = "";
		private int m_width = -1;
		private bool m_enabled = true;
		private bool m_visible = true;
		private bool m_isLeft;
		private Image m_image;
		private string m_toolTip = "";
		private object m_tag;
		internal EditorButtonCollection Collection;

		public EditorButton() : this(ButtonPredefines.Ellipsis) { }

		public EditorButton(ButtonPredefines kind) { m_kind = kind; }

		/// <summary>
		/// This stub ignores imageLocation, unlike DevExpress, where the button keeps it as the
		/// position of its image.
		/// </summary>
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
			ImageLocation imageLocation, Image image)
		{
			m_kind = kind;
			m_caption = caption ?? "";
			m_width = width;
			m_enabled = enabled;
			m_visible = visible;
			m_isLeft = isLeft;
			m_image = image;
		}

		/// <summary>
		/// This stub drops shortcut, appearance, superTip and enableImageTransparency; a DevExpress
		/// EditorButton keeps each of them as a property of the button.
		/// </summary>
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
			ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
			object tag, SuperToolTip superTip, bool enableImageTransparency)
			: this(kind, caption, width, enabled, visible, isLeft, imageLocation, image)
		{
			m_toolTip = toolTip ?? "";
			m_tag = tag;
		}

		public ButtonPredefines Kind
		{
			get { return m_kind; }
			set { m_kind = value; Changed(); }
		}

		public bool Visible
		{
			get { return m_visible; }
			set { m_visible = value; Changed(); }
		}

		/// <summary>
		/// These are read-only and internal in this stub, while DevExpress exposes them as public
		/// properties that can also be set after the button is built.
		/// </summary>
		internal string Caption { get { return m_caption; } }
		internal int Width { get { return m_width; } }
		internal bool Enabled { get { return m_enabled; } }
		internal bool IsLeft { get { return m_isLeft; } }
		internal Image Image { get { return m_image; } }
		internal string ToolTip { get { return m_toolTip; } }

		/// <summary>The text drawn on the button: its caption, or a sign for its kind.</summary>
		internal string DisplayText
		{
			get
			{
				if (m_caption.Length > 0 || m_image != null) return m_caption;
				switch (m_kind)
				{
					case ButtonPredefines.Combo: return "\u25BE";
					case ButtonPredefines.Delete: return "\u2715";
					case ButtonPredefines.Plus: return "+";
					case ButtonPredefines.Right: return "\u25B8";
					default: return "\u2026";
				}
			}
		}

		private void Changed()
		{
			if (Collection != null) Collection.OnChanged();
		}
	}

	public partial class EditorButtonCollection : Collection<EditorButton>
	{
		/// <summary>Raised when buttons are added, removed, shown or hidden.</summary>
		internal event EventHandler CollectionChanged;

		public void AddRange(EditorButton[] buttons)
		{
			foreach (EditorButton b in buttons) Items.Add(Attach(b));
			OnChanged();
		}

		protected override void InsertItem(int index, EditorButton item)
		{
			base.InsertItem(index, Attach(item));
			OnChanged();
		}

		protected override void SetItem(int index, EditorButton item)
		{
			base.SetItem(index, Attach(item));
			OnChanged();
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			OnChanged();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			OnChanged();
		}

		private EditorButton Attach(EditorButton b)
		{
			b.Collection = this;
			return b;
		}

		internal void OnChanged()
		{
			if (CollectionChanged != null) CollectionChanged(this, EventArgs.Empty);
		}
	}

	public partial class ButtonPressedEventArgs : EventArgs
	{
		private readonly EditorButton m_button;

		public ButtonPressedEventArgs(EditorButton button) { m_button = button; }

		public EditorButton Button { get { return m_button; } }
	}

	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
