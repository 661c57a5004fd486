/*
 * Writes a layer tree and its vector data into a new Firebird database file, and reads such a file
 * back into layers. Save creates the database, writes a version setting, writes the layer rows
 * through GdfLayers, then exports each vector layer's features through GdfLayerDataProvider. Load
 * reads the version and layer rows, rebuilds the tree parent-first, and imports each data table
 * into an in-memory provider. Both methods store the current connection in a shared property
 * before using it. Both clear all Firebird connection pools before copying or deleting files,
 * because a pooled open connection would keep the file locked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DataProvider;
using DataProvider.Features;
using DataProvider.Providers;
using FirebirdSql.Data.FirebirdClient;
using GisRenderer;
using GisRenderer.Layer;
using VeldaZa.Tools;
using VectorData.Geometry;
using VectorData.Libraries;

namespace DataProviderGdf
{
    public class GdfFile
    {
        /// <summary>
        /// Load reads this key with a default of 0, so a file without it counts as older than
        /// version 2 and its attribute names are imported unescaped.
        /// </summary>
        private const string SETTING_KEY_VERSION = "version";
        private const short SETTING_VALUE_VERSION = 2;

        public GdfFile(Map map)
        {
            LayersSaver = new GdfLayers();
            DataProviderSaver = new GdfLayerDataProvider(map);
            SettingsSaver = new GdfSettings();
        }

        /// <summary>
        /// Set at the start of each Save or Load and read by SaveDataSource, so SaveDataSource is
        /// only valid after Save has set it.
        /// </summary>
        private ConnectionStringWrapper ConnectionStringWrapper { get; set; }
        private GdfLayers LayersSaver { get; set; }
        private GdfLayerDataProvider DataProviderSaver { get; set; }        
        private GdfComponentLibrary GroupsSaver { get; set; }
        private GdfSettings SettingsSaver { get; set; }        

        /// <summary>
        /// An existing file at path is overwritten only by the final copy, and only after the whole
        /// database was written, so a failed save leaves the old file in place.
        /// </summary>
        public void Save(ILayer layer, string path)
        {
            // The database is created anew and the creation step expects no file, so over an
            // existing file it is built at a temp path and copied over the file only when complete.
            bool replaceExisting = File.Exists(path);

            string savePath = path;

            //на случай UNC-путей, сначала создаем файл локально, затем копируем
            bool isUNC = PathEx.IsUNCPath(path);
            if (isUNC || replaceExisting) 
            {
                savePath = PathEx.GetNewTempFile();
                // Clears the temp path so database creation finds no file there; File.Delete does
                // nothing if the file is absent.
                File.Delete(savePath);
            }

            try 
            {
                ConnectionStringWrapper = ConnectionStringWrapper.CreateInstanceForFile(savePath);

                //Создаем новую базу
                GdfDbManager.CreateDatabase(ConnectionStringWrapper.ConnectionString);
                SettingsSaver.CreateTable(ConnectionStringWrapper.ConnectionString);

                //устанавливаем версию документа
                GdfSettings.DbSettingList settings = new GdfSettings.DbSettingList();
                // Written as 2 to match the escaped attribute names that SaveDataSource always
                // exports, which Load relies on when it reads the version.
                settings.Settings.Add(new GdfSettings.DbSetting(SETTING_KEY_VERSION, SETTING_VALUE_VERSION));
                SettingsSaver.SaveSettings(settings, ConnectionStringWrapper.ConnectionString);

                // The layers table is created before Save writes the tree into it, and the tree is
                // written before SaveDataSource asks LayersSaver for table names.
                LayersSaver.CreateTable(ConnectionStringWrapper.ConnectionString);

                //Сохраняем дерево
                LayersSaver.Save(layer, ConnectionStringWrapper.ConnectionString);

                //Сохраняем данные
                SaveDataSource(layer);
            }
            finally
            {
                //Закрываем все соединения, так как следующий код, копирующий файл, работает по файловой системе
                //и если бд еще открыта, то код упадет
                FbConnection.ClearAllPools();
            }
 
            //если это UNC-путь, копируем 
            if (isUNC || replaceExisting)
            {
                // Runs only after the pools were cleared in the finally block; if any step above
                // threw, this copy is skipped and the temp file is left behind.
                File.Copy(savePath, path, true);
                File.Delete(savePath);
            }
        }

        /// <summary>
        /// Walks the tree depth-first, exporting one table per vector layer that has a provider and
        /// a stored table name; layers without a name are skipped silently.
        /// </summary>
        private void SaveDataSource(ILayer layer)
        {
            if ((layer is VectorLayer) && ((layer as VectorLayer).DataProvider != null))
            {
                string tableName = LayersSaver.GetTableName(layer);

                if (!string.IsNullOrEmpty(tableName))
                {
                    // Escaping is always on when saving, which is what a version 2 setting tells
                    // Load to expect.
                    DataProviderSaver.EscapeAttributeName = true;
                    DataProviderSaver.Export(ConnectionStringWrapper.ConnectionString, layer.DataProvider.GetFullFeatureDataTableNoClone(), tableName, false);
                }
            }

            if (layer is LayerGroup)
            {
                foreach (var subLayer in (layer as LayerGroup).Layers) SaveDataSource(subLayer);
            }
        }

        public class LoadGeometryCallbackEventArgs : EventArgs
        {
            public IGeometry Geometry { get; private set; }

            public LoadGeometryCallbackEventArgs(IGeometry geometry)
            {
                Geometry = geometry;
            }
        }

        /// <summary>
        /// Raised once for every imported feature row, after any geometry-group definition has been
        /// resolved, so handlers see the row as it will be stored.
        /// </summary>
        public event EventHandler<LoadGeometryCallbackEventArgs> LoadGeometryCallback;

        /// <summary>
        /// Загрузка файла геопакета.
        /// </summary>
        public ILayer Load(string path, ILayer layer, IList<Library> libraries)
        {
            //только локальный файл, если это сетевой путь - копируем в локальный
            string filePath = path;            
            // A network file is copied to a local temp file first, and all reading happens on that
            // copy.
            bool isUNC = PathEx.IsUNCPath(path);
            if (isUNC)
            {
                filePath = PathEx.GetNewTempFile();
                File.Copy(path, filePath, true);
            }
            
            IList<ILayer> layers = new List<ILayer>();
            // Maps stored layer ids to the layers built from them, so later rows can find their
            // parent group.
            IDictionary<long, ILayer> layersById = new Dictionary<long, ILayer>();

            try 
            {
                ConnectionStringWrapper = ConnectionStringWrapper.CreateInstanceForFile(filePath);

                GdfSettings.DbSettingList settings = SettingsSaver.Load(ConnectionStringWrapper.ConnectionString);
                short version = settings.GetValue(SETTING_KEY_VERSION, (short)0);

                IList<GdfLayers.DbLayer> dbLayers = LayersSaver.Load(ConnectionStringWrapper.ConnectionString);
                // The row count is taken before rows are removed, so "count == 1" below means the
                // file held exactly one layer row.
                int count = dbLayers.Count;

                int currentIndex = 0;
                // Counts consecutive skipped rows; reset to zero whenever a row loads, so reaching
                // the number of pending rows means a full pass made no progress.
                int skipped = 0;
                
                // Each pass takes one row whose parent is already built; a child whose parent is
                // not loaded yet is skipped and retried. Rows whose parent never appears (missing
                // or not a group) stop the load with an error once no pending row can be loaded.
                while (dbLayers.Count > 0)
                {                    
                    var dbLayer = dbLayers[currentIndex];

                    LayerGroup parentGroup = null;
                    //Ищем родителя для слоя
                    if ((dbLayer.ParentId > 0) && (layersById.Keys.Contains(dbLayer.ParentId))) parentGroup = layersById[dbLayer.ParentId] as LayerGroup;

                    if ((parentGroup == null) && (dbLayer.ParentId > 0))
                    {
                        // Example with rows [child, child, root]: index 0 skips (skipped 1), index
                        // 1 skips (2), index 2 loads the root, which resets both counters, and the
                        // children then load on the next passes.
                        if (++skipped >= dbLayers.Count)
                            throw new InvalidDataException("A layer refers to a parent group that is not in the file.");
                        if (currentIndex >= dbLayers.Count - 1) currentIndex = 0;
                        else currentIndex++;
                        continue;
                    }
                    
                    //Создаем слой
                    ILayer loadedLayer = null;

                    // A row without a data table becomes an empty group; any other row becomes a
                    // vector layer filled from its table.
                    if (string.IsNullOrEmpty(dbLayer.DataProviderTable))
                    {
                        loadedLayer = new LayerGroup();
                    }
                    else
                    {                        
                        // With a single stored row and a vector layer passed in, the data goes
                        // straight into that layer instead of a new one.
                        if ((count == 1) && (layer is VectorLayer))
                        {
                            loadedLayer = layer;
                        }
                        else
                        {
                            loadedLayer = new VectorLayer();
                            loadedLayer.LayerType = LayerType.Mixed;
                        }

                        loadedLayer.Is3D = true;

                        // Files older than version 2 were written without escaped names, so
                        // escaping is turned off for them.
                        DataProviderSaver.EscapeAttributeName = version >= 2;
                        IFeatureDataTable table = DataProviderSaver.Import(ConnectionStringWrapper.ConnectionString, dbLayer.DataProviderTable);

                        foreach (IFeatureDataRow row in table.Rows)
                        {
                            if (row.Geometry is XGeometryGroup)
                            {
                                XGeometryGroup group = row.Geometry as XGeometryGroup;
                                if (group.GroupDefinition == null)
                                {
                                    // Libraries are searched in list order and the first component
                                    // found wins; if none matches, GroupDefinition stays null.
                                    foreach (Library library in libraries)
                                    {
                                        group.GroupDefinition = library.FindComponent(group.GroupDefinitionName);
                                        if (group.GroupDefinition != null) break;
                                    }
                                }
                            }
                            if (LoadGeometryCallback != null)
                                LoadGeometryCallback(this, new LoadGeometryCallbackEventArgs(row.Geometry));
                        }

                        // The imported table is moved into memory, so the layer keeps no link to
                        // the database after the pools are cleared below.
                        FeatureMemoryProvider provider = new FeatureMemoryProvider();

                        provider.SetFeatureDataTable(table);
                        loadedLayer.DataProvider = provider;
                    }

                    // Keeps the name of a caller-supplied layer reused above; only nameless layers
                    // take the stored name.
                    if (string.IsNullOrEmpty(loadedLayer.Name)) loadedLayer.Name = dbLayer.Name;
                    
                    if (parentGroup == null) layers.Add(loadedLayer);
                    else parentGroup.AddLayer(loadedLayer);                                                     

                    // Dictionary.Add throws if two rows share an Id, which ends the load.
                    layersById.Add(dbLayer.Id, loadedLayer);
                    dbLayers.RemoveAt(currentIndex);

                    // Restarts at index 0 so rows skipped earlier are retried now that a new
                    // possible parent exists.
                    currentIndex = 0;
                    skipped = 0;
                }
            }
            finally
            {
                FbConnection.ClearAllPools();
            }
            
            //временный локальный файл удаляем
            if (isUNC) File.Delete(filePath);

            //Если у нас один слой в пакете и слой загружается в уже существующий слой                
            if (layers.Count == 1 )
            {
                // With one root layer and no target, that layer is returned as it is, with no
                // wrapping group.
                if (layer == null)
                {
                    return layers[0];
                }
                else
                {                    
                    // A group target receives the root as a child; a vector target takes over the
                    // root's provider, which when the layer was reused above is the provider it
                    // already holds.
                    if (layer is LayerGroup)
                    {
                        (layer as LayerGroup).AddLayer(layers[0]);
                    }
                    else if (layer is VectorLayer)
                    {
                        (layer as VectorLayer).DataProvider = layers[0].DataProvider;
                    }                    
                }
            }
            else
            {
                // Also reached when there are no root layers: with no target, an empty group named
                // after the file is returned.
                if (layer == null) 
                {
                    layer = new LayerGroup(LayerType.MultilayeredFile);
                    layer.Name = Path.GetFileNameWithoutExtension(path);

                    foreach (var loadedLayer in layers)
                    {
                        (layer as LayerGroup).AddLayer(loadedLayer);
                    }
                }
                else if (layer is LayerGroup)
                {
                    foreach (var loadedLayer in layers)
                    {
                        (layer as LayerGroup).AddLayer(loadedLayer);
                    }
                }
            }

            // A non-group target with several root layers is returned as passed, and the loaded
            // layers are not attached to it.
            return layer;
        }
    }
}
