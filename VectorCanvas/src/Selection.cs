/*
 * Tracks a map selection: a set of selected feature rows held in a SelectionGeometryProvider, plus
 * one active feature being edited and one picked vertex on it. ResetLayer has to run before the
 * selection-set methods, because it builds the VectorLayer that draws the selection and creates
 * the provider over the parent layer's data provider. Until then DataProvider is null, so Count
 * and ClearSelection return 0 and false. Methods that clear or replace selection state raise
 * SelectionChanged, while SelectionFinished is raised only through the internal
 * OnSelectionFinished. The move box is rebuilt from all selected geometries on every read.
 */
using System;
using System.Collections.Generic;
using GisRenderer;
using GisRenderer.Layer;
using DataProvider.Features;
using VectorData.Geometry;
using DataProvider.Providers;
using DataProvider;
using GisRenderer.Theme;

namespace VectorCanvas
{
    public class Selection
    {
        /// <summary>
        /// Identifies one vertex of a feature's geometry by Index and AdditionalIndex, which the
        /// geometry's nearest-point-by-index methods interpret. Reset and the two-argument
        /// SetSelectedPoint use -1 for an unused index.
        /// </summary>
        public class SelectedPoint
        {
            public IFeatureDataRow Feature;
            public int Index;
            public int AdditionalIndex;

            public SelectedPoint(IFeatureDataRow feature, int index, int additionalIndex)
            {
                Feature = feature;
                Index = index;
                AdditionalIndex = additionalIndex;
            }

            /// <summary>
            /// Leaves Feature null and both indexes at 0, so IsSelectedPointActive reports false
            /// until a point is set.
            /// </summary>
            public SelectedPoint()
            {
            }

            public void Reset()
            {
                Feature = null;
                Index=-1;
                AdditionalIndex = -1;
            }

            public XCoordinate GetPoint()
            {
                return GetPoint(Feature);
            }

            /// <summary>
            /// Applies the stored indexes to whatever feature is passed, not necessarily Feature,
            /// and returns null when that feature is null.
            /// </summary>
            public XCoordinate GetPoint(IFeatureDataRow feature)
            {
                if (feature != null)
                    return feature.Geometry.GetNearestPointByIndex(Index, AdditionalIndex);
                return null;
            }

            /// <summary>
            /// Does nothing while no feature is picked.
            /// </summary>
            public void SetSelectedPointLocation(double x, double y, double z)
            {
                if (Feature != null)
                {
                    Feature.Geometry.SetNearestPointLocation(Index, AdditionalIndex, x, y, z);
                }
            }

        }

        public event EventHandler<SelectionEventArgs> SelectionChanged;

        public event EventHandler<EventArgs> SelectionFinished;

        Map m_map;
        private IFeatureDataRow m_Feature;
        /// <summary>
        /// Created once and changed in place, so a reference obtained from PickedPoint stays the
        /// live picked point across resets.
        /// </summary>
        private SelectedPoint m_point = new SelectedPoint();
        /// <summary>
        /// True while the geometry's final vertex is a temporary one appended during line or
        /// polygon drawing.
        /// </summary>
        private bool m_isLastTmpPoint;
        private ILayer m_layer;
        /// <summary>
        /// Replaced on each ResetLayer, after BeforeClose is called on the previous provider.
        /// </summary>
        private SelectionGeometryProvider m_dataProvider;
        /// <summary>
        /// Cache filled only by InitMoveBox.
        /// </summary>
        private XBox m_moveBox;

        public Selection(Map map)
        {
            m_map = map;
        }

        internal void SetMap(Map map)
        { 
            m_map = map;
        }

        private XPolygon GeometryPolygon
        {
            get
            {
                return Geometry as XPolygon;
            }
        }

        private XLineString GeometryLine
        {
            get
            {
                return Geometry as XLineString;
            }
        }

        public IFeatureDataRow Feature
        {
            get { return m_Feature; }
            set { this.m_Feature = value; }
        }

        public AbstractGeometry Geometry
        {
            get
            {
                if (Feature == null) return null;
                return Feature.Geometry;
            }
        } 

        public SelectedPoint PickedPoint
        {
            get { return m_point; }
        }

        public void ResetSelectedPoint()
        { 
            m_point.Reset();
        }

        public bool IsSelectedPointActive()
        {
            return m_point.Feature != null;
        }

        public void SetSelectedPoint(IFeatureDataRow feature, int index, int additionalIndex)
        {
            m_point.Reset();
            m_point.Feature = feature;
            m_point.Index = index;
            m_point.AdditionalIndex = additionalIndex;
        }

        public bool IsSelectedPoint(IFeatureDataRow feature, int index, int additionalIndex)
        {
            // Compares features by Id rather than by reference, so a reloaded row with the same Id
            // still matches. It reads m_point.Feature, so a point must be active first.
            return feature.Id == m_point.Feature.Id && index == m_point.Index && additionalIndex == m_point.AdditionalIndex;
        }

        public void SetSelectedPoint(IFeatureDataRow feature, int index)
        {
            // Stores -1 as the additional index.
            SetSelectedPoint(feature, index, -1);
        }


        public void SetSelectedPointLocation(double x, double y,double z)
        {
            m_point.SetSelectedPointLocation(x, y,z);
        }

        private void OnSelectionChanged(object param)
        {
            if (this.SelectionChanged != null)
            {
                // Handlers receive the caller's param; Reset, Refresh and RemoveFromSelection pass
                // null.
                this.SelectionChanged(this, new SelectionEventArgs(param));
            }
        }

        internal void OnSelectionFinished()
        { 
            if (this.SelectionFinished != null)
            {
                this.SelectionFinished(this, new EventArgs());
            }
        } 

        /// <summary>
        /// Temporary point - added for linestring and polygon drawing
        /// </summary>
        public bool IsLastTmpPoint
        {
            get { return m_isLastTmpPoint; }
            set { m_isLastTmpPoint = value; }
        }

        public void RemoveLastTmpPoint()
        { 
            // Removes only the trailing vertex, which for a polygon is the last vertex of the
            // exterior ring. For any other geometry type the flag stays set.
            if(IsLastTmpPoint)
            {
                if (Geometry is XLineString)
                {
                    GeometryLine.Vertices.RemoveAt(GeometryLine.Vertices.Count - 1);
                    IsLastTmpPoint = false;
                }
                else if (Geometry is XPolygon)
                {
                    GeometryPolygon.ExteriorRing.Vertices.RemoveAt(GeometryPolygon.ExteriorRing.Vertices.Count - 1);
                    IsLastTmpPoint = false;
                }
            }
        }

        public ILayer Layer
        {
            get { return m_layer; }
        }

        /// <summary>
        /// Clears the active feature and picked point but leaves the selected set in the provider
        /// untouched.
        /// </summary>
        public void Reset()
        {
            m_point.Reset();
            m_isLastTmpPoint = false;
            m_Feature = null;
            OnSelectionChanged(null);
        }

        public void ResetLayer(ILayer parentLayer)
        {
            Reset();
            // A fresh layer is built on each call, so settings from the previous selection layer
            // do not carry over.
            m_layer = new VectorLayer();
            m_layer.SelectionLayer = true;
            ((m_layer as VectorLayer)).ParentLayerForSelection = parentLayer;
            m_layer.DrawDetails = true;
            // The theme starts empty and is copied only when the parent's theme is flagged as a
            // selection theme.
            m_layer.Theme = null;
            m_layer.PseudoColumns.Clear();
            m_layer.Map = m_map;
            if (parentLayer != null
                && parentLayer.Theme != null
                && parentLayer.Theme.SelectionTheme)
            {
                m_layer.Theme = parentLayer.Theme;
            }
            if (parentLayer != null)
                (m_layer.PseudoColumns as List<PseudoColumn>).AddRange(parentLayer.PseudoColumns);
            // Styles come from the map's currently selected layer, not from parentLayer.
            if (m_map.SelectedLayer != null)
                m_layer.Styles = m_map.SelectedLayer.SelectionStyles;
            if (m_dataProvider != null)
                m_dataProvider.BeforeClose();
            // A null parent gives a null provider, which makes Count return 0 and ClearSelection
            // return false.
            m_dataProvider = parentLayer == null ? null : new SelectionGeometryProvider(parentLayer.DataProvider);
            m_layer.DataProvider = m_dataProvider;
        }

        /// <summary>
        /// Clears selection.
        /// Returns true if there was selected feature.
        /// </summary>
        public bool ClearSelection()
        {
            if (DataProvider == null)
            {
                return false;
            }
            // Computed before anything is cleared. For example, an empty provider with an active
            // feature still yields true.
            bool isSelected = DataProvider.Count > 0 || Geometry!=null;
            DataProvider.Reset();
            if ((m_map.SelectedLayer != null))
            {
                // The map layer's own SelectedGeometries also count as a selection and are cleared
                // with it.
                if (m_map.SelectedLayer.SelectedGeometries.Count > 0)
                {
                    isSelected = true;
                }
                m_map.SelectedLayer.SelectedGeometries.Clear();
            }
            // Reset raises SelectionChanged with a null parameter.
            Reset();
            return isSelected;
        }

        /// <summary>
        /// Removes from selection.
        /// </summary>
        /// <param name="feature">The feature.</param>
        public void RemoveFromSelection(IFeatureDataRow feature)
        {
            DataProvider.Remove(feature);
            OnSelectionChanged(null);
        }

        /// <summary>
        /// Update features in selection.
        /// </summary>
        /// <param name="feature">The feature.</param>
        public void UpdateFeature(IFeatureDataRow feature)
        {
            if (DataProvider != null)
            {
                if (m_map.SelectedLayer != null)
                {
                    // Matches rows by Id and copies the new column values and geometry into the
                    // existing rows instead of swapping them. Nothing happens without a provider
                    // or a selected map layer, and no event is raised.
                    IList<IFeatureDataRow> features=DataProvider.GetFeatures();
                    foreach (IFeatureDataRow featureToUpdate in features)
                    {
                        if (featureToUpdate.Id==feature.Id)
                        {
                            featureToUpdate.SetColumnsValues(feature.ItemArray);
                            featureToUpdate.Geometry = feature.Geometry;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refresh selection
        /// </summary>
        public void Refresh()
        {
            m_point.Reset();
            m_isLastTmpPoint = false;
            m_Feature = null;
            if (DataProvider != null)
            {
                if (m_map.SelectedLayer != null)
                {
                    // Reads the current rows, empties the provider, then fetches each row again by
                    // Id from the map's selected layer. Rows the layer no longer returns are
                    // dropped, so 3 selected rows with one deleted become 2.
                    IList<IFeatureDataRow> features = DataProvider.GetFeatures();
                    DataProvider.Reset();
                    IFeatureDataRow feature;
                    foreach (IFeatureDataRow featureToRefresh in features)
                    {
                        feature = m_map.SelectedLayer.GetFeature(featureToRefresh.Id);
                        if (feature != null)
                        {
                            DataProvider.Add(feature);
                        }
                    }
                }
            }
            // Raised even when no provider or selected layer exists, because the active feature
            // and point were cleared above.
            OnSelectionChanged(null);
        }

        /// <summary>
        /// Gets the source of selection.
        /// </summary>
        /// <value>The source.</value>
        public SelectionGeometryProvider DataProvider
        {
            get { return m_dataProvider; }
        }

        /// <summary>
        /// Gets the count of features in selection.
        /// </summary>
        public int Count
        {
            get
            {
                if (DataProvider == null)
                {
                    return 0;
                }
                // Counts by building the list through GetFeatures on every read.
                return DataProvider.GetFeatures().Count;
            }
        }

        /// <summary>
        /// Adds feature to selection
        /// </summary>
        /// <param name="feature">The feature.</param>
        /// <param name="param">The parameter passed with the selection change.</param>
        public void AddToSelection(IFeatureDataRow feature, object param)
        {
            DataProvider.Add(feature);
            OnSelectionChanged(param);
        }

        /// <summary>
        /// Adds like AddToSelection but raises no SelectionChanged.
        /// </summary>
        public void AddToSelectionSilent(IFeatureDataRow feature)
        {
            DataProvider.Add(feature);
        }

        /// <summary>
        /// Recomputed on every get, so it reflects geometry edits made since the last read.
        /// </summary>
        public XBox MoveBox
        {
            get
            {
                InitMoveBox();
                return m_moveBox;
            }
        }

        public XBox GetMoveMoveBox()
        { 
            return this.MoveBox;
        }

        public void InitMoveBox()
        {
            // Stays null when there is no provider or no selected rows, so MoveBox returns null in
            // those cases.
            XBox box = null;
            if (DataProvider != null)
            {
                foreach (IFeatureDataRow feature in DataProvider.GetFeatures())
                {
                    if (box == null)
                    {
                        box = feature.Geometry.GetBoundingBox();
                    }
                    else
                    {
                        // Each further feature's bounding box is merged into the running box with
                        // Join.
                        box = box.Join(feature.Geometry.GetBoundingBox());
                    }
                }
            }
            m_moveBox = box;
        }

    }
}
