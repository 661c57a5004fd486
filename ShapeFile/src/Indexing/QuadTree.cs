using System;
using System.Collections.Generic;
using System.IO;
using VectorData.Geometry;

namespace ShapeFile.Indexing
{
    /// <summary>
    /// Spatial index over the bounding boxes of a ShapeFile's features. Each node covers the boxes
    /// below it; a node is split in two across the middle of its longest axis until it holds no
    /// more than the target number of boxes or the maximal depth is reached. It is stored in a
    /// .sidx file.
    /// </summary>
    public class QuadTree
    {
        /// <summary>
        /// A feature's bounding box and ID.
        /// </summary>
        public struct BoxObjects
        {
            public XBox box;
            public uint ID;
        }

        /// <summary>
        /// Thrown by FromFile for a file not written in the current index format.
        /// </summary>
        public class ObsoleteFileFormatException : Exception
        {
            public ObsoleteFileFormatException(string message)
                : base(message)
            {
            }
        }

        /// <summary>
        /// First value of a .sidx file; a file starting with any other value is obsolete.
        /// </summary>
        private const double INDEXFILEVERSION = 1.0;

        #region Fields
        private XBox m_box;
        // Boxes of a leaf; null for a node with children.
        private List<BoxObjects> m_objects;
        private QuadTree m_child0;
        private QuadTree m_child1;
        #endregion

        private QuadTree()
        {
        }

        /// <summary>
        /// Builds the tree over the boxes; depth is the depth of this node (0 for the root).
        /// </summary>
        public QuadTree(List<BoxObjects> objList, int depth, Heuristic heurdata)
        {
            foreach (BoxObjects obj in objList)
            {
                m_box = m_box == null ? obj.box : m_box.Join(obj.box);
            }

            if (objList.Count <= heurdata.tartricnt || depth >= heurdata.maxdepth)
            {
                m_objects = objList;
                return;
            }

            // Boxes go to the side of the split their centre lies on.
            bool splitX = m_box.Width >= m_box.Height;
            double split = splitX ? (m_box.Left + m_box.Right) / 2 : (m_box.Bottom + m_box.Top) / 2;
            List<BoxObjects> objList0 = new List<BoxObjects>();
            List<BoxObjects> objList1 = new List<BoxObjects>();
            foreach (BoxObjects obj in objList)
            {
                double centre = splitX ? (obj.box.Left + obj.box.Right) / 2 : (obj.box.Bottom + obj.box.Top) / 2;
                (centre < split ? objList0 : objList1).Add(obj);
            }

            // All centres on one side: splitting further cannot separate them.
            if (objList0.Count == 0 || objList1.Count == 0)
            {
                m_objects = objList;
                return;
            }
            m_child0 = new QuadTree(objList0, depth + 1, heurdata);
            m_child1 = new QuadTree(objList1, depth + 1, heurdata);
        }

        #region Load / Save
        /// <summary>
        /// Loads a tree saved by SaveIndex.
        /// </summary>
        public static QuadTree FromFile(string filename)
        {
            using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                using (BinaryReader reader = new BinaryReader(stream))
                {
                    if (reader.ReadDouble() != INDEXFILEVERSION)
                    {
                        throw new ObsoleteFileFormatException("Invalid index file version. Please rebuild the spatial index.");
                    }
                    return ReadNode(reader);
                }
            }
        }

        /// <summary>
        /// Writes the version, then the nodes depth first: box, leaf flag and either the leaf's
        /// boxes with their IDs or the two children.
        /// </summary>
        public void SaveIndex(string filename)
        {
            using (FileStream stream = new FileStream(filename, FileMode.Create))
            {
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    writer.Write(INDEXFILEVERSION);
                    WriteNode(writer);
                }
            }
        }

        private static QuadTree ReadNode(BinaryReader reader)
        {
            QuadTree node = new QuadTree();
            node.m_box = ReadBox(reader);
            if (reader.ReadBoolean())
            {
                int count = reader.ReadInt32();
                node.m_objects = new List<BoxObjects>(count);
                for (int i = 0; i < count; i++)
                {
                    BoxObjects obj;
                    obj.ID = reader.ReadUInt32();
                    obj.box = ReadBox(reader);
                    node.m_objects.Add(obj);
                }
            }
            else
            {
                node.m_child0 = ReadNode(reader);
                node.m_child1 = ReadNode(reader);
            }
            return node;
        }

        private void WriteNode(BinaryWriter writer)
        {
            WriteBox(writer, m_box);
            writer.Write(m_objects != null);
            if (m_objects != null)
            {
                writer.Write(m_objects.Count);
                foreach (BoxObjects obj in m_objects)
                {
                    writer.Write(obj.ID);
                    WriteBox(writer, obj.box);
                }
            }
            else
            {
                m_child0.WriteNode(writer);
                m_child1.WriteNode(writer);
            }
        }

        /// <summary>
        /// An empty tree has no box; it is stored as NaN.
        /// </summary>
        private static XBox ReadBox(BinaryReader reader)
        {
            double minX = reader.ReadDouble();
            double minY = reader.ReadDouble();
            double maxX = reader.ReadDouble();
            double maxY = reader.ReadDouble();
            return double.IsNaN(minX) ? null : new XBox(minX, minY, maxX, maxY);
        }

        private static void WriteBox(BinaryWriter writer, XBox box)
        {
            writer.Write(box == null ? double.NaN : box.Left);
            writer.Write(box == null ? double.NaN : box.Bottom);
            writer.Write(box == null ? double.NaN : box.Right);
            writer.Write(box == null ? double.NaN : box.Top);
        }
        #endregion
    }
}
