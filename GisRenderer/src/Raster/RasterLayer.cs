/*
 * Shows one image file placed by a world file through RasterDataProvider, picking a small or
 * full-size copy from the map's image caches and rotating it before drawing when Rotation is set.
 * When no world file exists, the image is centred on the current view and the map is told that
 * position data is missing. Save writes the image with its rotation applied, then the small copy
 * and the world file under the new name. After that the files alone hold the rotation, and
 * Rotation is zero.
 */
using System;
using System.Collections.Generic;
using GisRenderer.Data;
using DataProvider;
using VectorData.Geometry;
using GisRenderer.Layer;
using System.Drawing;
using GeoAPI.CoordinateSystems.Transformations;

namespace GisRenderer.Raster
{
    public class RasterLayer : AbstractLayer, ILayer
    {
        public RasterLayer(Map map) { this.LayerType = GisRenderer.Layer.LayerType.Raster; this.Map = map; }

        public RasterLayer(Map map, string name, string path, bool createSmallImg)
            : this(map)
        {
            Name = name;
            Path = path;
            InitDataProvider(0, 0, createSmallImg);
        }

        private float m_rotation = 0;
        public float Rotation
        {
            get { return m_rotation; }
            set { m_rotation = value; }
        }

        /// <param name="path">cesta k soboru .img/.jpg/.colorTable/.dat</param>
        public void InitData(string path, int width, int height, bool createSmallImg)
        {
            // A chosen world file is swapped for the image of the same name with the extension
            // RasterDataProvider pairs with it. If that image does not exist, Path has changed but
            // the data provider stays as it was.
            if (RasterDataProvider.IsWorldFile(System.IO.Path.GetExtension(path)))
            {
                Path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path), System.IO.Path.GetFileNameWithoutExtension(path) + "." + RasterDataProvider.GetImgExtension(System.IO.Path.GetExtension(path)));
                if (!System.IO.File.Exists(Path)) return; //jmeno souboru je zadane na zaklade world file navazne na vybrany soubor
            }
            else Path = path;
            InitDataProvider(width, height, createSmallImg);
        }

        private void InitDataProvider(int width, int height, bool createSmallImg)
        {
            DataProvider = RasterDataProvider.CreateFromImgFile(Path, width, height, createSmallImg);
            if (Data == null) return;
            // An empty world-data file name marks an image without a world file.
            if (string.IsNullOrEmpty(Data.Data.File)) // pokud neexistoval world file
            {
                XBox envelope = Map.Spatial.Envelope;
                if (envelope != null)
                {
                    XCoordinate center = envelope.GetCentroid();
                    Data.Data.X = center.X;
                    Data.Data.Y = center.Y;
                }
                Map.MissingRasterPositionData(this);
            }
        }

        public RasterDataProvider Data { get { return DataProvider as RasterDataProvider; } }

        //vraci velikost rastru ve skutecnych souradnicich (nikoliv v mapovych - nezohlednuje rotace)
        public XBox Envelope() { return Data.GetMeterBox(); }

        private Bitmap GetImageFromCache(Map map, XBox meterBox, double width, double height, bool forceSmall)
        {
            Bitmap img = null;
            if (!string.IsNullOrEmpty(Data.ExDataFile))
            {
                //pokud ma pixel mene nez pet obrazovych pixelu, zobraz maly image
                if (width < meterBox.Width / Data.Data.PixelMeterX / 5 || forceSmall)
                {
                    img = map.SmallImageCache.GetImage(Data.ExDataFile);
                }
            }
            if (img == null)
            {
                img = map.LargeImageCache.GetImage(Data.DataFile);
                // If the full image is not in the cache, the small copy stands in.
                if (img == null) img = map.SmallImageCache.GetImage(Data.ExDataFile); //nahrazeni namisto mapbackground
            }
            return img;
        }

        private Bitmap GetImage(Map map, XBox meterBox, double width, double height)
        {
            // Draw disposes the result only when Rotation is nonzero, the case where it is
            // RotateImage's output and not a cached bitmap.
            Bitmap image = GetImageFromCache(map, meterBox, width, height, Rotation != 0);
            if (Rotation != 0f)
            {
                return VeldaZa.Tools.ImageTools.RotateImage(image, Rotation);
            }
            else return image;
        }

        public void Save(string imgFile)
        {
            using (FreeImageAPI.FreeImageBitmap freeBmp = new FreeImageAPI.FreeImageBitmap(Data.DataFile))
            {
                var fif = freeBmp.ImageFormat;
                //vyexportuj do souboru - napred otoc a pak uloz
                Bitmap exp = (Bitmap)freeBmp;
                if (Rotation != 0f)
                    exp = VeldaZa.Tools.ImageTools.RotateImage(exp, Rotation);

                using (FreeImageAPI.FreeImageBitmap newBmp = new FreeImageAPI.FreeImageBitmap(exp))
                    newBmp.Save(imgFile, fif,
                        fif == FreeImageAPI.FREE_IMAGE_FORMAT.FIF_TIFF
                        ? FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.TIFF_JPEG
                        : FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.DEFAULT);

                //o rotaci znam jiz pouze z externiho souboru
                Rotation = 0;
                //+ made changes to physical files
                Data.DataFile = imgFile;
                // The cache entry under the new file name is dropped so a stale image is not
                // served for it.
                Map.LargeImageCache.Remove(Data.DataFile);
            }

            // A small copy is rebuilt only if the layer already had one.
            if (!string.IsNullOrEmpty(Data.ExDataFile))
            {
                Data.ExDataFile = RasterDataProvider.GetDataExPath(imgFile);
                Data.CreateSmallImg();
                Map.SmallImageCache.Remove(Data.ExDataFile);
            }

            // The world file is written beside the new image, at the path GetWorldPath gives.
            Data.Data.Save(RasterDataProvider.GetWorldPath(imgFile));
            Path = imgFile;
        }

        /// <summary>
        /// Vykresli obrazek
        /// </summary>
        public override void Draw(Graphics g, XBox worldBox, Map map,bool withSelection, bool forceAllData, IDataProvider selectedGeometriesProvider)
        {
            XBox box = TransformWorldBox(worldBox);
            XBox meterBox = Data.GetMeterBox();

            if (meterBox.Intersects(box))
            {
                XPoint tmin = this.TransformGeneric<XPoint>(new XPoint(meterBox.Left, meterBox.Top), false);
                XPoint tmax = this.TransformGeneric<XPoint>(new XPoint(meterBox.Right, meterBox.Bottom), false);

                XPoint min = map.Spatial.WorldToMap(tmin);
                XPoint max = map.Spatial.WorldToMap(tmax);

                // These are the raster's screen width and height after its corners are transformed
                // and converted, and they choose between the small and full image.
                double sizeX = Math.Abs(max.X - min.X);
                double sizeY = Math.Abs(max.Y - min.Y);
                Bitmap img = GetImage(map, meterBox, sizeX, sizeY);

                if (img != null)
                {
                    LayerWms.DrawWithTransformation(g, map, this, img, meterBox);
                    if (Rotation != 0f) img.Dispose();
                }
            }
        }
    }
}
