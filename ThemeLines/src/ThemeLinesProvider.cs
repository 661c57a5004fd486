using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using ThemeProvider;

using GisRenderer;
using GisRenderer.Theme;
using GisRenderer.Layer;
using GisRenderer.Style;
using static GisRenderer.Layer.ColumnValues;

using DataProvider;
using DataProvider.Features;

using VeldaZa.Settings;
using VeldaZa.Xml;
using VeldaZa.Tools;
using VeldaZa.Logger;
using ThemeLines.Forms;

namespace ThemeLines
{
    /// <summary>
    /// Třída pro kategorizované téma podle konfiguračního sloupečku
    /// </summary>
    public class ThemeLinesProvider : AbstractTheme, ITheme
    {
        /// <summary>
        /// Nastavení tématu 
        /// </summary>
        private ThemeLinesTheme m_theme = new ThemeLinesTheme();

        /// <summary>
        /// Název tématu
        /// </summary>
        private string m_name = "Speciální druhy čar";

        /// <summary>
        /// data pro sloupeček druhu čáry
        /// </summary>
        private ThemeColumnData m_lineColumnData;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ThemeLinesProvider()
        {
            // inicializace instance
            ((ITheme)this).InitInstance();
        }

        #region ITheme Members

        /// <summary>
        /// Inicializuj instanci
        /// </summary>
        void ITheme.InitInstance()
        {
            // parsování konfiguračního xmlka
            ParseXml();
        }

        /// <summary>
        /// speciální mód který je nutné přidávat 
        /// v nějakém pevném pořadí
        /// </summary>
        bool ITheme.UseSpecialAddingMode
        {
            // Returning false tells the host no fixed ordering is needed when adding this theme.
            get { return false; }
        }

        /// <summary>
        /// Načtení z XML
        /// </summary>
        /// <param name="layer">vrstva</param>
        /// <param name="reader">Čtečka xml</param>
        /// <param name="node">Uzel</param>
        void ITheme.LoadFromXml(ILayer layer, XmlTextReader reader, XmlNode node)
        {
            // načti sloupeček ze XMLka
            m_theme.ColumnCode = GetXmlAttribute(node, "Line-style", m_theme.ColumnCode);
        }

        /// <summary>
        /// Uložení do XML
        /// </summary>
        /// <param name="writer">Writer</param>
        /// <param name="node">Uzel</param>
        void ITheme.SaveToXml(XmlTextWriter writer, XmlNode node)
        {
            // ulož název sloupečku
            writer.WriteAttributeString("Line-style", m_theme.ColumnCode);
        }

        /// <summary>
        /// Konfiguruj téma
        /// </summary>
        /// <param name="parent">Rodič</param>
        /// <param name="layer">Vrstva</param>
        /// <param name="dataProvider">Data</param>
        /// <returns>Pokud byly změny schváleny</returns>
        bool ITheme.Configure(IWin32Window parent, ILayer layer, IDataProvider dataProvider)
        {
            // pokud byla předaná vrstva čárová
            if (layer.LayerType == LayerType.Line)
            {
                // vytvoř instanci
                using (FLinesSetting frm = new FLinesSetting(Setting))
                {
                    // inicializace formuláře
                    frm.Init(dataProvider.GetFullFeatureDataTableNoClone().Columns, m_theme);

                    // pokud je dialog schválen
                    if (frm.ShowDialog(parent) == DialogResult.OK)
                    {
                        // nastavení tématu
                        m_theme = frm.Theme;

                        // navrať výsledek
                        return true;
                    }
                }
            }

            // navraceni vysledku
            return false;
        }

        /// <summary>
        /// Editace vrstvy řádky
        /// </summary>
        /// <param name="parent">Rodič</param>
        /// <param name="layer">Vrstva</param>
        /// <param name="row">Editovaný nebo nově založený řádek</param>
        /// <param name="isNew">Jestli se jedná o nově přidáváný řádek nebo editovaný</param>
        /// <param name="featureChanged">Vracecí změněný nebo přidávaný řádek</param>
        /// <returns>Pokud byly schváleny změny</returns>
        DialogResult ITheme.Edit(IWin32Window parent, ILayer layer, IFeatureDataRow row, bool isNew, out IFeatureDataRow featureChanged)
        {
            // provede se standartní editace
            featureChanged = row;

            // pokud nejsou změny, tak nutno indikovat
            return DialogResult.None;
        }

        /// <summary>
        /// Indikace, jestli je téma editovatelné
        /// </summary>
        bool ITheme.IsEditable
        {
            get { return false; }
        }

        /// <summary>
        /// Jestli je sloupeček veden jako důležitý v tématu
        /// </summary>
        /// <param name="column">Název sloupečku</param>
        /// <returns>Informace o tom, jestli je sloupeček při editace důležitý</returns>
        bool ITheme.IsImportantColumn(string column)
        {
            // je sloupeček = sloupečku konfiguračnímu
            return String.Equals(column, m_theme.ColumnCode, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Jestli je sloupeček veden jako barva v tématu
        /// </summary>
        /// <param name="column">Název sloupečku</param>
        /// <returns>Informace o tom, jestli je sloupeček při editace barva</returns>
        bool ITheme.IsColorColumn(string column)
        {
            // není platné pro toto téma
            return false;
        }
        #endregion

        #region Načítání XML

        /// <summary>
        /// Jméno konfiguračního XML
        /// </summary>
        /// <param name="code">Kód jazyka</param>
        /// <returns>Cesta k souboru</returns>
        private string ConfigXmlPath(string code)
        {
            // cesta k XMLku 
            return Path.Combine(Tools.getApplicationFolder(), String.Format("LN_{0}.xml", code));
        }

        /// <summary>
        /// Získání cesty XML konfiguračního souboru
        /// </summary>
        /// <returns>Cesta ke konfiguračnímu souboru</returns>
        private string GetConfigXmlPath()
        {
            // string pro kod jazyka
            string languageCode = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;

            // vypocitej cestu 
            string path = ConfigXmlPath(languageCode);

            // pokud se nezdaril pristup k XML configuraku
            if (!File.Exists(path))
            {
                // použij výchozí soubor
                path = ConfigXmlPath("cs");
            }

            // navraceni vysledku
            return path;
        }

        /// <summary>
        /// Provedení rozparsování XML konfiguračního souboru
        /// </summary>
        private void ParseXml()
        {
            // zkontroluj zda je instance platná
            if (m_lineColumnData != null)
            {
                // instance je platná, není potřeba nic načítat
                return;
            }

            // vytvoření nové instance
            m_lineColumnData = new ThemeColumnData();

            // vytvoř nový document
            XmlDocumentEx xmlWork = new XmlDocumentEx();

            // Any failure while loading or parsing is logged and swallowed, leaving
            // m_lineColumnData non-null but partly filled and m_name at its last value; ParseXml
            // will not retry because of the null check above.
            try
            {
                // načtení XML souboru
                xmlWork.Load(GetConfigXmlPath());

                // Získání názvu tématu
                XmlNode configNode = xmlWork.DocumentElement.SelectSingleNode("//ThemeConfig");
                // A missing ThemeConfig node keeps the built-in theme name.
                if (configNode != null)
                {
                    // název tématu
                    m_name = xmlWork.GetAttribute(configNode, "name", m_name);
                }

                // projdi všechny módy
                foreach (XmlNode node in xmlWork.DocumentElement.SelectNodes("//ThemeConfig/Mode"))
                {
                    // Hledání nodu pro Column
                    XmlNode colNode = node.SelectSingleNode("Column");

                    // Pokud je nalezen node Column
                    if (colNode != null)
                    {
                        // Only "line" modes are accepted; the first Mode with another type stops
                        // the whole loop, so modes listed after it are ignored even if they are
                        // "line".
                        ThemeColumnData columnData = null;

                        // Získání typu tématu z nodu Mode
                        string type = xmlWork.GetAttribute(node, "type", "");

                        // Pokud se jedná o čáry
                        if (type.Equals("line", StringComparison.OrdinalIgnoreCase))
                        {
                            // Every line mode writes into the same shared object, so a later line
                            // mode overwrites the column name, alias and max length and appends
                            // its values to the earlier ones.
                            columnData = m_lineColumnData;
                        }
                        else
                        {
                            // nalezen node se špatným parametrem -> vyskoci se
                            break;
                        }

                        // Nastavení informací o sloupci
                        columnData.ColumnName = xmlWork.GetAttribute(colNode, "name", "");
                        columnData.Alias = xmlWork.GetAttribute(colNode, "alias", "");
                        // Default length 10 applies when the Column node has no max-length
                        // attribute.
                        columnData.MaxLength = xmlWork.GetAttribute(colNode, "max-length", 10);

                        // Načtení hodnot colume
                        foreach (XmlNode valNode in colNode.SelectNodes("Value"))
                        {
                            // Despite its name the value is kept as a string, exactly as written
                            // in the attribute.
                            string intValue = xmlWork.GetAttribute(valNode, "value", "");
                            string text = xmlWork.GetAttribute(valNode, "text", "");
                            bool isDefault = xmlWork.GetAttribute(valNode, "default", false);
                            // Duplicate Value entries are all appended; nothing here checks for
                            // repeated values or more than one default.
                            columnData.Values.Add(new GisRenderer.Layer.ColumnValues.ColumnValue(intValue, text, isDefault));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // logování chyby
                Log.Logger.Error("ThemePzProvider: Cannot parse config xml file", ex);
            }
        }
        #endregion

        #region Copy data do sloupečků
        /// <summary>
        /// Metoda pro vytvoření potřebných sloupečků v tabulce
        /// </summary>
        /// <param name="table">Tabulka</param>
        /// <param name="layer">Vrstva</param>
        void ITheme.CreateStructure(IFeatureDataTable table, ILayer layer)
        {
            // přidání chybějících sloupečků
            CopyStructure(m_lineColumnData, table, layer);
        }
        #endregion

        #region Members
        /// <summary>
        /// Kód tématu
        /// </summary>
        string ITheme.Code
        {
            // The same code names the pictogram folder, so changing it moves where images are
            // looked up.
            get { return ThemeLinesTheme.CODE; }
        }

        /// <summary>
        /// Jméno tématu
        /// </summary>
        string ITheme.Name
        {
            // Either the default name or the name read from the configuration file for the current
            // UI language, falling back to the Czech file when the localized one is absent.
            get { return m_name; }
        }

        /// <summary>
        /// Získání stylu
        /// </summary>
        /// <param name="map">Mapový objekt</param>
        /// <param name="layer">Vrstva</param>
        /// <param name="feature">Feature podle kterého bude získán styl</param>
        /// <returns>Styl</returns>
        IStyle ITheme.GetStyle(Map map, ILayer layer, IFeatureDataRow feature)
        {
            // provedení získání stylu ve vnitřním 
            return m_theme.GetStyle(map, layer, feature);
        }

        /// <summary>
        /// Indikace, použitelnosti vrstvy v tématu
        /// </summary>
        /// <param name="layerType">LayerType</param>
        /// <returns>lze nebo nelze použít vrstvu</returns>
        bool ITheme.IsUsable(LayerType layerType)
        {
            // použitelné pouze pro čárové vrstvy
            return (layerType == GisRenderer.Layer.LayerType.Line);
        }

        /// <summary>
        /// Inicializace base reference nastavení
        /// </summary>
        /// <param name="setting">Nastavení aplikace</param>
        void ITheme.Init(ISetting setting)
        {
            // volání base
            base.Init(setting);
        }

        /// <summary>
        /// indikace pro refreshnutí mapového okna
        /// </summary>
        RefreshMapType ITheme.RefreshMap
        {
            // získání honoty
            get { return base.RefreshMap; }

            // nastavení honoty
            set { base.RefreshMap = value; }
        }
        #endregion
    }
}
