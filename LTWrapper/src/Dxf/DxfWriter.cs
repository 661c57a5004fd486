/*
 * Writes wrapped geometries back to a DXF file, with one DXF layer per input layer. Each polygon
 * is written as one closed polyline per ring. When the polygon's brush has a visible fill colour,
 * a hatch whose boundaries repeat those rings is added. WriteGeometry turns line strings and rings
 * into polylines and points into text entities. Every layer and entity gets a hexadecimal handle
 * from the static counter m_cnt, which WriteToDxf resets before writing, so handles are numbered
 * in write order. The drawing centre is set from the extent's centroid and the file is saved in
 * the AutoCAD 2000 format.
 */
using System;
using System.Collections.Generic;

using VectorData.Wrappers;
using DataLoader;
using DataLoader.Entities;
using DataLoader.Header;
using DataLoader.Tools;
using DataLoader.Tables;

using GisRenderer.Renderer;

using Brush = System.Drawing.Brush;
using Color = System.Drawing.Color;
using Drawing2D = System.Drawing.Drawing2D;

using VectorData.Geometry;
using Layer = DataLoader.Tables.Layer;

namespace LTWrapper.Dxf
{
    class DxfWriter
    {
        /// <summary>
        /// Shared handle counter, incremented once per layer and once per entity; this initial
        /// value is replaced at the start of every write.
        /// </summary>
        static int m_cnt = 100;


        internal static void WriteToDxf(string file, IList<ExLayer> resultList, VectorData.Geometry.XBox extent)
        {
            // Resetting makes each file's handles start at 200 (hex c8), whatever earlier writes
            // used.
            m_cnt = 200;
            DxfDocument dxf = new DxfDocument();

            // center drawing in the x axis
            dxf.CenterX = extent.GetCentroid().X;

            // center drawing in the y axis
            dxf.CenterY = extent.GetCentroid().Y;

            foreach (var l in resultList)
            {
                // Each input layer gets a new DXF layer with a continuous line type and its own
                // handle.
                Layer layer = new Layer(l.Name);
                layer.Handle = (m_cnt++).ToString("x");
                layer.LineType = LineType.Continuous;

                foreach (var obj in l.Objects)
                {
                    
                    #region In case of polygon
                    if (obj.Geometry is VectorData.Geometry.XPolygon)
                    {
                        var polygon = obj.Geometry as VectorData.Geometry.XPolygon;
                        var brush = obj.Brush;
                        

                        // pen
                        var color = obj.Pen.Color;

                        // brush
                        var bgcolor = Color.Transparent;
                        // Only solid and hatch brushes yield a fill colour, a hatch brush giving
                        // its background colour. Any other brush leaves the colour transparent,
                        // which suppresses the DXF hatch below.
                        if (brush is System.Drawing.SolidBrush)
                        {
                            bgcolor = (brush as System.Drawing.SolidBrush).Color;
                        }
                        else if (brush is System.Drawing.Drawing2D.HatchBrush)
                        {
                            bgcolor = (brush as System.Drawing.Drawing2D.HatchBrush).BackgroundColor;
                        }

                        WriteGeometry(dxf, polygon.ExteriorRing, obj, layer, color);
                        
                        foreach (var innerRing in polygon.InteriorRings)
                        {
                            WriteGeometry(dxf, innerRing, obj, layer, color);
                        }

                        #region  create hatch for polygon
                        // A fill is written only when the brush exists and its colour is not fully
                        // transparent; that colour is reduced to an ACI index.
                        if (obj.Brush != null && bgcolor.A > 0)
                        {
                            // create a boundary
                            var hatch = new Hatch();
                            hatch.Color.Index = (new AciColor(bgcolor)).Index;

                            hatch.IsClosed = true;
                            var bdry = new Hatch.Boundary();
                            for (int i = 0; i < polygon.ExteriorRing.Vertices.Count; i++)
                            {
                                var v = polygon.ExteriorRing.Vertices[i];
                                
                                // The repeated closing vertex is left out when the ring reports
                                // itself closed, since the hatch is marked closed. A ring that is
                                // not closed keeps all its vertices.
                                if ((i != polygon.ExteriorRing.Vertices.Count - 1) || !polygon.ExteriorRing.IsClosed)
                                {
                                    bdry.Vertexes.Add(new PolylineVertex(v.X, v.Y));
                                }
                            }
                            hatch.Boundaries.Add(bdry);

                            foreach (var innerRing in polygon.InteriorRings)
                            {
                                bdry = new Hatch.Boundary();
                                for (int i = 0; i < innerRing.Vertices.Count; i++)
                                {
                                    var v = innerRing.Vertices[i];
                                    
                                    if ((i != innerRing.Vertices.Count - 1) || !innerRing.IsClosed)
                                    {
                                        bdry.Vertexes.Add(new PolylineVertex(v.X, v.Y));
                                    }
                                }
                                hatch.Boundaries.Add(bdry);
                            }

                            hatch.Handle = (m_cnt++).ToString("x");
                            hatch.Layer = layer;
                            //add the hatch to the list of entities in the dxf
                            dxf.AddEntity(hatch, true);
                        }
                        #endregion
                    }
                    #endregion
                    else
                    {
                        // Non-polygon geometries are written with the pen colour.
                        WriteGeometry(dxf, obj.Geometry, obj, layer, obj.Pen.Color);
                    }
                }
            }
            dxf.Save(file, DxfVersion.AutoCad2000);
        }

        /// <summary>
        /// Writes one line-like or point geometry as a DXF entity; any other geometry type is
        /// skipped without writing anything.
        /// </summary>
        static void WriteGeometry(DxfDocument dxf, VectorData.Geometry.AbstractGeometry geometry,
            ExWrapper obj, Layer dxfLayer, Color color)
        {
            #region In case of lines
            if (geometry is VectorData.Geometry.XLineString || geometry is VectorData.Geometry.XLineRing)
            {
                var line = geometry as VectorData.Geometry.XLineString ?? (geometry as VectorData.Geometry.XLineRing).ToLineString();

                List<PolylineVertex> vertices = new List<PolylineVertex>();

                for (int i = 0; i < line.Vertices.Count; i++)
                {
                    var v = line.Vertices[i];

                    // A ring is written as a closed polyline, so its final vertex is dropped when
                    // it repeats the start point; a triangle stored as four points becomes three
                    // vertices.
                    if (geometry is VectorData.Geometry.XLineRing && i == line.Vertices.Count - 1 && v.Equals(line.StartPoint)) { continue; }

                    PolylineVertex polylinevertex = new PolylineVertex(new Vector2(v.X, v.Y));

                    vertices.Add(polylinevertex);
                }
                var polyline = new Polyline(vertices, (geometry is VectorData.Geometry.XLineRing) ? true : false);
                polyline.Layer = dxfLayer;

                // The colour is reduced to an ACI index. The pen width goes into Thickness, which
                // DxfReader reads back as the pen width.
                polyline.Color.Index = (new AciColor(color)).Index;

                polyline.Thickness = obj.Pen.Width;
                // Dot, Dash, DashDot and DashDotDot map to DXF line types, with DashDotDot folding
                // into DashDot. Solid and any other style leave the polyline's default line type.
                if (obj.Pen.DashStyle != System.Drawing.Drawing2D.DashStyle.Solid)
                {
                    if (obj.Pen.DashStyle == System.Drawing.Drawing2D.DashStyle.Dot)
                    {
                        polyline.LineType = LineType.Dot;
                    }
                    else if (obj.Pen.DashStyle == System.Drawing.Drawing2D.DashStyle.Dash)
                    {
                        polyline.LineType = LineType.Dashed;
                    }
                    else if (obj.Pen.DashStyle == System.Drawing.Drawing2D.DashStyle.DashDot || obj.Pen.DashStyle == System.Drawing.Drawing2D.DashStyle.DashDotDot)
                    {
                        polyline.LineType = LineType.DashDot;
                    }
                }
                polyline.Handle = (m_cnt++).ToString("x");
                dxf.AddEntity(polyline, true);
            }
            #endregion
            #region In case of point
            else if (geometry is VectorData.Geometry.XPoint)
            {
                var point = geometry as VectorData.Geometry.XPoint;
                // A point becomes a text entity holding the wrapper's text. The font size is used
                // as the height, the alignment is parsed from the stored value, and the text angle
                // becomes the rotation.
                Text dxfText = new Text(obj.Text, new DataLoader.Tools.Vector3(point.X, point.Y, point.Z), obj.FontSize);
                dxfText.Layer = dxfLayer;
                dxfText.Color.Index = (new AciColor(color)).Index;
                dxfText.Alignment = Tools.ConvertAlignment(GisRenderer.Renderer.TextAlign.Parse(obj.TextAlignment));
                dxfText.Rotation = obj.TextAngle;
                dxfText.Handle = (m_cnt++).ToString("x");
                dxf.AddEntity(dxfText, true);
            }
            #endregion
        }
    }
}
