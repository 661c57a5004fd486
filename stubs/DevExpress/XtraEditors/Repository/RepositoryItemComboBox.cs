// Replacement for the DevExpress WinForms library, written from the project's callers.
// Settings of the list editors: the combo box items, the image combo box items with their
// images, and the look-up editor's data source and columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemComboBox : RepositoryItemButtonEdit
	{
		private readonly ComboBoxItemCollection m_items = new ComboBoxItemCollection();

		public RepositoryItemComboBox()
		{
			m_items.CollectionChanged += delegate { OnPropertiesChanged(); };
		}

		public ComboBoxItemCollection Items { get { return m_items; } }

		/// <summary>The item itself (lets code written for an editor's Properties take the item).</summary>
		public RepositoryItemComboBox Properties { get { return this; } }

		protected override BaseEdit CreateEditorCore()
		{
			return new ComboBoxEdit(this);
		}
	}

	public partial class RepositoryItemImageComboBox : RepositoryItemButtonEdit
	{
		private readonly ImageComboBoxItemCollection m_items = new ImageComboBoxItemCollection();
		private object m_smallImages;
		private bool m_sorted;
		private HorzAlignment m_glyphAlignment = HorzAlignment.Default;

		public RepositoryItemImageComboBox()
		{
			m_items.CollectionChanged += delegate { OnPropertiesChanged(); };
		}

		public ImageComboBoxItemCollection Items { get { return m_items; } }

		/// <summary>The images of the items (an ImageCollection or an ImageList), by ImageComboBoxItem image index.</summary>
		public object SmallImages
		{
			get { return m_smallImages; }
			set { m_smallImages = value; OnPropertiesChanged(); }
		}

		/// <summary>The list shows the items ordered by their text.</summary>
		public bool Sorted
		{
			get { return m_sorted; }
			set { m_sorted = value; OnPropertiesChanged(); }
		}

		/// <summary>Where the image sits: Center shows the image alone, Far after the text, else before it.</summary>
		public HorzAlignment GlyphAlignment
		{
			get { return m_glyphAlignment; }
			set { m_glyphAlignment = value; OnPropertiesChanged(); }
		}

		/// <summary>The items in the order shown.</summary>
		internal IList ShownItems
		{
			get
			{
				if (!m_sorted) return m_items;
				List<ImageComboBoxItem> list = new List<ImageComboBoxItem>(m_items);
				// stable sort by text
				ImageComboBoxItem[] arr = list.ToArray();
				int[] keys = new int[arr.Length];
				for (int i = 0; i < keys.Length; i++) keys[i] = i;
				Array.Sort(keys, delegate(int a, int b)
				{
					int c = string.Compare(arr[a].ToString(), arr[b].ToString(), StringComparison.CurrentCulture);
					return c != 0 ? c : a.CompareTo(b);
				});
				List<ImageComboBoxItem> sorted = new List<ImageComboBoxItem>();
				foreach (int k in keys) sorted.Add(arr[k]);
				return sorted;
			}
		}

		internal Image GetImage(int index)
		{
			ImageCollection ic = m_smallImages as ImageCollection;
			if (ic != null) return ic.Images[index];
			ImageList il = m_smallImages as ImageList;
			if (il != null && index >= 0 && index < il.Images.Count) return il.Images[index];
			return null;
		}

		internal Size ImageSize
		{
			get
			{
				ImageCollection ic = m_smallImages as ImageCollection;
				if (ic != null) return ic.ImageSize;
				ImageList il = m_smallImages as ImageList;
				return il != null ? il.ImageSize : Size.Empty;
			}
		}

		protected override BaseEdit CreateEditorCore()
		{
			return new ImageComboBoxEdit(this);
		}

		/// <summary>The description of the item whose value is value.</summary>
		public override string GetDisplayText(object value)
		{
			foreach (ImageComboBoxItem item in m_items)
				if (Equals(item.Value, value)) return item.ToString();
			return base.GetDisplayText(value);
		}
	}

	public partial class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
	{
		private readonly LookUpColumnInfoCollection m_columns = new LookUpColumnInfoCollection();
		private object m_dataSource;
		private string m_displayMember = "";
		private string m_nullText = "";
		private SearchMode m_searchMode = SearchMode.OnlyInPopup;
		private int m_autoSearchColumnIndex, m_sortColumnIndex;

		public RepositoryItemLookUpEdit()
		{
			m_columns.CollectionChanged += delegate { OnPropertiesChanged(); };
			TextEditStyle = TextEditStyles.DisableTextEditor;
		}

		/// <summary>The rows to pick from: a list, or a DataTable/DataView (its rows as DataRowView).</summary>
		public object DataSource
		{
			get { return m_dataSource; }
			set { m_dataSource = value; OnPropertiesChanged(); }
		}

		/// <summary>Field of a row shown as the editor's text.</summary>
		public string DisplayMember
		{
			get { return m_displayMember; }
			set { m_displayMember = value ?? ""; OnPropertiesChanged(); }
		}

		/// <summary>Text shown when no row is selected.</summary>
		public string NullText
		{
			get { return m_nullText; }
			set { m_nullText = value ?? ""; OnPropertiesChanged(); }
		}

		/// <summary>Columns of the drop-down list.</summary>
		public LookUpColumnInfoCollection Columns { get { return m_columns; } }

		public SearchMode SearchMode { get { return m_searchMode; } set { m_searchMode = value; } }
		public int AutoSearchColumnIndex { get { return m_autoSearchColumnIndex; } set { m_autoSearchColumnIndex = value; } }
		public int SortColumnIndex { get { return m_sortColumnIndex; } set { m_sortColumnIndex = value; } }

		/// <summary>The rows of DataSource.</summary>
		internal IList Rows
		{
			get
			{
				IListSource ls = m_dataSource as IListSource;
				if (ls != null) return ls.GetList();
				IList list = m_dataSource as IList;
				if (list != null) return list;
				List<object> rows = new List<object>();
				IEnumerable e = m_dataSource as IEnumerable;
				if (e != null) foreach (object o in e) rows.Add(o);
				return rows;
			}
		}

		protected override BaseEdit CreateEditorCore()
		{
			return new LookUpEdit(this);
		}

		/// <summary>The DisplayMember of the row (DisplayFormat applied), NullText for none.</summary>
		public override string GetDisplayText(object value)
		{
			if (value == null || value is DBNull) return m_nullText;
			object v = RepositoryItemLookUpHelper.GetFieldValue(value, m_displayMember);
			if (DisplayFormat.FormatString.Length > 0)
			{
				FormatInfo fi = new FormatInfo();
				fi.FormatType = DisplayFormat.FormatType == FormatType.None ? FormatType.Custom : DisplayFormat.FormatType;
				fi.FormatString = DisplayFormat.FormatString;
				fi.Format = DisplayFormat.Format;
				return fi.GetDisplayText(v);
			}
			return Convert.ToString(v);
		}
	}
}
