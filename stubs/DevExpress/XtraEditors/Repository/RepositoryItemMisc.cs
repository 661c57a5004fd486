// Replacement for the DevExpress WinForms library, written from the project's callers.
// Settings of the remaining editors: memo, memo-with-popup, colour, hyperlink, picture,
// popup container, progress bar and radio group.
using System;
using System.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit
	{
		public RepositoryItemMemoEdit()
		{
			AutoHeight = false;
		}

		protected override BaseEdit CreateEditorCore()
		{
			return new MemoEdit(this);
		}
	}

	public partial class RepositoryItemMemoExEdit : RepositoryItemButtonEdit
	{
		private bool m_showIcon = true;

		public RepositoryItemMemoExEdit()
		{
			TextEditStyle = TextEditStyles.DisableTextEditor;
		}

		/// <summary>The popup window shows an icon; kept for the designer.</summary>
		public bool ShowIcon { get { return m_showIcon; } set { m_showIcon = value; } }

		protected override BaseEdit CreateEditorCore()
		{
			return new MemoExEdit(this);
		}

		/// <summary>The first line of the text.</summary>
		public override string GetDisplayText(object value)
		{
			string s = base.GetDisplayText(value);
			int i = s.IndexOfAny(new[] { '\r', '\n' });
			return i >= 0 ? s.Substring(0, i) : s;
		}
	}

	public partial class RepositoryItemColorEdit : RepositoryItemButtonEdit
	{
		private bool m_storeColorAsInteger;

		public RepositoryItemColorEdit()
		{
			TextEditStyle = TextEditStyles.DisableTextEditor;
		}

		/// <summary>EditValue holds the colour as its ARGB integer instead of a Color.</summary>
		public bool StoreColorAsInteger
		{
			get { return m_storeColorAsInteger; }
			set { m_storeColorAsInteger = value; }
		}

		protected override BaseEdit CreateEditorCore()
		{
			return new ColorEdit(this);
		}

		/// <summary>The colour (from a Color or an ARGB integer); Color.Empty for none.</summary>
		internal static Color ToColor(object value)
		{
			if (value is Color) return (Color)value;
			if (value is int) return Color.FromArgb((int)value);
			return Color.Empty;
		}

		/// <summary>The colour's name, or its R, G, B values.</summary>
		public override string GetDisplayText(object value)
		{
			Color c = ToColor(value);
			if (c.IsEmpty) return "";
			if (c.IsNamedColor) return c.Name;
			return c.A == 255 ? string.Format("{0}, {1}, {2}", c.R, c.G, c.B) : string.Format("{0}, {1}, {2}, {3}", c.A, c.R, c.G, c.B);
		}
	}

	public partial class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
	{
		private string m_caption = "";
		private BorderStyles m_borderStyle = BorderStyles.Default;

		public RepositoryItemHyperLinkEdit()
		{
			TextEditStyle = TextEditStyles.DisableTextEditor;
		}

		/// <summary>Text of the link (EditValue is shown when it is empty).</summary>
		public string Caption
		{
			get { return m_caption; }
			set { m_caption = value ?? ""; OnPropertiesChanged(); }
		}

		public BorderStyles BorderStyle
		{
			get { return m_borderStyle; }
			set { m_borderStyle = value; OnPropertiesChanged(); }
		}

		protected override BaseEdit CreateEditorCore()
		{
			return new HyperLinkEdit(this);
		}
	}

	public partial class RepositoryItemPictureEdit : RepositoryItem
	{
		protected override BaseEdit CreateEditorCore()
		{
			return new PictureEdit(this);
		}

		public override string GetDisplayText(object value)
		{
			return "";
		}
	}

	public partial class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
	{
		private PopupContainerControl m_popupControl;

		/// <summary>The panel shown below the editor when its Combo button is pressed.</summary>
		public PopupContainerControl PopupControl
		{
			get { return m_popupControl; }
			set { m_popupControl = value; }
		}

		protected override BaseEdit CreateEditorCore()
		{
			return new PopupContainerEdit(this);
		}
	}

	public partial class RepositoryItemProgressBar : RepositoryItem
	{
		protected override BaseEdit CreateEditorCore()
		{
			return new ProgressBarControl(this);
		}
	}

	public partial class RepositoryItemRadioGroup : RepositoryItem
	{
		private readonly RadioItemCollection m_items = new RadioItemCollection();

		public RepositoryItemRadioGroup()
		{
			AutoHeight = false;
			m_items.CollectionChanged += delegate { OnPropertiesChanged(); };
		}

		/// <summary>The choices, each with its value and text.</summary>
		public RadioItemCollection Items { get { return m_items; } }

		protected override BaseEdit CreateEditorCore()
		{
			return new RadioGroup(this);
		}

		/// <summary>The text of the choice whose value is value.</summary>
		public override string GetDisplayText(object value)
		{
			int i = IndexOf(value);
			return i >= 0 ? m_items[i].Description : base.GetDisplayText(value);
		}

		/// <summary>Index of the choice with this value (values compared also as text); -1 if none.</summary>
		internal int IndexOf(object value)
		{
			for (int i = 0; i < m_items.Count; i++)
				if (Equals(m_items[i].Value, value)) return i;
			string s = Convert.ToString(value);
			for (int i = 0; value != null && i < m_items.Count; i++)
				if (Convert.ToString(m_items[i].Value) == s) return i;
			return -1;
		}
	}
}
