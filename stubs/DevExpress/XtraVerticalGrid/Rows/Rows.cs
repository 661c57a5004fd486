// Replacement for the DevExpress WinForms library, written from the project's callers.
// The rows of a vertical grid: a category row is a captioned group, an editor row shows one value
// (Properties.Value) with its editor (Properties.RowEdit) beside its caption. Rows nest through
// ChildRows; a row's children are shown while it is Expanded.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid.Rows
{
	public abstract class BaseRow : IDisposable
	{
		private readonly VGridRows m_childRows;
		private readonly RowProperties m_properties;
		private VGridRows m_owner;
		private object m_tag;
		private bool m_visible = true;
		private bool m_expanded = true;
		private int m_height = -1;

		protected BaseRow(RowProperties properties)
		{
			m_properties = properties;
			m_properties.Row = this;
			m_childRows = new VGridRows(null, this);
		}

		public VGridRows ChildRows { get { return m_childRows; } }

		/// <summary>The row this one is a child of; null for a top-level row.</summary>
		public BaseRow ParentRow { get { return m_owner != null ? m_owner.OwnerRow : null; } }

		public RowProperties Properties { get { return m_properties; } }

		public object Tag
		{
			get { return m_tag; }
			set { m_tag = value; }
		}

		public bool Visible
		{
			get { return m_visible; }
			set { m_visible = value; Changed(); }
		}

		/// <summary>The children are shown; the grid raises RowChanging (Expanded) before a change.</summary>
		public bool Expanded
		{
			get { return m_expanded; }
			set
			{
				if (m_expanded == value) return;
				VGridControl grid = Grid;
				if (grid != null) grid.OnRowExpanding(this);
				m_expanded = value;
				Changed();
			}
		}

		/// <summary>Height of the row in pixels; -1 is the height the font needs.</summary>
		public int Height
		{
			get { return m_height; }
			set { m_height = value; Changed(); }
		}

		/// <summary>The collection the row is in.</summary>
		internal VGridRows Owner
		{
			get { return m_owner; }
			set { m_owner = value; }
		}

		/// <summary>The grid showing the row, or null while it is not in one.</summary>
		internal VGridControl Grid { get { return m_owner != null ? m_owner.Grid : null; } }

		internal void Changed()
		{
			VGridControl grid = Grid;
			if (grid != null) grid.OnRowsChanged();
		}

		/// <summary>Takes the row out of its grid, with its children.</summary>
		public void Dispose()
		{
			if (m_owner != null) m_owner.Remove(this);
			m_childRows.Clear();
		}
	}

	public class CategoryRow : BaseRow
	{
		private readonly VGridOptionsRow m_optionsRow = new VGridOptionsRow();

		public CategoryRow() : base(new CategoryRowProperties()) { }

		public new CategoryRowProperties Properties { get { return (CategoryRowProperties)base.Properties; } }

		public VGridOptionsRow OptionsRow { get { return m_optionsRow; } }
	}

	public class EditorRow : BaseRow
	{
		public EditorRow() : base(new EditorRowProperties()) { }

		public new EditorRowProperties Properties { get { return (EditorRowProperties)base.Properties; } }
	}

	/// <summary>Caption, value and editor of a row.</summary>
	public class RowProperties
	{
		private string m_caption = "";
		private object m_value;
		private RepositoryItem m_rowEdit;

		internal BaseRow Row { get; set; }

		public string Caption
		{
			get { return m_caption; }
			set { m_caption = value ?? ""; Changed(); }
		}

		public object Value
		{
			get { return m_value; }
			set { m_value = value; Changed(); }
		}

		/// <summary>Editor showing and editing the value; null uses one fitting the value.</summary>
		public RepositoryItem RowEdit
		{
			get { return m_rowEdit; }
			set { m_rowEdit = value; Changed(); }
		}

		protected void Changed()
		{
			if (Row != null) Row.Changed();
		}
	}

	public class CategoryRowProperties : RowProperties
	{
		private int m_imageIndex = -1;

		/// <summary>Image of the category in the grid's ImageList (-1: none).</summary>
		public int ImageIndex
		{
			get { return m_imageIndex; }
			set { m_imageIndex = value; Changed(); }
		}
	}

	public class EditorRowProperties : RowProperties
	{
		private readonly FormatInfo m_format = new FormatInfo();
		private bool m_readOnly;

		/// <summary>How the value is turned into the text shown.</summary>
		public FormatInfo Format { get { return m_format; } }

		/// <summary>The value cannot be edited.</summary>
		public bool ReadOnly
		{
			get { return m_readOnly; }
			set { m_readOnly = value; Changed(); }
		}
	}

	public class VGridOptionsRow
	{
		private bool m_showInCustomizationForm = true;

		/// <summary>The row is offered in the customization form (this grid has none).</summary>
		public bool ShowInCustomizationForm
		{
			get { return m_showInCustomizationForm; }
			set { m_showInCustomizationForm = value; }
		}
	}

	/// <summary>What is about to change on a row.</summary>
	public enum RowChangeTypeEnum
	{
		Expanded
	}

	/// <summary>The top-level rows of a grid or the child rows of a row.</summary>
	public class VGridRows : IEnumerable<BaseRow>
	{
		private readonly VGridControl m_grid;
		private readonly BaseRow m_ownerRow;
		private readonly List<BaseRow> m_list = new List<BaseRow>();

		internal VGridRows(VGridControl grid, BaseRow ownerRow)
		{
			m_grid = grid;
			m_ownerRow = ownerRow;
		}

		internal BaseRow OwnerRow { get { return m_ownerRow; } }

		internal VGridControl Grid { get { return m_grid ?? (m_ownerRow != null ? m_ownerRow.Grid : null); } }

		public int Count { get { return m_list.Count; } }

		public void Add(BaseRow row)
		{
			Insert(row, m_list.Count);
		}

		public void AddRange(BaseRow[] rows)
		{
			foreach (BaseRow row in rows) Add(row);
		}

		/// <summary>Puts row at index (0 is the first place).</summary>
		public void Insert(BaseRow row, int index)
		{
			if (row.Owner != null) row.Owner.Remove(row);
			m_list.Insert(Math.Max(0, Math.Min(index, m_list.Count)), row);
			row.Owner = this;
			Changed(false);
		}

		public void Remove(BaseRow row)
		{
			if (!m_list.Remove(row)) return;
			row.Owner = null;
			Changed(true);
		}

		public void Clear()
		{
			foreach (BaseRow row in m_list) row.Owner = null;
			m_list.Clear();
			Changed(true);
		}

		private void Changed(bool removed)
		{
			VGridControl grid = Grid;
			if (grid == null) return;
			if (removed) grid.OnRowsRemoved();
			else grid.OnRowsChanged();
		}

		public IEnumerator<BaseRow> GetEnumerator() { return m_list.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return m_list.GetEnumerator(); }
	}
}
