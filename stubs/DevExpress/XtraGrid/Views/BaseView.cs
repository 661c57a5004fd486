// Replacement for the DevExpress WinForms library, written from the project's callers.
// The base of the grid's views and the event types the column views raise.
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
	/// <summary>A way of showing the rows of a GridControl.</summary>
	public abstract class BaseView : Component
	{
		private GridControl m_gridControl;
		private string m_name = "";

		/// <summary>The control showing this view.</summary>
		public GridControl GridControl
		{
			get { return m_gridControl; }
			set
			{
				if (m_gridControl == value) return;
				m_gridControl = value;
				OnGridControlChanged();
			}
		}

		public string Name
		{
			get { return m_name; }
			set { m_name = value ?? ""; }
		}

		protected virtual void OnGridControlChanged() { }
	}

	public class CellValueChangedEventArgs : EventArgs
	{
		private readonly GridColumn m_column;
		private readonly int m_rowHandle;

		internal CellValueChangedEventArgs(int rowHandle, GridColumn column)
		{
			m_rowHandle = rowHandle;
			m_column = column;
		}

		public GridColumn Column { get { return m_column; } }

		public int RowHandle { get { return m_rowHandle; } }
	}

	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

	/// <summary>Raised when another row gets the focus.</summary>
	public class FocusedRowChangedEventArgs : EventArgs
	{
	}

	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

	/// <summary>Lets a handler pick the editor of the cell about to be edited.</summary>
	public class CustomRowCellEditEventArgs : EventArgs
	{
		private readonly GridColumn m_column;
		private RepositoryItem m_repositoryItem;

		internal CustomRowCellEditEventArgs(GridColumn column, RepositoryItem repositoryItem)
		{
			m_column = column;
			m_repositoryItem = repositoryItem;
		}

		public GridColumn Column { get { return m_column; } }

		public RepositoryItem RepositoryItem
		{
			get { return m_repositoryItem; }
			set { m_repositoryItem = value; }
		}
	}

	public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

	/// <summary>Lets a handler change the appearance of a cell before it is drawn.</summary>
	public class RowCellCustomDrawEventArgs : EventArgs
	{
		private readonly int m_rowHandle;
		private readonly AppearanceObject m_appearance;

		internal RowCellCustomDrawEventArgs(int rowHandle, AppearanceObject appearance)
		{
			m_rowHandle = rowHandle;
			m_appearance = appearance;
		}

		public int RowHandle { get { return m_rowHandle; } }

		public AppearanceObject Appearance { get { return m_appearance; } }
	}

	public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}
