using System.Collections.Generic;
using VectorData.Geometry;
using DataProvider.Features;
using ShapeFile.Structure;
using DataProvider;
using GeoAPI.CoordinateSystems;
using DataProvider.Providers;

namespace ShapeFile.Providers
{
    public class ShapeFileProvider : AbstractDataProvider, IDataProvider, IDataProviderCoordinated
    {
        private ShapeFileReader m_reader;
        private byte m_customDbfEncoding = 0;
        public ShapeFileReader Reader
        {
            get { return m_reader; }
        }
        public byte CustomDbfEncoding
        {
            get { return m_customDbfEncoding; }
        }

        /// <summary>
        /// The reader is opened here, so a new provider is ready to read without an explicit Open
        /// call. The encoding byte is also kept for CustomDbfEncoding.
        /// </summary>
        public ShapeFileProvider(string fileName, byte dbfEncoding) 
        {
            m_customDbfEncoding = dbfEncoding;
            m_reader = new ShapeFileReader(fileName, dbfEncoding);
            Open();
        }

        public ShapeType ShapeType
        {
            get { return m_reader.ShapeType; }
        }

        public override void Open()
        {
            base.Open();
            m_reader.Open();
        }

        public override void Close()
        {
            base.Close();
            m_reader.Close();
        }

        public IFeatureDataRow GetFeature(long id)
        {
            // The reader indexes features by uint, so the id is narrowed before the lookup.
            return m_reader.GetFeature((uint)id);
        }

        new public virtual IList<IFeatureDataRow> GetFeaturesReadOnly(XBox box)
        {
            return GetFeatures(box);
        }
        /// <summary>
        /// Returns an empty list; the box is ignored.
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public IList<IFeatureDataRow> GetFeatures(XBox box)
        {
            IList<IFeatureDataRow> captions = new List<IFeatureDataRow>();
            return captions;
        }

        public IList<IFeatureDataRow> GetFeatures()
        {
            return GetFeatures(null);
        }

        public IFeatureDataColumnsCollection GetFeatureColumns()
        {
            // A new data table is built on each call only to return its columns.
            return m_reader.CreateDataTable().Columns;
        }
        public override IFeatureDataTable GetFullFeatureDataTableNoClone()
        {
            //this works only, if the whole table will not change...
            return GetFullFeatureDataTable();
        }
        /// <summary>
        /// Returns all the Features (including a default geometry).
        /// In fixt it reads the Data and Geometry Files in binary mode, merges them and creates
        /// a one feature collection.
        /// </summary>
        /// <returns>featureCollection.</returns>
        public override IFeatureDataTable GetFullFeatureDataTable()
        {
            int nulls = 0;
            IFeatureDataTable dt = m_reader.CreateDataTable();
            // GetFeatureCount is evaluated on every pass, not once before the loop.
            for (uint i = 0; i < m_reader.GetFeatureCount(); i++)
            {
                // Rows are created against dt so they share its column set before being added.
                IFeatureDataRow row = m_reader.GetFeature(i, dt);
                // A feature with no row or no geometry is left out, so the table can hold fewer
                // rows than GetFeatureCount reports.
                if (row != null && row.Geometry != null)
                {
                    dt.Rows.AddRow(row);
                }
                else
                    ++nulls;
            }
            return dt;
        }

        public XBox GetExtents()
        {
            return m_reader.GetExtents();
        }

        public IFeatureDataRow CreateEmptyFeature()
        {
            return m_reader.BaseDataTable.Rows.NewRow();
        }

        #region ICoordinateSystemServices Members

        public ICoordinateSystem CoordinateSystem
        {
            get
            {
                return m_reader.CoordinateSystem;
            }
            set
            {
                m_reader.CoordinateSystem = value;
            }
        }

        #endregion
    }
}
