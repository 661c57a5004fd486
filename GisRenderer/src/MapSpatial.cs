/*
 * Keeps the map's view as a center point and a pixel size in world units, and derives from them,
 * with the map's pixel Size, the visible world box and conversions between screen pixels and world
 * coordinates. In those conversions screen Y grows downward while world Y grows upward. Zoom
 * methods compute a new pixel size and center from layer extents, transformed into the map's
 * coordinate system when both sides have one, and end in SetViewPort. Listeners learn of changes
 * through three events, and changing the coordinate system also makes each layer rebuild its
 * transformation.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using GeoAPI.CoordinateSystems;
using GeoAPI.CoordinateSystems.Transformations;
using GisRenderer.Layer;
using VectorData.Geometry;

namespace GisRenderer
{
    public class MapSpatial
    {
        public event EventHandler<EventArgs> ViewPortChanged;

        public event EventHandler<EventArgs> PixelSizeChanged;

        public event EventHandler<EventArgs> CoordinateSystemChanged;

        private XCoordinate m_center = new XCoordinate();
        private Map m_map;

        public MapSpatial(Map map) { m_map = map; }

        public XCoordinate Center { get { return m_center; } } 

        public void SetViewPort(double x, double y, double pixelSize)
        {
            m_center.X = x;
            m_center.Y = y;
            PixelSize = pixelSize;

            // Raised on every call, even when nothing changed, unlike PixelSizeChanged, which the
            // setter raises only on a real change.
            if (ViewPortChanged != null) ViewPortChanged(this, new EventArgs());
        }

        public void SetViewPort(XCoordinate center, double pixelSize)
        {
            SetViewPort(center.X, center.Y, pixelSize);
        }

        private double m_pixelSize = 0;

        public double PixelSize
        {
            get
            {
                // Zero means not yet set; returning 0.1 keeps the divisions in WorldToMap from
                // dividing by zero.
                if (m_pixelSize == 0) return 0.1;
                return m_pixelSize;
            }
            private set
            {
                if (m_pixelSize != value)
                {
                    m_pixelSize = value;
                    if (PixelSizeChanged != null) 
                        PixelSizeChanged(this, new EventArgs());
                }
            }
        }

        public double MapHeight { get { return PixelSize * m_map.Size.Height; } }
        public double MapWidth { get { return PixelSize * m_map.Size.Width; } }

        public XBox Envelope
        {
            // Example: center (100, 200), pixel size 2 and a map of 400 by 300 pixels give a width
            // of 800, a height of 600 and a box from (-300, -100) to (500, 500).
            get { return new XBox(new XCoordinate(Center.X - MapWidth * .5, Center.Y - MapHeight * .5), new XCoordinate(Center.X + MapWidth * .5, Center.Y + MapHeight * .5)); }
        }

        public XBox FullExtent()
        {
            XBox box = null;
            IList<GisRenderer.Layer.ILayer> layers = m_map.GetAllLayers();

            foreach (ILayer layer in layers)
            {
                if (layer.BackgroundLayer) continue; // nepocitam podkladove

                XBox items = GetEnvelope(layer);
                if (items == null) continue;

                if (box == null) box = items;
                else box = box.Join(items);
            }
            // Background layers count only when no foreground layer gave an envelope. With no
            // envelope at all the result is null, which ZoomToBox ignores.
            if (box == null)
            {
                foreach (ILayer layer in layers)
                {
                    XBox items = GetEnvelope(layer);
                    if (items == null) continue;

                    if (box == null) box = items;
                    else box = box.Join(items);
                }
            }
            return box;
        }

        public void ZoomToExtents()
        {
            XBox bbox = FullExtent();
            ZoomToBox(bbox);
        }

        public void ZoomToLayer(ILayer layer)
        {
            XBox bbox = GetEnvelope(layer);
            if (bbox != null)
                ZoomToBox(bbox);
        }

        private XBox GetEnvelope(ILayer layer)
        {
            XBox box = layer.Envelope();
            if (box == null) return null;
            // if transformation is needed, transform a whole box

            if (CoordinateSystem == null)
                return box;
            // If either the map or the layer has no coordinate system, the layer's box is used as
            // it is.
            if (layer.CoordinateSystem == null)
                return box;
            
            return CoordinatesTransformer.Transform(layer.CoordinateTransformation, layer.InverseCoordinateTransformation, box, false);
        }

        public void ZoomToBox(XBox bbox)
        {
            if (bbox == null) return;

            // Example on a 400 by 300 map: a box 800 wide and 900 tall first gives 2. The
            // resulting view is only 600 tall, less than 900, so the height wins and the size
            // becomes 3, fitting the whole box. PixelSizeChanged can fire twice here.
            PixelSize = bbox.Width / m_map.Size.Width;

            // if the area is more horizontal than vertical keep the width schale
                if (Envelope.Height < bbox.Height)
                    PixelSize = bbox.Height / m_map.Size.Height;

            SetViewPort(bbox.GetCentroid(), PixelSize);
        }

        public XCoordinate MapToWorld(XCoordinate p)
        {
            XBox box = Envelope;
            // Screen Y counts down from the top, so it is subtracted from the box's top edge. With
            // the example view, pixel (0, 0) maps to world (-300, 500).
            return new XCoordinate(box.Min.X + p.X * PixelSize, box.Max.Y - p.Y * PixelSize);
        }

        public XPoint MapToWorld(XPoint p)
        {
            XBox box = Envelope;
            return new XPoint(box.Min.X + p.X * PixelSize, box.Max.Y - p.Y * PixelSize);
        }

        public XPoint MapToWorld(Point p)
        {
            XBox box = Envelope;
            return new XPoint(box.Min.X + p.X * PixelSize, box.Max.Y - p.Y * PixelSize);
        }

        public XCoordinate WorldToMap(XCoordinate p)
        {
            XCoordinate ret = new XCoordinate();
            double x0 = Center.X - MapWidth * .5;
            double y1 = Center.Y + MapHeight * .5;

            // This is the inverse of MapToWorld: with the same view, world (100, 200) gives pixel
            // (200, 150). The result is rounded to single precision.
            ret.X = (float)((p.X - x0) / PixelSize);
            ret.Y = (float)((y1 - p.Y) / PixelSize);
            return ret;
        }

        public XPoint WorldToMap(XPoint p)
        {
            XPoint ret = new XPoint();
            double x0 = Center.X - MapWidth * .5;
            double y1 = Center.Y + MapHeight * .5;

            ret.X = (float)((p.X - x0) / PixelSize);
            ret.Y = (float)((y1 - p.Y) / PixelSize);
            return ret;
        }

        public void WorldToMap(XPoint p, ref PointF result)
        {
            double x0 = Center.X - MapWidth * .5;
            double y1 = Center.Y + MapHeight * .5;

            result.X = (float)((p.X - x0) / PixelSize);
            result.Y = (float)((y1 - p.Y) / PixelSize);
        }
        public void WorldToMap(XCoordinate p, ref PointF result)
        {
            double x0 = Center.X - MapWidth * .5;
            double y1 = Center.Y + MapHeight * .5;

            result.X = (float)((p.X - x0) / PixelSize);
            result.Y = (float)((y1 - p.Y) / PixelSize);
        }

        //Hodi point rovnou na urcitou pixelovou souradnici
        //Toto zanedbava rotaci
        public XPoint WorldToMap(double x, double y)
        {
            // Goes through the XPoint overload, so the same float rounding applies.
            return WorldToMap(new XPoint(x, y));
        }

        private ICoordinateSystem m_CoordinateSystem = null;

        public ICoordinateSystem CoordinateSystem
        {
            get { return m_CoordinateSystem; }
            set
            {
                if (m_CoordinateSystem != value)
                {
                    // The event is raised before any layer has re-initialised its transformation.
                    m_CoordinateSystem = value;
                    if (CoordinateSystemChanged != null)
                        CoordinateSystemChanged(this, new EventArgs());

                    //information for all existing layers, that the transformation may have changed
                    List<ILayer> layers = m_map.Layers;
                    foreach (ILayer layer in layers)
                        layer.InitCoordinateTransformation();
                }
            }
        }
    }
}
