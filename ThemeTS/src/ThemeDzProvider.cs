/*
 * Implements the point-layer traffic-sign theme: it reads a display name from a per-language XML
 * file, keeps its column mapping in layer XML attributes, creates the default table columns and
 * leaves styling to a ThemeDz. All of these share the ThemeDz held in m_theme. LoadFromXml and
 * CreateStructure append sign/data column pairs to its ColumnZnackas, and Configure replaces it
 * with the dialog's copy. SaveToXml, GetStyle, IsImportantColumn and PointRotationColumn then read
 * whichever instance is current. InitInstance is the only place the configuration file is read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DataProvider;
using DataProvider.Features;
using DataProvider.Structure;
using GisRenderer;
using GisRenderer.Layer;
using GisRenderer.Style;
using GisRenderer.Theme;
using VeldaZa.Settings;
using VeldaZa.Xml;
using static ThemeTS.ThemeDz;
using ThemeProvider;
using System.Xml;
using ThemeTS.Forms;
using VeldaZa.Tools;
using System.IO;
using ThemeTS.Tools;
using VeldaZa.Logger;

namespace ThemeTS
{
    public class ThemeDzProvider : AbstractTheme, ITheme
    {
        /// <summary>
        /// Length limit for sign-code columns. CreateStructure and AddPositionToDataprovider both
        /// use it, so added columns match the default ones.
        /// </summary>
        public const Int32 COLUMN_CODE_MAX_LENGTH = 100;
        public const Int32 COLUMN_DATA_MAX_LENGTH = 100;

        #region ITheme Members

        /// <summary>
        /// Default display name. It stays in effect when the config file has no ThemeConfig node or
        /// fails to load.
        /// </summary>
        private String m_name = "Dopravní značení";
        public ThemeDzProvider() { }

        #region interface

        void ITheme.Init(ISetting a)
        {
            base.Init(a);
        }

        void ITheme.InitInstance()
        {
            ParseXml();
        }

        RefreshMapType ITheme.RefreshMap
        {
            get { return base.RefreshMap; }
            set { base.RefreshMap = value; }
        }
        #endregion

        /// <summary>
        /// Any exception, such as a missing file or malformed XML, is logged and swallowed, so
        /// m_name keeps its previous value.
        /// </summary>
        private void ParseXml()
        {
            XmlDocumentEx doc = new XmlDocumentEx();
            try
            {

                doc.Load(GetConfigXmlPath());
                // The XPath "//ThemeConfig" matches the first such element at any depth, not only
                // directly under the root.
                XmlNode node = doc.DocumentElement.SelectSingleNode("//ThemeConfig");
                if (node != null)
                {
                    m_name = doc.GetAttribute(node, "name", m_name);
                }
            }
            catch (Exception e)
            {
                Log.Logger.Error("ThemeTsProvider: Cannot parse config xml file", e);
            }
        }

        private String ConfigXmlPath(string code)
        {
            // For example, code "de" gives TS_de.xml in the application folder.
            return Path.Combine(VeldaZa.Tools.Tools.getApplicationFolder(), string.Format("TS_{0}.xml", code));
        }

        private String GetConfigXmlPath()
        {
            // The UI culture's two-letter code chooses the file. If that file is absent, "cs" is
            // used without checking that it exists, and a missing TS_cs.xml then fails inside
            // ParseXml, where it is logged.
            string code = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
            string path = ConfigXmlPath(code);
            if (!File.Exists(path))
            {
                path = ConfigXmlPath("cs");
            }
            return path;
        }

        #region klicove metody ThemeProvideru
        /// <summary>
        /// Shared theme state. Configure may replace this reference, so other members must not
        /// cache it.
        /// </summary>
        ThemeDz m_theme = new ThemeDz();
        public override bool ShowAttributeDialogAfterAdd
        {
            get { return false; }
        }

        /// <summary>
        /// Culture-independent format, so Scale and the attribute suffixes round-trip. For example,
        /// "1.5" parses as 1.5 even under a culture that uses a decimal comma.
        /// </summary>
        internal static NumberFormatInfo numberFormat_EnUS = new CultureInfo("en-US", false).NumberFormat;
        bool ITheme.UseSpecialAddingMode
        {
            get { return true; }
        }

        /// <summary>
        /// Read through m_theme on every call, so it follows a theme replaced by Configure.
        /// </summary>
        public override string PointRotationColumn
        {
            get { return m_theme.ColumnUhel; }
        }

        void ITheme.LoadFromXml(ILayer layer, XmlTextReader reader, XmlNode node)
        {
            // A missing Use-cache attribute defaults to "1", which turns caching on. Any value
            // other than "1" turns it off.
            m_theme.UseCache = GetXmlAttribute(node, "Use-cache", "1").Equals("1");
            m_theme.ColumnUhel = GetXmlAttribute(node, "Column-rotation", "");
            m_theme.ColumnNewelScale = GetXmlAttribute(node, "Column-newel-scale", m_theme.ColumnNewelScale);

            // A Scale that cannot be parsed is ignored, and the theme keeps its previous scale.
            try
            {
                string s = GetXmlAttribute(node, "Scale", "");
                if (!String.IsNullOrEmpty(s))
                {
                    m_theme.Scale = Single.Parse(s, ThemeDzProvider.numberFormat_EnUS);
                }
            }
            catch
            {
            }

            // Gathers sign/data pairs keyed by their numeric attribute suffix. The index variable
            // tracks the highest suffix seen.
            IDictionary<Int32, ZnackaColumnItem> dict = new Dictionary<Int32, ZnackaColumnItem>();
            Int32 index = Int32.MinValue;
            foreach (XmlAttribute attribute in node.Attributes)
            {
                try
                {
                    Int32 num = -1;
                    // An attribute counts only if its column exists in the layer's provider,
                    // otherwise num stays -1. A suffix that is not a number, such as
                    // "Column-signX", throws, and the catch skips that attribute.
                    if (attribute.Name.StartsWith("Column-sign") && ContainsColumn(layer.DataProvider, attribute.Value))
                    {
                        num = Int32.Parse(attribute.Name.Substring("Column-sign".Length), ThemeDzProvider.numberFormat_EnUS);
                        if (!dict.Keys.Contains(num)) { dict.Add(num, new ZnackaColumnItem()); }
                        dict[num].ColumnCode = attribute.Value;
                    }

                    if (attribute.Name.StartsWith("Column-data") && ContainsColumn(layer.DataProvider, attribute.Value))
                    {
                        num = Int32.Parse(attribute.Name.Substring("Column-data".Length), ThemeDzProvider.numberFormat_EnUS);
                        if (!dict.Keys.Contains(num)) { dict.Add(num, new ZnackaColumnItem()); }
                        dict[num].ColumnData = attribute.Value;
                    }

                    if (num > index)
                    {
                        index = num;
                    }
                }
                catch
                {
                }
            }
            // Pairs are appended in ascending suffix order, starting at 1. Gaps are skipped, and
            // suffixes of 0 or below are never added. For example, sign1 and sign3 give two items
            // in that order. Existing ColumnZnackas entries are not cleared first.
            for (int i = 1; i <= index; i++)
            {
                if (dict.Keys.Contains(i))
                {
                    m_theme.ColumnZnackas.Add(dict[i]);
                }
            }
        }

        /// <summary>
        /// Case-insensitive linear scan over the provider's feature columns.
        /// </summary>
        private bool ContainsColumn(IDataProvider provider, string columnName)
        {
            foreach (FeatureDataColumn column in provider.GetFeatureColumns())
            {
                if (column.ColumnName.Equals(columnName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        void ITheme.SaveToXml(XmlTextWriter writer, XmlNode node)
        {
            // Suffixes are renumbered from the list position. A loaded set with suffixes 1 and 3
            // is therefore written back as 1 and 2, and empty names are omitted.
            for (int i = 0; i < m_theme.ColumnZnackas.Count; i++)
            {
                ZnackaColumnItem item = m_theme.ColumnZnackas[i];
                if (!String.IsNullOrEmpty(item.ColumnCode))
                {
                    writer.WriteAttributeString(String.Format("Column-sign{0}", (i + 1)), item.ColumnCode);
                }
                if (!String.IsNullOrEmpty(item.ColumnData))
                {
                    writer.WriteAttributeString(String.Format("Column-data{0}", (i + 1)), item.ColumnData);
                }
            }
            writer.WriteAttributeString("Column-newel-scale", m_theme.ColumnNewelScale);
            writer.WriteAttributeString("Column-rotation", m_theme.ColumnUhel);
            // Written in en-US format so that LoadFromXml parses it back.
            writer.WriteAttributeString("Scale", m_theme.Scale.ToString(ThemeDzProvider.numberFormat_EnUS));
            writer.WriteAttributeString("Use-cache", m_theme.UseCache ? "1" : "0");
        }

        /// <summary>
        /// m_theme is replaced only when the dialog returns OK. Cancelling leaves the current theme
        /// untouched.
        /// </summary>
        bool ITheme.Configure(IWin32Window parent, ILayer layer, IDataProvider dataProvider)
        {
            using (FDzSetting dlg = new FDzSetting(base.Setting))
            {
                dlg.Init(layer, dataProvider, m_theme);
                if (dlg.ShowDialog(parent) == DialogResult.OK)
                {
                    m_theme = dlg.Theme;
                    return true;
                }
            }
            return false;
        }

        DialogResult ITheme.Edit(IWin32Window parent, ILayer layer, IFeatureDataRow row, bool isNew, out IFeatureDataRow changedFeature)
        {
            // The out parameter is assigned first and then overwritten with the dialog's feature,
            // whatever the dialog result.
            changedFeature = row;
            using (FTrafficSign dlg = new FTrafficSign(base.Setting))
            {
                dlg.Init(layer.Map, layer, m_theme, row, isNew);
                // Apply lets the map refresh while the dialog stays open.
                dlg.ButtonApplyClicked += dlg_ButtonApplyClicked;
                DialogResult dr = dlg.ShowDialog(parent);
                changedFeature = dlg.Feature;

                return dr;

            }

        }

        void dlg_ButtonApplyClicked(object sender, ValvaTo.Forms.FDlgOkCancel.EventDataArgs e)
        {
            // RefreshMap may be unset, in which case the apply event is ignored.
            if (base.RefreshMap != null)
            {
                base.RefreshMap(e.Data);
            }
        }

        bool ITheme.IsEditable
        {
            get { return true; }
        }

        /// <summary>
        /// A column counts as important if it matches any sign code or data column, the newel-scale
        /// column or the rotation column, ignoring case.
        /// </summary>
        bool ITheme.IsImportantColumn(string column)
        {
            foreach (ZnackaColumnItem item in m_theme.ColumnZnackas)
            {
                if (item.ColumnCode.Equals(column, StringComparison.OrdinalIgnoreCase)
                    || item.ColumnData.Equals(column, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return (String.Equals(column, m_theme.ColumnNewelScale, StringComparison.OrdinalIgnoreCase)
                || String.Equals(column, m_theme.ColumnUhel, StringComparison.OrdinalIgnoreCase));
        }

        bool ITheme.IsColorColumn(string column)
        {
            return false;
        }

        /// <summary>
        /// Adds two Single columns and four string pairs, Znacka1/Znacka1Dat through
        /// Znacka4/Znacka4Dat. Each pair is also appended to m_theme.ColumnZnackas, but the two
        /// Single columns are not assigned to m_theme here.
        /// </summary>
        void ITheme.CreateStructure(IFeatureDataTable table, ILayer layer)
        {
            //sloupec pro otoceni pict
            FeatureDataColumn column = new FeatureDataColumn();
            column.ColumnName = "Uhel";
            column.DataType = typeof(Single);
            table.Columns.AddColumn(column);

            //měřítka sloupce
            column = new FeatureDataColumn();
            column.ColumnName = "Vel_sloupek";
            column.DataType = typeof(Single);
            table.Columns.AddColumn(column);


            for (Int32 i = 1; i <= 4; i++)
            {
                ZnackaColumnItem item = new ZnackaColumnItem();
                column = new FeatureDataColumn();
                column.ColumnName = String.Format("Znacka{0}", i);
                column.DataType = typeof(String);
                column.MaxLength = ThemeDzProvider.COLUMN_CODE_MAX_LENGTH;
                table.Columns.AddColumn(column);
                item.ColumnCode = column.ColumnName;

                column = new FeatureDataColumn();
                column.ColumnName = String.Format("Znacka{0}Dat", i);
                column.DataType = typeof(String);
                column.MaxLength = ThemeDzProvider.COLUMN_DATA_MAX_LENGTH;
                table.Columns.AddColumn(column);
                item.ColumnData = column.ColumnName;

                m_theme.ColumnZnackas.Add(item);
            }
        }

        /// <summary>
        /// Adds one more sign/data pair, for example Znacka5 and Znacka5Dat for index 5, through
        /// two separate structure changes. The new pair is then appended to resList. A null
        /// provider returns early and leaves resList unchanged.
        /// </summary>
        internal static void AddPositionToDataprovider(IDataProviderEditable dataProvider, Int32 index,
            IList<ZnackaColumnItem> resList)
        {
            if (dataProvider == null)
            {
                return;
            }
            FeatureDataColumn column = new FeatureDataColumn(string.Format("Znacka{0}", index));
            column.DataType = typeof(String);
            column.MaxLength = ThemeDzProvider.COLUMN_CODE_MAX_LENGTH;
            dataProvider.ChangeStructure(new DataStructureChange(null, column));

            FeatureDataColumn column2 = new FeatureDataColumn(String.Format("Znacka{0}Dat", index));
            column2.DataType = typeof(String);
            column2.MaxLength = ThemeDzProvider.COLUMN_DATA_MAX_LENGTH;
            dataProvider.ChangeStructure(new DataStructureChange(null, column2));

            resList.Add(new ZnackaColumnItem(column.ColumnName, column2.ColumnName));
        }
        #endregion

        #region vlastnosti
        /// <summary>
        /// Fixed code for this theme.
        /// </summary>
        String ITheme.Code
        {
            get { return "dz"; }
        }

        String ITheme.Name
        {
            get { return m_name; }
        }

        IStyle ITheme.GetStyle(Map map, ILayer layer, IFeatureDataRow feature)
        {
            return m_theme.GetStyle(map, layer, feature);
        }

        /// <summary>
        /// Offered only for point layers.
        /// </summary>
        bool ITheme.IsUsable(LayerType layerType)
        {
            return (layerType == LayerType.Point);
        }

        #endregion
        #endregion
    }
}
