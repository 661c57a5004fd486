using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net;
using DataProvider;
using DataProvider.Features;
using GisRenderer.CoordinateSystem;
using GisRenderer.Layer;
using GisRenderer.Raster;
using VectorData.Geometry;
using VectorData.Libraries;
using VeldaZa.Evaluators;

namespace GisRenderer
{
    /// <summary>
    /// The map: its layers, the viewport, the undo buffer and clipboard, the component libraries
    /// and the image caches. Edits of features go through the map, so each one is recorded for
    /// undo and reported to the listeners with the sender that asked for it.
    /// </summary>
    public class Map
    {
        #region Nested types

        public class LayerEventArgs : EventArgs
        {
            public ILayer Layer { get; private set; }

            public LayerEventArgs(ILayer layer)
            {
                Layer = layer;
            }
        }

        public class LibraryEventArgs : EventArgs
        {
            public Library Library { get; private set; }

            public LibraryEventArgs(Library library)
            {
                Library = library;
            }
        }

        /// <summary>
        /// A handler may replace Features; the map hands on whatever list it holds afterwards.
        /// </summary>
        public class FeaturesEventArgs : EventArgs
        {
            public ILayer Layer { get; private set; }
            public IList<IFeatureDataRow> Features { get; set; }

            public FeaturesEventArgs(ILayer layer, IList<IFeatureDataRow> features)
            {
                Layer = layer;
                Features = features;
            }
        }

        /// <summary>
        /// Asks the listeners for an evaluator of a "module:" expression; it stays null when no
        /// module gives one.
        /// </summary>
        public class ModuleEvaluatorEventArgs : EventArgs
        {
            public ILayer Layer { get; private set; }
            public string Expression { get; private set; }
            public IEvaluator Evaluator { get; set; }

            public ModuleEvaluatorEventArgs(ILayer layer, string expression)
            {
                Layer = layer;
                Expression = expression;
            }
        }

        /// <summary>
        /// Raised when a server refuses the credentials of a layer. Handlers set new Credentials,
        /// or Cancel to give up.
        /// </summary>
        public class CredentialsEventArgs : CancelEventArgs
        {
            public ILayer Layer { get; private set; }
            public NetworkCredential Credentials { get; set; }

            public CredentialsEventArgs(ILayer layer, NetworkCredential credentials)
            {
                Layer = layer;
                Credentials = credentials;
            }
        }

        public class MessageEventArgs : EventArgs
        {
            public enum ESeverity
            {
                Info,
                Error
            }

            public enum EActionType
            {
                LoadRaster,
                WmsError,
                LayerVisibilityChanged,
                LoadWmsLayerFinished,
                DrawLayerFinished,
                DrawLayersFinished
            }

            public ESeverity Severity { get; private set; }
            public EActionType Action { get; private set; }
            /// <summary>
            /// The layer name for layer messages, otherwise null.
            /// </summary>
            public object Data { get; private set; }
            public Exception Exception { get; private set; }

            public MessageEventArgs(ESeverity severity, EActionType action, object data, Exception exception)
            {
                Severity = severity;
                Action = action;
                Data = data;
                Exception = exception;
            }
        }

        /// <summary>
        /// The library list of the map; adding or removing a library attaches or detaches its
        /// events and tells the listeners of the map.
        /// </summary>
        private class LibraryCollection : Collection<Library>
        {
            private Map m_map;

            public LibraryCollection(Map map)
            {
                m_map = map;
            }

            protected override void InsertItem(int index, Library item)
            {
                base.InsertItem(index, item);
                m_map.LibraryAddedCallback(item);
            }

            protected override void RemoveItem(int index)
            {
                Library item = this[index];
                base.RemoveItem(index);
                m_map.LibraryRemovedCallback(item);
            }

            protected override void SetItem(int index, Library item)
            {
                Library old = this[index];
                base.SetItem(index, item);
                m_map.LibraryRemovedCallback(old);
                m_map.LibraryAddedCallback(item);
            }

            protected override void ClearItems()
            {
                List<Library> old = new List<Library>(this);
                base.ClearItems();
                foreach (Library item in old)
                    m_map.LibraryRemovedCallback(item);
            }
        }

        #endregion Nested types

        #region Events

        public event EventHandler<EventArgs> SelectedLayerChanging;
        public event EventHandler<EventArgs> SelectedLayerChanged;
        public event EventHandler<EventArgs> RefreshLayerListCallback;
        public event EventHandler<LayerEventArgs> LayerEditableChanged;
        public event EventHandler<LayerEventArgs> LayerStructureChanged;
        public event EventHandler<LayerEventArgs> MissingRasterLayerPositionData;
        public event EventHandler<AbstractLayer.EventFeatureGeometryArgs> BeforeFeatureGeometryAdded;
        public event EventHandler<AbstractLayer.EventFeatureGeometryArgs> FeatureGeometryAdded;
        public event EventHandler<AbstractLayer.EventFeatureGeometryArgs> FeatureGeometryChanged;
        public event EventHandler<AbstractLayer.EventFeatureGeometryArgs> FeatureGeometryRemoved;
        public event EventHandler<MessageEventArgs> Message;
        public event EventHandler<CredentialsEventArgs> InvalidCredentials;
        public event EventHandler<ModuleEvaluatorEventArgs> ModuleEvaluatorCallback;
        public event EventHandler<FeaturesEventArgs> FeatureLoadCallback;
        public event EventHandler<LibraryEventArgs> LibraryAdded;
        public event EventHandler<LibraryEventArgs> LibraryRemoved;
        public event EventHandler<LibraryEventArgs> LibraryUpdated;
        public event EventHandler<Library.ComponentEventArgs> LibraryComponentAdded;
        public event EventHandler<Library.ComponentEventArgs> LibraryComponentRemoved;
        public event EventHandler<Library.ComponentEventArgs> LibraryComponentUpdated;

        #endregion Events

        #region Fields

        private Layers m_layers;
        private ILayer m_selectedLayer;
        private MapSpatial m_spatial;
        private UndoBuffer m_undoBuffer;
        private ClipBoard m_clipBoard;
        private LibraryCollection m_libraries;
        /// <summary>
        /// Who asked for the edit now running; the feature events carry it as their sender.
        /// </summary>
        private object m_editSender;

        #endregion Fields

        #region Constructors

        public Map()
        {
            Size = new Size(1, 1);
            BackgroundColor = Color.White;
            m_layers = new Layers(this);
            m_spatial = new MapSpatial(this);
            m_undoBuffer = new UndoBuffer(this);
            m_clipBoard = new ClipBoard(this);
            m_libraries = new LibraryCollection(this);
            LargeImageCache = new ImageCache(200 * 1000000L);
            SmallImageCache = new ImageCache(200 * 1000000L);
        }

        #endregion Constructors

        #region Properties

        public Layers Layers
        {
            get { return m_layers; }
        }

        public MapSpatial Spatial
        {
            get { return m_spatial; }
        }

        /// <summary>
        /// The size of the map image in pixels.
        /// </summary>
        public Size Size { get; set; }

        public Color BackgroundColor { get; set; }

        public ICoordinateFactory CoordinateFactory { get; set; }

        public UndoBuffer UndoBuffer
        {
            get { return m_undoBuffer; }
        }

        public ClipBoard ClipBoard
        {
            get { return m_clipBoard; }
        }

        public IList<Library> Libraries
        {
            get { return m_libraries; }
        }

        /// <summary>
        /// Full-size raster images.
        /// </summary>
        public ImageCache LargeImageCache { get; private set; }

        /// <summary>
        /// Raster previews (the ".ex" images).
        /// </summary>
        public ImageCache SmallImageCache { get; private set; }

        public ILayer SelectedLayer
        {
            get { return m_selectedLayer; }
            set { SetSelectedLayer(this, value); }
        }

        #endregion Properties

        #region Layers

        /// <summary>
        /// SelectedLayerChanging comes while the old layer is still selected, SelectedLayerChanged
        /// after the new one is; both carry the sender. Selecting the same layer again does nothing.
        /// </summary>
        public void SetSelectedLayer(object sender, ILayer layer)
        {
            if (m_selectedLayer == layer)
                return;

            if (SelectedLayerChanging != null)
                SelectedLayerChanging(sender, new EventArgs());
            m_selectedLayer = layer;
            if (SelectedLayerChanged != null)
                SelectedLayerChanged(sender, new EventArgs());
        }

        /// <summary>
        /// Shares the layer list of another map (the overview map draws the project's layers).
        /// </summary>
        public void SetLayers(Layers layers)
        {
            m_layers = layers;
        }

        /// <summary>
        /// Every layer of the map, group members included, each group before its members.
        /// </summary>
        public IList<ILayer> GetAllLayers()
        {
            IList<ILayer> result = new List<ILayer>();
            AddAllLayers(Layers, result);
            return result;
        }

        private void AddAllLayers(IEnumerable<ILayer> layers, IList<ILayer> result)
        {
            foreach (ILayer layer in layers)
            {
                result.Add(layer);
                if (layer is LayerGroup)
                    AddAllLayers((layer as LayerGroup).Layers, result);
            }
        }

        /// <summary>
        /// The visible world box of the viewport.
        /// </summary>
        public XBox GetWorldBox()
        {
            return Spatial.Envelope;
        }

        #endregion Layers

        #region Features

        public IFeatureDataRow GetFeature(long id)
        {
            if (SelectedLayer == null)
                return null;
            return SelectedLayer.GetFeature(id);
        }

        public IList<IFeatureDataRow> GetFeatures(XBox box)
        {
            if (SelectedLayer == null)
                return null;
            return SelectedLayer.GetFeatures(box);
        }

        /// <summary>
        /// The whole table of the layer, less the rows the FeatureLoadCallback listeners filter out.
        /// </summary>
        public IFeatureDataTable GetFullFeatureTable(ILayer layer)
        {
            IFeatureDataTable table = layer.GetFullFeatureDataTable();
            if (table == null || FeatureLoadCallback == null)
                return table;

            IList<IFeatureDataRow> rows = new List<IFeatureDataRow>();
            foreach (IFeatureDataRow row in table.Rows)
                rows.Add(row);
            FeaturesEventArgs args = new FeaturesEventArgs(layer, rows);
            FeatureLoadCallback(this, args);

            HashSet<IFeatureDataRow> kept = new HashSet<IFeatureDataRow>(args.Features);
            for (int i = table.Rows.Count - 1; i >= 0; i--)
            {
                if (!kept.Contains(table.Rows[i]))
                    table.Rows.RemoveRowAt(i);
            }
            return table;
        }

        /// <summary>
        /// The features a layer draws: read from its provider and passed through the
        /// FeatureLoadCallback listeners.
        /// </summary>
        public IList<IFeatureDataRow> GetLayerFeaturesReadOnly(ILayer layer, XBox box)
        {
            IList<IFeatureDataRow> rows = layer.DataProvider.GetFeaturesReadOnly(box);
            if (FeatureLoadCallback == null || rows == null)
                return rows;

            FeaturesEventArgs args = new FeaturesEventArgs(layer, rows);
            FeatureLoadCallback(this, args);
            return args.Features;
        }

        /// <summary>
        /// Returns null when no listener gives an evaluator for the expression.
        /// </summary>
        public IEvaluator GetModuleEvaluator(ILayer layer, string expression)
        {
            if (ModuleEvaluatorCallback == null)
                return null;

            ModuleEvaluatorEventArgs args = new ModuleEvaluatorEventArgs(layer, expression);
            ModuleEvaluatorCallback(this, args);
            return args.Evaluator;
        }

        #endregion Features

        #region Editing

        /// <summary>
        /// Adds the geometry to the selected layer.
        /// </summary>
        public IFeatureDataRow AddGeometry(object sender, AbstractGeometry geometry, object[] data, object tag)
        {
            ILayer layer = SelectedLayer;
            if (layer == null)
                return null;

            IFeatureDataRow row;
            object oldSender = m_editSender;
            m_editSender = sender;
            try
            {
                row = layer.AddFeature(data, geometry, tag);
            }
            finally
            {
                m_editSender = oldSender;
            }
            if (row != null)
                UndoBuffer.AddAction(UndoBuffer.Action.Add, layer, row.Id, row.Geometry, row.GetColumnValues());
            return row;
        }

        /// <summary>
        /// Adds the geometry to the layer; fromUndo is set by the undo buffer, which keeps its own
        /// record.
        /// </summary>
        public IFeatureDataRow AddGeometry(object sender, ILayer layer, AbstractGeometry geometry, IDictionary<FeatureDataColumn, object> data, object tag, bool fromUndo)
        {
            IFeatureDataRow row;
            object oldSender = m_editSender;
            m_editSender = sender;
            try
            {
                row = layer.AddFeature(data, geometry, tag);
            }
            finally
            {
                m_editSender = oldSender;
            }
            if (row != null && !fromUndo)
                UndoBuffer.AddAction(UndoBuffer.Action.Add, layer, row.Id, row.Geometry, row.GetColumnValues());
            return row;
        }

        /// <summary>
        /// Stores the feature in the selected layer.
        /// </summary>
        public void UpdateFeature(object sender, IFeatureDataRow feature)
        {
            if (SelectedLayer != null)
                UpdateFeature(sender, SelectedLayer, feature, false);
        }

        /// <summary>
        /// Sets the geometry and the values of the feature with the id and stores it.
        /// </summary>
        public void UpdateFeature(object sender, ILayer layer, long id, AbstractGeometry geometry, IDictionary<FeatureDataColumn, object> data, bool fromUndo)
        {
            IFeatureDataRow feature = layer.GetFeature(id);
            if (feature == null)
                return;

            feature.Geometry = geometry.Clone() as AbstractGeometry;
            if (data != null)
                feature.SetColumnsValues(data);
            UpdateFeature(sender, layer, feature, fromUndo);
        }

        /// <summary>
        /// The undo record holds the stored state from before the update and a copy of the new one.
        /// </summary>
        private void UpdateFeature(object sender, ILayer layer, IFeatureDataRow feature, bool fromUndo)
        {
            IFeatureDataRow old = fromUndo ? null : layer.GetFeature(feature.Id);

            object oldSender = m_editSender;
            m_editSender = sender;
            try
            {
                layer.UpdateFeature(feature);
            }
            finally
            {
                m_editSender = oldSender;
            }

            if (old != null && old.Geometry != null && feature.Geometry != null)
                UndoBuffer.AddAction(UndoBuffer.Action.Edit, layer, feature.Id, old.Geometry, old.GetColumnValues(),
                    feature.Geometry.Clone() as AbstractGeometry, feature.GetColumnValues());
        }

        /// <summary>
        /// Removes the feature from the selected layer.
        /// </summary>
        public void RemoveFeature(object sender, IFeatureDataRow feature)
        {
            if (SelectedLayer != null)
                RemoveFeature(sender, SelectedLayer, feature.Id, false);
        }

        public void RemoveFeature(object sender, ILayer layer, IFeatureDataRow feature)
        {
            RemoveFeature(sender, layer, feature.Id, false);
        }

        /// <summary>
        /// The stored feature is removed; unless fromUndo, it is kept in the undo buffer to be
        /// added back.
        /// </summary>
        public void RemoveFeature(object sender, ILayer layer, long id, bool fromUndo)
        {
            IFeatureDataRow feature = layer.GetFeature(id);
            if (feature == null)
                return;

            object oldSender = m_editSender;
            m_editSender = sender;
            try
            {
                layer.RemoveFeature(feature);
            }
            finally
            {
                m_editSender = oldSender;
            }

            if (!fromUndo && feature.Geometry != null)
                UndoBuffer.AddAction(UndoBuffer.Action.Delete, layer, id, feature.Geometry, feature.GetColumnValues());
        }

        #endregion Editing

        #region Callbacks of the layers

        private object EditSender
        {
            get { return m_editSender ?? this; }
        }

        internal void BeforeFeatureGeometryAddedCallback(ILayer layer, IFeatureDataRow feature)
        {
            if (BeforeFeatureGeometryAdded != null)
                BeforeFeatureGeometryAdded(EditSender, new AbstractLayer.EventFeatureGeometryArgs(layer, feature));
        }

        internal void FeatureGeometryAddedCallback(ILayer layer, IFeatureDataRow feature)
        {
            if (FeatureGeometryAdded != null)
                FeatureGeometryAdded(EditSender, new AbstractLayer.EventFeatureGeometryArgs(layer, feature));
        }

        internal void FeatureGeometryUpdatedCallback(ILayer layer, IFeatureDataRow feature)
        {
            if (FeatureGeometryChanged != null)
                FeatureGeometryChanged(EditSender, new AbstractLayer.EventFeatureGeometryArgs(layer, feature));
        }

        internal void FeatureGeometryRemovedCallback(ILayer layer, IFeatureDataRow feature)
        {
            if (FeatureGeometryRemoved != null)
                FeatureGeometryRemoved(EditSender, new AbstractLayer.EventFeatureGeometryArgs(layer, feature));
        }

        /// <summary>
        /// The layer list shows the editable state, so it is asked to refresh too.
        /// </summary>
        internal void LayerEditableChangedCallback(ILayer layer)
        {
            if (LayerEditableChanged != null)
                LayerEditableChanged(this, new LayerEventArgs(layer));
            if (RefreshLayerListCallback != null)
                RefreshLayerListCallback(this, new EventArgs());
        }

        /// <summary>
        /// A raster without a world file was placed at the view centre; listeners ask the user for
        /// its position.
        /// </summary>
        internal void MissingRasterPositionData(ILayer layer)
        {
            if (MissingRasterLayerPositionData != null)
                MissingRasterLayerPositionData(this, new LayerEventArgs(layer));
        }

        /// <summary>
        /// Called after the columns of the layer changed.
        /// </summary>
        public void NotifyLayerStructureChanged(ILayer layer)
        {
            if (LayerStructureChanged != null)
                LayerStructureChanged(this, new LayerEventArgs(layer));
        }

        /// <summary>
        /// Returns the credentials to retry with, or null when the listeners cancel.
        /// </summary>
        internal NetworkCredential InvalidCredentialsCallback(ILayer layer, NetworkCredential credentials)
        {
            if (InvalidCredentials == null)
                return null;

            CredentialsEventArgs args = new CredentialsEventArgs(layer, credentials);
            InvalidCredentials(this, args);
            return args.Cancel ? null : args.Credentials;
        }

        private void OnMessage(MessageEventArgs.ESeverity severity, MessageEventArgs.EActionType action, object data, Exception exception)
        {
            if (Message != null)
                Message(this, new MessageEventArgs(severity, action, data, exception));
        }

        private void LibraryAddedCallback(Library library)
        {
            library.GroupAdded += Library_GroupAdded;
            library.GroupRemoved += Library_GroupRemoved;
            library.GroupUpdated += Library_GroupUpdated;
            library.DirtyChanged += Library_DirtyChanged;
            if (LibraryAdded != null)
                LibraryAdded(this, new LibraryEventArgs(library));
        }

        private void LibraryRemovedCallback(Library library)
        {
            library.GroupAdded -= Library_GroupAdded;
            library.GroupRemoved -= Library_GroupRemoved;
            library.GroupUpdated -= Library_GroupUpdated;
            library.DirtyChanged -= Library_DirtyChanged;
            if (LibraryRemoved != null)
                LibraryRemoved(this, new LibraryEventArgs(library));
        }

        private void Library_GroupAdded(object sender, Library.ComponentEventArgs e)
        {
            if (LibraryComponentAdded != null)
                LibraryComponentAdded(this, e);
        }

        private void Library_GroupRemoved(object sender, Library.ComponentEventArgs e)
        {
            if (LibraryComponentRemoved != null)
                LibraryComponentRemoved(this, e);
        }

        private void Library_GroupUpdated(object sender, Library.ComponentEventArgs e)
        {
            if (LibraryComponentUpdated != null)
                LibraryComponentUpdated(this, e);
        }

        private void Library_DirtyChanged(object sender, EventArgs e)
        {
            if (LibraryUpdated != null)
                LibraryUpdated(this, new LibraryEventArgs(sender as Library));
        }

        #endregion Callbacks of the layers

        #region Rendering

        /// <summary>
        /// All layers of the map on the background colour.
        /// </summary>
        /// <param name="color">false draws the image in shades of grey</param>
        /// <param name="ignoreSelection">true draws selected features like the others; false leaves
        /// them out, as the canvas draws the selection over the map</param>
        /// <param name="forceAllData">draws every feature, not only those in the view</param>
        /// <param name="withBackground">fills the image with BackgroundColor first, otherwise it
        /// stays transparent</param>
        public Bitmap GetImage(bool color, bool ignoreSelection, bool forceAllData, bool withBackground)
        {
            return Render(GetDrawingLayers(null, 0), color, ignoreSelection, forceAllData, withBackground, null);
        }

        /// <summary>
        /// All layers but the given one, on the background colour.
        /// </summary>
        public Bitmap GetImage(ILayer exceptLayer, bool color)
        {
            IList<ILayer> layers = GetDrawingLayers(null, 0);
            layers.Remove(exceptLayer);
            return Render(layers, color, false, false, true, null);
        }

        /// <summary>
        /// The given layer alone, on a transparent image.
        /// </summary>
        public Bitmap GetImage(ILayer layer, bool ignoreSelection, bool color)
        {
            return GetImage(new ILayer[] { layer }, ignoreSelection, color, false);
        }

        public Bitmap GetImage(ILayer[] layers, bool ignoreSelection, bool color)
        {
            return GetImage(layers, ignoreSelection, color, false);
        }

        public Bitmap GetImage(ILayer[] layers, bool ignoreSelection, bool color, bool withBackground)
        {
            return Render(layers, color, ignoreSelection, false, withBackground, null);
        }

        /// <summary>
        /// The layers drawn below the given one, on the background colour; with no layer given, all
        /// of them. Stops early when isCancel returns true.
        /// </summary>
        public Bitmap GetImageBeforeGivenLayer(bool color, bool ignoreSelection, bool forceAllData, ILayer layer, Func<bool> isCancel)
        {
            return Render(GetDrawingLayers(layer, -1), color, ignoreSelection, forceAllData, true, isCancel);
        }

        /// <summary>
        /// The layers drawn above the given one, on a transparent image; null with no layer given.
        /// </summary>
        public Bitmap GetImageAfterGivenLayer(bool color, bool ignoreSelection, bool forceAllData, ILayer layer, Func<bool> isCancel)
        {
            if (layer == null)
                return null;
            return Render(GetDrawingLayers(layer, 1), color, ignoreSelection, forceAllData, false, isCancel);
        }

        /// <summary>
        /// The layers in drawing order, bottom first; plain groups are opened into their members,
        /// other groups (WMS services, ...) draw themselves. With a given layer, side -1 keeps those
        /// before it and 1 those after it; 0 keeps all.
        /// </summary>
        private IList<ILayer> GetDrawingLayers(ILayer givenLayer, int side)
        {
            List<ILayer> all = new List<ILayer>();
            AddDrawingLayers(Layers, givenLayer, all);
            if (givenLayer == null || side == 0)
                return all;

            int index = all.IndexOf(givenLayer);
            if (index < 0)
                return side < 0 ? all : new List<ILayer>();
            return side < 0 ? all.GetRange(0, index) : all.GetRange(index + 1, all.Count - index - 1);
        }

        private void AddDrawingLayers(IEnumerable<ILayer> layers, ILayer givenLayer, IList<ILayer> result)
        {
            foreach (ILayer layer in layers)
            {
                if (layer != givenLayer && layer.GetType() == typeof(LayerGroup))
                    AddDrawingLayers((layer as LayerGroup).Layers, givenLayer, result);
                else
                    result.Add(layer);
            }
        }

        private Bitmap Render(IEnumerable<ILayer> layers, bool color, bool ignoreSelection, bool forceAllData, bool withBackground, Func<bool> isCancel)
        {
            Bitmap image = new Bitmap(Size.Width, Size.Height);
            XBox worldBox = GetWorldBox();
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(withBackground ? BackgroundColor : Color.Transparent);
                g.SmoothingMode = SmoothingMode.HighQuality;

                foreach (ILayer layer in layers)
                {
                    if (isCancel != null && isCancel())
                        break;
                    if (layer == null || !layer.IsRealEnabled())
                        continue;

                    try
                    {
                        // Selected features drawn as plain ones take their geometry from the layer.
                        layer.Draw(g, worldBox, this, ignoreSelection, forceAllData, ignoreSelection ? layer.DataProvider : null);
                        if (layer is LayerWms)
                            OnMessage(MessageEventArgs.ESeverity.Info, MessageEventArgs.EActionType.LoadWmsLayerFinished, layer.Name, null);
                    }
                    catch (Exception e)
                    {
                        MessageEventArgs.EActionType action = MessageEventArgs.EActionType.DrawLayerFinished;
                        if (layer is RasterLayer || layer is MultiResRasterLayer || layer is XodMultiResRasterLayer)
                            action = MessageEventArgs.EActionType.LoadRaster;
                        else if (layer is LayerWms)
                            action = MessageEventArgs.EActionType.WmsError;
                        OnMessage(MessageEventArgs.ESeverity.Error, action, layer.Name, e);
                    }
                }
            }
            OnMessage(MessageEventArgs.ESeverity.Info, MessageEventArgs.EActionType.DrawLayersFinished, null, null);

            if (!color)
            {
                Bitmap gray = (Bitmap)VeldaZa.GraphicTools.BitmapTools.ImageToGrayScale(image);
                image.Dispose();
                image = gray;
            }
            return image;
        }

        #endregion Rendering
    }
}
