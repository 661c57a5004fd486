/*
 * Renders the session's raster layers into PNG tiles, level by level, and writes an XML index of
 * the levels and tiles beside them. RunInner first works out the number of levels from the finest
 * source pixel size. Level 0 tiles are drawn straight from the source images through an
 * ImageCache. Each coarser tile is built from four tiles of the level before, whose saved paths
 * are kept in a column-row array. A tile that receives no drawing is neither saved nor indexed, so
 * it is null for the next level. The index is written only after every level is done.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Xml;
using GisRenderer.Raster;
using ValvaTo.Tools;
using VectorData.Geometry;

namespace ModuleXodConvertor.Workers
{
    /// <summary>
    /// Cuts the images of Session.This.Layers into a tile pyramid in the output folder:
    /// folder "0" holds the finest level, every next folder halves the resolution, the last
    /// level is one tile of sizeX x sizeY over the whole extent. The index file.xod lists the
    /// levels in the same order (Packer and XodMultiResRasterLayer find the tiles by it).
    /// </summary>
    public class Convertor : AbstractWorker
    {
        private string m_outputFolder;
        private int m_sizeX;
        private int m_sizeY;
        private Color m_background;

        public Convertor(string outputFolder, int sizeX, int sizeY, Color background)
        {
            m_outputFolder = outputFolder;
            m_sizeX = sizeX;
            m_sizeY = Math.Max(1, sizeY);
            m_background = background;
        }

        public override void RunInner()
        {
            XBox envelope = Session.This.GetTotalEnvelope();

            // The finest level is the first one whose pixel is not coarser than the finest image.
            double pxSource = double.MaxValue;
            foreach (RasterLayer layer in Session.This.Layers)
            {
                // Only the size of the pixel counts, not its sign; with no layers pxSource stays
                // at MaxValue and the loop below leaves one level.
                pxSource = Math.Min(pxSource, Math.Abs(layer.Data.Data.PixelMeterX));
            }
            int levels = 1;
            // Each extra level doubles the pixel count across the envelope. For example, width
            // 10000, sizeX 256 and pxSource 5 give ground pixels of 39.1, 19.5 and 9.8 (all
            // coarser than 5), then 4.88, which is not. That makes 4 levels, and level 0 is 8
            // tiles across.
            while (envelope.Width / (m_sizeX * Math.Pow(2, levels - 1)) > pxSource)
            {
                levels++;
            }

            XmlDocument doc = new XmlDocument();
            XmlElement dataNode = doc.CreateElement("Data");
            doc.AppendChild(dataNode);
            dataNode.AppendChild(CreateEnvelope(doc, envelope));

            using (ImageCache cache = new ImageCache(200 * 1000000L))
            {
                // tiles of the finer level: [column, row] -> file, null where no image lies
                string[,] finer = null;
                for (int z = 0; z < levels; z++)
                {
                    // Level z has 2^(levels-1-z) tiles per side. With 4 levels that is 8, 4, 2 and
                    // then 1 tile per side.
                    int count = (int)Math.Pow(2, levels - 1 - z);
                    double tileWidth = envelope.Width / count;
                    // The same count is used on both axes, so for a non-square envelope px-size-x
                    // and px-size-y differ.
                    double tileHeight = envelope.Height / count;
                    string levelFolder = Tools.PathCombine(m_outputFolder, z.ToString());
                    Directory.CreateDirectory(levelFolder);

                    XmlElement levelNode = doc.CreateElement("Level");
                    levelNode.SetAttribute("img-width", XmlConvert.ToString(m_sizeX));
                    levelNode.SetAttribute("img-height", XmlConvert.ToString(m_sizeY));
                    levelNode.SetAttribute("px-size-x", XmlConvert.ToString(tileWidth / m_sizeX));
                    levelNode.SetAttribute("px-size-y", XmlConvert.ToString(tileHeight / m_sizeY));
                    dataNode.AppendChild(levelNode);

                    string[,] tiles = new string[count, count];
                    for (int row = 0; row < count; row++)
                    {
                        // Progress runs over all levels. For example, levels 4, z 1 and row 2 of 4
                        // give (1 + 0.5) / 4 * 100 = 37.
                        ReportProgress((int)((z + row / (double)count) / levels * 100), "Převod souborů...");
                        for (int col = 0; col < count; col++)
                        {
                            // Rows count down from the envelope's top edge and columns count right
                            // from its left edge, so row 0, column 0 is the top-left tile.
                            XBox tileBox = new XBox(envelope.Left + col * tileWidth, envelope.Top - (row + 1) * tileHeight,
                                envelope.Left + (col + 1) * tileWidth, envelope.Top - row * tileHeight);

                            using (Bitmap tile = new Bitmap(m_sizeX, m_sizeY))
                            using (Graphics g = Graphics.FromImage(tile))
                            {
                                g.Clear(m_background);
                                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                                // Only level 0 reads the source images; every later level reads
                                // back the PNGs of the level below.
                                bool drawn = (z == 0) ? DrawImages(g, cache, tileBox) : DrawFinerTiles(g, finer, col, row);
                                if (!drawn)
                                {
                                    // Leaving here still disposes the bitmap and graphics. The
                                    // slot stays null and no File element is written for it.
                                    continue;
                                }

                                // The file name is row then column, while the array is indexed
                                // column first.
                                string name = string.Format("{0}_{1}.png", row, col);
                                tile.Save(Path.Combine(levelFolder, name), ImageFormat.Png);
                                tiles[col, row] = Path.Combine(levelFolder, name);

                                XmlElement fileNode = doc.CreateElement("File");
                                fileNode.SetAttribute("name", name);
                                fileNode.AppendChild(CreateEnvelope(doc, tileBox));
                                levelNode.AppendChild(fileNode);
                            }
                        }
                    }
                    // The tiles of this level become the sources for the next, coarser one.
                    finer = tiles;
                }
            }

            // The index is written last, so it exists only when every level has been rendered.
            doc.Save(Path.Combine(m_outputFolder, "file.xod"));
        }

        /// <summary>
        /// Draws the parts of the images lying in the tile; false when none does.
        /// </summary>
        private bool DrawImages(Graphics g, ImageCache cache, XBox tileBox)
        {
            bool drawn = false;
            // Ground units per tile pixel on each axis.
            double pxX = tileBox.Width / m_sizeX;
            double pxY = tileBox.Height / m_sizeY;
            foreach (RasterLayer layer in Session.This.Layers)
            {
                XBox box = layer.Envelope();
                XBox part = box.Intersection(tileBox);
                // An image that only touches the tile along an edge gives a zero-size part and is
                // skipped.
                if (part == null || part.Width == 0 || part.Height == 0)
                {
                    continue;
                }

                Bitmap img = cache.GetImage(layer.Data.DataFile);
                if (img == null)
                {
                    continue;
                }
                // The source rectangle is the overlap converted to image pixels, with y measured
                // down from the image's top. For example, an image box with Left 1000 and width
                // 2000 over 1000 pixels gives imgPxX 2, so a part starting at 1500 begins at
                // source x 250.
                double imgPxX = box.Width / img.Width;
                double imgPxY = box.Height / img.Height;
                RectangleF src = new RectangleF((float)((part.Left - box.Left) / imgPxX), (float)((box.Top - part.Top) / imgPxY),
                    (float)(part.Width / imgPxX), (float)(part.Height / imgPxY));
                RectangleF dest = new RectangleF((float)((part.Left - tileBox.Left) / pxX), (float)((tileBox.Top - part.Top) / pxY),
                    (float)(part.Width / pxX), (float)(part.Height / pxY));
                g.DrawImage(img, dest, src, GraphicsUnit.Pixel);
                // Layers are painted in list order, so where images overlap a later one covers an
                // earlier one.
                drawn = true;
            }
            return drawn;
        }

        /// <summary>
        /// Draws the four tiles of the finer level at half size; false when none of them exists.
        /// </summary>
        private bool DrawFinerTiles(Graphics g, string[,] finer, int col, int row)
        {
            bool drawn = false;
            for (int dy = 0; dy < 2; dy++)
            {
                for (int dx = 0; dx < 2; dx++)
                {
                    // Tile (col, row) covers finer tiles 2col..2col+1 and 2row..2row+1; dx picks
                    // the left or right half and dy the top or bottom half. For example, col 1,
                    // row 0 reads finer columns 2 and 3 of rows 0 and 1.
                    string file = finer[col * 2 + dx, row * 2 + dy];
                    if (file == null)
                    {
                        continue;
                    }
                    // The finer tile is loaded from its saved PNG and disposed right after
                    // drawing, so the file is not kept open.
                    using (Image img = Image.FromFile(file))
                    {
                        g.DrawImage(img, new RectangleF(dx * m_sizeX / 2f, dy * m_sizeY / 2f, m_sizeX / 2f, m_sizeY / 2f));
                    }
                    drawn = true;
                }
            }
            return drawn;
        }

        /// <summary>
        /// XmlConvert writes the numbers in invariant form, whatever the current culture is.
        /// </summary>
        private static XmlElement CreateEnvelope(XmlDocument doc, XBox box)
        {
            XmlElement node = doc.CreateElement("Envelope");
            node.SetAttribute("left", XmlConvert.ToString(box.Left));
            node.SetAttribute("top", XmlConvert.ToString(box.Top));
            node.SetAttribute("width", XmlConvert.ToString(box.Width));
            node.SetAttribute("height", XmlConvert.ToString(box.Height));
            return node;
        }
    }
}
