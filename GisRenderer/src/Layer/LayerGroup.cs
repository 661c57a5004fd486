/*
 * Holds an ordered list of child layers and behaves as one layer. Coordinate system, map, path,
 * dirty and editable values set on the group are pushed down to each child present at that moment.
 * Its envelope is the union of the children's envelopes, and drawing hands off to each enabled
 * child in list order. Lookups search the children by type and name, and the type check also
 * descends into nested groups.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using VectorData.Geometry;
using DataProvider;

namespace GisRenderer.Layer {
    public class LayerGroup : AbstractLayer, ILayer {

        /// <summary>
        /// Child order is drawing order: a later entry is drawn after, and so over, an earlier one.
        /// </summary>
        private IList<ILayer> m_layers = new List<ILayer>();
        public LayerGroup() : this(LayerType.Group) { }
        public LayerGroup(LayerType layerType)
            : base() {
            this.LayerType = layerType;
        }

        public IList<ILayer> Layers {
            get { return m_layers; }
        }

        public override GeoAPI.CoordinateSystems.ICoordinateSystem CoordinateSystem {
            get {
                return base.CoordinateSystem;
            }
            set {
                base.CoordinateSystem = value;
                foreach (ILayer l in this.Layers)
                    l.CoordinateSystem = value;
            }
        }

        public override Map Map {
            get {
                return base.Map;
            }
            set {
                base.Map = value;
                foreach (ILayer l in this.Layers)
                    l.Map = value;
            }
        }
        /// <summary>
        /// Map and Parent are set before the layer is appended, so the child uses the group's map
        /// from the start; earlier property assignments on the group do not reach layers added
        /// afterwards.
        /// </summary>
        public void AddLayer(ILayer layer) {
            layer.Map = this.Map;
            layer.Parent = this;
            m_layers.Add(layer);
        }
        public void AddLayer(ILayer layer, int index) {
            layer.Parent = this;
            m_layers.Insert(index, layer);
        }
        /// <summary>
        /// Searches direct children only, not nested groups; the first match by both type and name
        /// wins, and null means none matched.
        /// </summary>
        public ILayer GetLayer(LayerType layerType, string name) {
            foreach (ILayer l in m_layers) {
                if (l.LayerType == layerType && l.Name == name)
                    return l;
            }
            return null;
        }
        public bool ContainsLayer(LayerType layerType) {
            foreach (ILayer l in m_layers) {
                if (l.LayerType == layerType)
                    return true;
                else if (l is LayerGroup && (l as LayerGroup).ContainsLayer(layerType))
                    return true;
            }
            return false;
        }

        public override string Path {
            get {
                return base.Path;
            }
            set {
                base.Path = value; foreach (ILayer l in m_layers) l.Path = value;
            }
        }

        public override bool Dirty {
            get {
                return base.Dirty;
            }
            set {
                base.Dirty = value;
                foreach (ILayer l in m_layers)
                    l.Dirty = value;
            }
        }

        /// <summary>
        /// Children are updated only when the group's own value changes, so assigning the current
        /// value leaves alone any child that was set differently by itself.
        /// </summary>
        public override bool Editable {
            get {
                return base.Editable;
            }
            set {
                if (base.Editable != value) {
                    base.Editable = value;
                    foreach (ILayer l in m_layers)
                        l.Editable = value;

                }
            }
        }


        /// <summary>
        /// Folds the children's boxes with Join, starting from the first child's box; with no
        /// children the result is null.
        /// </summary>
        public virtual XBox Envelope() {
            XBox box = null;
            foreach (ILayer l in m_layers) {
                if (box == null) {
                    box = l.Envelope();
                } else {
                    box = box.Join(l.Envelope());
                }
            }
            return box;
        }

        public override void Draw(Graphics g, XBox worldBox, Map map, bool withSelection, bool forceAllData, IDataProvider selectedGeometriesProvider) {
            foreach (ILayer l in m_layers) {
                if (l.Enabled)
                    l.Draw(g, worldBox, map, withSelection, forceAllData, selectedGeometriesProvider);
            }
        }
    }
}
