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
    /// <summary>
    /// A map layer. It covers drawing, selection, attribute columns, editing of features, and the
    /// transformation between the layer's coordinate system and the map's.
    /// </summary>
    public interface ILayer
    {

        bool SelectionLayer { get; set; }
        
        #region Method with Transformation

        /// <summary>
        /// The inverse flag selects the direction of the transformation. The paired transformation
        /// properties hold each direction.
        /// </summary>
        AbstractGeometry Transform(AbstractGeometry geometry, bool inverse);
        XBox Transform(XBox box, bool inverse);
        T Transform2<T>(T geometry, bool inverse) where T : AbstractGeometry;
        /// <summary>
        /// Builds the transformation properties from CoordinateSystem and the Map it belongs to.
        /// </summary>
        void InitCoordinateTransformation();

        #endregion 
       
        #region

        ICoordinateTransformation CoordinateTransformation { get; set; }
        ICoordinateTransformation InverseCoordinateTransformation { get; set; }
        ICoordinateSystem CoordinateSystem { get; set; }
        Map Map { get; set; }

        #endregion
        
        #region Drawing

        /// <summary>
        /// Renders the features within worldBox. Selection is drawn only when withSelection is set,
        /// and forceAllData asks for every feature to be drawn regardless of display limits.
        /// </summary>
        void Draw(Graphics g, XBox worldBox, Map map, bool withSelection, bool forceAllData, IDataProvider selectedGeometriesProvider);
        
        bool IsColorColumn(string columnName);

        ILayer GetFileLayer();
        int Flags { get; set; }
        double Scale { get; set; }
        bool Is3D { get; set; }
        bool BackgroundLayer { get; set; }
        bool Enabled { get; set; }
        /// <summary>
        /// Whether the layer is actually shown, which can differ from the Enabled flag.
        /// </summary>
        bool IsRealEnabled();
        bool Editable { get; set; }
        bool Dirty { get; set; }

        bool DrawDetails { get; set; }

        #endregion

        #region hot links

        IList<string> HotLinkColumns { get; }
        bool HotLinkRelativePath { get; set; }
        void ClearHotlinks();
        bool IsHotLinkColumn(string column);
        void AddHotLinkColumn(string column);
        #endregion hot links

        #region Theme
        ITheme Theme { get; set; }
        #endregion

        IConnector Connector { get; set; }
        string Name { get; set; }
       
        int FileFormat { get; set; }
        IDataProvider DataProvider { get; set; }
        IDataProviderEditable EditableDataProvider { get; }

        IList<IFeatureDataRow> SelectedGeometries { get; }
        bool IsFeatureSelected(IFeatureDataRow feature);

        XBox Envelope();
        /// <summary>
        /// An envelope that is set explicitly, as opposed to the one computed by Envelope().
        /// </summary>
        XBox FixedEnvelope { get; set; }
        double OffsetX { get; set; }
        double OffsetY { get; set; }

        IList<IStyle> Styles { get; set; }
        
        IList<IStyle> SelectionStyles { get; set; }
        
        IStyle DefaultStyle { get; }
        
        IStyle DefaultSelectionStyle { get; }
        
        /// <summary>
        /// Returns the style to use for the given geometry type.
        /// </summary>
        IStyle GetStyleForObject(AbstractGeometry.EGeometryType type);

        bool IsDbLayer { get; }

        bool IsNoteLayer { get; set; }

        bool IsSimpleLineLayer { get; }

        LayerType LayerType { get; set; }
        LayerMode LayerMode { get; set; }

        string Path { get; set; }
        ILayer Parent { get; set; }

        ColumnValues GetColumnValues(string column);
        ColumnValues AddColumnValues(string column, ColumnValues values);
        string GetColumnAlias(string column);

        bool IsColumnVisible(string column);
        IDictionary<string, ColumnValues> ColumnValues { get; }


        /// <summary>
        /// Lists nested layers, for group and multi-layer layer types.
        /// </summary>
        IList<ILayer> GetAllSubLayers();
        IList<ILayer> GetAllEnabledSubLayers();
        
        void CopySettingsTo(ILayer layer);

        IList<IFeatureDataRow> GetFeatures(XBox box);
        IFeatureDataRow GetFeature(long id);
        int UpdateFeature(IFeatureDataRow feature);
        void RemoveFeature(IFeatureDataRow feature);
        /// <summary>
        /// Both overloads return the created row. The row's Id may differ from any id used earlier
        /// for the same feature.
        /// </summary>
        IFeatureDataRow AddFeature(object[] data, AbstractGeometry geometry, object tag);
        IFeatureDataRow AddFeature(IDictionary<FeatureDataColumn, object> data, AbstractGeometry geometry, object tag);
        IFeatureDataTable GetFullFeatureDataTable();
        /// <summary>
        /// When withPseudo is set, the result also includes computed pseudo columns.
        /// </summary>
        IList<IFeatureDataColumn> GetColumnsList(bool withPseudo);
        IFeatureDataColumn GetColumn(string columnName, bool withPseudo);

        Color TransparentBackgroundColor { get; set; }
        float Opacity { get; set; }

        bool ShowAttrDialogAfterAdd { get; set; }

        Color LabelColor { get; set; }
        FontStyle LabelFontStyle { get; set; }

        IList<PseudoColumn> PseudoColumns { get; }
        PseudoColumn GetPseudoColumn(string columnName);
        object EvaluateColumnValue(IFeatureDataRow feature, string columnName);
        void ResetEvaluators();

        float GetColumnValueFloat(IFeatureDataRow feature, string columnName, float defValue);
        int GetColumnValueInt(IFeatureDataRow feature, string columnName, int defValue);
        long GetColumnValueLong(IFeatureDataRow feature, string columnName, long defValue);
        string GetColumnValueString(IFeatureDataRow feature, string columnName, string defValue);
        string GetColumnValueString(IFeatureDataRow feature, string columnName);
        object GetColumnValue(IFeatureDataRow feature, string columnName);
        /// <summary>
        /// The depth argument tracks how deeply expressions are nested when one references another.
        /// </summary>
        object EvaluateExpression(string columnName, string expression, IFeatureDataRow feature, int depth);

        bool IsImportantColumn(string columnName);

        /// <summary>
        /// LayerCreator and LayerCreatorParams record how the layer was created.
        /// </summary>
        ILayerCreator LayerCreator { get; set; }

        string LayerCreatorParams { get; set; }

        ILayer GetPreferredSnappingLayer();

        bool IsAllowPointAdding { get; }

        bool IsAllowPointRemoving { get; }

        bool IsAllowPointMoving { get; }

        bool AfterEditingRefreshAll { get; }

        /// <summary>
        /// The range of on-screen sizes, in pixels, within which features are shown.
        /// </summary>
        double ShowLimitPxSizeMin { get; set; }
        double ShowLimitPxSizeMax { get; set; }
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
        Text
    }

    #endregion LayerMode
}
