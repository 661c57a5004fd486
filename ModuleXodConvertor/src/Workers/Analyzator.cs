using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using GisRenderer;
using GisRenderer.Raster;
using ValvaTo.Tools;
using VectorData.Geometry;

namespace ModuleXodConvertor.Workers
{
    /// <summary>
    /// Loads the images of a folder that have a world file into Session.This.Layers and sums up
    /// their sizes and extent for the wizard.
    /// </summary>
    public class Analyzator : AbstractWorker
    {
        private string m_folder;
        private string m_mask;

        public Analyzator(string folder, string mask)
        {
            m_folder = folder;
            m_mask = mask;
        }

        /// <summary>
        /// Bytes of all loaded image files; the licence quota is charged by it.
        /// </summary>
        public long FilesSize { get; private set; }

        /// <summary>
        /// The distinct pixel sizes of the images, e.g. "2000 x 1500".
        /// </summary>
        public string ImgSizes { get; private set; }

        /// <summary>
        /// Size of the total extent in pixels of the finest image.
        /// </summary>
        public string EnvelopePx { get; private set; }

        /// <summary>
        /// How many images the extent holds across and down.
        /// </summary>
        public string EnvelopeRaster { get; private set; }

        public override void RunInner()
        {
            Session.This.Layers.Clear();
            FilesSize = 0;
            ImgSizes = "";
            EnvelopePx = "";
            EnvelopeRaster = "";

            string[] files = Directory.GetFiles(m_folder, m_mask);
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);

            Map map = new Map();
            IList<string> sizes = new List<string>();
            IList<double> columns = new List<double>();
            IList<double> rows = new List<double>();
            double pxX = double.MaxValue;
            double pxY = double.MaxValue;

            for (int i = 0; i < files.Length; i++)
            {
                ReportProgress((int)(i / (double)files.Length * 100), "Analýza souborů...");

                // Only images placed by a world file can be converted.
                string ext = RasterDataProvider.GetWorldExtension(Path.GetExtension(files[i]));
                if (ext.Length == 0 || !File.Exists(Path.ChangeExtension(files[i], ext)))
                {
                    continue;
                }

                RasterLayer layer = new RasterLayer(map, Path.GetFileName(files[i]), files[i], false);
                Session.This.Layers.Add(layer);
                FilesSize += new FileInfo(files[i]).Length;

                string size = string.Format("{0} x {1}", layer.Data.Width, layer.Data.Height);
                if (!sizes.Contains(size))
                {
                    sizes.Add(size);
                }
                if (!columns.Contains(layer.Data.Data.X))
                {
                    columns.Add(layer.Data.Data.X);
                }
                if (!rows.Contains(layer.Data.Data.Y))
                {
                    rows.Add(layer.Data.Data.Y);
                }
                pxX = Math.Min(pxX, Math.Abs(layer.Data.Data.PixelMeterX));
                pxY = Math.Min(pxY, Math.Abs(layer.Data.Data.PixelMeterY));
            }

            XBox box = Session.This.GetTotalEnvelope();
            if (box != null)
            {
                ImgSizes = string.Join(", ", sizes);
                EnvelopePx = string.Format(CultureInfo.InvariantCulture, "{0:0} x {1:0}", box.Width / pxX, box.Height / pxY);
                EnvelopeRaster = string.Format("{0} x {1}", columns.Count, rows.Count);
            }
        }
    }
}
