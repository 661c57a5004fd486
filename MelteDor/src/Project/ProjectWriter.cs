/*
 * Saves a project as an indented XML document whose root element is GISProject. Write sets the
 * project and the inherited Writer, then Export writes the project sections in a fixed order. Each
 * map layer goes to ExportLayer, which recurses into group layers and hands styles to WriteStyle.
 * ExportLayer also numbers each layer and records it in the inherited LayerIds map. Export writes
 * the Layers section before Filters, because filter items look layers up in that map. Themes,
 * connectors and modules write their own settings into the same open Writer.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using GeoAPI.CoordinateSystems;

using GisRenderer.Layer;
using VectorData.Libraries;
using DataProvider;
using MelteDor.Legend;
using GisRenderer.Style;
using GisRenderer.Rules;
using System.Drawing;
using MelteDor.Filter;
using GisRenderer.Raster;
using DataProvider.Features;
using ShapeFile.Providers;
using VectorData.Geometry;
using MelteDor.Notes;
using ValvaTo.Project;
using MelteDor.Forms.Dlgs.Print;


namespace MelteDor.Project
{
    /// <summary>
    /// Writes a Project through the inherited Writer. Call Write to produce a document; the other
    /// methods rely on the state that Write sets.
    /// </summary>
    public class ProjectWriter : ProjectWriterBase
    {
        /// <summary>
        /// Set by Write and read by Export, ExportLayer and the sections they write, so Write must
        /// run before any of them.
        /// </summary>
        private Project m_project = null;
        /// <summary>
        /// Counter for layer ids. ExportLayer increments it before writing, so the first layer
        /// written gets id 1. It is set to zero only here.
        /// </summary>
        private long m_layerLastId = 0;

        /// <summary>
        /// Writes every child of GISProject in order: Description, Name, Settings, Libraries,
        /// Legend, Layers, ViewPoints, Modules, an optional CoordinateSystem, PrintHeaderTable,
        /// Filters and Notes. Layers must come before Filters, because filter items are resolved
        /// through the ids recorded while layers are written.
        /// </summary>
        private void Export()
        {
            Writer.WriteSimpleElement("Description", m_project.Description);
            Writer.WriteSimpleElement("Name", m_project.Name);

            //-- Project Settings ------------------------------------------                    
            Writer.WriteStartElement("Settings");
            // These attributes go on the project-level Settings element. A different Settings
            // element appears later under Legend.
            Writer.WriteAttribute("background-color", m_project.BackgroundColor);
            // The decimal-place setting is cast to int, so it is stored as a number.
            Writer.WriteAttribute("decimal-places", (int)m_project.Settings.DecimalPlaces);
            Writer.WriteAttribute("units", m_project.Settings.Unit);

            // The map coordinate system is stored here as an EPSG code only when its authority
            // code is positive. The matching check further down writes WKT when the code is zero
            // or negative, so a project carries one form or the other, never both.
            if (m_project.Map != null && m_project.Map.Spatial.CoordinateSystem != null && m_project.Map.Spatial.CoordinateSystem.AuthorityCode > 0)
            {
                Writer.WriteAttribute("epsg", m_project.Map.Spatial.CoordinateSystem.AuthorityCode);
            }

            // Canvas                                        
            if (m_project.Canvas != null)
            {
                // Grid is nested inside the still-open project Settings element, and it is written
                // only when a canvas exists.
                Writer.WriteStartElement("Grid");
                Writer.WriteAttribute("visible", m_project.Canvas.Grid.Enabled);
                Writer.WriteAttribute("color", m_project.Canvas.Grid.Color);
                Writer.WriteAttribute("line-width", m_project.Canvas.Grid.LineWidth);
                Writer.WriteAttribute("resolution-x", m_project.Canvas.Grid.RepeatXBy);
                Writer.WriteAttribute("resolution-y", m_project.Canvas.Grid.RepeatYBy);
                Writer.WriteAttribute("origin-x", m_project.Canvas.Grid.OriginX);
                Writer.WriteAttribute("origin-y", m_project.Canvas.Grid.OriginY);
                // in-pixels tells whether the resolution and origin values above are in pixels
                // rather than map units.
                Writer.WriteAttribute("in-pixels", m_project.Canvas.Grid.InPixels);
                Writer.WriteEndElement();
            }

            //-- Project Settings END --------------------------------------------                                
            Writer.WriteEndElement();

            //-- Libraries -------------------------------------------------------
            Writer.WriteStartElement("Libraries");
            // With no map, an empty Libraries element is still written, so the section is always
            // present.
            if (m_project.Map != null)
            {
                foreach (Library library in m_project.Map.Libraries)
                {
                    Writer.WriteStartElement("Library");
                    // Library paths are made relative to the project through GetRelativePath, so
                    // the project and its libraries can be moved together.
                    Writer.WriteAttribute("path", m_project.GetRelativePath(library.DataSource));
                    Writer.WriteEndElement();
                }
            }
            Writer.WriteEndElement();

            //-- Legend items ----------------------------------------------------
            Writer.WriteStartElement("Legend");
            // Legend print settings come first inside Legend, followed by one LegendItem per
            // entry.
            Writer.WriteStartElement("Settings");
            Writer.WriteAttribute("text-color", m_project.PrintLegendData.TextColor);
            Writer.WriteAttribute("background-color", m_project.PrintLegendData.BackgroundColor);
            Writer.WriteAttribute("border-color", m_project.PrintLegendData.BorderColor);
            Writer.WriteAttribute("border-width", m_project.PrintLegendData.BorderWidth);
            Writer.WriteAttribute("width", m_project.PrintLegendData.WidthMM);
            // The font is written as a child element, after all of the Settings attributes.
            Writer.WriteSimpleElement("Font", m_project.PrintLegendData.Font);
            Writer.WriteEndElement();

            // Each legend item keeps its color, description, type and an optional image file path.
            foreach (LegendItem item in m_project.Legends)
            {
                Writer.WriteStartElement("LegendItem");
                Writer.WriteAttribute("color", item.Color);
                Writer.WriteAttribute("description", item.Description);
                Writer.WriteAttribute("type", item.Type);
                Writer.WriteAttribute("path", item.ImageFromFile);
                Writer.WriteEndElement();
            }

            // Closes the Legend element.
            Writer.WriteEndElement();

            //-- Layers -------------------------------------------------------                       
            Writer.WriteStartElement("Layers");

            // Like Libraries, the Layers element is written even when there is no map, and is then
            // left empty.
            if (m_project.Map != null)
            {
                foreach (ILayer layer in m_project.Map.Layers)
                {
                    // Each top-level layer is written recursively and added to LayerIds. Group
                    // children are written inside their parent element.
                    ExportLayer(layer);
                }
            }

            Writer.WriteEndElement();

            //-- ViewPoints -------------------------------------------------------                       
            Writer.WriteStartElement("ViewPoints");

            // Each saved viewpoint keeps its default flag, pixel size, center coordinates and
            // caption.
            foreach (ViewPort item in m_project.ViewPorts)
            {
                Writer.WriteStartElement("ViewPoint");
                Writer.WriteAttribute("default", item.IsDefault);
                Writer.WriteAttribute("pixel-size", item.PixelSize);
                Writer.WriteAttribute("center-x", item.Center.X);
                Writer.WriteAttribute("center-y", item.Center.Y);
                Writer.WriteAttribute("text", item.Text);
                Writer.WriteEndElement();
            }
            Writer.WriteEndElement();
                        
            //-- Modules ----------------------------------------------------------
            
            Writer.WriteStartElement("Modules");
            // Each module gets its own Module element, tagged with the module code.
            foreach (ValvaTo.Modules.IModule module in m_project.Modules)
            {
                Writer.WriteStartElement("Module");
                Writer.WriteAttribute("code", module.Code);
                // The module receives this writer and writes its settings inside the open Module
                // element. It must leave its own elements balanced, or the closing call below
                // would end the wrong element.
                module.SaveSettings(m_project, this);
                Writer.WriteEndElement();
            }
            Writer.WriteEndElement();

            // This complements the EPSG attribute in Settings: a map coordinate system without a
            // positive authority code is saved as WKT text instead.
            if (m_project.Map != null && m_project.Map.Spatial.CoordinateSystem != null && m_project.Map.Spatial.CoordinateSystem.AuthorityCode <= 0)
            {
                Writer.WriteSimpleElement("CoordinateSystem", m_project.Map.Spatial.CoordinateSystem.WKT);
            }
            
            //-- PrintHeader ----------------------------------------------------          
            if (m_project.PrintHeaderTable != null)
            {
                // Written only when a print header table exists.
                WritePrintHeader(m_project.PrintHeaderTable);
            }
            
            
            //-- Filters ----------------------------------------------------          
            if (m_project.Filters != null)
            {                
                // The Filters element is written only when the filter list is non-null. An empty
                // list still produces an empty element.
                Writer.WriteStartElement("Filters");
                foreach (LayerFilter filter in m_project.Filters)
                {
                    Writer.WriteStartElement("Filter");
                    Writer.WriteAttribute("name", filter.Name);
                    Writer.WriteAttribute("active", filter.Active);
                    foreach (LayerFilterItem item in filter.Items)
                    {
                        // A filter item whose layer was not written (has no entry in LayerIds) is
                        // skipped. Its Filter element is still written, possibly with no items.
                        if (LayerIds.Keys.Contains(item.Layer))
                        {
                            Writer.WriteStartElement("FilterItem");
                            // The layer is stored by its numeric id, not its name. For example, an
                            // item on the third layer written gets layer-id 3.
                            Writer.WriteAttribute("layer-id", LayerIds[item.Layer]);
                            Writer.WriteAttribute("column", item.ColumnName);
                            // The value is an arbitrary object, so the object overload of the
                            // writer is used.
                            Writer.WriteAttributeObj("value", item.Value);                            
                            Writer.WriteEndElement();                                                        
                        }                                                
                    }
                    Writer.WriteEndElement();                                        
                }
                Writer.WriteEndElement();
            }
            
            //-- Note layer ----------------------------------------------------
                        
            if (m_project.NoteLayer != null)
            {
                // Each feature of the note layer becomes a Note element, styled through the layer
                // theme.
                Writer.WriteStartElement("Notes");
                // Precondition: the note layer's theme must be a ThemeNotes. The result of this
                // cast is used below without a null check.
                ThemeNotes themeNotes = m_project.NoteLayer.Theme as ThemeNotes;

                // writing notes
                foreach (IFeatureDataRow row in m_project.NoteLayer.DataProvider.GetFeatures())
                {
                    Writer.WriteStartElement("Note");
                    // Every style value is read per row from the theme, so each note can have its
                    // own appearance. Enum values are stored as ints.
                    Writer.WriteAttribute("alignment", (int)themeNotes.GetAlignment(row));                                              
                    Writer.WriteAttribute("background-color", themeNotes.GetBackgroundColor(row));                    
                    Writer.WriteAttribute("border-color", themeNotes.GetBorderColor(row));                    
                    Writer.WriteAttribute("border-width", themeNotes.GetBorderWidth(row));                                                            
                    Writer.WriteAttribute("font-name", themeNotes.GetFontName(row));                    
                    Writer.WriteAttribute("font-size", themeNotes.GetFontSize(row));                    
                    Writer.WriteAttribute("font-size-type", (int)themeNotes.GetFontSizeType(row));                    
                    Writer.WriteAttribute("font-style", (int)themeNotes.GetFontStyle(row));                                                            
                    Writer.WriteAttribute("symbol-file", themeNotes.GetSymbolFile(row));                                                            
                    Writer.WriteAttribute("text-color", themeNotes.GetTextColor(row));                                                        
                    Writer.WriteAttribute("zoom-limit", themeNotes.GetZoomLimit(row));                                        
                    Writer.WriteAttribute("style", (int)themeNotes.GetStyle(row));                    
                    // Note geometry must be an XLineString: its start point is saved as x/y and
                    // its end point as end-x/end-y.
                    Writer.WriteAttribute("x", (row.Geometry as XLineString).StartPoint.X);
                    Writer.WriteAttribute("y", (row.Geometry as XLineString).StartPoint.Y);
                    Writer.WriteAttribute("end-x", (row.Geometry as XLineString).EndPoint.X);
                    Writer.WriteAttribute("end-y", (row.Geometry as XLineString).EndPoint.Y);                    
                    // The note text is written as element content. This has to come after all the
                    // attributes, because writing content closes the start tag.
                    Writer.WriteValue(themeNotes.GetText(row));
                    Writer.WriteEndElement();
                }
                Writer.WriteEndElement();
            }            
        }

        /// <summary>
        /// Writes one Layer element with its attributes, data source, location, styles, connector,
        /// column settings and, for groups, nested child layers. It records the layer's id in
        /// LayerIds.
        /// </summary>
        private void ExportLayer(ILayer layer)
        {

            Writer.WriteStartElement("Layer");

            //-- Layer attributes ----------------------------------------------                                                
            m_layerLastId++;
            // Ids are assigned in pre-order. For example, a group holding two layers gets id 1,
            // and its children get 2 and 3, because the id is taken before the recursion.
            Writer.WriteAttribute("id", m_layerLastId);
            // This map is what Export uses later to turn filter layers into layer-id values.
            LayerIds.Add(layer, m_layerLastId);

            Writer.WriteAttribute("name", layer.Name);
            
            // The creator code and its parameters are written only when the layer has a creator.
            if (layer.LayerCreator != null)
            {
                Writer.WriteAttribute("layer-creator-code", layer.LayerCreator.Code);
                Writer.WriteAttribute("layer-creator-params", layer.LayerCreatorParams);
            }

            Writer.WriteAttribute("type", layer.LayerType);
            Writer.WriteAttribute("visible", layer.Enabled);
            Writer.WriteAttribute("background-layer", layer.BackgroundLayer);
            // Marks whether the project treats this layer as its note layer.
            Writer.WriteAttribute("is-note-layer", m_project.IsNoteLayer(layer));                        
            Writer.WriteAttribute("show-limit-px-size-min", layer.ShowLimitPxSizeMin);
            Writer.WriteAttribute("show-limit-px-size-max", layer.ShowLimitPxSizeMax);
            Writer.WriteAttribute("flags", layer.Flags);
            Writer.WriteAttribute("scale", layer.Scale);
            Writer.WriteAttribute("label-color", layer.LabelColor);
            Writer.WriteAttribute("label-font-style", (int)layer.LabelFontStyle);
            Writer.WriteAttribute("show-dialog-after-add", layer.ShowAttrDialogAfterAdd);
            Writer.WriteAttribute("opacity", layer.Opacity);
            // Omitted when the transparent color is Color.Empty, so only a real color is stored.
            if (!layer.TransparentBackgroundColor.IsEmpty)
            {
                Writer.WriteAttribute("transparent-color", layer.TransparentBackgroundColor);
            }

            // As with the project, a positive authority code goes into an epsg attribute. Other
            // coordinate systems are written later as a WKT element.
            if (layer.CoordinateSystem != null && layer.CoordinateSystem.AuthorityCode > 0)
            {
                Writer.WriteAttribute("epsg", layer.CoordinateSystem.AuthorityCode);
            }


            Writer.WriteAttribute("hot-link-relative", layer.HotLinkRelativePath);

           
            // The mode attribute is written only for geometry and text modes. Any other mode
            // leaves it out.
            if (layer.LayerMode == GisRenderer.Layer.LayerMode.Geometry)
            {
                Writer.WriteAttribute("mode", "geometry");                
            }
            else if (layer.LayerMode == GisRenderer.Layer.LayerMode.Text)
            {
                Writer.WriteAttribute("mode", "text");                                
            }


            //-- Theme -----------------------------------------------
            if (layer.Theme != null)
            {
                // The theme writes its own XML inside the Theme element, tagged with its code.
                Writer.WriteStartElement("Theme");

                Writer.WriteAttribute("code", layer.Theme.Code);
                // The theme gets the open Writer and a null second argument.
                layer.Theme.SaveToXml(Writer, null);
                Writer.WriteEndElement();
            }

            // raster            
            if (layer.LayerType == GisRenderer.Layer.LayerType.Raster)
            {
                // Width and height come from the raster data, and are written only when the layer
                // really is a RasterLayer with data present.
                RasterLayer rl = layer as RasterLayer;
                if (rl != null)
                {
                    if (rl.Data != null)
                    {
                        Writer.WriteAttribute("width", rl.Data.Width);
                        Writer.WriteAttribute("height", rl.Data.Height);
                    }
                }
            }
            
            // WFS layers are recognised by their runtime type. WMS layers are recognised by
            // LayerType. The final branch covers every other layer.
            if (layer is LayerWfs)
            {
                LayerWfs wfsL = layer as LayerWfs;

                Writer.WriteStartElement("Wfs");
                // Stores the server base URI, the remote layer name, the feature limit and the
                // only-init-payload flag.
                Writer.WriteAttribute("url", wfsL.WfsServer.BaseUri.ToString());
                Writer.WriteAttribute("name", wfsL.WfsLayer.Name);
                Writer.WriteAttribute("max-features", wfsL.MaxFeatures);
                Writer.WriteAttribute("only-init-payload", wfsL.OnlyInitPayload);                
                Writer.WriteEndElement();
            }
            else if (layer.LayerType == GisRenderer.Layer.LayerType.Wms)
            {
                // The layer is assumed to be a LayerWms, since the cast result is used without a
                // check.
                GisRenderer.Layer.LayerWms wmsL = layer as GisRenderer.Layer.LayerWms;

                Writer.WriteStartElement("Wms");
                Writer.WriteAttribute("url", wmsL.WmsServer.BaseUri.ToString());

                // Builds a pipe-separated list of disabled WMS sublayers. A sublayer's title is
                // used when its name is empty. For example, disabled sublayers named "roads" and
                // an unnamed one titled "Rivers" give "roads|Rivers". When none are disabled, the
                // result is an empty string.
                string hLayers = "";
                foreach (ILayer subLayer in wmsL.GetAllSubLayers())
                {
                    if (subLayer is LayerWms && !(subLayer as LayerWms).Enabled)
                    {
                        string name = (subLayer as LayerWms).WmsLayer.Name;
                        if (string.IsNullOrEmpty(name))
                        {
                            name = (subLayer as LayerWms).WmsLayer.Title;
                        }
                        hLayers += (hLayers.Length > 0 ? "|" : "") + name;
                    }
                }
                // Only disabled sublayers are saved, so every sublayer not listed here counts as
                // enabled.
                Writer.WriteAttribute("hidden-layers", hLayers);
                Writer.WriteEndElement();
            }
            else
            {
                // Group layers have no data source of their own, so neither ConnectString nor File
                // is written for them.
                if (layer.LayerType != LayerType.Group)
                {
                    // Database layers store their provider settings as attributes and the
                    // connection string as element text. The provider must implement
                    // IDbDataProvider.
                    if (layer.IsDbLayer)
                    {
                        Writer.WriteStartElement("ConnectString");
                        Writer.WriteAttribute("db-type", (layer.DataProvider as IDbDataProvider).DatabaseCode);
                        Writer.WriteAttribute("db-table", (layer.DataProvider as IDbDataProvider).TableName);

                        // The geometry type enum is stored as an int.
                        Writer.WriteAttribute("geometry-type", (int)(layer.DataProvider as IDbDataProvider).GeometryType);
                        Writer.WriteAttribute("column-id", (layer.DataProvider as IDbDataProvider).ColumnId);
                                                
                        Writer.WriteAttribute("column-data", (layer.DataProvider as IDbDataProvider).ColumnData);

                        // Providers without spatial support also store the columns that hold the
                        // geometry type and the bounding-box corners.
                        if (layer.DataProvider is IDbDataProviderNoSpatial)
                        {
                            Writer.WriteAttribute("column-geometry-type", (layer.DataProvider as IDbDataProviderNoSpatial).ColumnGeometryType);
                            Writer.WriteAttribute("column-bb-max-x", (layer.DataProvider as IDbDataProviderNoSpatial).ColumnBbMaxX);
                            Writer.WriteAttribute("column-bb-max-y", (layer.DataProvider as IDbDataProviderNoSpatial).ColumnBbMaxY);
                            Writer.WriteAttribute("column-bb-min-x", (layer.DataProvider as IDbDataProviderNoSpatial).ColumnBbMinX);
                            Writer.WriteAttribute("column-bb-min-y", (layer.DataProvider as IDbDataProviderNoSpatial).ColumnBbMinY);
                        }

                        // Written as text content after all attributes, because content closes the
                        // start tag.
                        Writer.WriteValue((layer.DataProvider as IDbDataProvider).ConnectionString);
                        Writer.WriteEndElement();
                    }
                    else
                    {
                        //prepocitame cestu, aby nasledne mohol projekt cestu uplne prepocitat pri naciatani
                        Writer.WriteStartElement("File");
                        
                        // pre SHP vrstvy treba zapisat Client pre cust. enkoding....
                        if (layer.DataProvider is ShapeFileProvider)
                        {
                            // For shapefile layers, the DBF encoding is written only when it is
                            // nonzero. A zero value leaves the attribute out.
                            byte customEncoding = (layer.DataProvider as ShapeFileProvider).CustomDbfEncoding;
                            if (customEncoding != 0)
                            {
                                Writer.WriteAttribute("encoding", (int)customEncoding);
                            }
                        }
                        
                        // File layers store their path relative to the project file, for the same
                        // portability as library paths.
                        Writer.WriteValue(m_project.GetRelativePath(layer.Path));
                                                
                        Writer.WriteEndElement();
                    }
                }                
            }
            

            //-- Location -------------------------------------------
            Writer.WriteStartElement("Location");

            // Location is always written, with the layer offsets.
            Writer.WriteAttribute("offset-x", layer.OffsetX);
            Writer.WriteAttribute("offset-y", layer.OffsetY);

            // The fixed-envelope corners are added only when the layer has a fixed envelope.
            if (layer.FixedEnvelope != null)
            {
                Writer.WriteAttribute("envelope-min-x", layer.FixedEnvelope.Min.X);                
                Writer.WriteAttribute("envelope-min-y", layer.FixedEnvelope.Min.Y);
                Writer.WriteAttribute("envelope-max-x", layer.FixedEnvelope.Max.X);                
                Writer.WriteAttribute("envelope-max-y", layer.FixedEnvelope.Max.Y);                 
            }

            Writer.WriteEndElement();

            //-- Styles  -----------------------------------------------

            // Common Styles
            foreach (IStyle style in layer.Styles)
            {
                // Normal styles and selection styles go through the same writer and differ only in
                // their type attribute: "common" or "selection".
                WriteStyle(layer.LayerType, style, "common");
            }

            // Selection Styles
            foreach (IStyle style in layer.SelectionStyles)
            {
                WriteStyle(layer.LayerType, style, "selection");
            }

            //-- Connector -----------------------------------------------
            if (layer.Connector != null)
            {
                // The connector writes its own settings inside the Connector element, receiving
                // null and the open Writer.
                Writer.WriteStartElement("Connector");

                Writer.WriteAttribute("code", layer.Connector.Code);
                layer.Connector.SaveSetting(null, Writer);
                Writer.WriteEndElement();
            }



            //-- Column values -----------------------------------------
            if (layer.ColumnValues.Keys.Count > 0)
            {
                // ColumnValuesList is written only when at least one column has settings.
                Writer.WriteStartElement("ColumnValuesList");
                foreach (string columnName in layer.ColumnValues.Keys)
                {
                    // Columns for which GetColumnValues returns null are skipped entirely.
                    ColumnValues cV = layer.GetColumnValues(columnName);
                    if (cV != null)
                    {
                        Writer.WriteStartElement("ColumnValues");
                        Writer.WriteAttribute("column", columnName);
                        Writer.WriteAttribute("alias", cV.Alias);
                        Writer.WriteAttribute("visible", cV.Visible);
                        Writer.WriteAttribute("only-list", cV.OnlyList);
                        Writer.WriteAttribute("use-value-aliases", cV.UseValueAliases);
                        // The column's .NET type is saved as a string through ProjectTools.
                        Writer.WriteAttribute("type", ProjectTools.ColumnValueTypeToString(cV.ColumnType));

                        // values
                        foreach (ColumnValues.ColumnValue val in cV.Values)
                        {
                            // Entries with a null value are skipped, so only real values reach the
                            // file.
                            if (val.Value != null)
                            {
                                Writer.WriteStartElement("ColumnValue");
                                // The default attribute is written only for the default entry. On
                                // every other entry it is left out.
                                if (val.Default)
                                {
                                    Writer.WriteAttribute("default", true);
                                }

                                Writer.WriteAttribute("alias", val.Alias);
                                // A value is written as a typed number only when both the declared
                                // column type and its runtime type match. Short and byte are
                                // widened to long. Any mismatch, such as a long value in an int
                                // column, falls through to the ToString branch.
                                if (cV.ColumnType == typeof(double) && val.Value is double)
                                {
                                    Writer.WriteValue((double)val.Value);
                                }
                                else if (cV.ColumnType == typeof(float) && val.Value is float)
                                {
                                    Writer.WriteValue((float)val.Value);
                                }
                                else if (cV.ColumnType == typeof(int) && val.Value is int)
                                {
                                    Writer.WriteValue((int)val.Value);
                                }
                                else if (cV.ColumnType == typeof(long) && val.Value is long)
                                {
                                    Writer.WriteValue((long)val.Value);
                                }
                                else if (cV.ColumnType == typeof(short) && val.Value is short)
                                {
                                    Writer.WriteValue((long)(short)val.Value);
                                }
                                else if (cV.ColumnType == typeof(byte) && val.Value is byte)
                                {
                                    Writer.WriteValue((long)(byte)val.Value);
                                }
                                else                                
                                {
                                    // The fallback writes the value's ToString() result. For
                                    // numbers this uses the current culture's formatting.
                                    Writer.WriteValue(val.Value.ToString());
                                }
                                Writer.WriteEndElement();
                            }
                        }                        
                        Writer.WriteEndElement();
                    }
                }
                Writer.WriteEndElement();
            }


            // Data/Layer Group
            if (layer is LayerGroup && layer.LayerType != LayerType.Wms)
            {
                // Children of a group are written as nested Layer elements inside this one. WMS
                // groups are excluded, because their sublayers are saved through the hidden-layers
                // list instead.
                foreach (ILayer subLayer in (layer as LayerGroup).Layers)
                {
                    ExportLayer(subLayer);
                }
            }

            //-- Hot Link Column List --------------------------------------
            Writer.WriteStartElement("HotLinkColumnList");
            // HotLinkColumnList is always written, even when it is empty, with one child element
            // per column name.
            foreach (string hotLinkColumn in layer.HotLinkColumns)
            {
                Writer.WriteSimpleElement("HotLinkColumn", hotLinkColumn);
            }
            Writer.WriteEndElement();


            // CoordinateSystem
            if (layer.CoordinateSystem != null && layer.CoordinateSystem.AuthorityCode <= 0)
            {
                // The WKT fallback for layer coordinate systems that lack a positive authority
                // code.
                Writer.WriteSimpleElement("CoordinateSystem", layer.CoordinateSystem.WKT);
            }


            //-- Pseudo Column List --------------------------------------
            
            Writer.WriteStartElement("PseudoColumnList");
            // Each computed column keeps its name, expression and data type. The list element is
            // always written.
            foreach (PseudoColumn column in layer.PseudoColumns)
            {
                Writer.WriteStartElement("PseudoColumn");
                Writer.WriteAttribute("name", column.ColumnName);
                Writer.WriteAttribute("expression", column.Expression);
                Writer.WriteAttribute("type", ProjectTools.ColumnValueTypeToString(column.DataType));
                Writer.WriteEndElement();
            }
            Writer.WriteEndElement();
            //-------------------------------------------------------------------

            Writer.WriteEndElement();            
        }

        /// <summary>
        /// Writes the print header table: its frame attributes, then a Rows element holding Row and
        /// Cell elements.
        /// </summary>
        private void WritePrintHeader(HeaderTable hdr)
        {
            Writer.WriteStartElement("PrintHeaderTable");
            Writer.WriteAttribute("background-color", hdr.BackgroundColor);
            Writer.WriteAttribute("border-color", hdr.BorderColor);
            Writer.WriteAttribute("border-width", hdr.BorderWidth);
            Writer.WriteAttribute("width", hdr.WidthMM);

            // Cells carry their color and text as attributes and their font as a child element.
            Writer.WriteStartElement("Rows");
            foreach (HeaderTable.HeaderRow row in hdr.Rows)
            {
                Writer.WriteStartElement("Row");
                foreach (HeaderTable.HeaderCell cell in row.Cells)
                {
                    Writer.WriteStartElement("Cell");
                    Writer.WriteAttribute("color", cell.Color);
                    Writer.WriteAttribute("text", cell.Text);
                    // The font child element must follow the color and text attributes.
                    Writer.WriteSimpleElement("Font", cell.Font);
                    Writer.WriteEndElement();
                }
                Writer.WriteEndElement();
            }



            // Closes Rows. The next call closes PrintHeaderTable.
            Writer.WriteEndElement();

            Writer.WriteEndElement();
        }

        /// <summary>
        /// Writes one Style element. The text settings are always written. layerType then decides
        /// which of the FillBrush, ForePen and Symbol sections are considered, and each one is
        /// written only when the style has the matching runtime type.
        /// </summary>
        public void WriteStyle(GisRenderer.Layer.LayerType layerType, GisRenderer.Style.IStyle style, string type)
        {
            Writer.WriteStartElement("Style");
            // type is "common" or "selection", as passed in by ExportLayer.
            Writer.WriteAttribute("type", type);
            Writer.WriteAttribute("name", style.Name);

            // The geometry types are joined as their int values with "|". For example, two types
            // with values 1 and 3 give "1|3". The attribute is left out when the list is empty.
            if (style.ApplicableTo.Count > 0)
            {
                string applicableTo = "";
                foreach (AbstractGeometry.EGeometryType geomType in style.ApplicableTo)
                {
                    applicableTo += (string.IsNullOrEmpty(applicableTo) ? "" : "|") + ((int)geomType).ToString();
                }

                
                Writer.WriteAttribute("applicable-to", applicableTo);
            }

            //-- Rules -----------------------------------------
            Writer.WriteStartElement("Rules");
            // The enabled flag mirrors UseRules. Rules are written whether or not they are
            // enabled.
            Writer.WriteAttribute("enabled", style.UseRules);

            foreach (Rule rule in style.Rules)
            {
                Writer.WriteStartElement("Rule");

                Writer.WriteAttribute("enabled", rule.Enabled);
                Writer.WriteAttribute("column-name", rule.ColumnName);
                // Column values and results may be any object, so the object overload is used.
                Writer.WriteAttributeObj("column-value", rule.ColumnValue);
                Writer.WriteAttributeObj("value-result", rule.ValueResult);
                // Enums are stored by name through ToString.
                Writer.WriteAttribute("value-type", rule.ValueType.ToString());
                Writer.WriteAttribute("column-type", rule.ColumnType.ToString());
                Writer.WriteAttribute("op", rule.Operator.ToString());

                Writer.WriteEndElement();
            }
            Writer.WriteEndElement();

            //-- Text -----------------------------------------
            Writer.WriteStartElement("Text");

            // The column attributes name the data columns from which the text angle, color, size,
            // content and alignment are taken.
            Writer.WriteAttribute("angle-column", style.UseTextAngleFromColumn);
            Writer.WriteAttribute("color-column", style.UseTextColorFromColumn);
            Writer.WriteAttribute("size-column", style.UseTextFontSizeFromColumn);
            Writer.WriteAttribute("size-column-type", style.UseTextFontSizeFromColumnType);
            Writer.WriteAttribute("column", style.UseTextFromColumn);

            Writer.WriteAttribute("alignment-column", style.UseTextAlignmentFromColumn);
            Writer.WriteAttribute("alignment", style.TextAlignment);

            Writer.WriteAttribute("text-border", style.TextBorder);
            Writer.WriteAttribute("text-border-color", style.TextBorderColor);

            Writer.WriteAttribute("text-background-color", style.TextBackgroundColor);

            Writer.WriteAttribute("text-background-shadow", style.TextBackgroundShadow);

            // Brush and Font are child elements, so all of the Text attributes must be written
            // before them.
            Writer.WriteSimpleElement("Brush", style.TextBrush);
            // The font is written together with the text height and the kind of unit that height
            // uses.
            Writer.WriteSimpleElement("Font", style.TextFont, style.TextHeight, style.TextHeightType);
            

            Writer.WriteEndElement();

            // Polygon Style
            if (layerType == GisRenderer.Layer.LayerType.Mixed || 
                layerType == GisRenderer.Layer.LayerType.Polygon)
            {
                // FillBrush is written only for Mixed or Polygon layers whose style is a
                // PolygonStyle.
                if (style is GisRenderer.Style.PolygonStyle)
                {
                    GisRenderer.Style.PolygonStyle pStyle = style as GisRenderer.Style.PolygonStyle;
                    Writer.WriteStartElement("FillBrush");
                    Writer.WriteAttribute("color", pStyle.FillBrushColor);
                    Writer.WriteAttribute("background-color", pStyle.BackgroundBrushColor);
                    Writer.WriteAttribute("brush-style", pStyle.FillBrushStyle);
                    Writer.WriteAttribute("color-column", pStyle.UseFillColorFromColumn);
                    // The -opacity attributes go with the matching column attributes, which take
                    // colors from data.
                    Writer.WriteAttribute("color-column-opacity", pStyle.UseFillColorFromColumnOpacity);               
                    Writer.WriteAttribute("background-color-column", pStyle.UseBgColorFromColumn);
                    Writer.WriteAttribute("background-color-column-opacity", pStyle.UseBgColorFromColumnOpacity);
                    Writer.WriteAttribute("brush-style-column", pStyle.UseBrushStyleFromColumn);
                    Writer.WriteAttribute("path", pStyle.PolygonSymbolFromFile);
                    Writer.WriteEndElement();
                }
            }

            // Vector Style
            if (layerType == GisRenderer.Layer.LayerType.Mixed    ||
                layerType == GisRenderer.Layer.LayerType.Polygon || 
                layerType == GisRenderer.Layer.LayerType.Line)                
            {
                // ForePen is written for Mixed, Polygon and Line layers whose style is a
                // VectorStyle.
                if (style is GisRenderer.Style.VectorStyle)
                {
                    GisRenderer.Style.VectorStyle vStyle = style as GisRenderer.Style.VectorStyle;
                    // Opens ForePen through a writer overload that takes the pen color, width and
                    // width type. The element stays open so the attributes below can be added.
                    Writer.WriteStartElement("ForePen",
                            vStyle.ForePenColor,
                            vStyle.ForePenWidth,
                            vStyle.WidthType);

                    Writer.WriteAttribute("color-column", vStyle.UseColorFromColumn);
                    Writer.WriteAttribute("color-column-opacity", vStyle.UseColorFromColumnOpacity);
                    Writer.WriteAttribute("line-style", vStyle.ForePenStyle);
                    Writer.WriteAttribute("line-width-column", vStyle.UseLineWidthFromColumn);
                    Writer.WriteAttribute("line-style-column", vStyle.UseLineStyleFromColumn);
                    Writer.WriteAttribute("path", vStyle.LineSymbolFromFile);
                    Writer.WriteAttribute("line-symbol-width", vStyle.LineSymbolWidth);
                    // Line caps and the line join are stored as ints.
                    Writer.WriteAttribute("line-cap-end", (int)vStyle.LineCapEnd);
                    Writer.WriteAttribute("line-cap-start", (int)vStyle.LineCapStart);
                    Writer.WriteAttribute("line-join", (int)vStyle.LineJoin);
                    Writer.WriteEndElement();

                }
            }

            if (layerType == GisRenderer.Layer.LayerType.Mixed ||
                layerType == GisRenderer.Layer.LayerType.Point)
            {
                // Point symbol settings apply to Mixed and Point layers with a PointStyle.
                if (style is GisRenderer.Style.PointStyle)
                {
                    GisRenderer.Style.PointStyle pStyle = style as GisRenderer.Style.PointStyle;

                    // No Symbol element is written when the style has no symbol file.
                    if (!string.IsNullOrEmpty(pStyle.PointSymbolFromFile))
                    {
                        Writer.WriteStartElement("Symbol");
                        Writer.WriteAttribute("path", pStyle.PointSymbolFromFile);
                        Writer.WriteAttribute("rotation-column", pStyle.UseSymbolRotationFromColumn);
                        Writer.WriteAttribute("symbol-scale-type", (int)pStyle.SymbolSizeType);
                        Writer.WriteAttribute("symbol-scale-m", pStyle.PointSymbolPxMScale);
                        Writer.WriteAttribute("symbol-rotation", pStyle.PointSymbolRotation);
                        Writer.WriteEndElement();
                    }
                }
            }

            // Closes the Style element opened at the start.
            Writer.WriteEndElement();

        }

        /// <summary>
        /// Entry point: wraps the stream in an XmlTextWriterEx, writes the root element with its
        /// version and template attributes, lets Export fill it, and ends the document.
        /// </summary>
        public void Write(Project project, Stream stream)
        {
            this.m_project = project;

            Writer = new XmlTextWriterEx(stream);
            // Indented output makes the saved project readable. It does not change the content.
            Writer.Formatting = Formatting.Indented;

            Writer.WriteStartDocument();

            Writer.WriteStartElement("GISProject");

            // The format version is fixed at 3 and stored on the root element.
            Writer.WriteAttribute("version", 3);
            
            Writer.WriteAttribute("template", m_project.Template);

            // All project content is written inside GISProject, which stays open until Export
            // returns.
            Export();

            Writer.WriteEndElement();

            Writer.WriteEndDocument();
            // Flush pushes buffered output to the stream before the writer is closed.
            Writer.Flush();
            Writer.Close();
        }
    }
}
