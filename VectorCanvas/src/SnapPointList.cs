/*
 * Keeps a lazily built cache of snappable points and geometries for a vector canvas and answers
 * which point the cursor should snap to. Init creates the single shared instance, and This returns
 * it. The refresh, settings, feature added/changed/removed and selection events all call Reset,
 * which empties both caches. The next read of SnapPoints or SnapGeometryList rebuilds them from
 * the preferred layer, the selection and, optionally, every other enabled layer. GetNearestPoint
 * turns the pixel tolerance into world units and tries the enabled snap modes in a fixed priority
 * order, returning the first hit.
 */
using System;
using System.Collections.Generic;
using VectorData.Geometry;
using VectorData.Tools;
using DataProvider.Features;
using GisRenderer.Layer;
using GisRenderer.Style;
using System.Drawing;


namespace VectorCanvas
{		
	public class SnapPointList
  {
    #region Single pattern
    /// <summary>
    /// Stays null until Init runs, so This returns null before that.
    /// </summary>
    private static SnapPointList m_this;
    public static void Init(VectorCanvas canvas)
    {
      // Each call builds a new instance that subscribes to the canvas events again in its
      // constructor.
      m_this = new SnapPointList(canvas);
      // The wrapper is assigned after construction, so SnappingDrawingData is still null while the
      // constructor runs.
      m_this.SnappingDrawingData = new SnappingDrawingDataWrapper();
    }
    public static SnapPointList This
    {
      get
      {
        return m_this;
      }
    }
    #endregion

    #region Fields
    /// <summary>
    /// Holds one entry per feature with a non-null geometry, added by InitListAddGeometry whether
    /// or not the geometry lies inside the map envelope.
    /// </summary>
    List<AbstractGeometry> m_SnapGeometryList;
    /// <summary>
    /// Cached records of types Point, MiddleOfLine and ObjectsIntersection only; the other snap
    /// types are created per query and never stored here.
    /// </summary>
    List<SnapPointRecord> m_SnapPointList;
    #endregion
    internal SnappingDrawingDataWrapper SnappingDrawingData { get; private set; }
    /// <summary>
    /// Owns a separate VectorLayer and a brush that share one colour for drawing snapping guides.
    /// </summary>
    internal class SnappingDrawingDataWrapper
    {
      #region Constructors
      public SnappingDrawingDataWrapper()
      {
        DrawingLayer = new VectorLayer();
        DrawingLayer.Name = "Snapping line layer";
        // Default is blue at alpha 150 of 255, which makes it semi-transparent, with a 1.0 pen
        // width.
        SetDrawingLineStyle(Color.FromArgb(150, Color.Blue), 1.0F);
      }
      #endregion

      #region Module methods
      /// <summary>
      /// Requires the layer's DefaultStyle to be a PolygonStyle, because each "as" cast yields null
      /// otherwise and the property access then throws. The point marker size stays 6 pixels
      /// whatever lineWidth is passed.
      /// </summary>
      public void SetDrawingLineStyle(Color color, float lineWidth)
      {
        TextDrawingBrush = new SolidBrush(color);
        (DrawingLayer.DefaultStyle as PolygonStyle).ForePenStyle = VectorStyle.EPenStyle.Solid;
        (DrawingLayer.DefaultStyle as PolygonStyle).FillBrushColor = color;
        (DrawingLayer.DefaultStyle as PolygonStyle).ForePenColor = color;
        (DrawingLayer.DefaultStyle as PolygonStyle).ForePenWidth = lineWidth;

        (DrawingLayer.DefaultStyle as PolygonStyle).SimplePointColor = color;
        (DrawingLayer.DefaultStyle as PolygonStyle).SimplePointPxSize = 6;
      }

      #endregion

      #region Module properties
      internal Brush TextDrawingBrush { get; private set; }
      internal VectorLayer DrawingLayer { get; private set; }
      #endregion
    }
    #region Private
    private VectorCanvas Canvas { get; set; }
    /// <summary>
    /// Requires Canvas.Snapping and Canvas.Map to be non-null here, because the constructor
    /// subscribes to their events.
    /// </summary>
    private SnapPointList(VectorCanvas canvas)
    {
      m_SnapPointList = new List<SnapPointRecord>();
      m_SnapGeometryList = new List<AbstractGeometry>();
      Canvas = canvas;
      //Events part of canvas which cause reset point list
      Canvas.MapRefreshed += new EventHandler<EventArgs>(Canvas_MapRefreshed);
      Canvas.Snapping.SnappingSettingsChanged += new EventHandler<EventArgs>(Snapping_SnappingSettingsChanged);
      Canvas.Map.FeatureGeometryAdded += new EventHandler<AbstractLayer.EventFeatureGeometryArgs>(Map_FeatureGeometryAdded);
      Canvas.Map.FeatureGeometryChanged += new EventHandler<AbstractLayer.EventFeatureGeometryArgs>(Map_FeatureGeometryChanged);
      Canvas.Map.FeatureGeometryRemoved += new EventHandler<AbstractLayer.EventFeatureGeometryArgs>(Map_FeatureGeometryRemoved);
      Canvas.FeatureSelect += new EventHandler<FeatureEventArgs>(Canvas_FeatureSelect);
    }

    /// <summary>
    /// Selection changes matter because InitListInner adds the features of Canvas.Selection to the
    /// cache.
    /// </summary>
    void Canvas_FeatureSelect(object sender, FeatureEventArgs e)
    {
      Reset();
    }

    void Map_FeatureGeometryRemoved(object sender, AbstractLayer.EventFeatureGeometryArgs e)
    {
      Reset();
    }

    void Map_FeatureGeometryChanged(object sender, AbstractLayer.EventFeatureGeometryArgs e)
    {
      Reset();
    }

    void Map_FeatureGeometryAdded(object sender, AbstractLayer.EventFeatureGeometryArgs e)
    {
      Reset();
    }

    void Snapping_SnappingSettingsChanged(object sender, EventArgs e)
    {
      Reset();
    }

    void Canvas_MapRefreshed(object sender, EventArgs e)
    {
      Reset();
    }
    #endregion
    /// <summary>
    /// Retruns list of all geometries which might be snapped
    /// </summary>
    public List<AbstractGeometry> SnapGeometryList
    {
      // Reading builds the cache on demand and returns the internal list itself, so a later Reset
      // also empties the list a caller holds.
      get
      {
        InitList();
        return m_SnapGeometryList;
      }
    }

    /// <summary>
    /// Return the current list of all Snapping points including informations about their categories.
    /// </summary>
    protected List<SnapPointRecord> SnapPoints
    {
      // When SnapToPoint is off, InitList leaves this empty, and every mode that reads it finds
      // nothing.
      get
      {
        InitList();
        return m_SnapPointList;
      }
    }

    /// <summary>
    /// When updating or changing some setting - current list of points is deleted.
    /// </summary>
    public void Reset()
    {
      // The lists are cleared in place rather than replaced, which keeps the same list objects
      // that were handed out earlier.
      m_SnapPointList.Clear();
      m_SnapGeometryList.Clear();
      IsInitialized = false;
    }
    /// <summary>
    /// Calculates tolerance in world units. If visual tolerance is 10 pixel it counts aproper absolute distance
    /// </summary>
    /// <returns></returns>
    private double GetAbsoluteTolerance()
    {
      // Converts the pixel tolerance by mapping screen points (0,0) and (0,tolerancePx) into world
      // coordinates and measuring between them. For example, 10 px at 0.5 world units per pixel
      // gives 5 units.
      XCoordinate zeroPoint = Canvas.GetWorldPoint(0, 0, Canvas.Map.SelectedLayer);
      XCoordinate posPoint = Canvas.GetWorldPoint(0, Canvas.Snapping.SnappingTolerancePx, Canvas.Map.SelectedLayer);
      return zeroPoint.Distance(posPoint); ;
    }
    /// <summary>
    /// Returns layer for snapping optimalization
    /// </summary>
    protected ILayer GetPreferredSnappingLayer()
    {
      // Asks the canvas for a layer tied to the selected layer and falls back to the selected
      // layer itself, which can still be null.
      ILayer layer = Canvas.GetPreferredSnappingLayer(Canvas.Map.SelectedLayer);
      if (layer == null)
        layer = Canvas.Map.SelectedLayer;
      return layer;
    }

    #region Public functions for adding and updating
    /// <summary>
    /// Returns nearest point for given tolerance. Nearest ponit is folowing to settings of Canvas.Snapping
    /// For example if Point and Intersection are enabled and the min. distance of point is grather than min distance of intersection
    /// - nearest point is defined as point.
    /// Incases where are two points or more in same distance it returns the first.
    /// </summary>
    public SnapPointRecord GetNearestPoint(XCoordinate coord, ObjectCreationHolder dataObject)
    {
      // The tolerance and the layer are computed once and shared by every mode tried below.
      double absTolerance = GetAbsoluteTolerance();
      ILayer layer = GetPreferredSnappingLayer();
      SnapPointRecord point = null;
      // Order decides the result, not distance. A right-angle point 4 units away beats a control
      // point 0.5 units away when both are within tolerance, because the first non-null result
      // returns at once.
      if (Canvas.Snapping.SnapToRightAngle)
      {
        point = GetNearestRightAnglePoint(coord, absTolerance, layer, dataObject);
        if (point != null)
          return point;
      }
      if (Canvas.Snapping.SnapToControlPoints)
      {
        point = GetNearestControlPoint(coord, absTolerance, layer);
        if (point != null)
          return point;
      }
      if (Canvas.Snapping.SnapToObjectsIntersection)
      {
        point = GetNearestObjectIntersectionPoint(coord, absTolerance, layer);
        if (point != null)
          return point;
      }
      if (Canvas.Snapping.SnapToMiddleOfLine)
      {
        point = GetNearestObjectMiddleOfLinePoint(coord, absTolerance, layer);
        if (point != null)
          return point;
      }
      if (Canvas.Snapping.SnapToHorizontalLines || Canvas.Snapping.SnapToVerticalLines)
      {
        point = GetNearestVerticalHorizontalLine(coord, absTolerance, layer);
        if (point != null)
          return point;
      }
      if (Canvas.Snapping.SnapToObjects)
      {
        point = GetNearestIntersectionPoint(coord, absTolerance, layer, dataObject);
        if (point != null)
          return point;
      }

      return null;
    }
    /// <summary>
    /// Finds line representing right angle - using intersection of snapped object line and perpendicular line.
    /// It draws perpendidular line and searchs nearest intersection which is than returned as a point.
    /// This point is projected to perpendicular line.
    /// </summary>
    protected SnapPointRecord GetNearestRightAnglePoint(XCoordinate coord, double absoluteTolerance, ILayer preferredLayer, ObjectCreationHolder dataObject)
    {
      // The reference vertex is the second-to-last vertex of the line, spline or polygon ring
      // being drawn. With fewer than two vertices, or in another adding mode, no right-angle snap
      // is tried.
      XCoordinate parentPoint = null;
      if (Canvas.ModeAddingEx == VectorCanvas.ModeAdding.Line)
      {
        if (dataObject.Line != null && dataObject.Line.Vertices.Count >= 2)
          parentPoint = dataObject.Line.Vertices[dataObject.Line.Vertices.Count - 2];
      }
      else if (Canvas.ModeAddingEx == VectorCanvas.ModeAdding.Spline)
      {
        if (dataObject.Spline != null && dataObject.Spline.Vertices.Count >= 2)
          parentPoint = dataObject.Spline.Vertices[dataObject.Spline.Vertices.Count - 2];
      }
      else if (Canvas.ModeAddingEx == VectorCanvas.ModeAdding.Polygon)
      {
        if (dataObject.Polygon != null && dataObject.Polygon.ExteriorRing.Vertices.Count >= 2)
          parentPoint = dataObject.Polygon.ExteriorRing.Vertices[dataObject.Polygon.ExteriorRing.Vertices.Count - 2];
      }
      if (parentPoint == null)
        return null;
      List<XCoordinate> pointList = new List<XCoordinate>();
      foreach (AbstractGeometry geom in SnapGeometryList)
      {
        XLineString lineGeom = null;
        // Geometry groups and anything that is neither a region nor a line, such as points,
        // contribute no segments.
        if (geom is XGeometryGroup)
        {
          continue;
        }
        else if (geom is AbstractRegionGeometry)
        {
          // Regions use their closed exterior ring, so the edge from the last vertex back to the
          // first is also tested.
          lineGeom = (geom as AbstractRegionGeometry).ToLineStringPolygon().ExteriorRing.ToClosedLineString();
        }
        else if ((geom is AbstractLineGeometry))
        {
          lineGeom = (geom as AbstractLineGeometry).ToLineString();
        }
        else
        {
          continue;
        }
        for (int i = 1; i < lineGeom.Vertices.Count; i++)
        {
          XCoordinate c1 = lineGeom.Vertices[i - 1];
          XCoordinate c2 = lineGeom.Vertices[i];
          XCoordinate projPoint = null;
          bool isOnSegment = false;
          // Keeps the point DistanceToSegment reports for the reference vertex only when that call
          // also flags it as lying on the segment c1–c2.
          PointVectorDistance.DistanceToSegment(c1, c2, parentPoint, ref projPoint, ref isOnSegment);
          if (projPoint != null && isOnSegment)
            pointList.Add(projPoint);
        }
      }
      if (pointList.Count == 0)
        return null;
      // Picks the candidate nearest the cursor using a strict comparison, so on ties the first one
      // found wins.
      double minDistance = Double.MaxValue;
      XCoordinate nearestPoint = null;
      foreach (XCoordinate point in pointList)
      {
        double distance = point.Distance(coord);
        if (distance < minDistance)
        {
          minDistance = distance;
          nearestPoint = point;
        }
      }
      // The returned record has no layer or feature, only the chosen coordinate.
      if (minDistance < absoluteTolerance)
        return new SnapPointRecord(SnapPointRecord.ESnapType.RightAngle, null, null, nearestPoint);
      return null;
    }
    /// <summary>
    /// Intersection line is made out of last vertex of line dataObject with line which is parallel with x-axis 
    /// </summary>
    protected SnapPointRecord GetNearestIntersectionPoint(XCoordinate coord, double absoluteTolerance, ILayer preferredLayer, ObjectCreationHolder dataObject)
    {
      // Without a reference vertex, the line runs through the cursor and a point one unit to its
      // left, which makes it horizontal.
      XCoordinate parentPoint = new XCoordinate(coord.X - 1, coord.Y);
      XCoordinate childPoint = coord;
      if (Canvas.ModeAddingEx == VectorCanvas.ModeAdding.Line)
      {
        if (dataObject.Line != null && dataObject.Line.Vertices.Count >= 2)
          parentPoint = dataObject.Line.Vertices[dataObject.Line.Vertices.Count - 2];
      }
      else if (Canvas.ModeAddingEx == VectorCanvas.ModeAdding.Spline)
      {
        if (dataObject.Spline != null && dataObject.Spline.Vertices.Count >= 2)
          parentPoint = dataObject.Spline.Vertices[dataObject.Spline.Vertices.Count - 2];
      }
      else if (Canvas.ModeAddingEx == VectorCanvas.ModeAdding.Polygon)
      {
        if (dataObject.Polygon != null && dataObject.Polygon.ExteriorRing.Vertices.Count >= 2)
          parentPoint = dataObject.Polygon.ExteriorRing.Vertices[dataObject.Polygon.ExteriorRing.Vertices.Count - 2];
      }
      // Writes the line as y = tg·x + k and substitutes it into the circle of radius tolerance
      // around the cursor, giving A·x² + B·x + C = 0. Example: cursor (5,5), tolerance 2,
      // reference (4,5) gives tg 0, k 5, A 1, B −10, C 21, D 16, x1 7, x2 3.
      double tg = (childPoint.Y - parentPoint.Y) / (childPoint.X - parentPoint.X);
      double k = parentPoint.Y - tg * parentPoint.X;
      double A = 1 + Math.Pow(tg, 2);
      double B = 2 * tg * k - 2 * childPoint.X - 2 * childPoint.Y * tg;
      double C = Math.Pow(childPoint.X, 2) - 2 * childPoint.Y * k + Math.Pow(k, 2) + Math.Pow(childPoint.Y, 2) - Math.Pow(absoluteTolerance, 2);
      double D = Math.Pow(B, 2) - 4 * C * A;
      double x1 = (-B + Math.Sqrt(D)) / (2 * A);
      double x2 = (-B - Math.Sqrt(D)) / (2 * A);
      XCoordinate c1 = new XCoordinate(x1, tg * x1 + k);
      XCoordinate c2 = new XCoordinate(x2, tg * x2 + k);
      double c1Distance = parentPoint.Distance(c1);
      double c2Distance = parentPoint.Distance(c2);
      // Takes the circle crossing farther from the reference vertex. In the example, (7,5) is 3
      // from (4,5) and (3,5) is 1, so childPoint becomes (7,5), extending the line past the cursor
      // by the tolerance.
      if (c1Distance > c2Distance)
      {
        childPoint = c1;
      }
      else
      {
        childPoint = c2;
      }
      List<XCoordinate> intersections = new List<XCoordinate>();
      foreach (AbstractGeometry geom in SnapGeometryList)
      {
        IList<XCoordinate> list;
        // Every cached geometry is tested against the line from the reference vertex to the
        // extended point.
        list = geom.LineIntersection(parentPoint, childPoint);
        if (list != null && list.Count > 0)
          intersections.AddRange(list);
      }
      if (intersections.Count == 0)
        return null;
      double minDistance = Double.MaxValue;
      XCoordinate nearestPoint = null;
      foreach (XCoordinate point in intersections)
      {
        double distance = point.Distance(coord);
        if (distance < minDistance)
        {
          minDistance = distance;
          nearestPoint = point;
        }
      }
      // Uses strict less-than, unlike the control-point and line modes, which accept a distance
      // equal to the tolerance.
      if (minDistance < absoluteTolerance)
        return new SnapPointRecord(SnapPointRecord.ESnapType.Intersection, null, null, nearestPoint);
      return null;
    }
    
    /// <summary>
    /// Aligns the cursor with cached Point records. |Δx| measures closeness to a vertical line
    /// through the point, and |Δy| to a horizontal one. Each axis counts only when its setting is
    /// on, and the preferred layer is searched before the rest.
    /// </summary>
    protected SnapPointRecord GetNearestVerticalHorizontalLine(XCoordinate coord, double absoluteTolerance, ILayer preferredLayer)
    {
     SnapPointRecord horLine = null;
     SnapPointRecord verLine = null;
     double minHDistance = Double.MaxValue;
     double minVDistance = Double.MaxValue;
      // With no preferred layer, this pass is skipped and the second pass covers every record,
      // since all cached records carry a non-null layer.
      if (preferredLayer != null)
      {
        foreach (SnapPointRecord pointRecord in SnapPoints)
        {
          if (pointRecord.SnapType == SnapPointRecord.ESnapType.Point && pointRecord.ParentLayer == preferredLayer)
          {
            double vDistance = Math.Abs(pointRecord.Coordinate.X - coord.X);
            if (vDistance < minVDistance && Canvas.Snapping.SnapToVerticalLines)
            {
              verLine = pointRecord;
              minVDistance = vDistance;
            }
            double hDistance = Math.Abs(pointRecord.Coordinate.Y - coord.Y);
            if (hDistance < minHDistance && Canvas.Snapping.SnapToHorizontalLines)
            {
              horLine = pointRecord;
              minHDistance = hDistance;
            }
          }
        }
        // && binds tighter than ||, so this asks whether either axis found a candidate within
        // tolerance.
        if (horLine != null && minHDistance <= absoluteTolerance || verLine != null && minVDistance <= absoluteTolerance)
        {
          // Example: cursor (10,10), tolerance 1, A at (10.5,40) and B at (30,9.8). A is 0.5 off
          // vertically and B is 0.2 off horizontally, so a BothLine record holds B as the
          // horizontal line and A as the vertical one, and has no coordinate of its own.
          if (horLine != null && minHDistance <= absoluteTolerance && verLine != null && minVDistance <= absoluteTolerance)
            return new SnapPointRecord(SnapPointRecord.ESnapType.BothLine, horLine.CloneWithType(SnapPointRecord.ESnapType.HorizontalLine),
              verLine.CloneWithType(SnapPointRecord.ESnapType.VerticalLine));
          if (horLine != null && minHDistance <= absoluteTolerance)
            return horLine.CloneWithType(SnapPointRecord.ESnapType.HorizontalLine);
          // Reached only when the vertical candidate qualified, so verLine is non-null here.
          return verLine.CloneWithType(SnapPointRecord.ESnapType.VerticalLine);
        }
      }

      // The minima and candidates carry over from the preferred pass. A record from another layer
      // replaces them only if it is strictly closer.
      foreach (SnapPointRecord pointRecord in SnapPoints)
      {
        if (pointRecord.SnapType == SnapPointRecord.ESnapType.Point && pointRecord.ParentLayer != preferredLayer)
        {
          double vDistance = Math.Abs(pointRecord.Coordinate.X - coord.X);
          if (vDistance < minVDistance && Canvas.Snapping.SnapToVerticalLines)
          {
            verLine = pointRecord;
            minVDistance = vDistance;
          }
          double hDistance = Math.Abs(pointRecord.Coordinate.Y - coord.Y);
          if (hDistance < minHDistance && Canvas.Snapping.SnapToHorizontalLines)
          {
            horLine = pointRecord;
            minHDistance = hDistance;
          }
        }
      }
      if (horLine != null && minHDistance <= absoluteTolerance || verLine != null && minVDistance <= absoluteTolerance)
      {
        if (horLine != null && minHDistance <= absoluteTolerance && verLine != null && minVDistance <= absoluteTolerance)
          return new SnapPointRecord(SnapPointRecord.ESnapType.BothLine, horLine.CloneWithType(SnapPointRecord.ESnapType.HorizontalLine), 
            verLine.CloneWithType(SnapPointRecord.ESnapType.VerticalLine));
        if (horLine != null && minHDistance <= absoluteTolerance)
          return horLine.CloneWithType(SnapPointRecord.ESnapType.HorizontalLine);
        return verLine.CloneWithType(SnapPointRecord.ESnapType.VerticalLine);
      }
      return null;
    }

    /// <summary>
    /// Snaps to cached feature control points.
    /// </summary>
    protected SnapPointRecord GetNearestControlPoint(XCoordinate coord, double absoluteTolerance, ILayer preferredLayer)
    {
      return GetNearestPointOfType(coord, absoluteTolerance, preferredLayer, SnapPointRecord.ESnapType.Point);
    }
    /// <summary>
    /// Snaps to cached crossings between features of the same layer.
    /// </summary>
    protected SnapPointRecord GetNearestObjectIntersectionPoint(XCoordinate coord, double absoluteTolerance, ILayer preferredLayer)
    {
      return GetNearestPointOfType(coord, absoluteTolerance, preferredLayer, SnapPointRecord.ESnapType.ObjectsIntersection);
    }
    /// <summary>
    /// If exists any point of 'acceptedType' returns the nearest one in preffered layer - otherwise in layers near
    /// </summary>
    protected SnapPointRecord GetNearestPointOfType(XCoordinate coord, double absoluteTolerance, ILayer preferredLayer, SnapPointRecord.ESnapType acceptedType)
    {
      SnapPointRecord nearestPoint = null;
      double nearestDistance = Double.MaxValue;
      if (preferredLayer != null)
      {
        foreach (SnapPointRecord pointRecord in SnapPoints)
        {
          if (pointRecord.SnapType == acceptedType && pointRecord.ParentLayer == preferredLayer)
          {
            double distance = coord.Distance(pointRecord.Coordinate);
            if (distance < nearestDistance)
            {
              nearestPoint = pointRecord;
              nearestDistance = distance;
            }
          }
        }
        // Returning here means a qualifying preferred-layer point wins even over a closer point in
        // another layer.
        if (nearestPoint != null && nearestDistance <= absoluteTolerance)
          return nearestPoint;
      }
      foreach (SnapPointRecord pointRecord in SnapPoints)
      {
        if (pointRecord.SnapType == acceptedType && pointRecord.ParentLayer != preferredLayer)
        {
          double distance = coord.Distance(pointRecord.Coordinate);
          if (distance < nearestDistance)
          {
            nearestPoint = pointRecord;
            nearestDistance = distance;
          }
        }
      }
      if (nearestPoint != null && nearestDistance <= absoluteTolerance)
        return nearestPoint;
      return null;
    }

    /// <summary>
    /// Snaps to cached segment midpoints.
    /// </summary>
    protected SnapPointRecord GetNearestObjectMiddleOfLinePoint(XCoordinate coord, double absoluteTolerance, ILayer preferredLayer)
    {
      return GetNearestPointOfType(coord, absoluteTolerance, preferredLayer, SnapPointRecord.ESnapType.MiddleOfLine);
    }   
    #endregion. 
    /// <summary>
    /// Inits list of all points which are snappable. Optimalization is callendared on two levels - First layer where we are drawing.
    /// if there is any point is obtained - we take it otherwise we search allover the layers.
    /// </summary>
    protected void InitList()
    {
      // Makes the build happen once per Reset.
      if (IsInitialized)
        return;
      // With point snapping off, the lists stay empty but are still marked initialized, until a
      // settings change resets them.
      if (Canvas.Snapping.SnapToPoint)
        InitListInner();
      IsInitialized = true;
    }
    /// <summary>
    /// Inits list for all layers - including drawing layer (in case it has been visualize => we want to be able to add point so it snapp to object).
    /// </summary>
    protected void InitListInner()
    {
      // Build order is the preferred layer, then the selection, then the other layers. Only
      // control points are filtered by the map envelope; midpoints and crossings are not.
      ILayer layerToDraw = GetPreferredSnappingLayer();
      //list drawn point always - we need to store pinted point in case we want to add feature
      XBox bbox = Canvas.Map.Spatial.Envelope;
      if (layerToDraw != null && layerToDraw.DataProvider != null)
        InitListForLayer(bbox, layerToDraw, layerToDraw.GetFeatures(bbox));
      // Selection features are fetched without the envelope and are attributed to the selection's
      // own layer.
      if (Canvas.Selection.DataProvider != null)
        InitListForLayer(bbox, Canvas.Selection.Layer, Canvas.Selection.DataProvider.GetFeatures());
      if (Canvas.Snapping.SnapToPointMode == VectorCanvas.SnappingData.SnapMode.AllLayers)
      {
        foreach (ILayer layer in Canvas.Map.GetAllLayers())
        {
          // The selected layer is skipped, so its features enter only when it is the preferred
          // layer or through the selection.
          if (layer != Canvas.Map.SelectedLayer && layer.DataProvider != null && layer != layerToDraw && layer.IsRealEnabled())
            InitListForLayer(bbox, layer, layer.GetFeatures(bbox));
        }
      }
    }
    /// <summary>
    /// Adds control points, geometries and optional midpoints for each feature, then pairwise
    /// crossings within this one list. Features from different calls, and so different layers, are
    /// never tested against each other.
    /// </summary>
    private void InitListForLayer(XBox bbox, ILayer layer, IList<IFeatureDataRow> list)
    {
      if (layer == null || list == null)
        return;
      if (list != null)
      {
        foreach (IFeatureDataRow dataRow in list)
        {
          InitListAddGeometry(bbox, layer, dataRow);

          #region Middle of line

          if (Canvas.Snapping.SnapToMiddleOfLine)
          {
            XLineString geomLine = null;
            // Only XLineString and XPolygon yield midpoints; other geometry types are passed over.
            if (dataRow.Geometry is XLineString)
              geomLine = dataRow.Geometry as XLineString;
            else if (dataRow.Geometry is XPolygon)
              geomLine = (dataRow.Geometry as XPolygon).ExteriorRing.ToClosedLineString();
            if (geomLine != null)
            {
              // Visits each pair of consecutive vertices; a polygon's closed ring adds its closing
              // edge as well.
              for (int i = 0; i < geomLine.Vertices.Count - 1; i++)
              {
                XCoordinate c1 = geomLine.Vertices[i];
                XCoordinate c2 = geomLine.Vertices[i + 1];
                // Example: (0,0) to (4,2) gives (2,1). A midpoint equal to an endpoint, as on a
                // zero-length segment, is not added.
                XCoordinate midPoint = new XCoordinate(c1.X + (c2.X - c1.X) / 2, c1.Y + (c2.Y - c1.Y) / 2);
                if (!midPoint.EqualsXY(c1) && !midPoint.EqualsXY(c2))
                  m_SnapPointList.Add(new SnapPointRecord(SnapPointRecord.ESnapType.MiddleOfLine, layer, dataRow, midPoint));
              }
            }
          }
          #endregion
        }
        #region Line intersections
        if (Canvas.Snapping.SnapToObjectsIntersection)
        {
          for (int i = 0; i < list.Count; i++)
          {
            AbstractGeometry geom1 = list[i].Geometry;
            if (geom1 == null)
              continue;
            // Starting j at i+1 tests each unordered pair once, giving n·(n−1)/2 tests for n
            // features.
            for (int j = i + 1; j < list.Count; j++)
            {
              AbstractGeometry geom2 = list[j].Geometry;
              if (geom2 == null)
                continue;
              IList<XCoordinate> intersections = geom1.IntersectionList(geom2);
              if (intersections != null && intersections.Count > 0)
              {
                foreach (XCoordinate intersectionPoint in intersections)
                {
                  // Each crossing is credited to the first feature of the pair, list[i].
                  m_SnapPointList.Add(new SnapPointRecord(SnapPointRecord.ESnapType.ObjectsIntersection, layer, list[i], intersectionPoint));
                }
              }
            }
          }
        }
        #endregion
      }
    }
    /// <summary>
    /// Add gemetry and all points which are snap-able (like vertices, pivots etc.) 
    /// </summary>
    private void InitListAddGeometry(XBox bbox, ILayer layer, IFeatureDataRow feature)
    {
      // A feature without geometry adds neither points nor an entry in the geometry list.
      if (feature.Geometry == null)
        return;
      IEnumerable<XCoordinate> list = feature.Geometry.GetListOfVisualControlPoints();
      if (list != null)
      {
        foreach (XCoordinate coord in list)
        {
          // Control points outside the envelope are dropped, but the whole geometry is still added
          // below.
          if (bbox.IsPointWithin(coord))
            m_SnapPointList.Add(new SnapPointRecord(SnapPointRecord.ESnapType.Point, layer, feature, new XCoordinate(coord)));
        }
      }
      m_SnapGeometryList.Add(feature.Geometry);
    }
    /// <summary>
    /// True if there are no points in list
    /// </summary>
    public bool IsEmpty
    {
      get
      {
        // Reading this triggers the build and counts only cached points, not geometries.
        return SnapPoints.Count == 0;
      }
    }
    /// <summary>
    /// True if snap point list has been initialized
    /// </summary>
    public bool IsInitialized { get; private set; }
    #region Class SnapPointRecord
    /// <summary>
    /// Takes one of two shapes: a single point with layer, feature and coordinate, or a BothLine
    /// composite that holds two sub-records in ExtObj1 and ExtObj2.
    /// </summary>
    public class SnapPointRecord
    {
      public enum ESnapType { Point, RightAngle, HorizontalLine, VerticalLine, BothLine, Intersection, ObjectsIntersection, MiddleOfLine }

      /// <summary>
      /// The composite form leaves ParentLayer, ParentFeature and Coordinate null, so readers of
      /// BothLine must use ExtObj1 (horizontal) and ExtObj2 (vertical).
      /// </summary>
      public SnapPointRecord(ESnapType snapType, SnapPointRecord obj1, SnapPointRecord obj2)
      {
        SnapType = snapType;
        ExtObj1 = obj1;
        ExtObj2 = obj2;
      }

      public SnapPointRecord(ESnapType snapType, ILayer parentLayer, IFeatureDataRow parentFeature, XCoordinate coord)
      {
        SnapType = snapType;
        ParentLayer = parentLayer;
        ParentFeature = parentFeature;
        Coordinate = coord;
      }
      public ILayer ParentLayer { get; set; }
      public ESnapType SnapType { get; set; }
      public XCoordinate Coordinate { get; set; }
      public IFeatureDataRow ParentFeature { get; set; }


      /// <summary>
      /// Returns a new record that reuses the same Coordinate reference, so the cached record's own
      /// type stays unchanged.
      /// </summary>
      public SnapPointRecord CloneWithType(ESnapType newType)
      {
        return new SnapPointRecord(newType, ParentLayer, ParentFeature, Coordinate);
      }


      public SnapPointRecord  ExtObj1 { get; set; }
      public SnapPointRecord ExtObj2 { get; set; }
    }
    #endregion
  }
}
