/*
 * Draws a raster stored as one container file of image tiles at several resolutions. Open reads
 * the header: a flag byte, a 32-bit length and an XML index, passed through XorEncryptor when the
 * flag is 2. The index lists levels with their pixel size and tiles with their envelope and byte
 * size. Tile bytes follow the index back to back, so each tile's position is the running sum of
 * earlier sizes. Draw picks a level from the map's pixel size and asks the provider for each tile
 * that meets the view, and decoded tiles stay in a small cache while the file stays open until
 * Close or finalisation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GisRenderer.Data;
using DataProvider;
using VectorData.Geometry;
using GisRenderer.Layer;
using System.Drawing;
using GeoAPI.CoordinateSystems.Transformations;
using System.Xml;
using System.IO;
using static VeldaZa.Tools.XorEncryptor;
using System.Drawing.Imaging;

namespace GisRenderer.Raster
{
    /// <summary>
    /// Raster splitovany do souboru podle urovni rozliseni
    /// </summary>
    public class XodMultiResRasterLayer : AbstractLayer, ILayer
    {
        public XodDataProvider Loader { get { return m_loader; } }
        private XodDataProvider m_loader = new XodDataProvider();

        public XodMultiResRasterLayer(Map map)
        {
            this.LayerType = GisRenderer.Layer.LayerType.Raster;
            this.Map = map;
        }

        public XodMultiResRasterLayer(Map map, string name, string path)
            : this(map)
        {
            Name = name;
            Init(path);
        }

        public void Init(string path)
        {
            Path = path;
            m_loader.Open(path);
        }

        public XBox Envelope()
        { return m_loader.Envelope; }

        /// <summary>
        /// Holds the open FileStream and BinaryReader from Open until Close, and keeps a four-slot
        /// cache of decoded tiles.
        /// </summary>
        public class XodDataProvider
        {
            public class XodFile
            {
                public string File { get; set; }
                public XBox Envelope { get; set; }
                public long Offset { get; set; }
                public long FileSize { get; set; }
            }
            public class XodLevel
            {
                public XodLevel() { Files = new List<XodFile>(); }
                public int ImgWidth { get; set; }
                public int ImgHeight { get; set; }
                public double PxSizeX { get; set; }
                public double PxSizeY { get; set; }
                public List<XodFile> Files { get; private set; }
            }

            private FileStream m_fs;
            private BinaryReader m_br;
            private long m_baseOffset;

            /// <summary>
            /// These are parallel lists: a key's index is the index of its bitmap. Lookup relies on
            /// XodFile reference equality, so it works with the instances held in Levels.
            /// </summary>
            private IList<XodFile> m_cacheKey = new List<XodFile>(); //mel by fungovat i List<KeyValuePair<XodFile, Bitmap>>, ale je potreba radit
            private IList<Bitmap> m_cacheValue = new List<Bitmap>();
            private int m_cacheSize = 4;

            public XodDataProvider()
            {
                Levels = new List<XodLevel>();
            }
            /// <summary>
            /// Releases the file if Close was never called.
            /// </summary>
            ~XodDataProvider() { Close(); }

            public void Close()
            {
                if (m_br != null)
                { m_br.Close(); m_br = null; }
                if (m_fs != null)
                {
                    m_fs.Close();
                    m_fs.Dispose(); m_fs = null;
                }
            }


            /// <summary>
            /// Nacte hlavicku
            /// </summary>
            public void Open(string file)
            {
                m_fs = new FileStream(file, FileMode.Open, FileAccess.Read);
                m_br = new BinaryReader(m_fs);

                //nejdrive nacte flag a pak data
                int flagAndVersion = m_br.ReadByte();
                int sz = m_br.ReadInt32();
                // Example: an XML block of 1000 bytes gives a base of 1005, so a tile with offset
                // 0 starts at byte 1005 and one with offset 5000 at byte 6005.
                m_baseOffset = sz + 1 + 4; //byte + int + datablok xml
                byte[] data = m_br.ReadBytes(sz); //XML data
                // With flag 2 the XML block goes through EncryptorDecryptor with a fixed key
                // before parsing. Any other value is parsed as read.
                if (flagAndVersion == 2) //xor encription
                {
                    byte[] edata = EncryptorDecryptor.EncryptDecrypt(data, "xodconvertor");
                    data = edata;
                }

                using (MemoryStream ms = new MemoryStream(data))
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, Load fetches no external DTDs or entities.
                    doc.XmlResolver = null;
                    doc.Load(ms);
                    XmlNode envNode = doc.SelectSingleNode("//Data/Envelope");
                    if (envNode != null)
                        Envelope = ParseEnvelope(envNode);
                    // Offsets run across all levels in document order, not per level, matching
                    // tiles stored back to back after the index.
                    long offset = 0;
                    foreach (XmlNode node in doc.SelectNodes("//Data/Level"))
                    {
                        XodLevel level = new XodLevel();
                        Levels.Add(level);

                        level.ImgWidth = XmlConvert.ToInt32(node.Attributes["img-width"].Value);
                        level.ImgHeight = XmlConvert.ToInt32(node.Attributes["img-height"].Value);
                        level.PxSizeX = XmlConvert.ToDouble(node.Attributes["px-size-x"].Value);
                        level.PxSizeY = XmlConvert.ToDouble(node.Attributes["px-size-y"].Value);

                        foreach (XmlNode childNode in node.SelectNodes("File"))
                        {
                            XodFile xodFile = new XodFile();
                            level.Files.Add(xodFile);

                            xodFile.File = childNode.Attributes["name"].Value;
                            xodFile.Envelope = ParseEnvelope(childNode.SelectSingleNode("Envelope"));
                            xodFile.Offset = offset;
                            xodFile.FileSize = XmlConvert.ToInt64(childNode.Attributes["size"].Value);
                            offset += xodFile.FileSize;
                        }
                    }
                }
            }

            private XBox ParseEnvelope(XmlNode node)
            {
                double x = XmlConvert.ToDouble(node.Attributes["left"].Value);
                double y = XmlConvert.ToDouble(node.Attributes["top"].Value);
                double w = XmlConvert.ToDouble(node.Attributes["width"].Value);
                double h = XmlConvert.ToDouble(node.Attributes["height"].Value);
                // Top is the upper edge and Y falls by the height: left 10, top 50, width 20 and
                // height 30 give a box from (10, 50) to (30, 20).
                return new XBox(x, y, x + w, y - h);
            }

            /// <summary>
            /// Cely rejstrik vsech obrazku
            /// </summary>
            public XBox Envelope { get; private set; }

            /// <summary>
            ///  Rejstrik podle urovni
            /// </summary>
            public List<XodLevel> Levels
            { get; private set; }

            public Bitmap GetBitmap(XodFile xodFile)
            {
                if (!m_cacheKey.Contains(xodFile))
                {
                    m_br.BaseStream.Seek(m_baseOffset + xodFile.Offset, SeekOrigin.Begin);

                    byte[] data = m_br.ReadBytes((int)xodFile.FileSize);
                    using (MemoryStream ms = new MemoryStream(data))
                    using (Bitmap img = (Bitmap)Image.FromStream(ms))
                    {
                        if (img != null)
                        {
                            // The tile is copied into a new bitmap because an image from
                            // Image.FromStream needs its stream kept open, and both the stream and
                            // the decoded image are disposed when the using blocks end.
                            Bitmap bmp = new Bitmap(img.Width, img.Height);
                            // A JPEG tile without a density (libgdiplus writes them so) reads as 0 dpi.
                            if (img.HorizontalResolution > 0 && img.VerticalResolution > 0)
                                bmp.SetResolution(img.HorizontalResolution, img.VerticalResolution);
                            using (Graphics gr = Graphics.FromImage(bmp))
                                gr.DrawImageUnscaled(img, 0, 0);

                            // Oldest in is first out, and a cache hit does not move an entry, so
                            // the fifth distinct tile evicts the first loaded one and disposes its
                            // bitmap. Callers should not hold a returned bitmap past the next few
                            // GetBitmap calls.
                            if (m_cacheKey.Count >= m_cacheSize)
                            {
                                m_cacheKey.RemoveAt(0);
                                m_cacheValue[0].Dispose();
                                m_cacheValue.RemoveAt(0);
                            }
                            m_cacheKey.Add(xodFile);
                            m_cacheValue.Add(bmp);
                        }
                        else return null;
                    }
                }
                // Returns the cached instance itself, which stays owned by the cache.
                return m_cacheValue[m_cacheKey.IndexOf(xodFile)];
            }
        }

        /// <summary>
        /// Vykresli obrazek
        /// </summary>
        public override void Draw(Graphics g, XBox worldBox, Map map, bool withSelection, bool forceAllData, IDataProvider selectedGeometriesProvider)
        {
            XBox box = TransformWorldBox(worldBox);
            double pxSize = map.Spatial.PixelSize;

            int level = 0;
            // Searches from the last level down and takes the first whose pixel size is below the
            // view's. With levels at 0.5, 1, 2 and 4 and a view pixel of 1.5, levels 3 and 2 fail
            // and level 1 is drawn. If no level is finer, level 0 is used.
            for (int i = m_loader.Levels.Count - 1; i >= 0; i--)
            {
                if (m_loader.Levels[i].PxSizeX < pxSize)
                {
                    level = i;
                    break;
                }
            }

            foreach (XodDataProvider.XodFile file in m_loader.Levels[level].Files)
            {
                XBox envelope = file.Envelope;

                // Tiles are tested against the box from TransformWorldBox, so only tiles meeting
                // the view are read and decoded.
                if (file.Envelope.Intersects(box))
                {
                    Bitmap bmp = m_loader.GetBitmap(file);
                    if (bmp != null)
                    {
                        LayerWms.DrawWithTransformation(g, map, this, bmp, envelope);
                    }
                }
            }
        }
    }
}
