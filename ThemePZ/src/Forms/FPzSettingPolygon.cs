/*
 * Same dialog as the point version, but it edits only the code column, because ThemePz does not
 * use Scale for polygons. Init fills the combo with an empty entry plus each column name. It must
 * run before OK, because BtnOkClicked writes into the theme object Init received.
 */
using System.Windows.Forms;

namespace ThemePZ.Forms
{
    internal partial class FPzSettingPolygon : ValvaTo.Forms.FDlgOkCancel
    {
        VeldaZa.Settings.ISetting m_setting;
        private ThemePz m_theme;

        #region Constructor

        public FPzSettingPolygon(VeldaZa.Settings.ISetting setting) : base()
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
            // Text is used rather than the selected item, so a name typed by hand is stored too;
            // the blank entry yields an empty code.
            m_theme.ColumnCode = cbColumnCode.Text;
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
                if (m_theme.ColumnCode == column.ColumnName)
                    cbColumnCode.SelectedIndex = index;
            }
        }

        #endregion
    }
}
