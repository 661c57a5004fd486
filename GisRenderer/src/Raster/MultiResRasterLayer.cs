/*
 * Shows a raster read through a MrSidReader Loader, which opens the file and returns bitmaps for a
 * requested box and pixel size. Draw clips the view to the raster's envelope, works out the ground
 * resolution the screen needs and passes the bitmap to LayerWms.DrawWithTransformation.
 */
using System;
using GisRenderer.Data;
using DataProvider;
using VectorData.Geometry;
using GisRenderer.Layer;
using System.Drawing;
using GeoAPI.CoordinateSystems.Transformations;
using MrSidReader;

namespace GisRenderer.Raster
{
    public class MultiResRasterLayer : AbstractLayer, ILayer
    {
        public Loader Loader { get { return m_loader; } }
        private Loader m_loader = new Loader();

        public MultiResRasterLayer(Map map)
        {
            this.LayerType = GisRenderer.Layer.LayerType.Raster;
            this.Map = map;
        }

        public MultiResRasterLayer(Map map, string name, string path)
            : this(map)
        {
            Name = name;
            Init(path);
        }

        public void Init(string path)
        {
            Path = path;
            try
            {
                m_loader.Open(path);
            }
            catch (Exception exc)
            {
                // reported by the caller like any raster that can't be opened
                throw new VeldaZa.Exceptions.ObmenoException(exc, string.Format("Nelze otevřít soubor {0}.", path));
            }
        }

        public XBox Envelope()
        { return m_loader.Envelope; }

        /// <summary>
        /// Vykresli obrazek
        /// </summary>
        public override void Draw(Graphics g, XBox worldBox, Map map, bool withSelection, bool forceAllData, IDataProvider selectedGeometriesProvider)
        {
            XBox box = TransformWorldBox(worldBox);
            // Null when the view misses the raster, and then nothing is drawn.
            XBox infoBox = m_loader.Envelope.Intersection(box);
            if (infoBox != null)
            {
                XCoordinate tmin = this.TransformGeneric<XCoordinate>(infoBox.Min, false);
                XCoordinate tmax = this.TransformGeneric<XCoordinate>(infoBox.Max, false);
                XCoordinate min = map.Spatial.WorldToMap(tmin);
                XCoordinate max = map.Spatial.WorldToMap(tmax);

                // Gives ground units per screen pixel of the visible part: a part 1000 wide
                // spanning screen X from 0 to 500 asks for 2. Without a coordinate transformation,
                // the map's own pixel size is used instead.
                double pixSize = Math.Abs(infoBox.Width / (min.X - max.X));
                if (CoordinateTransformation == null)
                    pixSize = map.Spatial.PixelSize;

                // A null bitmap from the loader simply draws nothing.
                Bitmap bmp = m_loader.GetBitmap(infoBox, pixSize);
                if (bmp != null)
                {
                    LayerWms.DrawWithTransformation(g, map, this, bmp, infoBox);
                }
            }
        }
    }
}
