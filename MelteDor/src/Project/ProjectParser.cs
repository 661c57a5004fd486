/*
 * Reads a project from an XML document whose root data sits in a GISProject element. LoadHeader is
 * a light static check that opens a file and reads only the name, template flag and description,
 * returning null on any problem. Load fills the Project passed in, in a fixed order: settings,
 * symbol libraries, legend, coordinate system, the layer tree, filters, view points, modules, the
 * current view, the print header and notes. The layer tree is built by ParseLayer, which recurses
 * through nested Layer elements and calls GetLayer, which in turn calls ParseStyle. GetLayer
 * records layers by id in the inherited LayerIds map, so filters can only be resolved after the
 * layers are parsed. Notes can only be loaded once layer parsing has had the chance to create the
 * note layer.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using GisRenderer.Layer;
using DataProvider;
using DataProvider.Features;
using DataProvider.Providers;
using VectorData.Geometry;
using VectorData;
using GisRenderer.Style;
using MelteDor.Tools;
using MelteDor.Properties;
using VectorData.Enums;
using ValvaTo.Project;
using System.Windows.Forms;
using MelteDor.Forms.Dlgs.Print;
using System.Drawing;
using VeldaZa.Logger;

namespace MelteDor.Project
{
    /// <summary>
    /// Keeps the project being loaded in m_project, so the private parse helpers can reach it
    /// without passing it down each call. One instance is used per Load call, because LayerIds and
    /// m_project carry state between the steps of that call.
    /// </summary>
    public class ProjectParser : ProjectParserBase
    {
        /// <summary>
        /// Set at the start of Load and read by every private helper, so ParseLayer, GetLayer,
        /// ParsePrintTableHeader and ParseStyle only work after Load has assigned it.
        /// </summary>
        private Project m_project;
        public Project Project { get { return m_project; } }

        /// <summary>
        /// Returns a new Project holding only header data, or null if the file does not exist,
        /// cannot be parsed as XML, has no GISProject element, or declares a version other than 2
        /// or 3. Layers and settings are not read, so this is cheap enough to call for each file in
        /// a list of projects.
        /// </summary>
        public static Project LoadHeader(string xmlFile)
        {
            if (!System.IO.File.Exists(xmlFile))
            {
                return null;
            }

            // The project records its own source path before loading, and the same value is then
            // passed to Load, so both refer to one file.
            Project project = new Project();
            project.DataSource = xmlFile;
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, the XmlDocument does not fetch external resources such as DTDs or
            // entities while it loads the file.
            xmlDocument.XmlResolver = null;
            try
            {
                // Any load failure, such as malformed XML or an IO error, is caught below and
                // turned into a null result, with the exception written to the debug log.
                xmlDocument.Load(project.DataSource.ToString());
            }
            catch (Exception e)
            {
                Log.Logger.Debug(string.Format("Cannot load header of project file {0}", xmlFile), e);
                return null;
            }

            // The "//" XPath finds the first GISProject element anywhere in the document, not only
            // at the root.
            XmlNode gisProjectNode = xmlDocument.SelectSingleNode("//GISProject");
            if (gisProjectNode == null) { return null; }
            // A missing version attribute reads as 0 and is rejected by the check below, in the
            // same way as any version other than 2 or 3.
            int version = ProjectTools.GetAttributeInt(gisProjectNode, "version", 0);
            if (version != 3 && version != 2)
            {
                // The error dialog is shown with no owner window, and the caller only sees null,
                // so it cannot tell this case apart from a missing file.
                MelteDor.Tools.Messages.ShowError(null, ResourceTexts.project_parser_msg_1);
                return null;
            }

            // Missing Name or Description elements give empty strings and a missing template
            // attribute gives false, so a header-only project never holds null for these fields.
            project.Name = ProjectTools.GetElementValue(gisProjectNode, "Name", "");
            project.Template = ProjectTools.GetAttributeBoolean(gisProjectNode, "template", false);
            project.Description = ProjectTools.GetElementValue(gisProjectNode, "Description", "");
            return project;
        }

        /// <summary>
        /// Fills project from stream. Unlike LoadHeader, XML load errors are not caught here and
        /// reach the caller. A version other than 2 or 3 shows a message box and returns once Reset
        /// has already run on the project. Otherwise each section is optional and is read only if
        /// its element is present.
        /// </summary>
        public void Load(Project project, System.IO.Stream stream)
        {
            // The field must be set before any helper runs, because ParseLayer, GetLayer and the
            // others all write through m_project.
            m_project = project;
            m_project.Reset();
            XmlDocument xmlDocument = new XmlDocument();
            // As in LoadHeader, external resources referenced by the document are not resolved
            // during the load.
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(stream);
            XmlNode gisProjectNode = xmlDocument.SelectSingleNode("//GISProject");

            int version = ProjectTools.GetAttributeInt(gisProjectNode, "version", 0);
            if (version != 3 && version != 2)
            {
                MessageBox.Show(ResourceTexts.project_parser_msg_1);
                return;
            }

            // The header values are read the same way as in LoadHeader, so both paths give the
            // same name, template flag and description for one file.
            m_project.Template = ProjectTools.GetAttributeBoolean(gisProjectNode, "template", false);
            m_project.Name = ProjectTools.GetElementValue(gisProjectNode, "Name", "");
            m_project.Description = ProjectTools.GetElementValue(gisProjectNode, "Description", "");

            XmlNode nodeSettings = gisProjectNode.SelectSingleNode("Settings");
            if (nodeSettings != null)
            {
                // An epsg of 0, or no attribute at all, keeps the map's current coordinate system.
                // Any other value is cast to int and looked up by SridReader.
                long epsg = ProjectTools.GetAttributeLong(nodeSettings, "epsg", 0);
                if (epsg != 0)
                {
                    m_project.Map.Spatial.CoordinateSystem = SridReader.This.GetCoordinateSystemById((int)epsg);
                }

                // Each setting passes its current value as the fallback, so an attribute that is
                // missing leaves the project's existing value in place.
                m_project.BackgroundColor = ProjectTools.GetAttributeColor(nodeSettings, "background-color", m_project.BackgroundColor);
                m_project.Settings.DecimalPlaces = ProjectTools.GetAttributeByte(nodeSettings, "decimal-places", m_project.Settings.DecimalPlaces);
                m_project.Settings.Unit = ProjectTools.GetAttribute(nodeSettings, "units", m_project.Settings.Unit);

                XmlNode nodeGrid = nodeSettings.SelectSingleNode("Grid");
                if (nodeGrid != null)
                {
                    // Grid values follow the same fallback pattern. RepeatXBy and RepeatYBy come
                    // from resolution-x and resolution-y, and in-pixels chooses whether those
                    // spacings are in pixels.
                    m_project.Canvas.Grid.Enabled = ProjectTools.GetAttributeBoolean(nodeGrid, "visible", m_project.Canvas.Grid.Enabled);
                    m_project.Canvas.Grid.Color = ProjectTools.GetAttributeColor(nodeGrid, "color", m_project.Canvas.Grid.Color);
                    m_project.Canvas.Grid.LineWidth = ProjectTools.GetAttributeFloat(nodeGrid, "line-width", m_project.Canvas.Grid.LineWidth);
                    m_project.Canvas.Grid.RepeatXBy = ProjectTools.GetAttributeDouble(nodeGrid, "resolution-x", m_project.Canvas.Grid.RepeatXBy);
                    m_project.Canvas.Grid.RepeatYBy = ProjectTools.GetAttributeDouble(nodeGrid, "resolution-y", m_project.Canvas.Grid.RepeatYBy);
                    m_project.Canvas.Grid.InPixels = ProjectTools.GetAttributeBoolean(nodeGrid, "in-pixels", m_project.Canvas.Grid.InPixels);
                    m_project.Canvas.Grid.OriginX = ProjectTools.GetAttributeDouble(nodeGrid, "origin-x", m_project.Canvas.Grid.OriginX);
                    m_project.Canvas.Grid.OriginY = ProjectTools.GetAttributeDouble(nodeGrid, "origin-y", m_project.Canvas.Grid.OriginY);
                }
            }

            // Each Library path is resolved against the project location through GetAbsolutePath
            // before loading. Entries with an empty path, and libraries that LoadGdfLibrary
            // returns as null, are skipped without a message.
            XmlNode nodeGdfLibraries = gisProjectNode.SelectSingleNode("Libraries");
            if (nodeGdfLibraries != null)
            {
                foreach (XmlNode node in nodeGdfLibraries.SelectNodes("Library"))
                {
                    string pathGdf = ProjectTools.GetAttribute(node, "path");
                    if (!string.IsNullOrEmpty(pathGdf))
                    {
                        VectorData.Libraries.Library gdfLibrary = FactoryLayer.This.LoadGdfLibrary(m_project.GetAbsolutePath(pathGdf), m_project.Map);
                        if (gdfLibrary != null)
                        {
                            m_project.Map.Libraries.Add(gdfLibrary);
                        }
                    }
                }
            }

            // The variable holds the Legend element. Its optional Settings child sets the print
            // legend look, and each LegendItem child becomes one legend entry.
            XmlNode nodeHotLinks = gisProjectNode.SelectSingleNode("Legend");
            if (nodeHotLinks != null)
            {
                XmlNode nodeLegendSettings = nodeHotLinks.SelectSingleNode("Settings");
                if (nodeLegendSettings != null)
                {
                    // Every legend setting falls back to the current PrintLegendData value, so a
                    // partial Settings element changes only the attributes it names.
                    m_project.PrintLegendData.TextColor = ProjectTools.GetAttributeColor(nodeLegendSettings, "text-color", m_project.PrintLegendData.TextColor);
                    m_project.PrintLegendData.BackgroundColor = ProjectTools.GetAttributeColor(nodeLegendSettings, "background-color", m_project.PrintLegendData.BackgroundColor);
                    m_project.PrintLegendData.BorderColor = ProjectTools.GetAttributeColor(nodeLegendSettings, "border-color", m_project.PrintLegendData.BorderColor);
                    m_project.PrintLegendData.BorderWidth = ProjectTools.GetAttributeFloat(nodeLegendSettings, "border-width", m_project.PrintLegendData.BorderWidth);
                    m_project.PrintLegendData.WidthMM = ProjectTools.GetAttributeInt(nodeLegendSettings, "width", m_project.PrintLegendData.WidthMM);
                    m_project.PrintLegendData.Font = ProjectTools.GetElementValue(nodeLegendSettings, "Font", m_project.PrintLegendData.Font);
                }

                // Existing legend items are cleared only when a Legend element exists. A project
                // file without one keeps whatever Legends held before.
                m_project.Legends.Clear();
                foreach (XmlNode node in nodeHotLinks.SelectNodes("LegendItem"))
                {
                    Legend.LegendItem legendItem = new Legend.LegendItem();
                    legendItem.Description = ProjectTools.GetAttribute(node, "description");
                    legendItem.ImageFromFile = ProjectTools.GetAttribute(node, "path");
                    legendItem.Color = ProjectTools.GetAttributeColor(node, "color", legendItem.Color);
                    // The type string goes through GetLayerType, so an unknown or missing type
                    // makes the legend item a Raster entry.
                    legendItem.Type = GetLayerType(ProjectTools.GetAttribute(node, "type"));
                    m_project.Legends.Add(legendItem);
                }
            }

            // This runs after the epsg from Settings, so a CoordinateSystem element in WKT form
            // replaces any coordinate system chosen by epsg.
            XmlNode nodeCoordinateSystem = gisProjectNode.SelectSingleNode("CoordinateSystem");
            if (nodeCoordinateSystem != null)
            {
                m_project.Map.Spatial.CoordinateSystem = (GeoAPI.CoordinateSystems.ICoordinateSystem)SharpMap.Converters.WellKnownText.CoordinateSystemWktReader.Parse(nodeCoordinateSystem.InnerText);
            }

            // The first Layers element anywhere in the document is parsed with no parent group, so
            // its direct Layer children become top-level map layers and nested ones go into their
            // groups.
            XmlNode nodeLayers = xmlDocument.SelectSingleNode("//Layers");
            ParseLayer(nodeLayers, null);
            // The layer factory cache is released only after the whole layer tree is built, so
            // nested layers can still use it while ParseLayer recurses.
            MapLayer.LayerFactory.This.ReleaseCache();

            // Unlike Legends, filters are cleared even when the file has no Filters element, so
            // loading never keeps filters from before.
            m_project.Filters.Clear();
            XmlNode nodeFilters = xmlDocument.SelectSingleNode("//Filters");
            if (nodeFilters != null)
            {
                foreach (XmlNode nodeFilter in nodeFilters.SelectNodes("Filter"))
                {
                    MelteDor.Filter.LayerFilter filter = new MelteDor.Filter.LayerFilter();
                    filter.Name = ProjectTools.GetAttribute(nodeFilter, "name");
                    filter.Active = ProjectTools.GetAttributeBoolean(nodeFilter, "active");
                    foreach (XmlNode node in nodeFilter.SelectNodes("FilterItem"))
                    {
                        // Filter items link to layers only through the ids that GetLayer stored in
                        // LayerIds. An item whose layer-id was not registered, for example because
                        // that layer was skipped, is dropped, while the filter itself is still
                        // added.
                        long layerId = ProjectTools.GetAttributeLong(node, "layer-id", 0);
                        if (LayerIds.Keys.Contains(layerId))
                        {
                            MelteDor.Filter.LayerFilterItem item = new MelteDor.Filter.LayerFilterItem();
                            item.Layer = LayerIds[layerId];
                            item.ColumnName = ProjectTools.GetAttribute(node, "column");
                            if (!string.IsNullOrEmpty(item.ColumnName))
                            {
                                // The saved value is converted to the column's own .NET type. For
                                // example, an Int32 column with value="42" gives a boxed int 42. A
                                // column of any other type, a missing column or a missing value
                                // attribute leaves Value unset, and the item is still added.
                                IFeatureDataColumn column = item.Layer.GetColumn(item.ColumnName, true);
                                if (ProjectTools.ExistAttribute(node, "value") && column != null)
                                {
                                    if (column.DataType == typeof(string))
                                    {
                                        item.Value = ProjectTools.GetAttribute(node, "value");
                                    }
                                    else if (column.DataType == typeof(byte))
                                    {
                                        item.Value = ProjectTools.GetAttributeByte(node, "value", 0);
                                    }
                                    else if (column.DataType == typeof(Int16))
                                    {
                                        item.Value = ProjectTools.GetAttributeShort(node, "value", 0);
                                    }
                                    else if (column.DataType == typeof(Int32))
                                    {
                                        item.Value = ProjectTools.GetAttributeInt(node, "value", 0);
                                    }
                                    else if (column.DataType == typeof(Int64))
                                    {
                                        item.Value = ProjectTools.GetAttributeLong(node, "value", 0);
                                    }
                                    else if (column.DataType == typeof(float))
                                    {
                                        item.Value = ProjectTools.GetAttributeSingle(node, "value", 0);
                                    }
                                    else if (column.DataType == typeof(double))
                                    {
                                        item.Value = ProjectTools.GetAttributeDouble(node, "value", 0);
                                    }
                                }
                            }
                            filter.Items.Add(item);
                        }
                    }
                    m_project.Filters.Add(filter);
                }
            }

            // Each ViewPoint becomes a named ViewPort. A missing pixel-size defaults to 1 and a
            // missing center to (0, 0).
            XmlNode nodeViewPoints = xmlDocument.SelectSingleNode("//ViewPoints");
            if (nodeViewPoints != null)
            {
                foreach (XmlNode node in nodeViewPoints.SelectNodes("ViewPoint"))
                {
                    ViewPort viewPort = new ViewPort();
                    // Only ViewPoints that are children of the ViewPoints element are collected
                    // here. The single ViewPoint directly under GISProject is handled later.
                    viewPort.PixelSize = ProjectTools.GetAttributeDouble(node, "pixel-size", 1);
                    viewPort.Center = new XCoordinate();
                    viewPort.Center.X = ProjectTools.GetAttributeDouble(node, "center-x", 0);
                    viewPort.Center.Y = ProjectTools.GetAttributeDouble(node, "center-y", 0);
                    viewPort.IsDefault = ProjectTools.GetAttributeBoolean(node, "default");
                    viewPort.Text = ProjectTools.GetAttribute(node, "text");
                    m_project.ViewPorts.Add(viewPort);
                }
            }
            XmlNode nodeModules = xmlDocument.SelectSingleNode("//Modules");
            if (nodeModules != null)
            {
                foreach (XmlNode node in nodeModules.SelectNodes("Module"))
                {
                    string code = ProjectTools.GetAttribute(node, "code");
                    // A module code with no registered factory, or a factory that returns no
                    // instance, is skipped. Each factory gets the main form, this parser, the
                    // project and its own XML node, so it can read its settings and use the layers
                    // that are already loaded.
                    ValvaTo.Modules.IModuleFactory moduleFactory = ModuleProviderFactory.This.GetModuleFactory(code);
                    if (moduleFactory != null)
                    {
                        ValvaTo.Modules.IModule moduleInstance = moduleFactory.CreateInstance(ProgramCore.This.MainForm, this, m_project, node);
                        if (moduleInstance != null)
                        {
                            m_project.Modules.Add(moduleInstance);
                        }
                    }
                }
            }

            // The ViewPoint directly under GISProject sets the current view first. The loop below
            // runs afterwards, so any default view point overrides it. If several are flagged
            // default, the last one in document order wins.
            XmlNode nodeViewPoint = xmlDocument.SelectSingleNode("//GISProject/ViewPoint");
            if (nodeViewPoint != null)
            {
                double pixelSize = ProjectTools.GetAttributeDouble(nodeViewPoint, "pixel-size", 1);
                double x = ProjectTools.GetAttributeDouble(nodeViewPoint, "center-x", 0);
                double y = ProjectTools.GetAttributeDouble(nodeViewPoint, "center-y", 0);
                m_project.Map.Spatial.SetViewPort(x, y, pixelSize);
                m_project.ViewPortLoaded = true;
            }

            foreach (ViewPort viewPort in m_project.ViewPorts)
            {
                if (viewPort.IsDefault)
                {
                    m_project.Map.Spatial.SetViewPort(viewPort.Center, viewPort.PixelSize);
                    m_project.ViewPortLoaded = true;
                }
            }

            // The print header is parsed after modules, from the GISProject element rather than by
            // a document-wide search.
            ParsePrintTableHeader(gisProjectNode);

            // NoteLayer is checked only now because GetLayer, which runs during ParseLayer,
            // returns CreateNoteLayer for a layer flagged is-note-layer. Notes in a project whose
            // layers do not produce a note layer are ignored.
            if (m_project.NoteLayer != null)
            {
                XmlNode nodeNotes = gisProjectNode.SelectSingleNode("Notes");
                if (nodeNotes != null)
                {
                    // The per-note attributes below are written through this theme, which relies
                    // on the note layer's theme being a ThemeNotes.
                    MelteDor.Notes.ThemeNotes theme = m_project.NoteLayer.Theme as MelteDor.Notes.ThemeNotes;

                    (m_project.NoteLayer.DataProvider as FeatureMemoryProvider).BeginUpdate();
                    // BeginUpdate and EndUpdate bracket every AddFeature and UpdateFeature call on
                    // the memory provider, so all notes are added as one batch.
                    foreach (XmlNode node in nodeNotes.SelectNodes("Note"))
                    {
                        double x = ProjectTools.GetAttributeDouble(node, "x", 0);
                        double y = ProjectTools.GetAttributeDouble(node, "y", 0);
                        // Only notes with an end-x attribute are turned into features. A note
                        // without one is skipped entirely, and a missing end-y defaults to 0.
                        if (node.Attributes["end-x"] != null)
                        {
                            double endX = ProjectTools.GetAttributeDouble(node, "end-x", 0);
                            double endY = ProjectTools.GetAttributeDouble(node, "end-y", 0);

                            // The note geometry is a two-vertex line from the anchor (x, y) to the
                            // end point. For example, x=10, y=20, end-x=15, end-y=25 gives the
                            // segment (10,20)-(15,25).
                            XLineString geom = new XLineString();
                            geom.Vertices.Add(new XCoordinate(x, y));
                            geom.Vertices.Add(new XCoordinate(endX, endY));
                            IFeatureDataRow feature = (m_project.NoteLayer.DataProvider as FeatureMemoryProvider).AddFeature(geom);

                            // Alignment, font size type, font style and style are stored as
                            // integers in the file and cast straight to their enums. The defaults
                            // are a yellow background, black border and text, border width 1, and
                            // 10-point Tahoma.
                            theme.SetAlignment(feature, (MelteDor.Notes.ThemeNotes.EAlignment)ProjectTools.GetAttributeInt(node, "alignment", 0));
                            theme.SetBackgroundColor(feature, ProjectTools.GetAttributeColor(node, "background-color", System.Drawing.Color.Yellow));
                            theme.SetBorderColor(feature, ProjectTools.GetAttributeColor(node, "border-color", System.Drawing.Color.Black));
                            theme.SetBorderWidth(feature, ProjectTools.GetAttributeFloat(node, "border-width", 1));
                            theme.SetFontName(feature, ProjectTools.GetAttribute(node, "font-name", "Tahoma"));
                            theme.SetFontSize(feature, ProjectTools.GetAttributeFloat(node, "font-size", 10));
                            theme.SetFontSizeType(feature, (VectorData.Enums.WidthTypes)ProjectTools.GetAttributeInt(node, "font-size-type", 0));
                            theme.SetFontStyle(feature, (FontStyle)ProjectTools.GetAttributeInt(node, "font-style", 0));
                            theme.SetSymbolFile(feature, ProjectTools.GetAttribute(node, "symbol-file", ""));
                            theme.SetStyle(feature, (MelteDor.Notes.ThemeNotes.EStyle)ProjectTools.GetAttributeInt(node, "style", 0));
                            theme.SetTextColor(feature, ProjectTools.GetAttributeColor(node, "text-color", System.Drawing.Color.Black));
                            theme.SetZoomLimit(feature, ProjectTools.GetAttributeDouble(node, "zoom-limit", 0));
                            // The note text is the element's inner text, not an attribute, so it
                            // can span several lines.
                            theme.SetText(feature, node.InnerText);

                            (m_project.NoteLayer.DataProvider as FeatureMemoryProvider).UpdateFeature(feature);
                        }
                    }
                    (m_project.NoteLayer.DataProvider as FeatureMemoryProvider).EndUpdate();
                }
            }
        }

        /// <summary>
        /// Rebuilds the project's print header table when a PrintHeaderTable element is present.
        /// Otherwise the existing table is left untouched. Table-level attributes fall back to the
        /// current values, while rows are always rebuilt from scratch.
        /// </summary>
        private void ParsePrintTableHeader(XmlNode nodeProject)
        {
            XmlNode nodeHeader = nodeProject.SelectSingleNode("PrintHeaderTable");
            if (nodeHeader != null)
            {
                HeaderTable header = m_project.PrintHeaderTable;
                // Rows are cleared before parsing, so the file fully replaces the rows rather than
                // adding to them.
                header.Rows.Clear();
                header.BackgroundColor = ProjectTools.GetAttributeColor(nodeHeader, "background-color", header.BackgroundColor);
                header.BorderColor = ProjectTools.GetAttributeColor(nodeHeader, "border-color", header.BorderColor);
                header.BorderWidth = ProjectTools.GetAttributeInt(nodeHeader, "border-width", header.BorderWidth);
                header.WidthMM = ProjectTools.GetAttributeInt(nodeHeader, "width", header.WidthMM);
                XmlNode nodeRows = nodeHeader.SelectSingleNode("Rows");
                if (nodeRows != null)
                {
                    foreach (XmlNode nodeRow in nodeRows.SelectNodes("Row"))
                    {
                        HeaderTable.HeaderRow headerRow = new HeaderTable.HeaderRow();
                        // Each row and cell is added to its parent before its attributes are read.
                        // A Row with no Cell children still produces an empty row.
                        header.Rows.Add(headerRow);
                        foreach (XmlNode nodeCell in nodeRow.SelectNodes("Cell"))
                        {
                            HeaderTable.HeaderCell headerCell = new HeaderTable.HeaderCell();
                            headerRow.Cells.Add(headerCell);
                            // Cell values fall back to the defaults of a freshly built HeaderCell,
                            // so a missing attribute gives the default text, colour or font.
                            headerCell.Text = ProjectTools.GetAttribute(nodeCell, "text", headerCell.Text);
                            headerCell.Color = ProjectTools.GetAttributeColor(nodeCell, "color", headerCell.Color);
                            headerCell.Font = ProjectTools.GetElementValue(nodeCell, "Font", headerCell.Font);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks the Layer children of nodeLayers and attaches each layer that GetLayer returns,
        /// either to the map when layerGroup is null or to the group. A null result, meaning a
        /// skipped layer, simply drops that element and its children.
        /// </summary>
        private void ParseLayer(XmlNode nodeLayers, LayerGroup layerGroup)
        {
            foreach (XmlNode node in nodeLayers.SelectNodes("Layer"))
            {
                ILayer layer = GetLayer(node, layerGroup);
                if (layer != null)
                {
                    // Both branches check membership first, because GetLayer can return a layer
                    // that already belongs there, such as a sublayer that a multilayered file
                    // created in its group, or the note layer.
                    if (layerGroup == null)
                    {
                        if (!m_project.Map.Layers.Contains(layer))
                        {
                            m_project.Map.Layers.Add(layer);
                        }
                    }
                    else
                    {
                        if (!layerGroup.Layers.Contains(layer))
                        {
                            layerGroup.AddLayer(layer);
                        }
                    }
                    // Group and MultilayeredFile layers recurse into their own Layer children with
                    // themselves as parent, so nesting in the XML maps directly onto nesting in
                    // the layer tree. GetLayer can turn a vector element into a MultilayeredFile
                    // group, and that group's children are then parsed as well.
                    if (layer.LayerType == LayerType.Group)
                    {
                        ParseLayer(node, layer as LayerGroup);
                    }
                    else if (layer.LayerType == LayerType.MultilayeredFile)
                    {
                        ParseLayer(node, layer as LayerGroup);
                    }
                }
            }
        }

        /// <summary>
        /// Builds or reuses the layer described by node, applies its saved attributes and connects
        /// its data source. Returns null to skip the layer when a raster or vector file is missing,
        /// a WFS or WMS service cannot be set up, no database provider matches db-type, or a
        /// shapefile yields no provider. A layer flagged is-note-layer returns the project's note
        /// layer straight away, without reading any other attribute.
        /// </summary>
        private ILayer GetLayer(XmlNode node, LayerGroup layerGroup)
        {
            ILayer layer = null;

            //Layer with creator
            string layerCreatorCode = ProjectTools.GetAttribute(node, "layer-creator-code");
            // When the element names a layer creator module, its creator may later build the
            // vector or group layer and the database provider. The creator params string is passed
            // to it unchanged.
            string layerCreatorParams = ProjectTools.GetAttribute(node, "layer-creator-params");
            ILayerCreator layerCreator = null;
            if (!string.IsNullOrEmpty(layerCreatorCode))
            {
                ValvaTo.Modules.IModuleFactory moduleFactory = ModuleProviderFactory.This.GetModuleFactory(layerCreatorCode);
                if (moduleFactory != null)
                {
                    layerCreator = moduleFactory.GetLayerCreator();
                }
            }
            //Layer with creator

            //Basic parameters
            string path = m_project.GetAbsolutePath(ProjectTools.GetElementValue(node, "File", ""));
            LayerType type = GetLayerType(ProjectTools.GetAttribute(node, "type"));
            string name = ProjectTools.GetAttribute(node, "name");

            bool note_layer = ProjectTools.GetAttributeBoolean(node, "is-note-layer", false);
            // The encoding stays 0 unless the File element has an encoding attribute, and it is
            // passed to InitLayerDataSource for file-based layers.
            byte encoding = 0;
            //Basic parameters

            if (note_layer)
            {
                return m_project.CreateNoteLayer();
            }

            long epsg = ProjectTools.GetAttributeLong(node, "epsg", 0);

            // Inside a parent group, an existing sublayer with the same type and name is reused.
            // This lets saved settings reach layers that the group's data source already created,
            // instead of building duplicates.
            if (layerGroup != null)
            {
                layer = layerGroup.GetLayer(type, name);
            }
            if (layer == null)
            {
                // A Wfs child element takes priority over the declared type, so the layer becomes
                // a LayerWfs while keeping that type.
                XmlNode nodeWfs = node.SelectSingleNode("Wfs");
                if (nodeWfs != null)
                {
                    layer = new LayerWfs();
                    layer.LayerType = type;
                }
                else if (type == LayerType.Mixed || type == LayerType.Point || type == LayerType.Polygon || type == LayerType.Line)
                {
                    // The creator is asked first, and a null result falls back to a plain
                    // VectorLayer of the requested type.
                    if (layerCreator != null)
                    {
                        layer = layerCreator.CreateLayer(m_project.Map, type, layerCreatorParams);
                    }
                    if (layer == null)
                    {
                        layer = new VectorLayer(type);
                    }
                }
                else if (type == LayerType.Group)
                {
                    // Groups follow the same pattern: the creator's group layer is used when it
                    // returns one, otherwise a plain LayerGroup.
                    if (layerCreator != null)
                    {
                        layer = layerCreator.CreateGroupLayer(layerCreatorParams);
                    }
                    if (layer == null)
                    {
                        layer = new LayerGroup();
                    }
                }
                else if (type == LayerType.MultilayeredFile)
                {
                    layer = new LayerGroup(LayerType.MultilayeredFile);
                }
                else if (type == LayerType.Raster)
                {
                    // The raster class is chosen by file extension, ignoring case. A path ending
                    // in .xod gives an XodMultiResRasterLayer, .sid gives a MultiResRasterLayer,
                    // and anything else, for example "ortho.tif", gives a plain RasterLayer.
                    if (path.ToLower().EndsWith(".xod"))
                    {
                        layer = new GisRenderer.Raster.XodMultiResRasterLayer(m_project.Map);
                    }
                    else if (path.ToLower().EndsWith(".sid"))
                    {
                        layer = new GisRenderer.Raster.MultiResRasterLayer(m_project.Map);
                    }
                    else
                    {
                        layer = new GisRenderer.Raster.RasterLayer(m_project.Map);
                    }
                }
                else if (type == LayerType.Wms)
                {
                    layer = new LayerWms();
                }
            }
            // From here on, the steps apply to whichever layer was reused or created above.
            layer.Map = m_project.Map;

            // The pixel-size visibility limits, like most attributes below, fall back to the
            // layer's current value. This keeps the defaults of a freshly built layer, or the
            // settings of a reused sublayer.
            layer.ShowLimitPxSizeMin = ProjectTools.GetAttributeDouble(node, "show-limit-px-size-min", layer.ShowLimitPxSizeMin);
            layer.ShowLimitPxSizeMax = ProjectTools.GetAttributeDouble(node, "show-limit-px-size-max", layer.ShowLimitPxSizeMax);

            // Only ids above 0 are registered. Filters loaded later in Load look layers up through
            // this map.
            long id = ProjectTools.GetAttributeLong(node, "id", 0);
            if (id > 0)
            {
                LayerIds.Add(id, layer);
            }

            // An epsg code is applied first and a CoordinateSystem child in WKT is applied second,
            // so the WKT wins when both are present.
            if (epsg != 0)
            {
                layer.CoordinateSystem = SridReader.This.GetCoordinateSystemById((int)epsg);
            }
            XmlNode nodeCoordinateSystem = node.SelectSingleNode("CoordinateSystem");
            if (nodeCoordinateSystem != null)
            {
                layer.CoordinateSystem = (GeoAPI.CoordinateSystems.ICoordinateSystem)SharpMap.Converters.WellKnownText.CoordinateSystemWktReader.Parse(nodeCoordinateSystem.InnerText);
            }

            layer.LabelColor = ProjectTools.GetAttributeColor(node, "label-color", layer.LabelColor);
            layer.LabelFontStyle = (FontStyle)ProjectTools.GetAttributeInt(node, "label-font-style", (int)layer.LabelFontStyle);
            // A single hot-link column can come from this attribute, and more can follow from the
            // HotLinkColumnList element below. All of them go through AddHotLinkColumn.
            layer.AddHotLinkColumn(ProjectTools.GetAttribute(node, "hot-link-column"));
            layer.HotLinkRelativePath = ProjectTools.GetAttributeBoolean(node, "hot-link-relative", true);

            // Unlike its neighbours, flags falls back to 0 rather than the layer's current value,
            // so a missing attribute clears any flags of a reused layer.
            layer.Flags = ProjectTools.GetAttributeInt(node, "flags", 0);
            layer.Scale = ProjectTools.GetAttributeDouble(node, "scale", layer.Scale);
            layer.Opacity = ProjectTools.GetAttributeFloat(node, "opacity", layer.Opacity);
            layer.TransparentBackgroundColor = ProjectTools.GetAttributeColor(node, "transparent-color", layer.TransparentBackgroundColor);
            layer.ShowAttrDialogAfterAdd = ProjectTools.GetAttributeBoolean(node, "show-dialog-after-add", layer.ShowAttrDialogAfterAdd);
            layer.BackgroundLayer = ProjectTools.GetAttributeBoolean(node, "background-layer", layer.BackgroundLayer);

            XmlNode nodeHotLinks = node.SelectSingleNode("HotLinkColumnList");
            if (nodeHotLinks != null)
            {
                foreach (XmlNode nodeHotLink in nodeHotLinks.SelectNodes("HotLinkColumn"))
                {
                    layer.AddHotLinkColumn(nodeHotLink.InnerText);
                }
            }

            // Only the exact strings "geometry" and "text" pick the single modes. Any other value,
            // or none, gives GeometryText.
            string mode = ProjectTools.GetAttribute(node, "mode");
            if (mode == "geometry")
            {
                layer.LayerMode = LayerMode.Geometry;
            }
            else if (mode == "text")
            {
                layer.LayerMode = LayerMode.Text;
            }
            else
            {
                layer.LayerMode = LayerMode.GeometryText;
            }

            if (layer != null)
            {
                XmlNode nodeLocation = node.SelectSingleNode("Location");
                if (nodeLocation != null)
                {
                    layer.OffsetX = ProjectTools.GetAttributeDouble(nodeLocation, "offset-x", layer.OffsetX);
                    layer.OffsetY = ProjectTools.GetAttributeDouble(nodeLocation, "offset-y", layer.OffsetY);

                    // NaN marks an envelope value that is missing. A fixed envelope is set only
                    // when all four bounds are present, so a Location element with just three of
                    // them leaves FixedEnvelope unchanged.
                    double envMinX = ProjectTools.GetAttributeDouble(nodeLocation, "envelope-min-x", double.NaN);
                    double envMinY = ProjectTools.GetAttributeDouble(nodeLocation, "envelope-min-y", double.NaN);
                    double envMaxX = ProjectTools.GetAttributeDouble(nodeLocation, "envelope-max-x", double.NaN);
                    double envMaxY = ProjectTools.GetAttributeDouble(nodeLocation, "envelope-max-y", double.NaN);
                    if (!(double.IsNaN(envMinX) || double.IsNaN(envMinY) || double.IsNaN(envMaxX) || double.IsNaN(envMaxY)))
                    {
                        layer.FixedEnvelope = new XBox(envMinX, envMinY, envMaxX, envMaxY);
                    }
                }

                // The name is read again here, so a reused or newly created layer ends up with the
                // name from this element.
                layer.Name = ProjectTools.GetAttribute(node, "name");

                if (layer.LayerType == LayerType.Raster)
                {
                    // Width and height are used only by the plain RasterLayer path. The
                    // multi-resolution classes take just the path.
                    int width = ProjectTools.GetAttributeInt(node, "width", 0);
                    int height = ProjectTools.GetAttributeInt(node, "height", 0);
                    // A raster whose file is missing makes the whole layer element be skipped.
                    if (System.IO.File.Exists(path))
                    {
                        if (path.ToLower().EndsWith(".xod"))
                        {
                            (layer as GisRenderer.Raster.XodMultiResRasterLayer).Init(path);
                        }
                        else if (path.ToLower().EndsWith(".sid"))
                        {
                            (layer as GisRenderer.Raster.MultiResRasterLayer).Init(path);
                        }
                        else
                        {
                            (layer as GisRenderer.Raster.RasterLayer).InitData(path, width, height, true);
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
                else if (layer is LayerWfs)
                {
                    // The WFS service is contacted only when a url is given, and an init failure
                    // skips the layer. max-features and only-init-payload are still applied when
                    // the url is empty, each falling back to the layer's current value.
                    XmlNode nodeWfs = node.SelectSingleNode("Wfs");
                    string url = ProjectTools.GetAttribute(nodeWfs, "url");
                    string nameWfs = ProjectTools.GetAttribute(nodeWfs, "name");
                    if (!string.IsNullOrEmpty(url))
                    {
                        if (!FactoryWfs.This.InitLayer(m_project.Map, layer as LayerWfs, url, nameWfs, layer.CoordinateSystem))
                        {
                            return null;
                        }
                    }
                    (layer as LayerWfs).MaxFeatures = ProjectTools.GetAttributeInt(nodeWfs, "max-features", (layer as LayerWfs).MaxFeatures);
                    (layer as LayerWfs).OnlyInitPayload = ProjectTools.GetAttributeBoolean(nodeWfs, "only-init-payload", (layer as LayerWfs).OnlyInitPayload);
                }
                else if (layer.LayerType == LayerType.Wms)
                {
                    XmlNode nodeWms = node.SelectSingleNode("Wms");
                    if (nodeWms != null)
                    {
                        // The WMS layer is set up from url with the coordinate system already
                        // chosen above. A failed init skips the layer.
                        string url = ProjectTools.GetAttribute(nodeWms, "url");
                        string hiddenLayers = ProjectTools.GetAttribute(nodeWms, "hidden-layers");
                        if (!string.IsNullOrEmpty(url))
                        {
                            if (!FactoryWms.This.InitLayer(m_project.Map, layer as LayerWms, url, layer.CoordinateSystem))
                            {
                                return null;
                            }
                        }
                        // hidden-layers is a pipe-separated list, and empty entries are ignored. A
                        // sublayer is disabled when its WMS name matches, or when it has no name
                        // and its title matches. For example, "roads|" splits into "roads" and "",
                        // and only sublayers named "roads" are turned off.
                        string[] hiddenLayerNames = hiddenLayers.Split('|');
                        foreach (ILayer subLayer in (layer as LayerWms).GetAllSubLayers())
                        {
                            if (subLayer is LayerWms)
                            {
                                LayerWms layerWms = subLayer as LayerWms;
                                if (layerWms.WmsLayer != null)
                                {
                                    foreach (string hiddenLayer in hiddenLayerNames)
                                    {
                                        if (!string.IsNullOrEmpty(hiddenLayer))
                                        {
                                            if (layerWms.WmsLayer.Name == hiddenLayer || (string.IsNullOrEmpty(layerWms.WmsLayer.Name) && layerWms.WmsLayer.Title == hiddenLayer))
                                            {
                                                subLayer.Enabled = false;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    //Encoding
                    XmlNode nodeLayerFile = node.SelectSingleNode("File");
                    if (nodeLayerFile != null)
                    {
                        encoding = ProjectTools.GetAttributeByte(nodeLayerFile, "encoding", 0);
                    }
                    // A non-empty File path must exist, or the layer is skipped. An empty path
                    // switches to the ConnectString branch, which makes the layer database-backed.
                    layer.Path = m_project.GetAbsolutePath(ProjectTools.GetElementValue(node, "File", ""));
                    if (string.IsNullOrEmpty(layer.Path))
                    {
                        string connectString = ProjectTools.GetElementValue(node, "ConnectString", "");
                        if (!string.IsNullOrEmpty(connectString))
                        {
                            XmlNode nodeConnectString = node.SelectSingleNode("ConnectString");

                            string databaseType = ProjectTools.GetAttribute(nodeConnectString, "db-type");
                            string databaseTable = ProjectTools.GetAttribute(nodeConnectString, "db-table");
                            Int16 geometryType = (Int16)ProjectTools.GetAttributeInt(nodeConnectString, "geometry-type", 0);
                            // A provider is built only when db-type is given and the layer does
                            // not have one yet. The layer creator's provider takes precedence over
                            // the one from DbDataProviderFactory.
                            if (!string.IsNullOrEmpty(databaseType) && layer.DataProvider == null)
                            {
                                IDataProvider provider = null;

                                if (layerCreator != null)
                                {
                                    provider = layerCreator.CreateProvider(layer, databaseType);
                                }
                                if (provider == null)
                                {
                                    provider = DbDataProviderFactory.This.GetProvider(databaseType);
                                }

                                if (provider != null)
                                {
                                    // Both interface checks are independent, so a provider that
                                    // implements both gets the bounding-box column names and the
                                    // table, connection and geometry settings.
                                    if (provider is IDbDataProviderNoSpatial)
                                    {
                                        (provider as IDbDataProviderNoSpatial).ColumnGeometryType = ProjectTools.GetAttribute(nodeConnectString, "column-geometry-type", (provider as IDbDataProviderNoSpatial).ColumnGeometryType);
                                        (provider as IDbDataProviderNoSpatial).ColumnBbMaxX = ProjectTools.GetAttribute(nodeConnectString, "column-bb-max-x", (provider as IDbDataProviderNoSpatial).ColumnBbMaxX);
                                        (provider as IDbDataProviderNoSpatial).ColumnBbMaxY = ProjectTools.GetAttribute(nodeConnectString, "column-bb-max-y", (provider as IDbDataProviderNoSpatial).ColumnBbMaxY);
                                        (provider as IDbDataProviderNoSpatial).ColumnBbMinX = ProjectTools.GetAttribute(nodeConnectString, "column-bb-min-x", (provider as IDbDataProviderNoSpatial).ColumnBbMinX);
                                        (provider as IDbDataProviderNoSpatial).ColumnBbMinY = ProjectTools.GetAttribute(nodeConnectString, "column-bb-min-y", (provider as IDbDataProviderNoSpatial).ColumnBbMinY);
                                    }
                                    if (provider is IDbDataProvider)
                                    {
                                        (provider as IDbDataProvider).ColumnData = ProjectTools.GetAttribute(nodeConnectString, "column-data", (provider as IDbDataProvider).ColumnData);
                                        (provider as IDbDataProvider).ColumnId = ProjectTools.GetAttribute(nodeConnectString, "column-id", (provider as IDbDataProvider).ColumnId);
                                        (provider as IDbDataProvider).ConnectionString = connectString;
                                        (provider as IDbDataProvider).TableName = databaseTable;
                                        (provider as IDbDataProvider).GeometryType = geometryType;
                                    }
                                    layer.DataProvider = provider;
                                }
                                else
                                {
                                    // An unknown db-type shows an error naming the layer and skips
                                    // it, while a missing db-type simply leaves the layer without
                                    // a provider.
                                    MelteDor.Tools.Messages.ShowError(null, string.Format(MelteDor.Properties.ResourceTexts.err_cannot_open_db, layer.Name));
                                    return null;
                                }
                            }
                        }
                    }
                    else if (!System.IO.File.Exists(layer.Path))
                    {
                        return null;
                    }
                }
                layer.Enabled = ProjectTools.GetAttributeBoolean(node, "visible");

                // Data sources are connected according to the final layer type. Group layers get
                // none of their own, because their content comes from their nested Layer elements.
                if (layer.LayerType == LayerType.MultilayeredFile)
                {
                    MapLayer.LayerFactory.This.InitLayerDataSource(m_project.Map, layer.Path, layer, encoding);
                }
                else if (layer.LayerType != LayerType.Group)
                {
                    if (layer.LayerType == LayerType.Mixed || layer.LayerType == LayerType.Point || layer.LayerType == LayerType.Polygon || layer.LayerType == LayerType.Line)
                    {
                        bool initialized = false;

                        // Only plain file layers take this path. Layers from a creator, database
                        // layers and WFS layers already got their data source above.
                        if (layer.LayerCreator == null && !layer.IsDbLayer && !(layer is LayerWfs))
                        {
                            // The extension test ignores case and has no leading dot, so
                            // "roads.SHP" matches. A shapefile that leaves DataProvider null
                            // causes the layer to be skipped.
                            if (layer.Path.EndsWith("shp", StringComparison.OrdinalIgnoreCase))
                            {
                                MapLayer.LayerFactory.This.InitLayerDataSource(m_project.Map, layer.Path, layer, encoding);
                                if (layer.DataProvider == null)
                                {
                                    return null;
                                }
                            }
                            else if (layer.Path.EndsWith("gdf", StringComparison.OrdinalIgnoreCase))
                            {
                                MapLayer.LayerFactory.This.InitLayerDataSource(m_project.Map, layer.Path, layer, encoding);
                            }
                            else
                            {
                                // For any other file type the file layer is inspected. If it is
                                // not already multilayered, a new MultilayeredFile group replaces
                                // the vector layer, copying its enabled flag, name and path.
                                // ParseLayer then recurses into it because of its type, and
                                // LayerIds is repointed so filters find the replacement.
                                ILayer fileLayer = layer.GetFileLayer();
                                if (fileLayer.LayerType != LayerType.MultilayeredFile)
                                {
                                    LayerGroup newLayer = new LayerGroup(LayerType.MultilayeredFile);
                                    newLayer.Enabled = layer.Enabled;
                                    newLayer.Name = layer.Name;
                                    newLayer.Path = layer.Path;
                                    layer = newLayer;
                                    if (id > 0)
                                    {
                                        LayerIds[id] = layer;
                                    }

                                    MapLayer.LayerFactory.This.InitLayerDataSource(m_project.Map, layer.Path, layer, encoding);
                                    initialized = true;
                                }
                            }
                        }

                        // Styles, theme, connector and column settings are read only for a layer
                        // that was not replaced by a multilayered group.
                        if (!initialized)
                        {
                            // Styles are cleared before reading, so a reused sublayer ends up with
                            // exactly the styles in the file. Each style is added to its list
                            // before ParseStyle fills it, and style types other than common and
                            // selection are ignored.
                            layer.Styles.Clear();
                            layer.SelectionStyles.Clear();
                            foreach (XmlNode nodeStyle in node.SelectNodes("Style"))
                            {
                                string styleType = ProjectTools.GetAttribute(nodeStyle, "type");
                                if (styleType == "common")
                                {
                                    IStyle style = new PolygonStyle();
                                    layer.Styles.Add(style);
                                    ParseStyle(layer, style, nodeStyle);
                                }
                                else if (styleType == "selection")
                                {
                                    IStyle style = new PolygonStyle(true);
                                    layer.SelectionStyles.Add(style);
                                    ParseStyle(layer, style, nodeStyle);
                                }
                            }

                            XmlNode nodeTheme = node.SelectSingleNode("Theme");
                            if (nodeTheme != null)
                            {
                                string code = ProjectTools.GetAttribute(nodeTheme, "code");
                                // hledat mezi aktivnimi tematy a vytvaret jen aktivni. Jinak se muze stat, ze plugin nefunguje ani jako uzatvrena ulozenka v projektu
                                if (ProgramCore.This.IsThemeEnabled(code))
                                {
                                    // The theme is created only for codes that ProgramCore reports
                                    // as enabled. A provider that returns null leaves the layer
                                    // without a theme.
                                    layer.Theme = ThemeProvider.ThemeProviderFactory.This.GetProvider(code, ProgramCore.This.Setting);
                                    if (layer.Theme != null)
                                    {
                                        layer.Theme.LoadFromXml(layer, null, nodeTheme);
                                    }
                                }
                            }

                            XmlNode nodeConnector = node.SelectSingleNode("Connector");
                            if (nodeConnector != null)
                            {
                                string code = ProjectTools.GetAttribute(nodeConnector, "code");
                                // The connector is looked up by code, and it reads its own
                                // settings from the Connector element only when an instance was
                                // returned.
                                layer.Connector = FactoryConnector.GetInstance(code);
                                if (layer.Connector != null)
                                {
                                    layer.Connector.LoadSetting(nodeConnector, null);
                                }
                            }

                            XmlNode nodePseudoColumnList = node.SelectSingleNode("PseudoColumnList");
                            if (nodePseudoColumnList != null)
                            {
                                foreach (XmlNode nodePseudoColumn in nodePseudoColumnList.SelectNodes("PseudoColumn"))
                                {
                                    PseudoColumn pseudoColumn = new PseudoColumn();
                                    pseudoColumn.ColumnName = ProjectTools.GetAttribute(nodePseudoColumn, "name");
                                    pseudoColumn.Expression = ProjectTools.GetAttribute(nodePseudoColumn, "expression");
                                    // The type attribute is turned into the pseudo-column's data
                                    // type by ParseValueTypeToString, and the expression is stored
                                    // as text.
                                    pseudoColumn.DataType = ProjectTools.ParseValueTypeToString(ProjectTools.GetAttribute(nodePseudoColumn, "type"));
                                    layer.PseudoColumns.Add(pseudoColumn);
                                }
                            }

                            XmlNode nodeColumnValues = node.SelectSingleNode("ColumnValuesList");
                            if (nodeColumnValues != null)
                            {
                                foreach (XmlNode nodeColumnValue in nodeColumnValues.SelectNodes("ColumnValues"))
                                {
                                    ColumnValues columnValues = new ColumnValues();
                                    columnValues.ColumnType = ProjectTools.ParseValueTypeToString(ProjectTools.GetAttribute(nodeColumnValue, "type"));
                                    columnValues.OnlyList = ProjectTools.GetAttributeBoolean(nodeColumnValue, "only-list", false);
                                    columnValues.UseValueAliases = ProjectTools.GetAttributeBoolean(nodeColumnValue, "use-value-aliases", false);
                                    string columnName = ProjectTools.GetAttribute(nodeColumnValue, "column");
                                    columnValues.Alias = ProjectTools.GetAttribute(nodeColumnValue, "alias");
                                    columnValues.Visible = ProjectTools.GetAttributeBoolean(nodeColumnValue, "visible", true);
                                    // The ColumnValues object is registered with the layer before
                                    // its values are read, and each value is added to the list
                                    // before its Value is set, so both end up filled in place.
                                    layer.AddColumnValues(columnName, columnValues);
                                    foreach (XmlNode nodeValue in nodeColumnValue.SelectNodes("ColumnValue"))
                                    {
                                        ColumnValues.ColumnValue value = new ColumnValues.ColumnValue();
                                        value.Default = ProjectTools.GetAttributeBoolean(nodeValue, "default", false);
                                        value.Alias = ProjectTools.GetAttribute(nodeValue, "alias", "");
                                        columnValues.Values.Add(value);

                                        // Each value's element text is converted to the declared
                                        // column type. For example, a double column with text
                                        // "2.5" gives 2.5, and a byte column with "7" gives the
                                        // byte 7. A type not listed here keeps the text as a
                                        // string.
                                        if (columnValues.ColumnType == typeof(double))
                                        {
                                            value.Value = ProjectTools.GetElementValueDouble(nodeValue, 0);
                                        }
                                        else if (columnValues.ColumnType == typeof(float))
                                        {
                                            value.Value = (float)ProjectTools.GetElementValueDouble(nodeValue, 0);
                                        }
                                        else if (columnValues.ColumnType == typeof(int))
                                        {
                                            value.Value = ProjectTools.GetElementValueInt(nodeValue, 0);
                                        }
                                        else if (columnValues.ColumnType == typeof(Int16))
                                        {
                                            value.Value = (Int16)ProjectTools.GetElementValueInt(nodeValue, 0);
                                        }
                                        else if (columnValues.ColumnType == typeof(byte))
                                        {
                                            value.Value = (byte)ProjectTools.GetElementValueInt(nodeValue, 0);
                                        }
                                        else if (columnValues.ColumnType == typeof(Int64))
                                        {
                                            value.Value = ProjectTools.GetElementValueLong(nodeValue, 0);
                                        }
                                        else
                                        {
                                            value.Value = ProjectTools.GetElementValue(nodeValue, "");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return layer;
        }

        /// <summary>
        /// Maps a saved type name to LayerType by exact, case-sensitive comparison with the enum
        /// names. "Polygon" gives Polygon, while "polygon", an empty string, null or any unknown
        /// name all give Raster.
        /// </summary>
        private LayerType GetLayerType(string type)
        {
            if (type == LayerType.Line.ToString()) { return LayerType.Line; }
            if (type == LayerType.Point.ToString()) { return LayerType.Point; }
            if (type == LayerType.Polygon.ToString()) { return LayerType.Polygon; }
            if (type == LayerType.Group.ToString()) { return LayerType.Group; }
            if (type == LayerType.MultilayeredFile.ToString()) { return LayerType.MultilayeredFile; }
            if (type == LayerType.Wms.ToString()) { return LayerType.Wms; }
            if (type == LayerType.Mixed.ToString()) { return LayerType.Mixed; }
            return LayerType.Raster;
        }

        /// <summary>
        /// Fills one style from its Style element: name, the geometry types it applies to, rules,
        /// text settings and then the drawing settings. Those drawing settings are applied in three
        /// blocks, each gated by both the style's runtime type and the layer type, so a Mixed layer
        /// can receive every block its style type matches.
        /// </summary>
        private void ParseStyle(ILayer layer, IStyle style, XmlNode styleNode)
        {
            LayerType layerType = layer.LayerType;
            if (styleNode == null) { return; }

            style.Name = ProjectTools.GetAttribute(styleNode, "name");

            //Set applicable to
            string applicableTo = ProjectTools.GetAttribute(styleNode, "applicable-to");
            // applicable-to is a pipe-separated list of integers, each cast to a geometry type.
            // For example, "1|3" adds two entries. int.Parse throws for a non-numeric item, and
            // nothing in this method catches it.
            if (!string.IsNullOrEmpty(applicableTo))
            {
                foreach (string item in applicableTo.Split('|'))
                {
                    style.ApplicableTo.Add((VectorData.Geometry.AbstractGeometry.EGeometryType)int.Parse(item));
                }
            }
            //Set applicable to

            //Rules
            XmlNode nodeRules = styleNode.SelectSingleNode("Rules");
            if (nodeRules != null)
            {
                // UseRules comes from the Rules element's enabled attribute, default true. Each
                // rule also has its own enabled flag.
                style.UseRules = ProjectTools.GetAttributeBoolean(nodeRules, "enabled", true);
                foreach (XmlNode nodeRule in nodeRules.SelectNodes("Rule"))
                {
                    bool enabled = ProjectTools.GetAttributeBoolean(nodeRule, "enabled", true);
                    string columnName = ProjectTools.GetAttribute(nodeRule, "column-name");
                    string valueType = ProjectTools.GetAttribute(nodeRule, "value-type");
                    string typeOfColumn = ProjectTools.GetAttribute(nodeRule, "column-type");
                    string op = ProjectTools.GetAttribute(nodeRule, "op");
                    // Rules without a column-name are ignored. The column type string becomes a
                    // .NET type through ParseValueTypeToStringNet and decides how column-value is
                    // read below.
                    if (!string.IsNullOrEmpty(columnName))
                    {
                        System.Type columnType = ProjectTools.ParseValueTypeToStringNet(typeOfColumn);
                        GisRenderer.Rules.Rule rule = new GisRenderer.Rules.Rule(columnName, columnType);
                        rule.Enabled = enabled;
                        // value-type and op are matched against the enum names, case-sensitive.
                        // With no match, the rule keeps the default ValueType or Operator it was
                        // constructed with.
                        foreach (GisRenderer.Rules.Rule.EValueType type in Enum.GetValues(typeof(GisRenderer.Rules.Rule.EValueType)))
                        {
                            if (type.ToString().Equals(valueType))
                            {
                                rule.ValueType = type;
                                break;
                            }
                        }
                        foreach (GisRenderer.Rules.Rule.EOperator type in Enum.GetValues(typeof(GisRenderer.Rules.Rule.EOperator)))
                        {
                            if (type.ToString().Equals(op))
                            {
                                rule.Operator = type;
                                break;
                            }
                        }
                        // The value result is an integer for the three colour types and for line
                        // style, and a string path for symbols. Other value types leave
                        // ValueResult unset.
                        if (rule.ValueType == GisRenderer.Rules.Rule.EValueType.BackgroundColor ||
                            rule.ValueType == GisRenderer.Rules.Rule.EValueType.OutlineColor ||
                            rule.ValueType == GisRenderer.Rules.Rule.EValueType.FillColor)
                        {
                            rule.ValueResult = ProjectTools.GetAttributeInt(nodeRule, "value-result", 0);
                        }
                        else if (rule.ValueType == GisRenderer.Rules.Rule.EValueType.Symbol)
                        {
                            rule.ValueResult = ProjectTools.GetAttribute(nodeRule, "value-result", "");
                        }
                        else if (rule.ValueType == GisRenderer.Rules.Rule.EValueType.LineStyle)
                        {
                            rule.ValueResult = ProjectTools.GetAttributeInt(nodeRule, "value-result", 0);
                        }

                        // The rule is added at the end of the try, so any exception while reading
                        // column-value drops only that rule. A column type not listed here adds
                        // the rule with ColumnValue unset.
                        try
                        {
                            if (columnType == typeof(string))
                            {
                                rule.ColumnValue = ProjectTools.GetAttribute(nodeRule, "column-value");
                            }
                            else if (columnType == typeof(byte))
                            {
                                rule.ColumnValue = ProjectTools.GetAttributeByte(nodeRule, "column-value", 0);
                            }
                            else if (columnType == typeof(Int16))
                            {
                                rule.ColumnValue = ProjectTools.GetAttributeShort(nodeRule, "column-value", 0);
                            }
                            else if (columnType == typeof(Int32))
                            {
                                rule.ColumnValue = ProjectTools.GetAttributeInt(nodeRule, "column-value", 0);
                            }
                            else if (columnType == typeof(Int64))
                            {
                                rule.ColumnValue = ProjectTools.GetAttributeLong(nodeRule, "column-value", 0);
                            }
                            else if (columnType == typeof(float))
                            {
                                rule.ColumnValue = ProjectTools.GetAttributeSingle(nodeRule, "column-value", 0);
                            }
                            else if (columnType == typeof(double))
                            {
                                rule.ColumnValue = ProjectTools.GetAttributeDouble(nodeRule, "column-value", 0);
                            }
                            style.Rules.Add(rule);
                        }
                        catch
                        {
                        }
                    }
                }
                // Symbol resources for all rules of this style are set up in one call, after every
                // rule has been read.
                FactoryLayer.This.InitRuleSymbols(style.Rules, layer.LayerType);
            }
            //Rules

            //Text
            XmlNode nodeText = styleNode.SelectSingleNode("Text");
            if (nodeText != null)
            {
                // The column-based text settings take empty defaults, except the alignment column
                // and the size-column type, which fall back to the style's current values.
                style.UseTextAngleFromColumn = ProjectTools.GetAttribute(nodeText, "angle-column");
                style.UseTextColorFromColumn = ProjectTools.GetAttribute(nodeText, "color-column");
                style.UseTextFontSizeFromColumn = ProjectTools.GetAttribute(nodeText, "size-column");
                style.UseTextFontSizeFromColumnType = ProjectTools.GetAttributeWidthType(nodeText, "size-column-type", style.UseTextFontSizeFromColumnType);
                style.UseTextFromColumn = ProjectTools.GetAttribute(nodeText, "column");
                style.UseTextAlignmentFromColumn = ProjectTools.GetAttribute(nodeText, "alignment-column", style.UseTextAlignmentFromColumn);
                style.TextAlignment = ProjectTools.GetAttributeInt(nodeText, "alignment", style.TextAlignment);
                style.TextBrush = ProjectTools.GetElementValue(nodeText, "Brush", style.TextBrush);
                style.TextFont = ProjectTools.GetElementValue(nodeText, "Font", style.TextFont);

                style.TextBorder = ProjectTools.GetAttributeBoolean(nodeText, "text-border", style.TextBorder);
                style.TextBorderColor = ProjectTools.GetAttributeColor(nodeText, "text-border-color", style.TextBorderColor);
                style.TextBackgroundColor = ProjectTools.GetAttributeColor(nodeText, "text-background-color", style.TextBackgroundColor);
                style.TextBackgroundShadow = ProjectTools.GetAttributeBoolean(nodeText, "text-background-shadow", style.TextBackgroundShadow);

                XmlNode nodeFont = nodeText.SelectSingleNode("Font");
                if (nodeFont != null)
                {
                    // TextHeight falls back to the size of TextFont, which was just read from the
                    // Font element above, so a Font element without a height attribute keeps that
                    // font's size.
                    style.TextHeightType = ProjectTools.GetAttributeWidthType(nodeFont, "height-unit", WidthTypes.Pixel);
                    style.TextHeight = ProjectTools.GetAttributeFloat(nodeFont, "height", style.TextFont.Size);
                }
            }
            //Text

            //Polygon style
            if (style is PolygonStyle)
            {
                // Fill and outline settings apply only to Polygon and Mixed layers. A polygon
                // style on a point or line layer skips this block.
                if (layerType == LayerType.Polygon || layerType == LayerType.Mixed)
                {
                    PolygonStyle polStyle = style as PolygonStyle;
                    XmlNode nodeFillBrush = styleNode.SelectSingleNode("FillBrush");
                    if (nodeFillBrush != null)
                    {
                        // The fill colour has no fallback here, while the background colour
                        // defaults to white and the brush style to 0.
                        polStyle.FillBrushColor = ProjectTools.GetAttributeColor(nodeFillBrush, "color");
                        polStyle.BackgroundBrushColor = ProjectTools.GetAttributeColor(nodeFillBrush, "background-color", System.Drawing.Color.White);
                        polStyle.FillBrushStyle = ProjectTools.GetAttributeInt(nodeFillBrush, "brush-style", 0);
                        polStyle.UseFillColorFromColumn = ProjectTools.GetAttribute(nodeFillBrush, "color-column");
                        polStyle.UseFillColorFromColumnOpacity = ProjectTools.GetAttributeInt(nodeFillBrush, "color-column-opacity", polStyle.UseFillColorFromColumnOpacity);
                        polStyle.UseBgColorFromColumn = ProjectTools.GetAttribute(nodeFillBrush, "background-color-column");
                        polStyle.UseBgColorFromColumnOpacity = ProjectTools.GetAttributeInt(nodeFillBrush, "background-color-column-opacity", polStyle.UseBgColorFromColumnOpacity);
                        polStyle.UseBrushStyleFromColumn = ProjectTools.GetAttribute(nodeFillBrush, "brush-style-column");

                        string path = ProjectTools.GetAttribute(nodeFillBrush, "path");
                        if (!string.IsNullOrEmpty(path))
                        {
                            // A non-empty path loads a fill symbol into the style through
                            // FactoryLayer.
                            FactoryLayer.This.InitPolygonSymbol(polStyle, path);
                        }
                    }
                    XmlNode nodeForePen = styleNode.SelectSingleNode("ForePen");
                    if (nodeForePen != null)
                    {
                        polStyle.ForePenColor = ProjectTools.GetAttributeColor(nodeForePen, "color");
                        // The outline width defaults to 0 and its unit to pixels when the
                        // attributes are missing.
                        polStyle.ForePenWidth = ProjectTools.GetAttributeFloat(nodeForePen, "width", 0);
                        polStyle.WidthType = ProjectTools.GetAttributeWidthType(nodeForePen, "width-unit", WidthTypes.Pixel);
                        polStyle.ForePenStyle = ProjectTools.GetAttributeInt(nodeForePen, "line-style", 0);
                        polStyle.UseColorFromColumn = ProjectTools.GetAttribute(nodeForePen, "color-column");
                        polStyle.UseColorFromColumnOpacity = ProjectTools.GetAttributeInt(nodeForePen, "color-column-opacity", polStyle.UseColorFromColumnOpacity);
                        polStyle.UseLineWidthFromColumn = ProjectTools.GetAttribute(nodeForePen, "line-width-column");
                        polStyle.UseLineStyleFromColumn = ProjectTools.GetAttribute(nodeForePen, "line-style-column");
                        polStyle.LineSymbolWidth = ProjectTools.GetAttributeFloat(nodeForePen, "line-symbol-width", polStyle.LineSymbolWidth);

                        string path = ProjectTools.GetAttribute(nodeForePen, "path");
                        if (!string.IsNullOrEmpty(path))
                        {
                            FactoryLayer.This.InitLineSymbol(polStyle, path);
                        }

                        // Line caps and join are stored as the integer values of the
                        // System.Drawing.Drawing2D enums, each falling back to the style's current
                        // value.
                        polStyle.LineCapEnd = (System.Drawing.Drawing2D.LineCap)ProjectTools.GetAttributeInt(nodeForePen, "line-cap-end", (int)polStyle.LineCapEnd);
                        polStyle.LineCapStart = (System.Drawing.Drawing2D.LineCap)ProjectTools.GetAttributeInt(nodeForePen, "line-cap-start", (int)polStyle.LineCapStart);
                        polStyle.LineJoin = (System.Drawing.Drawing2D.LineJoin)ProjectTools.GetAttributeInt(nodeForePen, "line-join", (int)polStyle.LineJoin);
                    }
                }
            }
            //Polygon style
            //Line style
            if (style is VectorStyle)
            {
                // The same ForePen attributes are read for Line and Mixed layers, so a Mixed layer
                // whose style passes both type checks gets the outline written twice from one
                // element.
                if (layerType == LayerType.Line || layerType == LayerType.Mixed)
                {
                    VectorStyle lineStyle = style as VectorStyle;
                    XmlNode nodeForePen = styleNode.SelectSingleNode("ForePen");
                    if (nodeForePen != null)
                    {
                        lineStyle.ForePenColor = ProjectTools.GetAttributeColor(nodeForePen, "color");
                        lineStyle.ForePenWidth = ProjectTools.GetAttributeFloat(nodeForePen, "width", 0);
                        lineStyle.WidthType = ProjectTools.GetAttributeWidthType(nodeForePen, "width-unit", WidthTypes.Pixel);
                        lineStyle.ForePenStyle = ProjectTools.GetAttributeInt(nodeForePen, "line-style", 0);
                        lineStyle.UseColorFromColumn = ProjectTools.GetAttribute(nodeForePen, "color-column");
                        lineStyle.UseColorFromColumnOpacity = ProjectTools.GetAttributeInt(nodeForePen, "color-column-opacity", lineStyle.UseColorFromColumnOpacity);
                        lineStyle.UseLineWidthFromColumn = ProjectTools.GetAttribute(nodeForePen, "line-width-column");
                        lineStyle.UseLineStyleFromColumn = ProjectTools.GetAttribute(nodeForePen, "line-style-column");
                        lineStyle.LineSymbolWidth = ProjectTools.GetAttributeFloat(nodeForePen, "line-symbol-width", lineStyle.LineSymbolWidth);

                        string path = ProjectTools.GetAttribute(nodeForePen, "path");
                        if (!string.IsNullOrEmpty(path))
                        {
                            // A non-empty path loads a line symbol through FactoryLayer.
                            FactoryLayer.This.InitLineSymbol(lineStyle, path);
                        }

                        lineStyle.LineCapEnd = (System.Drawing.Drawing2D.LineCap)ProjectTools.GetAttributeInt(nodeForePen, "line-cap-end", (int)lineStyle.LineCapEnd);
                        lineStyle.LineCapStart = (System.Drawing.Drawing2D.LineCap)ProjectTools.GetAttributeInt(nodeForePen, "line-cap-start", (int)lineStyle.LineCapStart);
                        lineStyle.LineJoin = (System.Drawing.Drawing2D.LineJoin)ProjectTools.GetAttributeInt(nodeForePen, "line-join", (int)lineStyle.LineJoin);

                    }
                }
            }
            //Line style
            //Point style
            if (style is PointStyle)
            {
                // Point symbol settings apply only to Point and Mixed layers and only when a
                // Symbol element is present.
                if (layerType == LayerType.Point || layerType == LayerType.Mixed)
                {
                    PointStyle pointStyle = style as PointStyle;
                    XmlNode nodeSymbol = styleNode.SelectSingleNode("Symbol");
                    if (nodeSymbol != null)
                    {
                        pointStyle.UseSymbolRotationFromColumn = ProjectTools.GetAttribute(nodeSymbol, "rotation-column");

                        string path = ProjectTools.GetAttribute(nodeSymbol, "path");
                        // The scale type is cast from an integer that defaults to 0, while the
                        // metre scale and rotation fall back to the style's current values. All
                        // three are set before InitSymbol loads the symbol file.
                        pointStyle.SymbolSizeType = (WidthTypes)ProjectTools.GetAttributeInt(nodeSymbol, "symbol-scale-type", 0);
                        pointStyle.PointSymbolPxMScale = ProjectTools.GetAttributeFloat(nodeSymbol, "symbol-scale-m", pointStyle.PointSymbolPxMScale);

                        pointStyle.PointSymbolRotation = ProjectTools.GetAttributeFloat(nodeSymbol, "symbol-rotation", pointStyle.PointSymbolRotation);

                        if (!string.IsNullOrEmpty(path))
                        {
                            FactoryLayer.This.InitSymbol(pointStyle, path);
                        }
                    }
                }
            }
            //Point style
        }
    }
}
