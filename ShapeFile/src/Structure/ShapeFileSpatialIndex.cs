/*
 * Builds and caches a quad tree over the bounding boxes of a shape file's records.
 * LoadSpatialIndex reads a saved index file named after the shape file with ".sidx" appended, or
 * builds a tree from the records and saves it there. CreateSpatialIndex turns a list of boxes into
 * a tree. Both paths store the result in m_tree, which later loads return without rebuilding
 * unless a rebuild is forced.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ShapeFile.Indexing;
using VectorData.Geometry;

namespace ShapeFile.Structure
{
    internal class ShapeFileSpatialIndex
    {
        /// <summary>
        /// Set by CreateSpatialIndex and by loading from file, and shared by every LoadSpatialIndex
        /// overload.
        /// </summary>
        private QuadTree m_tree;
        private string m_fileName;

        public QuadTree Tree
        {
            get { return m_tree; }
        }

        public string FileName
        {
            get { return m_fileName; }
            set { m_fileName = value; }
        }

        private QuadTree CreateSpatialIndexFromFile(string filename)
        {
            if (File.Exists(filename + ".sidx"))
            {
                try
                {
                    return QuadTree.FromFile(filename + ".sidx");
                }
                catch (QuadTree.ObsoleteFileFormatException)
                {
                    // After the obsolete file is deleted, the recursive call finds no file and
                    // takes the build branch, so a fresh index replaces the old one.
                    File.Delete(filename + ".sidx");
                    return CreateSpatialIndexFromFile(filename);
                }
                catch (Exception ex)
                {

                    throw ex;
                }

            }
            else
            {
                // No index file yet: the index is built from the boxes of the shape file's records
                // and saved beside it. A record without geometry gets a NaN box, which
                // CreateSpatialIndex leaves out.
                List<XBox> boxes = new List<XBox>();
                ShapeFileReader reader = new ShapeFileReader(filename, 0);
                reader.Open();
                for (uint i = 0; i < reader.GetFeatureCount(); i++)
                {
                    AbstractGeometry geometry = reader.GetFeature(i).Geometry;
                    boxes.Add(geometry != null ? geometry.GetBoundingBox() : new XBox(double.NaN, double.NaN, double.NaN, double.NaN));
                }
                reader.Close();
                QuadTree tree = CreateSpatialIndex(filename, boxes);
                tree.SaveIndex(filename + ".sidx");
                return tree;
            }
        }

        public QuadTree CreateSpatialIndex(string filename, IList<XBox> xboxes)
        {
            List<QuadTree.BoxObjects> boxes = new List<QuadTree.BoxObjects>();
            uint i = 0;
            QuadTree.BoxObjects box;
            foreach (XBox item in xboxes)
            {
                // A box with any NaN side is skipped, and the ID counter advances only for boxes
                // that are kept.
                if (!double.IsNaN(item.Left) && !double.IsNaN(item.Right) && !double.IsNaN(item.Bottom) && !double.IsNaN(item.Top))
                {
                    box = new QuadTree.BoxObjects();
                    box.box = item;
                    box.ID = i;
                    boxes.Add(box);
                    i++;
                }
            }
            Indexing.Heuristic heuristic;
            // Depth is the base-2 logarithm of the input count rounded up, with skipped boxes
            // counted too: 100 boxes give log2(100) ≈ 6.64, so depth 7.
            heuristic.maxdepth = (int)Math.Ceiling(Math.Log(xboxes.Count, 2));
            heuristic.minerror = 10;
            heuristic.tartricnt = 5;
            heuristic.mintricnt = 2;
            m_tree = new QuadTree(boxes, 0, heuristic);
            return m_tree;
        }

        public QuadTree LoadSpatialIndex()
        {
            return LoadSpatialIndex(false, false);
        }

        public QuadTree LoadSpatialIndex(bool LoadFromFile)
        {
            return LoadSpatialIndex(false, LoadFromFile);
        }

        public QuadTree LoadSpatialIndex(bool ForceRebuild, bool LoadFromFile)
        {
            // With LoadFromFile false nothing is built, and the current m_tree is returned as it
            // is, which is null if no tree exists yet.
            if (m_tree == null || ForceRebuild)
            {
                if (LoadFromFile)
                {
                    m_tree = CreateSpatialIndexFromFile(m_fileName);
                }
            }
            return m_tree;
        }

        public void RebuildSpatialIndex()
        {

        }
    }
}
