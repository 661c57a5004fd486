using System;
using System.Collections.Generic;
using VectorData.Geometry;
using DataProvider.Features;
using DataProvider.Cache;


namespace DataProvider.Providers
{
    /// <summary>
    /// Данный класс реализует некоторые функциональные возможности, для обработки хипературной графики
    /// </summary>
    public abstract class AbstractDbDataProvider : AbstractDataProvider
    {
        /// <summary>
        /// Массив колонок
        /// </summary>
        protected FeatureDataColumn[] m_columns;

        /// <summary>
        /// Called once, on first access to Columns; the result is kept for the life of the
        /// provider.
        /// </summary>
        protected abstract FeatureDataColumn[] GetColumns();
                        
        /// <summary>
        /// Получить все данные в текущем слое.
        /// </summary>
        /// <returns>Массив данных</returns>
        protected abstract IList<IFeatureDataRow> GetFeaturesImpl(IFeatureDataTable dataTable, XBox box);

        /// <summary>
        /// Получить все данные в текущем слое
        /// </summary>
        /// <param name="dataTable">Табоица куда заполняются данные. В эту таблицу не заполняется геометрия</param>
        /// <returns></returns>
        protected abstract IList<IFeatureDataRow> GetFeaturesImpl(IFeatureDataTable dataTable);

        /// <summary>
        /// Добавить гипергеометрический объект в таблицу
        /// </summary>
        /// <param name="feature">Гипергеометрическый объект</param>
        /// <returns>Код возврата</returns>
        protected abstract long AddImpl(IFeatureDataRow feature);

        /// <summary>
        /// Удалить гипергеометрический объект
        /// </summary>
        /// <param name="id">Локальный код объекта</param>
        /// <returns>Код возврата</returns>
        protected abstract int DeleteImpl(long id);

        /// <summary>
        /// Удалить все объекты в слое
        /// </summary>
        /// <returns>Код возврата</returns>
        protected abstract int DeleteAllImpl();

        /// <summary>
        /// Обновить гипергеометрический объект
        /// </summary>
        /// <param name="feature">Гипергеометрический объект</param>
        /// <returns>Код возврата</returns>
        protected abstract int UpdateImpl(IFeatureDataRow feature);
                        
        /// <summary>
        /// Конструктор
        /// </summary>
        public AbstractDbDataProvider()
        {
        }

       
        /// <summary>
        /// Тип геометрии
        /// </summary>    
        public short GeometryType
        {
            get; set;
        }

        #region Columns

        /// <summary>
        /// Колонки, в которые записываются данные, а так же колонки атрибутивной таблицы
        /// </summary>
        protected FeatureDataColumn[] Columns
        {
            get
            {
                if (m_columns == null)
                {
                    m_columns = GetColumns();
                }
                return m_columns;
            }
        }


        /// <summary>
        /// Колонка является колонкой атрибутивной таблицы
        /// </summary>
        /// <param name="columnName">Имя колонки</param>
        /// <returns></returns>
        protected bool IsFeatureField(string columnName)
        {
            //если зарезервированная колонка, не загружаем, должны регистрировать только колонки
            //атрибутивной таблицы
            foreach (string str in ReservedColumns)
            {
                // Reserved names such as the id and data columns are matched without regard to
                // case and are never treated as attributes.
                if (str.Equals(columnName, StringComparison.OrdinalIgnoreCase)) return false;
            }
            return true;
        }

        /// <summary>
        /// Таблица атрибутивных данных
        /// </summary>
        protected IFeatureDataTable m_DataTable;

        /// <summary>
        /// Created lazily, with every column from Columns, reserved ones included. Rows from NewRow
        /// use this schema.
        /// </summary>
        public IFeatureDataTable DataTable
        {
          get
          {
            if (m_DataTable == null)
            {
              m_DataTable = FeaturesFactory.CreateFeatureDataTableInstance();
              m_DataTable.Columns.AddRange(Columns);
            }
            return m_DataTable;
          }
        }

        #endregion

        
        /// <summary>
        /// Получить данные
        /// </summary>        
        public virtual IList<IFeatureDataRow> GetFeaturesReadOnly(XBox box)
        {
            return GetFeatures(box);
        }

        /// <summary>
        /// When the cache exists, area queries go through it. Because the Cache getter creates one
        /// on demand, the direct path runs only if CreateCache returns null.
        /// </summary>
        public IList<IFeatureDataRow> GetFeatures(XBox box)
        {
            if (Cache != null)
            {
                return Cache.GetFeatures(box);
            }
            else return GetFeaturesImpl(DataTable, box);
        }

        ITimeLimitCache m_cache;

        /// <summary>
        /// Created on first use. Reading this property from Add, Delete and the others creates the
        /// cache even when it was not needed yet.
        /// </summary>
        protected ITimeLimitCache Cache
        {
            get
            {
                if (m_cache == null)
                {
                    m_cache = CreateCache();
                }
                return m_cache;
            }
        }

        /// <summary>
        /// Unlike the edit methods, this does not create a cache that does not exist yet.
        /// </summary>
        public void ClearCache()
        {
            if (m_cache != null) m_cache.Reset();
        }

        /// <summary>
        /// Создать кэш
        /// </summary>
        /// <returns></returns>
        protected virtual ITimeLimitCache CreateCache()
        {
            // Default cache with a limit of 180 in the cache's own time units. Override to change
            // it or to return null and turn caching off.
            return new TimeLimitCache(this, 180);
        }

        /// <summary>
        /// Загрузить все геообъекты препрокта
        /// </summary>
        /// <returns>Результирующий список</returns>        
        public IList<IFeatureDataRow> GetFeatures()
        {
            return GetFeaturesImpl(DataTable);
        }
       

        /// <summary>
        /// Получить заполненный объект таблицы данных
        /// </summary>
        /// <returns></returns>
        public override IFeatureDataTable GetFullFeatureDataTable()
        {
            // Fills a schema copy, so adding rows here does not change the shared DataTable.
            var dt = DataTable.Clone();
            var list = GetFeaturesImpl(dt);
            foreach (var item in list)
            {                
                dt.Rows.AddRow(item);
            }
            return dt;
        }

        public override IFeatureDataTable GetFullFeatureDataTableNoClone()
        {
            return GetFullFeatureDataTable();
        }

        public override bool ImmediateSaveChanges
        {
            get { return true; }
        }

       
        #region Настраиваемые колонки БД
        
        /// <summary>
        /// Default database column names. Change them before the first query so that Columns and
        /// ReservedColumns use the new names.
        /// </summary>
        string m_columnId = "ID";

        /// <summary>
        /// Обязательная колонка.
        /// Имя столбца, в котром идентификатор графического объекта (key)
        /// </summary>
        public string ColumnId
        {
            get { return m_columnId; }
            set { m_columnId = value; }
        }

        string m_columnData = "DATA";
        /// <summary>
        /// Обязательная колонка.
        /// Имя столбца, в котром информация объекта (потоки)
        /// </summary>
        public string ColumnData
        {
            get { return m_columnData; }
            set { m_columnData = value; }
        }

        /// <summary>
        /// Зарезервированные колонки назначениями для работы источника данных.
        /// Не записываются в атрибуты объекта.
        /// </summary>
        virtual protected string[] ReservedColumns
        {
            // A new array is built on each read, so changes to ColumnId or ColumnData take effect
            // at once.
            get { return new string[] { ColumnData, ColumnId }; }
        }

       
        string m_columnBbMinX = "BB_MIN_X";
        /// <summary>
        /// Обязательная колонка.
        /// Имя столбца, в котром хранится нижняя граница минимального прямоугольника объекта по оси x
        /// </summary>        
        public string ColumnBbMinX
        {
            get { return m_columnBbMinX; }
            set { m_columnBbMinX = value; }
        }

        string m_columnBbMinY = "BB_MIN_Y";
        /// <summary>
        /// Обязательная колонка.
        /// Имя столбца, в котром хранится нижняя граница минимального прямоугольника объекта по оси y
        /// </summary>
        public string ColumnBbMinY
        {
            get { return m_columnBbMinY; }
            set { m_columnBbMinY = value; }
        }

        string m_columnBbMaxX = "BB_MAX_X";
        /// <summary>
        /// Обязательная колонка.
        /// Имя столбца, в котром хранится верхняя граница минимального прямоугольника объекта по оси x
        /// </summary>                
        public string ColumnBbMaxX
        {
            get { return m_columnBbMaxX; }
            set { m_columnBbMaxX = value; }
        }

        string m_columnBbMaxY = "BB_MAX_Y";
        /// <summary>
        /// Обязательная колонка.
        /// Имя столбца, в котром хранится верхняя граница минимального прямоугольника объекта по оси y
        /// </summary>        
        public string ColumnBbMaxY
        {
            get { return m_columnBbMaxY; }
            set { m_columnBbMaxY = value; }
        }


        string m_columnGeometryType = "GEOMETRY_TYPE";
        /// <summary>
        /// Имя столбца, в котром хранится код типа вложеной геометрии.
        /// </summary>
        public string ColumnGeometryType
        {
            get { return m_columnGeometryType; }
            set { m_columnGeometryType = value; }
        }

        #endregion
      
        /// <summary>
        /// Добавить гипергеометрический объект
        /// </summary>
        /// <param name="feature">Гипергеометрический объект</param>
        protected long Add(IFeatureDataRow feature)
        {
            // The cache is dropped before the write, so later queries reload from the database
            // rather than serve stale areas. The same happens in Delete, DeleteAll and Update.
            if (Cache != null) Cache.Reset();
            return AddImpl(feature);
        }

        /// <summary>
        /// Удалить гипергеометрический объект
        /// </summary>
        /// <param name="id">Локальный код объекта</param>
        protected int Delete(long id)
        {
            if (Cache != null) Cache.Reset();
            return DeleteImpl(id);
        }

        /// <summary>
        /// Удалить все объекты в слое
        /// </summary>
        /// <returns>Код ошибки</returns>
        protected int DeleteAll() 
        {
            if (Cache != null) Cache.Reset();
            return DeleteAllImpl();
        }

        /// <summary>
        /// Обновить гипергеометрический объект
        /// </summary>
        /// <param name="feature">Гипергеометрический объект</param>
        protected int Update(IFeatureDataRow feature)
        {
            if (Cache != null) Cache.Reset();

            // Lets the geometry refresh its derived state before it is written. A row without
            // geometry is still updated.
            if(feature.Geometry!=null) feature.Geometry.GeometryUpdatedCallback();
            return UpdateImpl(feature);

        }

        /// <summary>
        /// Добавить цифровой объект в текущий проект.
        /// Перед этим должны быть выполнены проверки (нужно ли добавлять данные). 
        /// Данный метод только производит классификацию, проверку внутреннего состояния, атомарности объектов
        /// </summary>
        /// <param name="data">Цифровой объект для добавления в базу</param>
        /// <returns>Цифровой объект</returns>
        public IFeatureDataRow AddFeature(IDictionary<FeatureDataColumn, object> data, AbstractGeometry geometry, object tag)
        {
            // NewRow gives a detached row; it is never added to DataTable, only passed to the
            // source.
            var df = DataTable.Rows.NewRow();
            df.Tag = tag;
            df.Geometry = geometry;
            df.SetColumnsValues(data);

            AddFeature(df);
            return df;
        }
        
        /// <summary>
        /// Добавить цифровой объект в текущий проект.
        /// Перед этим должны быть выполнены проверки (нужно ли добавлять данные). 
        /// Данный метод только производит классификацию, проверку внутреннего состояния, атомарности объектов
        /// </summary>
        /// <param name="data">Цифровой объект для добавления в базу</param>
        /// <returns>Цифровой объект</returns>
        public IFeatureDataRow AddFeature(object[] data, AbstractGeometry geometry, object tag)
        {
            var df = DataTable.Rows.NewRow();
            df.Geometry = geometry;
            df.Tag = tag;
            // Null keeps the row defaults. The array must fit the column count and types of the
            // full schema, reserved columns included.
            if (data != null) df.ItemArray = data;
            
            AddFeature(df);
            return df;
        }

        /// <summary>
        /// Order matters: handlers may edit the row before it is stored, and the after event sees
        /// the stored state. The id returned by Add is discarded here.
        /// </summary>
        public void AddFeature(IFeatureDataRow row)
        {
            OnBeforeGeometryAdded(row);
            Add(row);
            OnGeometryAdded(row);            
        }

        /// <summary>
        /// Добавить цифровой объект
        /// </summary>
        /// <param name="geometry"></param>
        /// <returns></returns>
        public IFeatureDataRow AddFeature(AbstractGeometry geometry)
        {
            return AddFeature((object[])null, geometry, null);
        }

        /// <summary>
        /// Добавить цифровой объект
        /// </summary>
        /// <param name="data"></param>
        /// <param name="geometry"></param>
        /// <returns></returns>
        public IFeatureDataRow AddFeature(object[] data, AbstractGeometry geometry)
        {           
            return AddFeature(data, geometry, null);
        }

        #region IDataSource Members

        /// <summary>
        /// Удалить цифровой объект из текущего проекта.
        /// </summary>
        /// <param name="feature">Цифровой объект для удаления из базы</param>
        public void RemoveFeature(IFeatureDataRow feature)
        {
            // The Delete result is ignored, and the removed event fires even if nothing was
            // deleted.
            Delete(feature.Id);
            OnGeometryRemoved(feature);
        }        

        /// <summary>
        /// Обновить цифровой объект в текущем проекте.
        /// </summary>
        /// <param name="feature">Цифровой объект для обновления в базе</param>
        public int UpdateFeature(IFeatureDataRow feature)
        {
            var result = Update(feature);
            OnGeometryUpdated(feature);
            return result;
        }


        /// <summary>
        /// Сброс параметров источника данных. (Удаление всех данных)
        /// </summary>
        public void Reset()
        {
            // удалим все данные
            DeleteAll();           
        }

        /// <summary>
        /// Создать новый графический объект, который можно сохранить или сразу или использовать как временный.
        /// </summary>
        /// <returns></returns>
        public IFeatureDataRow CreateEmptyFeature()
        {
            return DataTable.Rows.NewRow();
        }
        #endregion
    }
}
