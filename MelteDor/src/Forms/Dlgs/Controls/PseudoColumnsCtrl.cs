/*
 * Lists a layer's pseudo columns in an editable grid and lets the user add, edit and delete them.
 * Init stores the project and layer, builds three read-only grid columns and fills the rows. Add
 * and edit open FPseudoColumn, while delete removes the column from the layer directly. After each
 * change the rows are rebuilt from the layer and ColumnListChanged is raised so other users of the
 * column list can update.
 */
using ValvaTo.Forms.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MelteDor.Project;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using GisRenderer.Layer;
using GisRenderer;
using DevExpress.XtraGrid.Columns;
using ValvaTo.Tools;

namespace MelteDor.Forms.Dlgs.Controls
{
	public partial class PseudoColumnsCtrl : UserControl, IColumnListInvoker, IColumnListReceiver
	{
		private Project.Project m_project;
		private ILayer m_layer;

		#region ctor & Init
		public PseudoColumnsCtrl()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Read-only row wrapper. The grid binds its properties through the FieldName strings set
		/// in Init, so renaming a property breaks that grid column.
		/// </summary>
		private class RowData
		{
			public RowData(PseudoColumn column) { PseudoColumn = column; }
			public PseudoColumn PseudoColumn { get; set; }
			public string Expression { get { return PseudoColumn.Expression; } }
			public string TypeText { get { return DataTypes.DataTypeToLocalString(PseudoColumn.DataType); } }
			public string ColumnName { get { return PseudoColumn.ColumnName; } }
		}
		public void Init(Project.Project project, ILayer layer)
		{
			m_project = project;
			m_layer = layer;

			GridColumn col;

			col = (GridColumn)greList.grdView.Columns.Add();
			col.Caption = MelteDor.Properties.ResourceTexts.layer_common_col_name;
			col.FieldName = "ColumnName";
			col.Width = 80;
			col.Visible = true;
			col.OptionsColumn.AllowEdit = false;

			col = (GridColumn)greList.grdView.Columns.Add();
			col.Caption = MelteDor.Properties.ResourceTexts.layer_common_col_type;
			col.FieldName = "TypeText";
			col.Width = 80;
			col.Visible = true;
			col.OptionsColumn.AllowEdit = false;

			col = (GridColumn)greList.grdView.Columns.Add();
			col.Caption = MelteDor.Properties.ResourceTexts.layer_common_col_expression;
			col.FieldName = "Expression";
			col.Width = 200;
			col.Visible = true;
			col.OptionsColumn.AllowEdit = false;
			RefreshDataList();
		}
		#endregion

		/// <summary>
		/// Rebuilds every row from m_layer.PseudoColumns, so the grid always shows the layer's
		/// current list rather than tracking edits itself.
		/// </summary>
		private void RefreshDataList()
		{
			IList<RowData> list = new List<RowData>();
			foreach (PseudoColumn column in m_layer.PseudoColumns)
			{
				RowData col = new RowData(column);
				list.Add(col);
			}
			greList.RefreshDataSource((System.Collections.IList)list);
		}

		#region IColumnListReceiver Members

		public void RefreshColumnList()
		{
			RefreshDataList();
		}

		#endregion
		#region IColumnListInvoker Members

		public event EventHandler<EventArgs> ColumnListChanged;
		#endregion

		#region Event Handlers
		private void greList_AddObject(object sender, EventArgs e)
		{
			using (FPseudoColumn form = new FPseudoColumn())
			{
				// Null stands where the edit path passes the selected column. The list is
				// refreshed and the event raised only when the form returns OK.
				form.Init(m_project, m_layer, null, null);
				if (form.ShowDialog(this) == DialogResult.OK)
				{
					RefreshColumnList();
					if (ColumnListChanged != null)
						ColumnListChanged(this, new EventArgs());
				}
			}
		}

		private void greList_EditObject(object sender, GridEditable.DataEventArgs e)
		{
			RowData curRow = e.Data as RowData;
			if (curRow != null)
			{
				using (FPseudoColumn form = new FPseudoColumn())
				{
					form.Init(m_project, m_layer, curRow.PseudoColumn, null);
					if (form.ShowDialog(this) == DialogResult.OK)
					{
						// Only the edit path calls ResetEvaluators on the layer, and it does so
						// before the rows are refreshed.
						m_layer.ResetEvaluators();
						RefreshColumnList();
						if (ColumnListChanged != null)
							ColumnListChanged(this, new EventArgs());
					}
				}
			}
		}

		private void greList_DeleteObject(object sender, GridEditable.DataEventArgs e)
		{
			RowData curRow = e.Data as RowData;
			if (curRow != null)
			{
				// The column is removed at once with no dialog. An argument that is not a RowData
				// does nothing.
				m_layer.PseudoColumns.Remove(curRow.PseudoColumn);
				RefreshDataList();
				if (ColumnListChanged != null)
					ColumnListChanged(this, new EventArgs());
			}
		}
		#endregion
	}
}
