/*
 * Splits one selected feature along a line drawn by the user in cut mode. The first left click
 * fixes the line's start in screen pixels. Button-free mouse moves then update its end, and
 * DrawInner shows the line as a preview. The next left click converts both ends to world
 * coordinates and tries the selected features in order. The first polygon whose outer ring the
 * line crosses at least twice becomes two polygons, and the first line string it crosses becomes
 * two lines. The right button clears the pending line.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using GisRenderer;
using VectorData.Geometry;
using VectorData.Tools;
using DataProvider.Features;
using GisRenderer.Layer;
using static global::VectorCanvas.VectorCanvas;

namespace VectorCanvas.ModeWorkers
{
    public class CutterWorker : AbstractWorker
    {


        /// <summary>
        /// Holds the cut line's two ends in screen pixels. Point.Empty, which is pixel 0,0, means a
        /// point is unset, so a press exactly at pixel 0,0 also reads as unset.
        /// </summary>
        private class Cutter
        {
            public Point StartPoint;
            public Point EndPoint;

            public void Reset()
            {
                StartPoint = Point.Empty;
                EndPoint = Point.Empty;
            }

            /// <summary>
            /// Only the start point decides emptiness. A set start with no end yet counts as a line
            /// in progress.
            /// </summary>
            public bool Empty { get { return StartPoint.IsEmpty; } }
        }
        private Cutter m_cutter = new Cutter();


        protected override IList<Mode> AcceptableModes
        {
            get
            {
                List<Mode> lstModes = new List<Mode>();
                lstModes.Add(Mode.ModeCutObjects);
                return lstModes;
            }
        }

        protected override bool IsAcceptableMode()
        {
            return base.IsAcceptableModeInner() && (Canvas.Map.SelectedLayer is VectorLayer);
        }

        protected override void OnMouseDown(object sender, CanvasMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A second left click cuts only after a mouse move has set EndPoint. A click with
                // no movement in between does nothing.
                if (m_cutter.Empty)
                {
                    m_cutter.StartPoint = new Point(e.X, e.Y);
                }
                else
                    if (!m_cutter.StartPoint.IsEmpty && !m_cutter.EndPoint.IsEmpty)
                    {
                        //cutting
                        XCoordinate clickSecond = Canvas.Map.Spatial.MapToWorld(new XCoordinate(m_cutter.StartPoint.X, m_cutter.StartPoint.Y));
                        // The start pixel becomes clickSecond and the end pixel becomes
                        // clickFirst. Both are converted to world coordinates, the same space as
                        // the feature geometries.
                        XCoordinate clickFirst = Canvas.Map.Spatial.MapToWorld(new XCoordinate(m_cutter.EndPoint.X, m_cutter.EndPoint.Y));
                        XCoordinate resultPoint = new XCoordinate();

                        // Set when a feature has been split. It ends the feature loop, so a single
                        // click cuts at most one feature.
                        bool wasCut = false;
                        if (Canvas.Selection.DataProvider != null)
                        {
                            foreach (IFeatureDataRow feature in Canvas.Selection.DataProvider.GetFeatures())
                            {
                                AbstractGeometry geom = feature.Geometry;
                                if (geom is AbstractRegionGeometry)
                                {
                                    // Only the exterior ring of the converted polygon is tested,
                                    // so interior rings play no part in choosing the cut.
                                    XPolygon poly = (geom as AbstractRegionGeometry).ToLineStringPolygon();
                                        IList<XCoordinate> resultsPoints = new List<XCoordinate>();
                                        IList<int> resultsIndexes = new List<int>();

										XLineRing ringEx = poly.ExteriorRing;
										for (int i = 0; i < ringEx.Vertices.Count; i++)
										{
											// Edge i runs from vertex i to vertex i+1, and the
											// last index wraps to vertex 0 to close the ring. With
											// four vertices, the edges are 0-1, 1-2, 2-3 and 3-0.
											// Each crossing point is stored together with the
											// index of its edge.
											if ((resultPoint = LineCross.LinesCross(ringEx.Vertices[i], ringEx.Vertices[i == ringEx.PointCount - 1 ? 0 : i + 1], clickFirst, clickSecond)) != null)
											{
												resultsPoints.Add(new XCoordinate(resultPoint.X, resultPoint.Y));
												resultsIndexes.Add(i);
											}
										}

                                        // At least two crossings are needed, and only the first
                                        // two in ring order are used. A line that crosses once,
                                        // ending inside the polygon, leaves the feature unchanged.
                                        if (resultsPoints.Count >= 2)
                                        {
											CutPolygon(feature, new XCoordinate[] { resultsPoints[0], resultsPoints[1] }, new int[] { resultsIndexes[0], resultsIndexes[1] });
											wasCut = true;
                                        }
                                }
                                else if (geom is AbstractLineGeometry)
                                {
									// A line feature is split at the first segment the cut
									// crosses. Later crossings are ignored.
									XLineString line = (geom as AbstractLineGeometry).ToLineString();
                                    for (int i = 0; i < line.Vertices.Count - 1; i++)
                                    {
                                        resultPoint = LineCross.LinesCross(line.Vertices[i], line.Vertices[i + 1], clickFirst, clickSecond);
                                        if (resultPoint != null)
                                        {
                                            // Example: a line A,B,C,D crossed on segment 1 (B to
                                            // C) at P. The new line becomes P,C,D, and the
                                            // original is cut back to A,B,P, so both halves share
                                            // P.
                                            int j = i;
                                            XLineString newLine = new XLineString();
                                            newLine.Vertices.Add(new XCoordinate(resultPoint.X, resultPoint.Y));
                                            for (int k = j + 1; k < line.PointCount; k++)
                                            {
                                                newLine.Vertices.Add(line.Vertices[k]);
                                            }
                                            line.Vertices.RemoveRange(j + 1, line.PointCount - j - 1);
                                            line.Vertices.Add(new XCoordinate(resultPoint.X, resultPoint.Y));

                                            // The new half is added with the original feature's
                                            // attribute values. The shortened original is written
                                            // back in place.
                                            Canvas.AddGeometry(newLine, feature.ItemArray);
                                            Canvas.UpdateFeature(feature);

                                            // The split feature is dropped both from the canvas
                                            // selection and from the layer's list of selected
                                            // geometries.
                                            Canvas.RemoveFromSelection(feature);
                                            Canvas.Map.SelectedLayer.SelectedGeometries.Remove(feature);

                                            wasCut = true;
                                            break;
                                        }
                                    }
                                }
                                if (wasCut)
                                    break;
                            }
                        }
                        // The pending line is cleared whether or not anything was cut, so the next
                        // left click starts a new line.
                        m_cutter.Reset();
                        Canvas.RefreshMap();
                    }
            }
            if (e.Button == MouseButtons.Right)
            {
                // A right click cancels the line in progress without cutting.
                m_cutter.Reset();
            }
        }

        protected override void OnMouseMove(object sender, CanvasMouseEventArgs e)
        {
            // The end point follows the cursor only while no button is held and a start point
            // exists. Refresh repaints the canvas so DrawInner shows the new preview.
            if (e.Button == MouseButtons.None && !m_cutter.StartPoint.IsEmpty)
            {
                m_cutter.EndPoint = new Point(e.X, e.Y);
                Canvas.Refresh();
            }
        }
        private void CutLine(XLineString line, XPoint[] resultsPoints, int[] resultsIndexes)
        {
        }
        /// <summary>
        /// Builds one polygon per crossing, walking the exterior ring from each crossing to the
        /// next. The final pair wraps back to the first crossing. The original feature is then
        /// removed.
        /// </summary>
        private void CutPolygon(IFeatureDataRow feature, XCoordinate[] resultsPoints, int[] resultsIndexes)
        {
            XPolygon poly = (feature.Geometry as AbstractRegionGeometry).ToLineStringPolygon();

			XLineRing ringEx = poly.ExteriorRing;
			for (int i = 0; i < resultsPoints.Length; i++)
			{
				XCoordinate pointFirst = resultsPoints[i];
				int indexFirst = resultsIndexes[i];
				// For the last crossing, the next crossing wraps to index 0. With two crossings,
				// piece 0 runs from crossing 0 to crossing 1, and piece 1 runs from crossing 1
				// back to crossing 0.
				XCoordinate pointSecond = resultsPoints[i + 1 == resultsPoints.Length ? 0 : i + 1];
				int indexSecond = resultsIndexes[i + 1 == resultsPoints.Length ? 0 : i + 1];
                XPolygon newPoly = new XPolygon();
                newPoly.ExteriorRing.Vertices.Add(new XCoordinate(pointFirst.X, pointFirst.Y));
                // When the first edge index is larger, the walk passes the ring's end and
                // continues from vertex 0. Example: a square with vertices 0 to 3, crossed at P on
                // edge 0 and at Q on edge 2. Piece 0 is P,1,2,Q. Piece 1 is Q,3,0,P.
                if (indexFirst > indexSecond)
                {
                    for (int k = indexFirst + 1; k < ringEx.Vertices.Count; k++)
                    {
                        newPoly.ExteriorRing.Vertices.Add(new XCoordinate(ringEx.Vertices[k].X, ringEx.Vertices[k].Y));
                    }
                    for (int k = 0; k <= indexSecond; k++)
                    {
                        newPoly.ExteriorRing.Vertices.Add(new XCoordinate(ringEx.Vertices[k].X, ringEx.Vertices[k].Y));
                    }
                }
                else
                {
                    for (int k = indexFirst + 1; k <= indexSecond; k++)
                    {
                        newPoly.ExteriorRing.Vertices.Add(new XCoordinate(ringEx.Vertices[k].X, ringEx.Vertices[k].Y));
                    }
                }
                newPoly.ExteriorRing.Vertices.Add(new XCoordinate(pointSecond.X, pointSecond.Y));

                // The third argument is true only for the last piece added.
                Canvas.AddGeometry(newPoly, feature.ItemArray, i == resultsPoints.Length - 1);
			}

            // The original feature is removed only after every piece has been added. It is then
            // taken out of the selection as well.
            Canvas.RemoveFeature(feature);
            Canvas.Selection.RemoveFromSelection(feature);
        }

        /// <summary>
        /// Returns true only when the two segments cross at a point that is not one of their four
        /// endpoints. A touch at an endpoint, or no crossing, gives false.
        /// </summary>
        private bool LinesCross(XCoordinate a, XCoordinate b, XCoordinate c, XCoordinate d)
        {
            XCoordinate tmp = LineCross.LinesCross(a, b, c, d);
            if (tmp != null)
            {
                if (tmp.Equals(a) || tmp.Equals(b) || tmp.Equals(c) || tmp.Equals(d))
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        protected override void Reset()
        {
            m_cutter.Reset();
        }


        protected override Cursor DefaultCursor
        {
            get
            {
                return Cursors.Cross;
            }
        }

        protected override void DrawInner(Graphics graphics)
        {
            
            // The preview is drawn in screen pixels, and only once both ends are set.
            if ((!m_cutter.EndPoint.IsEmpty) && (!m_cutter.StartPoint.IsEmpty))
            {
                graphics.DrawLine(Pens.DeepSkyBlue, m_cutter.StartPoint, m_cutter.EndPoint);
            }
        }
    }
}
