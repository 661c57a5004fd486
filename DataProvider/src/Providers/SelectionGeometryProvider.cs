/*
 * Holds a selection of features copied from a parent provider, plus loose temporary geometries,
 * and serves them back through the provider interface. Each added feature is stored as a cloned
 * row together with a cloned geometry, while row creation, lookup by id and column metadata are
 * passed to the parent. When the parent is editable, a structure change triggers a rebuild that
 * re-fetches every selected feature by id, and BeforeClose detaches that handler. Temporary
 * geometries live in a separate list that survives Reset and is emptied only by ClearTmpGeometry.
 */
using System;
using System.Collections.Generic;
using VectorData.Geometry;
using DataProvider.Features;

namespace DataProvider.Providers
{    
    public class SelectionGeometryProvider : AbstractDataProvider, IDataProvider
    {
        /// <summary>
        /// Geometry is a clone taken at Add time. It is the fallback in the box query and the only
        /// source for extents.
        /// </summary>
        struct Item
        {
            public IFeatureDataRow Feature;
            public AbstractGeometry Geometry;
            public Item(IFeatureDataRow feature, AbstractGeometry geometry)
            {
                Feature = feature;
                Geometry = geometry;
            }
        }

        IDataProvider m_parentProvider;
        IList<Item> m_geometries = new List<Item>();
        protected IDataProvider ParentProvider
        {
            get { return m_parentProvider; }
        }

        IList<AbstractGeometry> m_tmpGeometry = new List<AbstractGeometry>();

        public SelectionGeometryProvider(IDataProvider provider)            
        {
            m_parentProvider = provider;
            if (m_parentProvider is IDataProviderEditable)
            {
                (m_parentProvider as IDataProviderEditable).StructureChanged +=
                    new EventHandler<EventArgs>(SelectionGeometryProvider_StructureChanged);
            }
        }
        /// <summary>
        /// Removes the handler attached in the constructor; a delegate built from the same method
        /// and instance is equal to the one registered, so the removal matches.
        /// </summary>
        public void BeforeClose()
        {
            if (m_parentProvider is IDataProviderEditable)
            {
                (m_parentProvider as IDataProviderEditable).StructureChanged -=
                    new EventHandler<EventArgs>(SelectionGeometryProvider_StructureChanged);
            }
        }

        //обновление геомтерии если обновлена структура парента
        void SelectionGeometryProvider_StructureChanged(object sender, EventArgs e)
        {
            // Ids are gathered before Reset empties the list. Ids the parent no longer returns are
            // dropped, and temporary geometries are left untouched.
            List<long> fids = new List<long>();

            foreach (var geom in Geometries)
            {
                fids.Add(geom.Feature.Id);
            }

            //сбросим старую геометрию
            Reset();

            IFeatureDataRow row;
            foreach (long id in fids)
            {
                row = m_parentProvider.GetFeature(id);
                if (row != null) Add(row);
            }
        }
                

        IList<Item> Geometries
        {
            get { return m_geometries; }
        }

        #region IGeometrySelectedProvider Members

        public int Count
        {
            get { return Geometries.Count; }
        }

        public void Reset()
        {
            Geometries.Clear();
        }

        public void Add(IFeatureDataRow feature)
        {
            // Clones both the row and its geometry, so feature.Geometry must not be null. No
            // duplicate check is made, so adding the same feature twice stores two items.
            Geometries.Add(new Item(feature.Clone(), feature.Geometry.Clone() as AbstractGeometry));
        }

        public void AddTmpGeometry(AbstractGeometry geometry)
        {
            if (geometry != null) m_tmpGeometry.Add(geometry);
        }

        public void ClearTmpGeometry()
        {
            m_tmpGeometry.Clear();
        }

        public void Remove(IFeatureDataRow feature)
        {
            // Matches by Id and removes only the first match; the break ends enumeration right
            // after the list changes.
            foreach (Item geometryItem in Geometries)
            {
                if (geometryItem.Feature.Id == feature.Id)
                {
                    Geometries.Remove(geometryItem);
                    break;
                }
            }
        }

        #endregion

        #region IDataSource Members

        public IFeatureDataRow CreateEmptyFeature()
        {
            return ParentProvider.CreateEmptyFeature();
        }

        public IFeatureDataRow GetFeature(long id)
        {
            return ParentProvider.GetFeature(id);
        }

        public IFeatureDataColumnsCollection GetFeatureColumns()
        {
            return ParentProvider.GetFeatureColumns();
        }

        public override IFeatureDataTable GetFullFeatureDataTableNoClone()
        {
            return null;            
        }

        public override IFeatureDataTable GetFullFeatureDataTable()
        {
            return null;
        }

        public override AbstractGeometry GetGeometryCallback(IFeatureDataRow feature)
        {
            return feature.Geometry;
        }

        public IList<IFeatureDataRow> GetFeatures()
        {
            IList<IFeatureDataRow> geometries = new List<IFeatureDataRow>();      
            foreach (var geometryItem in Geometries)
            {
                // Returns the stored row clones only; temporary geometries are not included.
                geometries.Add(geometryItem.Feature);
            }
            return geometries;
        }

        public IList<IFeatureDataRow> GetFeatures(XBox box)
        {
            IList<IFeatureDataRow> geometries = new List<IFeatureDataRow>();
            AbstractGeometry geom;
            foreach (var geometryItem in Geometries)
            {
                // The row's current geometry wins, and the stored clone is used when the row or
                // its geometry is null. A null box disables filtering.
                geom = (geometryItem.Feature == null || geometryItem.Feature.Geometry == null) ? 
                    geometryItem.Geometry : geometryItem.Feature.Geometry;
                if (box == null || geom.GetBoundingBox().Intersects(box))
                {
                    geometries.Add(geometryItem.Feature);
                }
            }
            IFeatureDataRow row;
            foreach (AbstractGeometry geometry in m_tmpGeometry)
            {
                if (box == null || geometry.GetBoundingBox().Intersects(box))
                {
                    // Each matching temporary geometry is wrapped in a fresh empty row from the
                    // parent, so these rows are new objects on every call.
                    row = ParentProvider.CreateEmptyFeature();
                    row.Geometry = geometry;
                    geometries.Add(row);
                }
            }
            return geometries;
        }

        public virtual IList<IFeatureDataRow> GetFeaturesReadOnly(XBox box)
        {
            return GetFeatures(box);
        }

        public XBox GetExtents()
        {
            // Stays null when nothing is selected. Boxes come from the stored clones, not the
            // rows' current geometries, and temporary geometries are not counted.
            XBox box = null;
            for (int i = 0; i < Geometries.Count; i++)
            {
                if (box == null) box = Geometries[i].Geometry.GetBoundingBox();
                else box = box.Join(Geometries[i].Geometry.GetBoundingBox());
            }
            return box;
        }


        #endregion
    }
}
