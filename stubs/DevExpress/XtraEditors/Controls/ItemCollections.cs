// Replacement for the DevExpress WinForms library, written from the project's callers.
// Item lists of the list editors (combo box, image combo box, look-up columns, radio group);
// a change lets the editor showing the list refresh.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DevExpress.Data;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
	/// <summary>A list that reports every change through CollectionChanged.</summary>
	public abstract class NotifyingCollection<T> : Collection<T>
	{
		internal event EventHandler CollectionChanged;

		protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
		protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
		protected override void ClearItems() { base.ClearItems(); OnChanged(); }

		/// <summary>Adds items with one change notice.</summary>
		protected void AddMany(IEnumerable<T> items)
		{
			foreach (T item in items) Items.Add(item);
			OnChanged();
		}

		internal void OnChanged()
		{
			if (CollectionChanged != null) CollectionChanged(this, EventArgs.Empty);
		}
	}

	/// <summary>Items of a ComboBoxEdit: any objects, shown by their ToString().</summary>
	public partial class ComboBoxItemCollection : NotifyingCollection<object>
	{
		public new int Add(object item)
		{
			base.Add(item);
			return Count - 1;
		}

		public void AddRange(object[] items) { AddMany(items); }
	}

	/// <summary>An entry of an ImageComboBoxEdit: the value it stands for, its text and its image index.</summary>
	public partial class ImageComboBoxItem
	{
		private object m_value;
		private string m_description = "";
		private readonly int m_imageIndex;

		public ImageComboBoxItem(int imageIndex) { m_imageIndex = imageIndex; }

		public object Value { get { return m_value; } set { m_value = value; } }

		public string Description { get { return m_description; } set { m_description = value ?? ""; } }

		internal int ImageIndex { get { return m_imageIndex; } }

		public override string ToString()
		{
			return m_description.Length > 0 ? m_description : Convert.ToString(m_value);
		}
	}

	public partial class ImageComboBoxItemCollection : NotifyingCollection<ImageComboBoxItem>
	{
	}

	/// <summary>A column of a LookUpEdit's drop-down list: the field shown, caption and width.</summary>
	public partial class LookUpColumnInfo
	{
		private readonly string m_fieldName, m_caption, m_formatString;
		private readonly int m_width;
		private readonly FormatType m_formatType;
		private readonly bool m_visible = true;

		public LookUpColumnInfo(string fieldName, string caption, int width)
		{
			m_fieldName = fieldName ?? "";
			m_caption = caption ?? "";
			m_width = width;
			m_formatString = "";
		}

		public LookUpColumnInfo(string fieldName, int width, string caption) : this(fieldName, caption, width) { }

		public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
			bool visible, HorzAlignment alignment, ColumnSortOrder sortOrder) : this(fieldName, caption, width)
		{
			m_formatType = formatType;
			m_formatString = formatString ?? "";
			m_visible = visible;
		}

		internal string FieldName { get { return m_fieldName; } }
		internal int Width { get { return m_width; } }
		internal bool Visible { get { return m_visible; } }

		/// <summary>The column's text for a row of the data source.</summary>
		internal string GetText(object row)
		{
			object v = RepositoryItemLookUpHelper.GetFieldValue(row, m_fieldName);
			if (m_formatType == FormatType.None || m_formatString.Length == 0) return Convert.ToString(v);
			FormatInfo fi = new FormatInfo();
			fi.FormatType = m_formatType;
			fi.FormatString = m_formatString;
			return fi.GetDisplayText(v);
		}
	}

	public partial class LookUpColumnInfoCollection : NotifyingCollection<LookUpColumnInfo>
	{
		public void AddRange(LookUpColumnInfo[] columns) { AddMany(columns); }
	}

	/// <summary>A choice of a RadioGroup: its value and the text beside the radio button.</summary>
	public partial class RadioGroupItem
	{
		private readonly object m_value;
		private readonly string m_description;

		public RadioGroupItem(object value, string description)
		{
			m_value = value;
			m_description = description ?? "";
		}

		internal object Value { get { return m_value; } }
		internal string Description { get { return m_description; } }
	}

	public partial class RadioItemCollection : NotifyingCollection<RadioGroupItem>
	{
		public void AddRange(RadioGroupItem[] items) { AddMany(items); }
	}

	internal static class RepositoryItemLookUpHelper
	{
		/// <summary>Value of a named field (property or data column) of a row; the row itself for an empty name.</summary>
		internal static object GetFieldValue(object row, string field)
		{
			if (row == null || string.IsNullOrEmpty(field)) return row;
			System.ComponentModel.PropertyDescriptor pd = System.ComponentModel.TypeDescriptor.GetProperties(row)[field];
			return pd != null ? pd.GetValue(row) : null;
		}
	}
}
