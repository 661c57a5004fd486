/*
 * Adds to the layer contract: geometry transformation, the owning map, the extent, column metadata
 * and aliases, sub-layer lists, feature updates, a preferred snapping layer, and flags for which
 * vertex edits are allowed. It also defines the enums for layer kind and layer display mode.
 */
using System;
using System.Collections.Generic;
using VectorData.Geometry;
using DataProvider.Features;
using DataProvider;
using System.Drawing;
using GeoAPI.CoordinateSystems.Transformations;
using GeoAPI.CoordinateSystems;
using System.Collections;
using VectorData;
using GisRenderer.Style;
using GisRenderer.Theme;
using GisRenderer.Connector;

namespace GisRenderer.Layer
{
    public partial interface ILayer
    {

        
        #region Method with Transformation

        /// <summary>
        /// The generic parameter makes the returned geometry have the same static type as the
        /// argument, so callers need no cast.
        /// </summary>
        T TransformGeneric<T>(T geometry, bool inverse) where T : AbstractGeometry;

        #endregion 
       
        #region

        Map Map { get; set; }

        #endregion
        
        #region Drawing

        



        #endregion

        #region hot links

        #endregion hot links

        #region Theme
        #endregion

       


        XBox Envelope();

        
        
        
        



        bool IsSimpleLineLayer { get; }



        ColumnValues GetColumnValues(string column);
        string GetColumnAlias(string column);



        /// <summary>
        /// There are two lists: one with all sub-layers and one limited to the enabled ones.
        /// </summary>
        IList<ILayer> GetAllSubLayers();
        IList<ILayer> GetAllEnabledSubLayers();
        

        int UpdateFeature(IFeatureDataRow feature);
        IList<IFeatureDataColumn> GetColumnsList(bool withPseudo);
        IFeatureDataColumn GetColumn(string columnName, bool withPseudo);









        ILayer GetPreferredSnappingLayer();

        bool IsAllowPointAdding { get; }

        bool IsAllowPointRemoving { get; }

        bool IsAllowPointMoving { get; }


    }

    public enum LayerType
    {
        Point,
        Line,
        Polygon,
        Group,
        Raster,
        MultilayeredFile,
        Wms,
        Wfs,
        Mixed

    }

    #region LayerMode

    public enum LayerMode
    {
        Both,
        Geometry,
        Text,
        /// <summary>
        /// Combine, GeometryText and Default have the same underlying value as Both, and LabelOnly
        /// has the same value as Text. Comparisons therefore cannot tell the aliases apart, and a
        /// switch cannot list both an alias and its target as separate case labels.
        /// </summary>
        Combine = Both,
        GeometryText = Both,
        Default = Both,
        LabelOnly = Text
    }

    #endregion LayerMode
}
