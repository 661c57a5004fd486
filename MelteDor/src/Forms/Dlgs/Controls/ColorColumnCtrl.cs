/*
 * Pairs a column picker, limited to color column types, with a transparency spinner. Init fills
 * the picker and sets Opacity. Requests to refresh the column list are passed down to the picker,
 * and the picker's ColumnListChanged is raised again with this control as sender.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelteDor.Project;
using GisRenderer.Layer;

namespace MelteDor.Forms.Dlgs.Controls
{
	public partial class ColorColumnCtrl : UserControl, IColumnListReceiver, IColumnListInvoker
	{

		#region ctor & Init

		public ColorColumnCtrl()
		{
			InitializeComponent();
			cbcColumn.ColumnListChanged += cbcColumn_ColumnListChanged;
		}

		// инициализация
		public void Init(Project.Project project, ILayer layer, string selectedColumn, int opacity)
		{
			cbcColumn.Init(project, layer, selectedColumn, ColumnCtrl.COLOR_TYPES, ColumnCtrl.COLOR_TYPE, 0);
			Opacity = opacity;
		}
		#endregion
		#region public

		/// <summary>
		/// значение в диапазоне от 0 до 255
		/// </summary>
		public int Opacity
		{
			// The spinner holds 0..100 percent. The getter scales that to 0..255 and the setter
			// scales back, so a round trip can drift: setting 200 stores 78, which reads back as
			// 199.
			get { return (int)Math.Round(seTransparency.Value / 100m * 255m, 0); }
			set { seTransparency.Value = (decimal)Math.Round((double)value * 100.0 / 255.0, 0); }
		}

		public string ColorColumn { get { return cbcColumn.SelectedColumn; } }

		public void SelectColumn(string column)
		{
			cbcColumn.SelectColumn(column);
		}

		#endregion
		#region IColumnListReceiver Members

		public void RefreshColumnList()
		{
			cbcColumn.RefreshColumnList();
		}

		#endregion

		#region IColumnListInvoker Members
		private event EventHandler<EventArgs> columnListChanged;
		public event EventHandler<EventArgs> ColumnListChanged
		{
			add { columnListChanged += value; }
			remove { columnListChanged -= value; }
		}

		private void cbcColumn_ColumnListChanged(object sender, EventArgs e)
		{
			// Nothing is raised when no handler is attached.
			if (columnListChanged != null)
				columnListChanged(this, new EventArgs());
		}
		#endregion
	}
}
