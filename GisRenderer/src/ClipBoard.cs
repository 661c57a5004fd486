/*
 * Keeps copies of features taken from map layers, each as an item holding its layer, a cloned
 * geometry and its column values. It also records the layer of the latest addition to report the
 * clipboard's layer type. Listeners learn of changes only through ClipBoardChanged, which only
 * EndUpdate raises, so callers end a batch of Add or Clear calls with EndUpdate.
 */
using System;
using System.Collections.Generic;
using DataProvider.Features;
using DataProvider;
using GisRenderer.Layer;
using VectorData.Geometry;

namespace GisRenderer
{
    public class ClipBoard
    {

        #region Event
        public event EventHandler<EventArgs> ClipBoardChanged;
        #endregion

        #region Properties
        public IList<ClipBoardItem> ClipBoardData
        {
            get { return m_clipBoardData; }
        }
        #endregion

        #region Constructors
        public ClipBoard(Map map)
        {
            m_map = map;
        }
        #endregion

        #region Methods
        public void BeginUpdate()
        {

        }

        /// <summary>
        /// Add and Clear raise nothing themselves, so without this call listeners never learn that
        /// the contents changed.
        /// </summary>
        public void EndUpdate()
        {
            if (ClipBoardChanged != null)
                ClipBoardChanged(this, new EventArgs());
        }

        public void Add(ILayer layer, IFeatureDataRow feature)
        {
            // Each Add overwrites the source layer, so after copying from two layers, SourceLayer
            // and ClipboardType describe only the last one.
            m_sourceLayer = layer;
            // Cloning keeps later edits to the feature's shape from reaching the copy; the as cast
            // gives null if the clone is not an AbstractGeometry.
            ClipBoardItem item = new ClipBoardItem(layer, feature.Geometry.Clone() as AbstractGeometry, feature.GetColumnValues());
            m_clipBoardData.Add(item);
        }

        public void Clear()
        {
            // The source layer is kept, so an emptied clipboard still reports the previous layer's
            // type.
            if (m_clipBoardData.Count > 0)
                m_clipBoardData.Clear();
        }
        #endregion

        public int Count
        {
            get
            {
                return m_clipBoardData.Count;
            }
        }

        public ILayer SourceLayer
        {
            get { return m_sourceLayer; }
        }

        public LayerType ClipboardType
        {
            get
            {
                // Before any Add, the type falls back to Point.
                if (m_sourceLayer == null)
                    return LayerType.Point;
                else
                    return m_sourceLayer.LayerType;
            }
        }

        public class ClipBoardItem
        {
            private ILayer m_layer;
            public ILayer Layer
            {
                get { return m_layer; }
            }
            private IDictionary<FeatureDataColumn, object> m_data;
            public IDictionary<FeatureDataColumn, object> Data 
            {
                get { return m_data; }
            }
            private AbstractGeometry m_geometry;
            public AbstractGeometry Geometry
            {
                get { return m_geometry; }
            }

            public ClipBoardItem(ILayer layer, AbstractGeometry geometry, IDictionary<FeatureDataColumn, object> data)
            {
                m_layer = layer;
                m_geometry = geometry;
                m_data = data;
            }
        }

        #region Member
        private IList<ClipBoardItem> m_clipBoardData = new List<ClipBoardItem>();
        private Map m_map;
        private ILayer m_sourceLayer;
        #endregion
    }
}
