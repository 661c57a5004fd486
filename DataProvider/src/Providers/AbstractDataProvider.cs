using System;
using VectorData.Geometry;
using DataProvider.Features;


namespace DataProvider.Providers
{
    /// <summary>
    /// Абстрактный класс для источников данных, выполняет общие действия.
    /// </summary>    
    public abstract class AbstractDataProvider : IDisposable
    {
        /// <summary>
        /// Аргументы для события с данными
        /// </summary>
        public class EventGeometryArgs : EventArgs
        {
            /// <summary>
            /// Данные
            /// </summary>
            public IFeatureDataRow Feature;

            /// <summary>
            /// Конструктор
            /// </summary>
            /// <param name="feature">Данные</param>
            public EventGeometryArgs(IFeatureDataRow feature)
            {
                Feature = feature;
            }
        }

        /// <summary>
        /// Explicit backing delegates allow the Handled properties and the On methods to test for
        /// subscribers.
        /// </summary>
        EventHandler<EventGeometryArgs> BeforeGeometryAddedEvent;
        EventHandler<EventGeometryArgs> GeometryAddedEvent;
        EventHandler<EventGeometryArgs> GeometryUpdatedEvent;
        EventHandler<EventGeometryArgs> GeometryRemovedEvent;

        public event EventHandler<EventGeometryArgs> BeforeGeometryAdded
        {
            add { BeforeGeometryAddedEvent += value; }            
            remove { BeforeGeometryAddedEvent -= value; }            
        }

        public event EventHandler<EventGeometryArgs> GeometryAdded
        {
            add { GeometryAddedEvent += value; }            
            remove { GeometryAddedEvent -= value; }            
        }


        public event EventHandler<EventGeometryArgs> GeometryUpdated
        {
            add { GeometryUpdatedEvent += value; }            
            remove { GeometryUpdatedEvent -= value; }            
        }


        public event EventHandler<EventGeometryArgs> GeometryRemoved
        {
            add { GeometryRemovedEvent += value; }            
            remove { GeometryRemovedEvent -= value; }            
        }


        /// <summary>
        /// True when at least one handler is attached, so callers can skip preparing work nobody
        /// listens for.
        /// </summary>
        public bool BeforeGeometryAddedHandled
        {
            get
            {
                return BeforeGeometryAddedEvent != null;
            }
        }

        public bool GeometryAddedHandled
        {
            get
            {
                return GeometryAddedEvent != null;
            }
        }

        /// <summary>
        /// Возникновение события для регистрации даныых до добавления в источник
        /// </summary>
        /// <param name="feature">Добавляемые данные</param>
        public void OnBeforeGeometryAdded(IFeatureDataRow feature)
        {
            // Receives the live row, so handlers may change it before it is stored.
            if (BeforeGeometryAddedEvent != null) BeforeGeometryAddedEvent(this, new EventGeometryArgs(feature));
        }

        /// <summary>
        /// Возникновение события для регистрации даныых после добавления в источник
        /// </summary>
        /// <param name="feature">Добавляемые данные</param>
        public void OnGeometryAdded(IFeatureDataRow feature)
        {
            // Handlers get a clone, not the stored row; changes they make to it do not reach the
            // source.
            if (GeometryAddedEvent != null) 
                GeometryAddedEvent(this, new EventGeometryArgs(feature == null ? null : feature.Clone()));
        }

        /// <summary>
        /// Возникновение события для регистрации обновления данных в источнике данных
        /// </summary>
        /// <param name="feature">Обновляемые данные</param>
        public void OnGeometryUpdated(IFeatureDataRow feature)
        {
            // Update and remove handlers get the caller's own row, without copying.
            if (GeometryUpdatedEvent != null) GeometryUpdatedEvent(this, new EventGeometryArgs(feature));
        }

        /// <summary>
        /// Возникновение события для регистрации удаления данных из источника данных
        /// </summary>
        /// <param name="feature">Удаляемые данные</param>
        public void OnGeometryRemoved(IFeatureDataRow feature)
        {
            if (GeometryRemovedEvent != null) GeometryRemovedEvent(this, new EventGeometryArgs(feature));
        }

      
       
        
        /// <summary>
        /// Открыть данные источника.
        /// </summary>
        public virtual void Open()
        {
          
        }

        /// <summary>
        /// Закрыть источник данных.
        /// </summary>
        public virtual void Close()
        {
            
        }

        /// <summary>
        /// The base is false; database-backed sources override it to true because each edit is
        /// written at once.
        /// </summary>
        public virtual bool ImmediateSaveChanges
        {
            get { return false; }
        }

        public virtual AbstractGeometry GetGeometryCallback(IFeatureDataRow feature)
        {
            return feature.Geometry;
        }

        /// <summary>
        /// Получить копию объекта таблицы данных, заполненную данными источника
        /// </summary>
        /// <returns></returns>
        public abstract IFeatureDataTable GetFullFeatureDataTable();
        public abstract IFeatureDataTable GetFullFeatureDataTableNoClone();

        public virtual IFeatureDataTable GetFullFeatureDataTableWithoutGeometry()
        {
            return GetFullFeatureDataTable();           
        }

        /// <summary>
        /// Пользователь, создающий источник данных если этот источник - СУБД
        /// </summary>
        public string DatabaseUser
        {
            get;
            set;
        }

        /// <summary>
        /// Получить строку соединения с источником данных
        /// </summary>
        public virtual string ConnectionString
        {
            get; set;
        }

       
        #region IDisposable Members

        /// <summary>
        /// Dispose only calls Close, so subclasses free their resources by overriding Close.
        /// </summary>
        public void Dispose()
        {
            Close();
        }

        #endregion
    }
}
