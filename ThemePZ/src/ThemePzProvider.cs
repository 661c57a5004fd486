/*
 * Plugs the code-column theme into the renderer through ITheme, wrapping one ThemePz instance that
 * does the actual styling. The constructor parses the per-language config XML once. That fills
 * column definitions for point and polygon layers, which CreateStructure later copies into new
 * tables. The chosen column and scale are stored through LoadFromXml and SaveToXml as attributes,
 * and Configure changes them through a settings dialog. Only point and polygon layers are handled;
 * other layer types get no style, no dialog and no structure.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.Xml;
using VeldaZa.Xml;
using VeldaZa.Logger;
using System.Threading;

namespace ThemePZ
{
    public class ThemePzProvider : ThemeProvider.AbstractTheme, GisRenderer.Theme.ITheme
    {
        /// <summary>
        /// Filled by ParseXml from Mode nodes of type point and polygon; both stay empty objects
        /// when the config cannot be read.
        /// </summary>
        private GisRenderer.Theme.ThemeColumnData m_pointColumnData = null;
        private GisRenderer.Theme.ThemeColumnData m_polygonColumnData = null;

        private ThemePz m_theme = new ThemePz();
        /// <summary>
        /// Default display name, replaced by the name attribute of ThemeConfig when present.
        /// </summary>
        private string m_name = "Pasport zeleně";

        public ThemePzProvider()
        {
            ((GisRenderer.Theme.ITheme)this).InitInstance();
        }

        void GisRenderer.Theme.ITheme.InitInstance()
        {
            ParseXml();
        }

        bool GisRenderer.Theme.ITheme.UseSpecialAddingMode
        {
            get
            {
                return false;
            }
        }

        void GisRenderer.Theme.ITheme.LoadFromXml(GisRenderer.Layer.ILayer layer, System.Xml.XmlTextReader reader, System.Xml.XmlNode node)
        {
            // A missing attribute keeps the current column code as the fallback.
            m_theme.ColumnCode = GetXmlAttribute(node, "Column-code", m_theme.ColumnCode);
            try
            {
                // Parsed with en-US rules, so 1.5 reads the same under any UI culture; a malformed
                // value is caught and the previous scale stays.
                string scale = GetXmlAttribute(node, "Scale", "");
                if (!string.IsNullOrEmpty(scale))
                    m_theme.Scale = float.Parse(scale, numberFormat_EnUS);
            }
            catch
            {
            }
        }

        void GisRenderer.Theme.ITheme.SaveToXml(System.Xml.XmlTextWriter writer, System.Xml.XmlNode node)
        {
            writer.WriteAttributeString("Column-code", m_theme.ColumnCode);
            // Written in the same en-US format LoadFromXml reads, e.g. 0.5 becomes 0.5 rather than
            // 0,5.
            writer.WriteAttributeString("Scale", m_theme.Scale.ToString(numberFormat_EnUS));
        }

        bool GisRenderer.Theme.ITheme.Configure(IWin32Window parent, GisRenderer.Layer.ILayer layer, DataProvider.IDataProvider dataProvider)
        {
            if (layer.LayerType == GisRenderer.Layer.LayerType.Point)
            {
                using (Forms.FPzSettingPoint f = new Forms.FPzSettingPoint(Setting))
                {
                    // BtnOkClicked writes into the theme passed here, which is the instance
                    // f.Theme returns; Configure reports true only when the dialog closes with OK.
                    f.Init(dataProvider.GetFullFeatureDataTableNoClone().Columns, m_theme);
                    if (f.ShowDialog(parent) == DialogResult.OK)
                    {
                        m_theme = f.Theme;
                        return true;
                    }
                }
            }
            else if (layer.LayerType == GisRenderer.Layer.LayerType.Polygon)
            {
                using (Forms.FPzSettingPolygon f = new Forms.FPzSettingPolygon(Setting))
                {
                    f.Init(dataProvider.GetFullFeatureDataTableNoClone().Columns, m_theme);
                    if (f.ShowDialog(parent) == DialogResult.OK)
                    {
                        m_theme = f.Theme;
                        return true;
                    }
                }
            }
            return false;
        }

        DialogResult GisRenderer.Theme.ITheme.Edit(IWin32Window parent, GisRenderer.Layer.ILayer layer, DataProvider.Features.IFeatureDataRow row, bool isNew, out DataProvider.Features.IFeatureDataRow changedFeature)
        {
            // Editing is not offered: the row comes back unchanged with DialogResult.None,
            // matching IsEditable being false.
            changedFeature = row;
            return DialogResult.None;
        }

        bool GisRenderer.Theme.ITheme.IsEditable
        {
            get { return false; }
        }

        bool GisRenderer.Theme.ITheme.IsImportantColumn(string column)
        {
            // Case-insensitive, unlike the exact match the settings dialogs use to preselect the
            // column.
            return string.Equals(column, m_theme.ColumnCode, StringComparison.OrdinalIgnoreCase);
        }

        bool GisRenderer.Theme.ITheme.IsColorColumn(string column)
        {
            return false;
        }

        private string ConfigXmlPath(string code)
        {
            // E.g. the language code en gives PZ_en.xml in the application folder.
            return Path.Combine(VeldaZa.Tools.Tools.getApplicationFolder(), string.Format("PZ_{0}.xml", code));
        }

        private string GetConfigXmlPath()
        {
            // Falls back to PZ_cs.xml when no file exists for the UI language; the fallback is not
            // checked, so if it is missing too the failure shows up as a load error in ParseXml.
            string lang = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;

            string xmlName = ConfigXmlPath(lang);
            if (!File.Exists(xmlName))
                xmlName = ConfigXmlPath("cs");

            return xmlName;
        }

        private void ParseXml()
        {
            // Runs once per instance: both fields are set before the load is tried, so a failed
            // parse is not retried.
            if (m_pointColumnData != null && m_polygonColumnData != null)
                return;

            m_pointColumnData = new GisRenderer.Theme.ThemeColumnData();
            m_polygonColumnData = new GisRenderer.Theme.ThemeColumnData();

            XmlDocumentEx xmlDoc = new XmlDocumentEx();
            try
            {
                xmlDoc.Load(GetConfigXmlPath());
                // The // path searches the whole document, so ThemeConfig need not be the root.
                XmlNode NNode = xmlDoc.DocumentElement.SelectSingleNode("//ThemeConfig");
                string value;
                if (NNode != null)
                {
                    m_name = xmlDoc.GetAttribute(NNode, "name", m_name);
                }

                // Each Mode describes one layer type; Mode nodes without a Column child are
                // skipped.
                foreach (XmlNode node in xmlDoc.DocumentElement.SelectNodes("//ThemeConfig/Mode"))
                {
                    XmlNode NColumn = node.SelectSingleNode("Column");
                    if (NColumn != null)
                    {
                        GisRenderer.Theme.ThemeColumnData cColumn = null;
                        // A type other than point or polygon ends the loop, so Mode nodes after it
                        // are not read.
                        string layerType = xmlDoc.GetAttribute(node, "type", "");
                        if (layerType.Equals("point", StringComparison.OrdinalIgnoreCase))
                        {
                            cColumn = m_pointColumnData;
                        }
                        else if (layerType.Equals("polygon", StringComparison.OrdinalIgnoreCase))
                        {
                            cColumn = m_polygonColumnData;
                        }
                        else break;

                        cColumn.ColumnName = xmlDoc.GetAttribute(NColumn, "name", "");
                        cColumn.Alias = xmlDoc.GetAttribute(NColumn, "alias", "");
                        // Defaults to 10 when the attribute is absent.
                        cColumn.MaxLength = xmlDoc.GetAttribute(NColumn, "max-length", 10);

                        foreach (XmlNode Nv in NColumn.SelectNodes("Value"))
                        {
                            value = xmlDoc.GetAttribute(Nv, "value", "");
                            string text = xmlDoc.GetAttribute(Nv, "text", "");
                            bool def = xmlDoc.GetAttribute(Nv, "default", false);
                            // Each Value child becomes one allowed value with display text and a
                            // default flag.
                            cColumn.Values.Add(new GisRenderer.Layer.ColumnValues.ColumnValue(value, text, def));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the theme keeps whatever was read before
                // the failure.
                VeldaZa.Logger.Log.Logger.Error("ThemePzProvider: Cannot parse config xml file",ex);
            }
        }

        void GisRenderer.Theme.ITheme.CreateStructure(DataProvider.Features.IFeatureDataTable table, GisRenderer.Layer.ILayer layer)
        {
            GisRenderer.Theme.ThemeColumnData cData = null;
            if (layer.LayerType == GisRenderer.Layer.LayerType.Point)
            {
                cData = m_pointColumnData;
            }
            else if (layer.LayerType == GisRenderer.Layer.LayerType.Polygon)
            {
                cData = m_polygonColumnData;
            }
            else return;

            // Passes the configured column definition to CopyStructure from the base theme, so the
            // new table gets that column.
            if (cData != null)
            {
                CopyStructure(cData, table, layer);
            }
        }

        string GisRenderer.Theme.ITheme.Code
        {
            // The same code names the data folder and prefixes the tags of polygon symbols.
            get { return ThemePz.CODE; }
        }

        string GisRenderer.Theme.ITheme.Name
        {
            get { return m_name; }
        }

        GisRenderer.Style.IStyle GisRenderer.Theme.ITheme.GetStyle(GisRenderer.Map map, GisRenderer.Layer.ILayer layer, DataProvider.Features.IFeatureDataRow feature)
        {
            return m_theme.GetStyle(map,layer, feature);
        }

        bool GisRenderer.Theme.ITheme.IsUsable(GisRenderer.Layer.LayerType layerType)
        {
            return layerType == GisRenderer.Layer.LayerType.Point || layerType == GisRenderer.Layer.LayerType.Polygon;
        }

        /// <summary>
        /// useUserOverride false ignores the user's regional customizations, so the decimal
        /// separator stays a period.
        /// </summary>
        internal static NumberFormatInfo numberFormat_EnUS = new CultureInfo("en-US", false).NumberFormat;

        /// <summary>
        /// Init and RefreshMap only forward to the base theme.
        /// </summary>
        void GisRenderer.Theme.ITheme.Init(VeldaZa.Settings.ISetting a)
        {base.Init(a);}

        GisRenderer.Theme.RefreshMapType GisRenderer.Theme.ITheme.RefreshMap
        {
            get {return base.RefreshMap;}
            set {base.RefreshMap = value;}
        }
    }
}
