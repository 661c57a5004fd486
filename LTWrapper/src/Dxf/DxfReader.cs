/*
 * Loads a DXF file and turns its hatches, polylines, lines, texts, arcs, circles and ellipses into
 * wrapped geometries with pens and brushes, grouped into layers by name. ReadFromDxf first indexes
 * the polylines by index and by handle. Hatches then claim their boundary polylines from those
 * tables, and only the polylines still left in the index table are drawn afterwards as outlines or
 * line strings. Curves are flattened into point lists: bulged polyline segments by
 * CreateLinePoints with its own CirclePoints, and arcs, circles and ellipses by the shared circle
 * and ellipse helpers. Pen colour, width and dash style come from CreatePen, GetColor and
 * SetDashStyle. GetLayer creates layers on first use, so layer order follows the first entity seen
 * on each.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VectorData.Wrappers;
using DataLoader;
using DataLoader.Entities;
using DataLoader.Tables;
using DataLoader.Tools;

using Brush = System.Drawing.Brush;
using Color = System.Drawing.Color;
using Pen = System.Drawing.Pen;
using Drawing2D = System.Drawing.Drawing2D;

using VectorData.Geometry;
using VectorData.Tools;
using VeldaZa.Tools;

using Layer = DataLoader.Tables.Layer;

namespace LTWrapper.Dxf
{
    /// <summary>
    /// Holds no state; every member is static and ReadFromDxf is the only one exposed beyond the
    /// class.
    /// </summary>
    class DxfReader
    {
        #region In case of table by index

        /// <summary>
        /// Returns the polyline stored under the index, or null when the index is absent, so
        /// callers can fall back to a handle lookup.
        /// </summary>
        static Polyline GetPolyline(IDictionary<int, Polyline> polylinesTable, int index)
        {
            if (polylinesTable.Keys.Contains(index))
                return polylinesTable[index];
            return null;
        }

        /// <summary>
        /// Takes the polyline out of the table only when it is closed. An open polyline is still
        /// returned but stays in the table, so ReadFromDxf also draws it later as a line string.
        /// </summary>
        static Polyline RemovePolyline(IDictionary<int, Polyline> polylinesTable, int index)
        {
            var polyline = GetPolyline(polylinesTable, index);

            if (polyline != null && polyline.IsClosed)
                polylinesTable.Remove(index);

            return polyline;
        }
        #endregion

        #region In case of table by handle
        /// <summary>
        /// Returns null when the handle is unknown. Entries are never removed from this table, so a
        /// handle is still found after an earlier hatch has claimed its polyline.
        /// </summary>
        static Polyline GetPolyline(IDictionary<string, Polyline> polylinesTable, string handle)
        {
            if (polylinesTable.Keys.Contains(handle))
                return polylinesTable[handle];
            return null;
        }

        /// <summary>
        /// Translates the handle to the polyline's index and removes by index. This keeps the index
        /// table, the one ReadFromDxf draws from, in step with handle-based lookups. An unknown
        /// handle returns null and changes nothing.
        /// </summary>
        static Polyline RemovePolyline(IDictionary<string, int> tableHandleToIndex,
            IDictionary<int, Polyline> polylinesTable, string handle)
        {
            if (tableHandleToIndex.Keys.Contains(handle))
            {
                int index = tableHandleToIndex[handle];
                return RemovePolyline(polylinesTable, index);
            }

            return null;
        }
        #endregion

        #region Create points from a polyline from dxf
        /// <summary>
        /// Flattens a DXF polyline into coordinates. Straight vertices are copied, and each bulged
        /// vertex is followed by 20 points on the arc to the next vertex, wrapping to the first
        /// vertex for the closing segment of a closed polyline. The last vertex of an open polyline
        /// never starts an arc. Closed results are forced to end on their first point, and
        /// consecutive repeats are dropped.
        /// </summary>
        static IList<XCoordinate> CreateLinePoints(Polyline line)
        {
            List<XCoordinate> cList = new List<XCoordinate>();


            for (int i = 0; i < line.Vertexes.Count; i++)
            {
                var v = line.Vertexes[i];

                // A closed polyline that repeats its first vertex at the end has no closing arc.
                if (v.Bulge != 0 && (i < line.Vertexes.Count - 1 || (line.IsClosed && i > 0
                    && (v.Location.X != line.Vertexes[0].Location.X || v.Location.Y != line.Vertexes[0].Location.Y))))
                {
                    XCoordinate v1 = new XCoordinate(v.Location.X, v.Location.Y);
                    var v2 = line.Vertexes[(i + 1) % line.Vertexes.Count];
                    XCoordinate v2_ = new XCoordinate(v2.Location.X, v2.Location.Y);


                    // The bulge is the tangent of a quarter of the included angle, so the arc
                    // spans 4·atan(|bulge|); a bulge of 1 gives π, a half circle.
                    double arcAngle = 4 * Math.Atan(Math.Abs(v.Bulge));
                    double middleArc = MathTools.Radians2Degrees(arcAngle);
                    var dist = v2_.Distance(v1);
                    // The sagitta is the arc height over the chord midpoint, and the radius
                    // follows from chord and sagitta. A chord of 2 with bulge 1 gives height 1 and
                    // R = (1 + 1) / 2 = 1.
                    double height = (dist / 2) * Math.Abs(v.Bulge);
                    double R = (Math.Pow(dist / 2, 2) + Math.Pow(height, 2)) / (2 * height);
                    XCoordinate center1 = null;
                    XCoordinate center2 = null;

                    // Two circles of radius R around both ends meet at the two possible arc
                    // centres; the correct one is chosen below.
                    // A zero-length bulged segment has no arc centre; the vertex is kept as is.
                    if (!CircleIntersection.CircleCircleIntersection(v1, R, v2_, R, ref center1, ref center2))
                    {
                        cList.Add(v1);
                        continue;
                    }

                    // The sign of the bulge sets the turning direction. It is passed inverted to
                    // CirclePoints, whose angles run clockwise because it negates the sine.
                    bool cw = v.Bulge > 0;

                    // p1 lies R to the left of the centre, at 180 degrees. The chord p1–v1 gives
                    // the central angle between that direction and v1 as 2·asin(chord / 2R). The
                    // angle is mirrored to 360 − angle when the centre is above v1, so that angle
                    // + 180 in CirclePoints lands back on v1.
                    XCoordinate p1 = new XCoordinate(center1.X - R, center1.Y);

                    var dis = p1.Distance(v1);
                    var stA = MathTools.Radians2Degrees(2 * Math.Asin(dis / (2 * R)));

                    if (center1.Y > v1.Y)
                        stA = 360 - stA;

                    // Rounding can push the chord ratio slightly past 1, where Asin returns NaN.
                    // In that case only the start vertex is kept and the segment is drawn
                    // straight.
                    if (!double.IsNaN(stA))
                    {
                        var circlePts = CirclePoints(center1, R, stA + 180, middleArc, 20, cw == true ? false : true);
                        XLineRing line1 = new XLineRing();
                        line1.Vertices.Add(v1);
                        line1.Vertices.AddRange(circlePts);

                        // The first centre is accepted only if the arc turns the way the bulge
                        // says and ends within 1% of the chord length from the next vertex.
                        // Otherwise the second centre is used without being checked again.
                        if (line1.IsCCW() == cw && circlePts[circlePts.Count - 1].EqualsWithTolerance(v2_, dist / 100))
                        {
                            cList.Add(v1);
                            cList.AddRange(circlePts);
                        }
                        else
                        {
                            p1 = new XCoordinate(center2.X - R, center2.Y);

                            dis = p1.Distance(v1);
                            stA = MathTools.Radians2Degrees(2 * Math.Asin(dis / (2 * R)));

                            if (center2.Y > v1.Y)
                                stA = 360 - stA;

                            circlePts = CirclePoints(center2, R, stA + 180, middleArc, 20, cw == true ? false : true);

                            cList.Add(v1);
                            cList.AddRange(circlePts);
                        }
                    }
                    else
                        cList.Add(v1);
                }
                else
                {
                    XCoordinate point = new XCoordinate(v.Location.X, v.Location.Y);
                    cList.Add(point);
                }
            }
            // The ring is closed here when neither a repeated last vertex nor a closing arc has
            // already brought the list back to its start.
            if (line.IsClosed && cList.Count > 0 && !cList[0].Equals(cList[cList.Count - 1]))
            {
                cList.Add(new XCoordinate(cList[0]));
            }

            // remove all consecutive points (which causes backtracking)
            List<XCoordinate> nDupPts = new List<XCoordinate>();
            // Each point is compared with the one before it through Equals, so only consecutive
            // repeats are dropped and a repeat elsewhere in the list stays.
            XCoordinate last = null;
            for (int i = 0; i < cList.Count; i++)
            {
                var pt = cList[i];

                if (!pt.Equals(last))
                {
                    nDupPts.Add(pt);
                }

                last = pt;
            }

            return nDupPts;
        }
        #endregion

        /// <summary>
        /// Converts in a fixed order: hatches, remaining polylines, lines, texts, arcs, circles,
        /// ellipses, so within each layer the objects appear in that order. Hatches must run before
        /// the polyline pass because they remove the closed boundary polylines they consume.
        /// </summary>
        internal static IList<ExLayer> ReadFromDxf(string file)
        {

            IList<ExLayer> exLayers = new List<ExLayer>();

            DxfDocument dxf = new DxfDocument();
            dxf.Load(file);

            #region Maintain polylines

            // There are three tables: by index (the one later drawn from), by handle, and handle
            // to index, so that a handle lookup can remove the same polyline from the index table.
            IDictionary<int, Polyline> polylinesTableByIndex = new Dictionary<int, Polyline>();

            IDictionary<string, Polyline> polylinesTableByHandle = new Dictionary<string, Polyline>();

            IDictionary<string, int> tableHandleToIndex = new Dictionary<string, int>();

            foreach (var p in dxf.Polylines)
            {
                try
                {
                    // Entries that are not Polyline are skipped. A duplicate index or handle makes
                    // Add throw, and the empty catch drops the remaining Add calls for that entry,
                    // so the first polyline with a given key wins.
                    if (p is Polyline)
                    {
                        var polyline = p as Polyline;
                        polylinesTableByIndex.Add(polyline.Index, polyline);
                        if (!string.IsNullOrEmpty(polyline.Handle))
                        {
                            polylinesTableByHandle.Add(polyline.Handle, polyline);
                            tableHandleToIndex.Add(polyline.Handle, polyline.Index);
                        }
                    }
                }
                catch { }
            }


            #endregion

            #region Hatch(=polygon)
            foreach (var h in dxf.Hatches)
            {
                int boundariesCnt = h.Boundaries.Count;

                // A hatch without boundaries produces nothing.
                if (boundariesCnt == 0) continue;

                // Boundary polylines are expected at the indexes just before the hatch: a hatch at
                // index 10 with 2 boundaries looks at 8 for the exterior and 9 for the hole. The
                // boundary's Parent handle is the fallback when that index holds nothing.
                var hPolyline = RemovePolyline(polylinesTableByIndex, h.Index - boundariesCnt);
                if (hPolyline == null && !String.IsNullOrEmpty(h.Boundaries[0].Parent))
                {
                    hPolyline = GetPolyline(polylinesTableByHandle, h.Boundaries[0].Parent);
                    if (hPolyline != null) RemovePolyline(tableHandleToIndex, polylinesTableByIndex, h.Boundaries[0].Parent);
                }
                // If the exterior boundary is not found, the hatch is dropped. Any hole boundaries
                // it names stay in the index table and are drawn later as plain polylines.
                if (hPolyline != null)
                {
                    var polygon = new XPolygon();
                    polygon.ExteriorRing.Vertices.AddRange(CreateLinePoints(hPolyline));

                    for (int i = 1; i < boundariesCnt; i++)
                    {
                        var bPolyline = RemovePolyline(polylinesTableByIndex, h.Index - boundariesCnt + i);
                        if (bPolyline == null && !String.IsNullOrEmpty(h.Boundaries[i].Parent))
                        {
                            bPolyline = GetPolyline(polylinesTableByHandle, h.Boundaries[i].Parent);
                            if (bPolyline != null) RemovePolyline(tableHandleToIndex, polylinesTableByIndex, h.Boundaries[i].Parent);
                        }
                        if (bPolyline != null)
                        {
                            var linearRing = new XLineRing();
                            linearRing.Vertices.AddRange(CreateLinePoints(bPolyline));
                            polygon.InteriorRings.Add(linearRing);
                        }
                    }

                    // The outline style comes from the exterior polyline and only the fill colour
                    // from the hatch itself; the layer is also taken from the polyline, not the
                    // hatch.
                    Pen pen = SetDashStyle(CreatePen(hPolyline.Color, hPolyline.Layer, hPolyline.Thickness), hPolyline.LineType);

                    Brush brush = new System.Drawing.SolidBrush(GetColor(h.Color, h.Layer));

                    var wrapper = new ExWrapper(polygon, pen, brush);

                    var layer = GetLayer(exLayers, (hPolyline.Layer == null) ? null : hPolyline.Layer.Name);
                    layer.Objects.Add(wrapper);
                }
            }
            #endregion

            #region Polyline (other than hatch)
            // polyline
            foreach (var line in polylinesTableByIndex.Values)
            {
                // Everything still in the index table here is drawn: polylines never claimed by a
                // hatch, and open ones a hatch used but did not remove.
                var layer = GetLayer(exLayers, (line.Layer == null) ? null : line.Layer.Name);

                Pen pen = SetDashStyle(CreatePen(line.Color, line.Layer, line.Thickness), line.LineType);

                ExWrapper wrapper;
                // Closed polylines become polygons with a transparent brush, so they are outlined
                // but not filled.
                if (line.IsClosed)
                {
                    var polygon = new XPolygon();
                    polygon.ExteriorRing.Vertices.AddRange(CreateLinePoints(line));

                    wrapper = new ExWrapper(polygon, pen, new System.Drawing.SolidBrush(Color.Transparent));
                }
                else
                {
                    var lineString = new XLineString();
                    lineString.Vertices.AddRange(CreateLinePoints(line));

                    wrapper = new ExWrapper(lineString, pen);
                }

                layer.Objects.Add(wrapper);
            }
            #endregion

            #region Line

            foreach (var line in dxf.Lines)
            {
                var layer = GetLayer(exLayers, (line.Layer == null) ? null : line.Layer.Name);

                XLineString lineString = new XLineString();

                lineString.Vertices.Add(new XCoordinate(line.StartPoint.X, line.StartPoint.Y));
                lineString.Vertices.Add(new XCoordinate(line.EndPoint.X, line.EndPoint.Y));

                Pen pen = SetDashStyle(CreatePen(line.Color, line.Layer, line.Thickness), line.LineType);

                var wrapper = new ExWrapper(lineString, pen);

                layer.Objects.Add(wrapper);
            }
            #endregion

            #region Text

            foreach (Text text in dxf.Texts)
            {
                var layer = GetLayer(exLayers, (text.Layer == null) ? null : text.Layer.Name);
                // Text keeps its base point's Z. The pen carries only the colour, with width 1
                // from the two-argument CreatePen, and no brush is set.
                XPoint point = new XPoint(text.BasePoint.X, text.BasePoint.Y, text.BasePoint.Z);

                var wrapper = new ExWrapper(point, CreatePen(text.Color, text.Layer),
                    null, text.Height, text.Rotation, text.Value, (int)Tools.ConvertAlignment(text.Alignment));


                layer.Objects.Add(wrapper);
            }

            #endregion
            #region Arc

            foreach (var arc in dxf.Arcs)
            {
                var layer = GetLayer(exLayers, (arc.Layer == null) ? null : arc.Layer.Name);

                // The sweep is end minus start, plus 360 when the arc crosses zero degrees: a
                // start of 350 and an end of 10 give a 20-degree sweep. Each arc becomes 20
                // points.
                var circlePoints = VectorData.Tools.Circle.CirclePoints(new XCoordinate(arc.Center.X, arc.Center.Y), arc.Radius, arc.StartAngle, arc.EndAngle - arc.StartAngle + (arc.EndAngle < arc.StartAngle ? 360 : 0), 20);
                XLineString arcLine = new XLineString();
                arcLine.Vertices.AddRange(circlePoints);

                Pen pen = SetDashStyle(CreatePen(arc.Color, arc.Layer, arc.Thickness), arc.LineType);

                var wrapper = new ExWrapper(arcLine, pen);

                layer.Objects.Add(wrapper);
            }

            #endregion

            #region Circle
            foreach (var circle in dxf.Circles)
            {
                var layer = GetLayer(exLayers, (circle.Layer == null) ? null : circle.Layer.Name);

                // Circles become line strings rather than polygons, so they carry no brush.
                var circlePoints = VectorData.Tools.Circle.CirclePoints(new XCoordinate(circle.Center.X, circle.Center.Y), circle.Radius, 20);
                XLineString arcLine = new XLineString();
                arcLine.Vertices.AddRange(circlePoints);

                Pen pen = SetDashStyle(CreatePen(circle.Color, circle.Layer, circle.Thickness), circle.LineType);

                var wrapper = new ExWrapper(arcLine, pen);

                layer.Objects.Add(wrapper);
            }
            #endregion

            #region Ellipse
            foreach (var ellipse in dxf.Ellipses)
            {
                var layer = GetLayer(exLayers, (ellipse.Layer == null) ? null : ellipse.Layer.Name);


                // Same sweep rule as arcs. The ellipse pen is built without a thickness, so its
                // width is always 1.
                var ellipsePoints = VectorData.Tools.Ellipse.EllipsePoints(new XCoordinate(ellipse.Center.X, ellipse.Center.Y),
                    ellipse.MajorAxis, ellipse.MinorAxis, ellipse.StartAngle, ellipse.EndAngle - ellipse.StartAngle + (ellipse.EndAngle < ellipse.StartAngle ? 360 : 0), 20);
                XLineString ellipseLine = new XLineString();
                ellipseLine.Vertices.AddRange(ellipsePoints);

                Pen pen = SetDashStyle(CreatePen(ellipse.Color, ellipse.Layer), ellipse.LineType);

                var wrapper = new ExWrapper(ellipseLine, pen);

                layer.Objects.Add(wrapper);
            }
            #endregion

            return exLayers;
        }



        /// <summary>
        /// Returns numberOfPoints points from startAngle through startAngle + sweepAngle, in
        /// degrees, spaced by sweep / (n − 1) so both ends are included; a 180-degree sweep with 20
        /// points steps about 9.47 degrees. Angles grow clockwise in a y-up system because y uses
        /// −sin, and cw false steps backwards. A negative angle gets 360 added once.
        /// </summary>
        static IList<XCoordinate> CirclePoints(XCoordinate center, double radius, double startAngle, double sweepAngle, int numberOfPoints, bool cw)
        {
            IList<XCoordinate> list = new List<XCoordinate>();

            if (startAngle < 0) startAngle = 360 + startAngle;

            if (sweepAngle < 0) sweepAngle = 360 + sweepAngle;

            double stAngle = startAngle / 360.0 * Math.PI * 2;
            double swAngle = sweepAngle / 360.0 * Math.PI * 2;

            double interval = swAngle / (numberOfPoints - 1);


            if (!cw)
                interval = -interval;

            for (int i = 0; i < numberOfPoints; i++)
            {
                double arcAngle = (stAngle + interval * i);

                double x = radius * Math.Cos(arcAngle) + center.X;
                double y = radius * (-Math.Sin(arcAngle)) + center.Y;

                list.Add(new XCoordinate(x, y));
            }

            return list;
        }
        #region Color & pen
        static Pen CreatePen(AciColor color, Layer layer)
        {
            return CreatePen(color, layer, 0);
        }

        /// <summary>
        /// GetColor from DXF.
        /// </summary>
        /// <param name="color"></param>
        /// <param name="layer"></param>
        /// <returns></returns>
        static Color GetColor(AciColor color, Layer layer)
        {
            Color result;
            // ACI index 256 means ByLayer, so the layer colour is used; index 0, ByBlock, is drawn
            // grey.
            if (color.Index == 256)
            {
                result = layer.Color.ToColor();
            }
            else if (color.Index == 0)
            {
                result = Color.Gray;
            }
            else
            {
                result = color.ToColor();
            }
            return result;
        }

        /// <summary>
        /// The DXF thickness becomes the pen width. Zero or negative values, including the 0 passed
        /// by the two-argument overload, give width 1.
        /// </summary>
        static Pen CreatePen(AciColor color, Layer layer, float thickness)
        {
            if (thickness <= 0)
                thickness = 1;
            Color c = GetColor(color, layer);

            var pen = new Pen(c, thickness);

            return pen;
        }


        /// <summary>
        /// Matches the line type name case-insensitively against Dot, Dashed and DashDot. Any other
        /// name leaves the pen's current dash style in place. The same pen is returned so calls can
        /// be chained.
        /// </summary>
        static Pen SetDashStyle(Pen pen, LineType lineType)
        {
            if (lineType.Name.Equals(LineType.Dot.Name, StringComparison.OrdinalIgnoreCase))
            {
                pen.DashStyle = Drawing2D.DashStyle.Dot;
            }
            else if (lineType.Name.Equals(LineType.Dashed.Name, StringComparison.OrdinalIgnoreCase))
            {
                pen.DashStyle = Drawing2D.DashStyle.Dash;
            }
            else if (lineType.Name.Equals(LineType.DashDot.Name, StringComparison.OrdinalIgnoreCase))
            {
                pen.DashStyle = Drawing2D.DashStyle.DashDot;
            }
            return pen;
        }
        #endregion

        #region Layer از پیش خوانده شده
        /// <summary>
        /// Finds a layer by case-sensitive name with a linear scan, or appends a new one. Entities
        /// without a layer name go to layer "0".
        /// </summary>
        static ExLayer GetLayer(IList<ExLayer> exLayers, string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                name = "0";
            }
            foreach (var l in exLayers)
            {
                if (l.Name.Equals(name))
                {
                    return l;
                }
            }

            var layer = new ExLayer(name, true);
            exLayers.Add(layer);
            return layer;
        }
        #endregion

    }
}
