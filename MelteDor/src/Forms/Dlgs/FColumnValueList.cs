/*
 * Edits one layer attribute column together with its list of values, each shown with a default
 * flag, a value and an alias. Init loads the project, layer, column and value list into the
 * editors. The grid's add, edit and delete events open FColumnValue or change the shared m_values
 * list, then rebind the grid. On OK, ValidateInputs checks the inputs and BtnOkClicked builds a
 * FeatureDataColumn, applies a structure change to the layer's editable data provider when the
 * column is new, renamed or retyped, and copies the checkbox and alias settings into m_values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using GisRenderer.Layer;
using ValvaTo.Tools;
using DataProvider.Structure;
using MelteDor.Project;
using DataProvider.Features;
using ValvaTo.Properties;
using GeoAPI.CoordinateSystems;
using DataProvider;
using log4net;
using GeoAPI.CoordinateSystems.Transformations;

namespace MelteDor.Forms.Dlgs
{
	public partial class FColumnValueList : ValvaTo.Forms.FDlgOkCancel
	{
		private MelteDor.Project.Project m_project;
		private DataProvider.Features.IFeatureDataColumn m_column;
		private GisRenderer.Layer.ColumnValues m_values;
		private GisRenderer.Layer.ILayer m_layer;

		public FColumnValueList()
		{
			InitializeComponent();
			// The grid columns must exist before any data is bound by RefreshList.
			InitColumns();

			// Each item stores the System.Type as its value, which SelectedType reads back; the
			// text is only the localized label.
			ComboBoxTools.AddItem(cbType, ValvaTo.Tools.DataTypes.DataTypeToLocalString(typeof(string)), typeof(string));
			ComboBoxTools.AddItem(cbType, ValvaTo.Tools.DataTypes.DataTypeToLocalString(typeof(byte)), typeof(byte));
			ComboBoxTools.AddItem(cbType, ValvaTo.Tools.DataTypes.DataTypeToLocalString(typeof(short)), typeof(short));
			ComboBoxTools.AddItem(cbType, ValvaTo.Tools.DataTypes.DataTypeToLocalString(typeof(int)), typeof(int));
			ComboBoxTools.AddItem(cbType, ValvaTo.Tools.DataTypes.DataTypeToLocalString(typeof(long)), typeof(long));
			ComboBoxTools.AddItem(cbType, ValvaTo.Tools.DataTypes.DataTypeToLocalString(typeof(float)), typeof(float));
			ComboBoxTools.AddItem(cbType, ValvaTo.Tools.DataTypes.DataTypeToLocalString(typeof(double)), typeof(double));
		}

		public GisRenderer.Layer.ColumnValues Values
		{
			get { return m_values; }
			set { m_values = value; }
		}

		private System.Type SelectedType
		{
			get
			{
				// Null when nothing is selected or the selected value is not a Type, which
				// ValidateInputs reports as a missing input.
				return ComboBoxTools.GetSelectedValue(cbType) as System.Type;
			}
		}

		private int SelectedMaxLength
		{
			// The spinner is set to whole numbers with a maximum of 255 in the designer, so the
			// conversion yields 0 to 255.
			get { return Convert.ToInt32(elLenght.Value); }
		}

		public void PreselectValues(Type type, int maxLength)
		{
			ComboBoxTools.SelectItem(cbType, type);
			elLenght.Value = maxLength;
		}

		/// <summary>
		/// Must run before the dialog is shown, because the grid handlers and BtnOkClicked use
		/// m_values and m_layer. A null column means a new column will be added on OK.
		/// </summary>
		public void Init(MelteDor.Project.Project project, GisRenderer.Layer.ILayer layer, DataProvider.Features.IFeatureDataColumn column, GisRenderer.Layer.ColumnValues values)
		{
			m_layer = layer;
			m_project = project;
			m_values = values;
			m_column = column;

			if (m_values == null)
			{
				// A new list starts visible, and chbVisible below picks that up.
				m_values = new GisRenderer.Layer.ColumnValues();
				m_values.Visible = true;
			}

			if (m_values != null)
			{
				chbUseAliases.Checked = m_values.UseValueAliases;
				chbOnlyList.Checked = m_values.OnlyList;
				chbVisible.Checked = m_values.Visible;

				elAlias.Text = string.IsNullOrEmpty(m_values.Alias) ? "" : m_values.Alias;
			}

			if (column != null)
			{
				elAttribute.Text = column.ColumnName;
				// Selecting the column's type and length overrides any earlier PreselectValues
				// call.
				ComboBoxTools.SelectItem(cbType, column.DataType);
				elLenght.Value = column.MaxLength;
			}

			RefreshList();
			// Called directly so the length editor's enabled state matches the type selected
			// above.
			cbType_SelectedIndexChanged(null, null);
		}

		private void InitColumns()
		{
			// The three columns are read-only and bound by field name to the Default, Value and
			// Alias properties of each ColumnValue; changes go through the FColumnValue dialog.
			DevExpress.XtraGrid.Columns.GridColumn col = greList.grdView.Columns.Add();
			col.Caption = MelteDor.Properties.ResourceTexts.columns_col_default;
			col.FieldName = "Default";
			col.Width = 80;
			col.Visible = true;
			col.OptionsColumn.AllowEdit = false;

			col = greList.grdView.Columns.Add();
			col.Caption = MelteDor.Properties.ResourceTexts.columns_col_value;
			col.FieldName = "Value";
			col.Width = 150;
			col.Visible = true;
			col.OptionsColumn.AllowEdit = false;

			col = greList.grdView.Columns.Add();
			col.Caption = "Alias";
			col.FieldName = "Alias";
			col.Width = 200;
			col.Visible = true;
			col.OptionsColumn.AllowEdit = false;
		}

		private void greList_AddObject(object sender, EventArgs e)
		{
			using (FColumnValue dlg = new FColumnValue(m_project, this.SelectedType, this.SelectedMaxLength))
			{
				dlg.Init(null);

				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					// A new default value clears the flag on every existing value first, so the
					// added one is the only default.
					if (dlg.Value.Default)
						foreach (GisRenderer.Layer.ColumnValues.ColumnValue val in m_values.Values)
							val.Default = false;

					m_values.Values.Add(dlg.Value);
					RefreshList();
				}
			}
		}

		private void greList_DeleteObject(object sender, ValvaTo.Forms.Controls.GridEditable.DataEventArgs e)
		{
			// Matches by reference and stops at the first match; the break also avoids continuing
			// a foreach over a list that was just changed.
			foreach (GisRenderer.Layer.ColumnValues.ColumnValue value in m_values.Values)
			{
				if (value == e.Data)
				{
					m_values.Values.Remove(value);
					break;
				}
			}

			RefreshList();
		}

		private void greList_EditObject(object sender, ValvaTo.Forms.Controls.GridEditable.DataEventArgs e)
		{
			GisRenderer.Layer.ColumnValues.ColumnValue valueEdited = (GisRenderer.Layer.ColumnValues.ColumnValue)e.Data;

			using (FColumnValue dlg = new FColumnValue(m_project, this.SelectedType, this.SelectedMaxLength))
			{
				dlg.Init(valueEdited);

				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					// Clears the default flag on every other value, skipping the one the dialog
					// returned by reference comparison.
					if (dlg.Value.Default)
						foreach (GisRenderer.Layer.ColumnValues.ColumnValue val in m_values.Values)
							if (dlg.Value != val)
								val.Default = false;

					RefreshList();
				}
			}
		}

		private void RefreshList()
		{
			greList.RefreshDataSource((System.Collections.IList)m_values.Values);
		}

		protected override bool ValidateInputs()
		{
			// Checks run in order and stop at the first failure, setting ErrorText on that editor.
			// For example, type string with length 0 fails at the length check.
			if (string.IsNullOrEmpty(elAttribute.Text.Trim()))
			{
				elAttribute.ErrorText = ValvaTo.Properties.ResourceErrorMessages.msg_err_required;
				return false;
			}

			if (this.SelectedType == null)
			{
				cbType.ErrorText = ValvaTo.Properties.ResourceErrorMessages.msg_err_required;
				return false;
			}
			if (this.SelectedType == typeof(string) && elLenght.Value <= 0)
			{
				elLenght.ErrorText = ValvaTo.Properties.ResourceErrorMessages.err_msg_3;
				return false;
			}

			chbUseAliases.ErrorText = "";
			// Aliases are allowed only together with the only-list option.
			if (chbUseAliases.Checked && !chbOnlyList.Checked)
			{
				chbUseAliases.ErrorText = MelteDor.Properties.ResourceTexts.layer_err_mgs_2;
				return false;
			}
			// On a layer that is not editable, an existing column may keep its settings but not
			// change its name or type.
			if ((m_column != null) && (!m_layer.Editable))
			{
				if (!m_column.ColumnName.Equals(elAttribute.Text) || this.SelectedType != m_column.DataType)
				{
					elAttribute.ErrorText = MelteDor.Properties.ResourceTexts.layer_err_mgs_1;
					return false;
				}
			}

			return base.ValidateInputs();
		}

		public FeatureDataColumn NewColumn { get; private set; }

		protected override void BtnOkClicked()
		{
			bool add = false;

			if (m_column == null)
			{
				NewColumn = new FeatureDataColumn();
				this.SetData(NewColumn);

				if (!FactoryProviderDataStructures.ChangeStructure(this, m_layer.EditableDataProvider, new DataStructureChange(null, NewColumn)))
				{
					// Resetting DialogResult keeps the dialog open after a failed structure
					// change.
					DialogResult = System.Windows.Forms.DialogResult.None;
					return;
				}
				else
				{
					m_column = NewColumn;
					add = true;
				}
			}
			else
			{
				NewColumn = new FeatureDataColumn();
				this.SetData(NewColumn);

				// Only a name or type change alters the data structure; a change to the maximum
				// length alone does not call ChangeStructure.
				if (!NewColumn.ColumnName.Equals(m_column.ColumnName) || NewColumn.DataType != m_column.DataType)
				{

					if (!FactoryProviderDataStructures.ChangeStructure(this, m_layer.EditableDataProvider, new DataStructureChange(m_column as FeatureDataColumn, NewColumn)))
					{
						DialogResult = System.Windows.Forms.DialogResult.None;
						return;
					}
					else
					{
						m_layer.Dirty = true;
						if (!NewColumn.ColumnName.Equals(m_column.ColumnName))
						{
							// After a rename, the value list is registered again under the new
							// column name.
							m_layer.AddColumnValues(NewColumn.ColumnName, m_values);
						}
					}
				}
			}

			// NewColumn is set on both add and edit, so it takes the
			// type of the column that now exists in the data source.
			m_values.ColumnType = NewColumn.DataType;
			
			if(add)
			m_layer.AddColumnValues(m_column.ColumnName, m_values);
			
			m_values.UseValueAliases = chbUseAliases.Checked;
			m_values.OnlyList = chbOnlyList.Checked;
			m_values.Alias = elAlias.Text.Trim();
			m_values.Visible = chbVisible.Checked;
		}

		private void SetData(FeatureDataColumn column)
		{
			// Trims and upper-cases the name, so " road " becomes "ROAD"; the length is copied
			// only for string columns.
			column.ColumnName = elAttribute.Text.Trim().ToUpper();
			column.DataType = this.SelectedType;
			if (column.DataType == typeof(string))
				column.MaxLength = this.SelectedMaxLength;
		}

		private void FColumnValueList_Load(object sender, EventArgs e)
		{

		}

		private void cbType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only string columns use a maximum length.
			elLenght.Enabled = this.SelectedType == typeof(string);
		}
	}
}
