/*
 * Offers a dropdown of a layer's columns filtered by data type, with a blank first entry that
 * stands for no column. Init stores the layer, the type filter and a preferred column name, then
 * InitColumnCombo rebuilds the items. RefreshColumnList and SelectColumn rebuild the items again,
 * keeping or replacing the preferred name. One editor button creates a column through
 * FColumnValueList and raises ColumnListChanged, so other IColumnListReceiver controls can
 * refresh.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GisRenderer;
using GisRenderer.Layer;
using DataProvider.Features;
using DataProvider;
using MelteDor.Project;

namespace MelteDor.Forms.Dlgs.Controls
{
    /// <summary>
    /// Implemented by controls whose column display can be rebuilt from the layer on demand.
    /// </summary>
    public interface IColumnListReceiver
    {
        void RefreshColumnList();
    }

    /// <summary>
    /// Implemented by controls that can change a layer's columns and announce it through
    /// ColumnListChanged.
    /// </summary>
    public interface IColumnListInvoker
    {
        event EventHandler<EventArgs> ColumnListChanged;
    }

    public partial class ColumnCtrl : UserControl, IColumnListReceiver, IColumnListInvoker
    {
        #region ValueChanged Event
        public event EventHandler<EventArgs> ColumnListChanged;
        #endregion ValueChanged Event

        /// <summary>
        /// Type sets that can be passed as acceptableTypes to Init; a column is listed when its
        /// DataType equals one of the given types.
        /// </summary>
        public static Type[] REAL_NUMBER_TYPES = new Type[] { typeof(float), typeof(double) };
        public static Type[] NUMBER_TYPES = new Type[] { typeof(byte), typeof(float), typeof(short), typeof(int), typeof(double), typeof(float), typeof(long) };
        public static Type[] COLOR_TYPES = new Type[] { typeof(Int32), typeof(Int64) };
        public static Type[] DECIMAL_TYPES = new Type[] { typeof(byte), typeof(short), typeof(int), typeof(long) };
        public static Type COLOR_TYPE = typeof(Int32);

        private ILayer m_layer;
        private Type[] m_acceptableTypes;
        private Type m_defaultType;
        private int m_maxLength;
        private string m_selectedColumn;
        private Project.Project m_project;

        public ColumnCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Button 1 (Delete kind, which opens the new-column dialog) is shown by showAddBtn, and
        /// button 2 (Plus kind, which resets the combo to the blank entry) is shown by
        /// showClearBtn. maxLength and defaultType only preset that dialog; the shorter overloads
        /// pass 0 and show both buttons.
        /// </summary>
        public void Init(Project.Project project, ILayer layer, string selectedColumn, Type[] acceptableTypes, Type defaultType, int maxLength, bool showAddBtn, bool showClearBtn)
        {
            m_project = project;
            m_layer = layer;
            m_acceptableTypes = acceptableTypes;
            m_selectedColumn = selectedColumn;
            m_maxLength = maxLength;
            m_defaultType = defaultType;
            cbColumn.Properties.Buttons[1].Visible = showAddBtn;
            cbColumn.Properties.Buttons[2].Visible = showClearBtn;
            InitColumnCombo();
        }

        public void Init(Project.Project project, ILayer layer, string selectedColumn, Type[] acceptableTypes, Type defaultType)
        {
            Init(project, layer, selectedColumn, acceptableTypes, defaultType, 0);
        }

        public void Init(Project.Project project, ILayer layer, string selectedColumn, Type[] acceptableTypes, Type defaultType, int maxLength)
        {
            Init(project, layer, selectedColumn, acceptableTypes, defaultType, maxLength, true, true);
        }

        private void InitColumnCombo()
        {
            cbColumn.Properties.Items.Clear();
            // Index 0 is the blank entry, so SelectedIndex 0 means no column and SelectedColumn
            // returns an empty string.
            cbColumn.Properties.Items.Add("");
            if (m_layer != null)
            {
                List<Type> types = (m_acceptableTypes == null) ? new List<Type>() : new System.Collections.Generic.List<Type>(m_acceptableTypes);
                bool check;
                foreach (IFeatureDataColumn column in m_layer.GetColumnsList(true))
                {
                    check = false;
                    // A null or empty acceptableTypes lists every column, and the preferred column
                    // is listed even when its type is not accepted. This name test is
                    // case-sensitive, while the selection test below ignores case.
                    if (types.Contains(column.DataType) || m_selectedColumn == column.ColumnName || m_acceptableTypes == null || m_acceptableTypes.Length == 0)
                    {
                        check = true;
                    }

                    if (check)
                    {
                        int pos = cbColumn.Properties.Items.Add(new ColumnWrapper(column));
                        if (column.ColumnName.Equals(m_selectedColumn, StringComparison.OrdinalIgnoreCase))
                            cbColumn.SelectedIndex = pos;
                    }
                }
                // With no name match, for example when the preferred column no longer exists, the
                // blank entry is selected.
                if (cbColumn.SelectedIndex < 0)
                    cbColumn.SelectedIndex = 0;
            }
        }

        public void RefreshColumnList()
        {
            // The current text is captured before the rebuild because clearing the items drops the
            // selection; a column that is gone afterwards falls back to the blank entry.
            m_selectedColumn = SelectedColumn;
            InitColumnCombo();
        }

        /// <summary>
        /// Keeps the column object on each item, and ToString supplies the displayed name, which is
        /// also what cbColumn.Text returns.
        /// </summary>
        private class ColumnWrapper
        {
            public IFeatureDataColumn Column;

            public ColumnWrapper(IFeatureDataColumn column)
            {
                Column = column;
            }

            public override string ToString()
            {
                return Column.ColumnName;
            }
        }

        private void cbColumn_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
            {
                cbColumn.SelectedIndex = 0;
            }
            else if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                // A missing or non-editable layer ignores the button without a message.
                if (m_layer == null || !m_layer.Editable) return;
                // The dialog starts with no column and is preset to the type and length from Init.
                // On OK with a new column, its name becomes the preferred one before the rebuild,
                // so it is listed and selected even if its type fails the filter.
                using (FColumnValueList frm = new FColumnValueList())
                {
                    frm.Init(m_project, m_layer, null, null);
                    frm.PreselectValues(m_defaultType, m_maxLength);
                    if (frm.ShowDialog(this) == DialogResult.OK && frm.NewColumn != null)
                    {
                        m_selectedColumn = frm.NewColumn.ColumnName;
                        InitColumnCombo();
                        if (ColumnListChanged != null)
                            ColumnListChanged(this, new EventArgs());
                    }
                }
            }
        }

        public string SelectedColumn
        {
            get
            {
                return cbColumn.Text;
            }
        }

        /// <summary>
        /// Null when the blank entry or nothing is selected.
        /// </summary>
        public IFeatureDataColumn SelectedDataColumn
        {
            get
            {
                ColumnWrapper wrapper = cbColumn.SelectedItem as ColumnWrapper;
                if (wrapper == null) return null;
                return wrapper.Column;
            }
        }

        public void SelectColumn(string column)
        {
            m_selectedColumn = column;
            InitColumnCombo();
        }
    }
}
