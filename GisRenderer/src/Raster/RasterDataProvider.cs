/*
 * Pairs a raster image with its georeferencing world file and exposes the image's extent in meters
 * as a data provider that carries no features. The static factories derive one path from the other
 * through a static extension table, then call the private constructor. The constructor fills in
 * the pixel size from the image when it is not given, may write a one-fifth-size copy beside large
 * images, and finally loads WorldData. GetMeterBox and GetExtents combine the pixel size with the
 * origin and per-pixel meter sizes from WorldData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaZa.Exceptions;
using System.IO;
using FreeImageAPI;
using DataProvider;
using VectorData.Geometry;
using DataProvider.Providers;
using VectorData;
using DataProvider.Features;
using VeldaZa;
using GisRenderer.Data;

namespace GisRenderer.Raster
{
    public class RasterDataProvider : AbstractDataProvider, IDataProvider

    {
        /// <summary>
        /// DataFile holds the image path. ExDataFile is set only when the constructor takes the
        /// large-image branch with createSmallImg true.
        /// </summary>
        public string DataFile;
        public string ExDataFile;
        public int Counter;
        public int Width;
        public int Height;
        private WorldData m_data;

        public WorldData Data
        {
            get
            {
                return m_data;
            }
        }

        /// <summary>
        /// The box starts at the world origin (X, Y) and extends by the pixel counts times the
        /// meter size of one pixel; for example, 2000 px at 0.5 m per pixel spans 1000 m.
        /// </summary>
        public XBox GetMeterBox()
        {
            double width = Width * m_data.PixelMeterX;
            double height = Height * m_data.PixelMeterY;

            return new XBox(m_data.X, m_data.Y, m_data.X + width, m_data.Y + height);
        }

        /// <summary>
        /// Passing a size of 0 makes the constructor read the dimensions from the image itself.
        /// </summary>
        public static RasterDataProvider CreateFromDataFile(string WorldFile, bool createSmallImg)
        {
            return CreateFromDataFile(WorldFile, 0, 0, createSmallImg);
        }

        public static RasterDataProvider CreateFromDataFile(string WorldFile, int imgWidth, int imgHeight, bool createSmallImg)
        {
            // The image extension is the table key whose mapped value equals the world extension.
            // For example, "map.tfw" gives tif or tiff, whichever the table enumerates first. An
            // unmapped extension yields "", so the path ends in a bare dot.
            string imgFile = Path.Combine(Path.GetDirectoryName(WorldFile), Path.GetFileNameWithoutExtension(WorldFile) + "." + GetImgExtension(Path.GetExtension(WorldFile)));
            if (!File.Exists(imgFile))
            {
                // A missing image gives null rather than an exception.
                return null;
            }

            return new RasterDataProvider(imgFile, WorldFile, imgWidth, imgHeight,createSmallImg);
        }

        public static RasterDataProvider CreateFromImgFile(string imgFile, bool createSmallImg)
        {
            return CreateFromImgFile(imgFile, 0, 0, createSmallImg);
        }
        public static RasterDataProvider CreateFromImgFile(string imgFile,  int imgWidth, int imgHeight, bool createSmallImg)
        {
            // A missing image gives null, but a missing world file is passed on as an empty
            // string, which WorldData then receives.
            if (!File.Exists(imgFile))
            {
                return null;
            }

            string worldFile = GetWorldPath(imgFile);
            if (!File.Exists(worldFile))
            {
                worldFile = "";
            }

            return new RasterDataProvider(imgFile, worldFile, imgWidth, imgHeight, createSmallImg);
        }
                        
        /// <summary>
        /// Create new RasterDataProvider.
        /// </summary>
        /// <param name="dataFile">Name of a data file - may be image and world file together or jus an image file</param>
        /// <param name="WorldFile">Name of a wordfile</param>
        /// <returns>Instance of RasterDataProvider</returns>
        private RasterDataProvider(string dataFile, string WorldFile, int imgWidth, int imgHeight, bool createSmallImg)
        {
            try
            {
                this.DataFile = dataFile;

                this.Width = imgWidth;
                this.Height = imgHeight;

                // Either dimension being 0 triggers loading the image to measure it. If FreeImage
                // cannot load the image, the passed values stay.
                if (this.Width == 0 || this.Height == 0)
                {
                    FIBITMAP bitmap = FreeImage.LoadEx(DataFile);
                    if (!bitmap.IsNull)
                    {                       
                        this.Width = (int)FreeImage.GetWidth(bitmap);
                        this.Height = (int)FreeImage.GetHeight(bitmap);
                        FreeImage.Unload(bitmap);
                    }
                }


                // A reduced copy is made only when both sides exceed 1000 px. An existing .ex file
                // is reused as is and is never regenerated.
                if (this.Width > 1000 && this.Height > 1000)
                {
                    if (createSmallImg)
                    {
                        ExDataFile = GetDataExPath(DataFile);
                        if (!File.Exists(ExDataFile))
                        {
                            CreateSmallImg();
                        }
                    }
                }
               
                // World data is read last, so any failure above or here is rethrown as an
                // ObmenoException naming the world file, not the image.
                m_data = new WorldData(WorldFile);
            }
            catch (Exception exc)
            {
                throw new ObmenoException(exc, string.Format("Nelze otevřít soubor {0}.", WorldFile));
            }
        }


        /// <summary>
        /// Reloads the image while detecting its format, rescales it bicubically to one fifth of
        /// Width and Height (for example, 5000x3000 becomes 1000x600), and saves it to ExDataFile
        /// in the same format, using JPEG compression inside TIFF. It needs Width, Height and
        /// ExDataFile to be set first, and it writes nothing if loading fails.
        /// </summary>
        internal void CreateSmallImg()
        {
            FREE_IMAGE_FORMAT type = FREE_IMAGE_FORMAT.FIF_UNKNOWN;
            FIBITMAP bitmap = FreeImage.LoadEx(DataFile, ref type);


            if (!bitmap.IsNull)
            {
                FIBITMAP scaledBmp = FreeImage.Rescale(bitmap, Width / 5, Height / 5, FREE_IMAGE_FILTER.FILTER_BICUBIC);
               
                FREE_IMAGE_SAVE_FLAGS flags = FREE_IMAGE_SAVE_FLAGS.DEFAULT;
                if (type  == FREE_IMAGE_FORMAT.FIF_TIFF)
                { 
                    flags = FREE_IMAGE_SAVE_FLAGS.TIFF_JPEG; 
                }


                FreeImage.Save(type, scaledBmp, ExDataFile, flags);
                FreeImage.Unload(scaledBmp);
                FreeImage.Unload(bitmap);
            }
        }

        /// <summary>
        /// Keeps the directory and base name and swaps in the mapped world extension; for example,
        /// "a/map.png" gives "a/map.pnw". An unmapped extension leaves a bare dot.
        /// </summary>
        internal static string GetWorldPath(string imgFile)
        {
            return Path.Combine(Path.GetDirectoryName(imgFile), Path.GetFileNameWithoutExtension(imgFile) + "." + GetWorldExtension(Path.GetExtension(imgFile)));
        }

        /// <summary>
        /// Inserts ".ex" before the original extension, for example "map.tif" becomes "map.ex.tif",
        /// so the copy keeps the format CreateSmallImg saves it in.
        /// </summary>
        internal static string GetDataExPath(string imgFile)
        {
            return Path.Combine(Path.GetDirectoryName(imgFile), Path.GetFileNameWithoutExtension(imgFile) + ".ex" + Path.GetExtension(imgFile));
        }

        static IDictionary<string, string> m_worldDataMap;

        /// <summary>
        /// Keys are lowercase image extensions without a dot. Several keys share one world
        /// extension, so the reverse lookups in IsWorldFile and GetImgExtension are not one-to-one.
        /// </summary>
        static RasterDataProvider()
        {
            m_worldDataMap = new Dictionary<string, string>();
            m_worldDataMap.Add("tif", "tfw");
            m_worldDataMap.Add("tiff", "tfw");

            m_worldDataMap.Add("jpg", "jpw");
            m_worldDataMap.Add("jpeg", "jpw");
            m_worldDataMap.Add("jpe", "jpw");
            m_worldDataMap.Add("bmp", "bmw");
            m_worldDataMap.Add("png", "pnw");
        }

        /// <summary>
        /// Accepts the extension with or without a leading dot and compares it in lowercase, so
        /// ".TFW" returns true.
        /// </summary>
        public static bool IsWorldFile(string ext)
        {
            if (ext.StartsWith("."))
            {
                ext = ext.Substring(1);
            }


            foreach (string key in m_worldDataMap.Keys)
            {
                if (m_worldDataMap[key] == ext.ToLower())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reverse lookup over the table values; it returns "" when no image extension maps to the
        /// given world extension.
        /// </summary>
        public static string GetImgExtension(string wordExt)
        {
            if (wordExt.StartsWith("."))
            {
                wordExt = wordExt.Substring(1);
            }


            foreach (string key in m_worldDataMap.Keys)
            {
                if (m_worldDataMap[key] == wordExt.ToLower())
                {
                    return key;
                }
            }

            return "";
        }

        /// <summary>
        /// Direct lookup after stripping the dot and lowercasing; an unknown image extension gives
        /// "".
        /// </summary>
        public static string GetWorldExtension(string dataExt)
        {
            if (dataExt.StartsWith("."))
            {
                dataExt = dataExt.Substring(1);
            }


            if (m_worldDataMap.Keys.Contains(dataExt.ToLower()))
            {
                return m_worldDataMap[dataExt.ToLower()];

            }

            return "";
        }

        #region IDataProvider Members

        /// <summary>
        /// Raster data exposes no feature rows, and these members return null; only GetExtents
        /// carries data.
        /// </summary>
        public IFeatureDataRow GetFeature(long id)
        {
            return null;
        }

        public IFeatureDataRow GetFeatureRow(long id)
        {
            return null;
        }
        
        public IFeatureDataRow GetFeature(AbstractGeometry geometry)
        {
            return null;
        }

        public override IFeatureDataTable GetFullFeatureDataTable()
        {
            return null;
        }

        public override IFeatureDataTable GetFullFeatureDataTableNoClone()
        {
            return null;
        }

        public IFeatureDataColumnsCollection GetFeatureColumns()
        {
            return null;
        }

        /// <summary>
        /// The method is virtual so subclasses can change read-only queries; here it simply
        /// forwards to GetFeatures.
        /// </summary>
        public virtual IList<IFeatureDataRow> GetFeaturesReadOnly(XBox box)
        {
            return GetFeatures(box);
        }

        public IList<IFeatureDataRow> GetFeatures(XBox box)
        {
            return null;
        }

        public IList<IFeatureDataRow> GetFeatures()
        {
            return null;
        }

        /// <summary>
        /// The extents come from the world data and the pixel size, so they depend on the WorldData
        /// loaded by the constructor.
        /// </summary>
        public XBox GetExtents()
        {
            return GetMeterBox();
        }

        public IFeatureDataRow CreateEmptyFeature()
        {
            return null;
        }

        #endregion
    }
}
