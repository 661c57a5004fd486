using System;
using System.Collections.Generic;

namespace GisRenderer
{
    /// <summary>
    /// Represents a collection of map layers.
    /// </summary>
    public class Layers : List<GisRenderer.Layer.ILayer>
    {

        #region LayerEventArgs class
        /// <summary>
        /// Represents the event arguments used when layers are 
        /// added to or removed from a map.
        /// </summary>
        public class LayerEventArgs : EventArgs
        {
            /// <summary>
            /// The layer being added or removed.
            /// </summary>
            public GisRenderer.Layer.ILayer Layer;

            /// <summary>
            /// Creates a new instance of LayerEventArgs using the specified 
            /// layer
            /// </summary>
            /// <param name="layer">the layer being added or removed</param>
            public LayerEventArgs(GisRenderer.Layer.ILayer layer)
            {
                this.Layer = layer;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Occurs when a new layer is added to the layers list
        /// </summary>
        public event EventHandler<LayerEventArgs> LayerAdded;

        /// <summary>
        /// Occurs when a layer is removed from the layers list
        /// </summary>
        public event EventHandler<LayerEventArgs> LayerRemoved;
        #endregion

        #region Member 变量
        private Map m_map;
        #endregion

        #region 构造函数
        public Layers(Map map)
        {
            m_map = map;
        }

        #endregion //构造函数

        #region 实例方法

        #region public void Add(GisRenderer.Layer.ILayer layer, int index)
        public void Add(GisRenderer.Layer.ILayer layer, int index)
        {
            // The map is assigned even to child layers that are not inserted here, so a layer
            // inside a group still knows its map.
            layer.Map = m_map;
            // Layers with a parent belong to their group's list; the event is still raised for
            // them.
            if (layer.Parent == null)
                Insert(index, layer);
            // The sender is the map, not this list, so handlers can reach the map directly.
            if (LayerAdded != null)
                LayerAdded(m_map, new LayerEventArgs(layer));
        }
        #endregion //public void Add(GisRenderer.Layer.ILayer layer, int index)
        
        #region public void Add(GisRenderer.Layer.ILayer layer)
        /// <summary>
        /// Same rules as the indexed overload, but the layer is appended at the end.
        /// </summary>
        public void Add(GisRenderer.Layer.ILayer layer)
        {
            layer.Map = m_map;
            if (layer.Parent == null)
                base.Add(layer);
            if (LayerAdded != null)
                LayerAdded(m_map, new LayerEventArgs(layer));
        }
        #endregion //public void Add(GisRenderer.Layer.ILayer layer)
        
        #region public void RemoveLayer(GisRenderer.Layer.ILayer layer)
        /// <summary>
        /// Removes a layer from a layers list
        /// </summary>
        /// <param name="layer">the layer to remove</param>
        public void RemoveLayer(GisRenderer.Layer.ILayer layer)
        {
            // Top-level layers live in this list, while child layers are removed from their parent
            // group's list, which assumes the parent is a LayerGroup.
            if (layer.Parent == null)
                Remove(layer);
            else
                ((layer.Parent as GisRenderer.Layer.LayerGroup).Layers).Remove(layer);
            
            // Clear the selection before notifying so listeners never see a removed layer still
            // selected.
            if (m_map.SelectedLayer == layer)
                m_map.SelectedLayer = null;
            if (LayerRemoved != null)
                LayerRemoved(m_map, new LayerEventArgs(layer));
            // Undo history for the layer is dropped after listeners run, so they can still inspect
            // it during LayerRemoved.
            m_map.UndoBuffer.RemoveLayer(layer);
        }
        #endregion //public void RemoveLayer(GisRenderer.Layer.ILayer layer)
        #endregion //实例方法
    }
}
