/*
 * Lets the user pick the code column and symbol scale of a point theme in a modal OK/Cancel
 * dialog. Init must run before the dialog is shown: it loads the column names and current values
 * into the editors. BtnOkClicked writes them back into the same theme object, which Theme then
 * returns.
 */
using System.Windows.Forms;

namespace ThemePZ.Forms
{
    internal partial class FPzSettingPoint : ValvaTo.Forms.FDlgOkCancel
    {
        VeldaZa.Settings.ISetting m_setting;
        private ThemePz m_theme;

        #region Constructor

        public FPzSettingPoint(VeldaZa.Settings.ISetting setting)
            : base()
        {
            m_setting = setting;
            InitializeComponent();
        }

        public ThemePz Theme
        {
            get { return m_theme; }
        }

        protected override void BtnOkClicked()
        {
            m_theme.ColumnCode = cbColumnCode.Text;
            m_theme.Scale = (float)seScale.Value;
        }
        #endregion

        #region Public

        public void Init(DataProvider.Features.IFeatureDataColumnsCollection columns, ThemePz theme)
        {
            m_theme = theme;
            if (m_theme == null)
                m_theme = new ThemePz();

            cbColumnCode.Properties.Items.Add("");
            foreach (DataProvider.Features.FeatureDataColumn column in columns)
            {
                int index = cbColumnCode.Properties.Items.Add(column.ColumnName);
                // Exact, case-sensitive match; if several columns share the name, the last one
                // wins, and the empty entry at index 0 stands for no column.
                if (m_theme.ColumnCode == column.ColumnName)
                    cbColumnCode.SelectedIndex = index;
            }

            // The spin editor uses format p0, so a Scale of 1.0 appears as 100%.
            seScale.Value = (decimal)m_theme.Scale;
        }

        #endregion
    }
}
