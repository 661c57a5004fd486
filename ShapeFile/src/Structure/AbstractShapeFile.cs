/*
 * Holds the in-memory description of one shapefile: its shape type, main file path, feature count
 * and extents. It also derives the index file path lazily from the main path, and performs no file
 * I/O itself.
 */
using System;
using System.IO;
using VectorData.Geometry;

namespace ShapeFile.Structure
{
    public class AbstractShapeFile
    {
        #region Fields
        private ShapeFile.Structure.ShapeType m_ShapeType;

        private string m_shapeFile;

        private string m_shapeIndexFile;

        private int m_FeaturesCount;

        private XBox _envelope;
        #endregion

        #region Properties
        public ShapeFile.Structure.ShapeType ShapeType
        {
            get
            {
                return this.m_ShapeType;
            }
            set
            {
                this.m_ShapeType = value;
            }
        }

        /// <summary>
        /// Always returns null, whatever the Extents property holds.
        /// </summary>
        public XBox GetExtents()
        {
            return null;
        }

        public string FilePath
        {
            get { return this.m_shapeFile; }
            // Clearing the cached index path makes the next FileIndexPath read rebuild it from the
            // new main path.
            set
            {
                this.m_shapeFile = value;
                this.m_shapeIndexFile = "";
            }
        }
        public string FileIndexPath
        {
            // Builds the path on first read, so "data/roads.shp" gives "data/roads.shx" and a bare
            // "roads.shp" gives "roads.shx". If FilePath is unset, Path.Combine gets a null
            // directory and throws ArgumentNullException.
            get
            {
                if (String.IsNullOrEmpty(m_shapeIndexFile))
                    m_shapeIndexFile = Path.Combine(System.IO.Path.GetDirectoryName(m_shapeFile), System.IO.Path.GetFileNameWithoutExtension(m_shapeFile) + ".shx");

                return m_shapeIndexFile;
            }
        }
        public int FeaturesCount
        {
            get { return this.m_FeaturesCount; }
            set { this.m_FeaturesCount = value; }
        }
        /// <summary>
        /// Gets or sets Extents
        /// </summary>
        public XBox Extents
        {
            get { return this._envelope; }
            set { this._envelope = value; }
        }
        #endregion

        #region Constructor

        public AbstractShapeFile()
        {

        }

        #endregion

    }
}
