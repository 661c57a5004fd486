using System.Windows.Forms;

using DevExpress.XtraEditors;

using DataProvider.Features;
using VeldaZa.Settings;

namespace ThemeLines.Forms
{
    /// <summary>
    /// Formulář pro nastavení tématu druhů čar
    /// </summary>
    internal partial class FLinesSetting : ValvaTo.Forms.FDlgOkCancel
    {
        /// <summary>
        /// Reference na nastevní aplikace
        /// </summary>
        private ISetting m_setting;

        /// <summary>
        /// Instance nastavovaného tématu 
        /// </summary>
        private ThemeLinesTheme m_theme;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="setting">Nastevní aplikace</param>
        public FLinesSetting(ISetting setting)
        {
            // nastavení
            m_setting = setting;

            // inicializuj komponenty
            InitializeComponent();
        }

        /// <summary>
        /// Nastavené téma
        /// </summary>
        public ThemeLinesTheme Theme
        {
            // Returns the same instance passed to Init, or a new default one when Init got null,
            // so on OK the caller receives an object whose ColumnCode was overwritten in place by
            // BtnOkClicked. Before Init is called it is null.
            get { return m_theme; }
        }

        /// <summary>
        /// klepnutí na tlačítko OK
        /// </summary>
        protected override void BtnOkClicked()
        {
            // získání vybraného sloupečku
            m_theme.ColumnCode = this.cbColumnCode.Text;
        }

        /// <summary>
        /// Inicializace formuláře
        /// </summary>
        /// <param name="columns">Kolekce sloupců vrstvy</param>
        /// <param name="theme">Téma</param>
        public void Init(IFeatureDataColumnsCollection columns, ThemeLinesTheme theme)
        {
            // nastavení tématu 
            m_theme = theme;

            // pokud není předáno nastavení tématu, je nutné si vytvořit 
            // nové defaultní 
            if (m_theme == null)
            {
                // vytvoř téma defaultní
                m_theme = new ThemeLinesTheme();
            }

            // základní položka
            this.cbColumnCode.Properties.Items.Add("");
            // Item 0 is always the empty entry, so the first layer column lands at index 1; if no
            // column matches ColumnCode, nothing is selected and OK stores whatever text the
            // editor shows.
            int index;

            // projdi všechny sloupce
            foreach (FeatureDataColumn column in columns)
            {
                // název sloupce
                index = this.cbColumnCode.Properties.Items.Add(column.ColumnName);

                // pokud se jedná o nastavený sloupec
                if (m_theme.ColumnCode == column.ColumnName)
                {
                    // vyber
                    this.cbColumnCode.SelectedIndex = index;
                }
            }
        }
    }
}
