using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using GisRenderer.Style;
using GisRenderer.Theme;
using GisRenderer.Connector;
using DataProvider;
using System.Drawing.Imaging;
using System.Collections;
using VectorData.Geometry;
using VectorData;
using DataProvider.Features;
using GeoAPI.CoordinateSystems.Transformations;
using GeoAPI.CoordinateSystems;
using GisRenderer.Layer;

namespace GisRenderer.Layer
{
  /// <summary>
  /// Базовый интерфейс для работы с векторными слоями. Содержит свойства уникальные для всех слоев.
  /// </summary>
  public partial interface ILayer
  {
    /// <summary>
    /// Сохраняет изменения в базе данных, если они были
    /// </summary>
    void SaveChanges();

    /// <summary>
    /// CoordinateSystem or null if it is defined in DataProvider
    /// </summary>
    ICoordinateSystem CoordinateSystem { get; set; }

    #region Геометрическая трансформация координат (в смысле проекции)

    /// <summary>
    /// CoordinateTransformation from this CoordinateSystem to Map.CoordinateSystem
    /// </summary>
    ICoordinateTransformation CoordinateTransformation { get; set; }

    /// <summary>
    /// Обратная трансформация из Map.CoordinateSystem в этот CoordinateSystem
    /// </summary>
    ICoordinateTransformation InverseCoordinateTransformation { get; set; }

    /// <summary>
    /// Если в слое заданы координаты, то они берутся из системы координат слоя.
    /// Иначе (геометрия определяется данными которые задаются через data and style) нужно задвать координаты непосредственно в Geometry
    /// Метод проврит в какой именно системе задаются все координаты - в системе слоя или в самой геометрии
    /// и в соответствии с этим выполнит преобразование координат
    /// </summary>
    AbstractGeometry Transform(AbstractGeometry geometry, bool inverse);
    /// <summary>
    /// The same rule as the geometry overload, applied to a bounding box.
    /// </summary>
    XBox Transform(XBox box, bool inverse);

    /// <summary>
    /// Метод инициализации трансформаций координат
    /// </summary>
    void InitCoordinateTransformation();

    #endregion


    /// <summary>
    /// Проверят включен ли слой
    /// </summary>
    /// <returns></returns>
    bool IsRealEnabled();

    /// <summary>
    /// The enclosing multilayered-file layer, or this layer when there is none.
    /// </summary>
    ILayer GetFileLayer();

    /// <summary>
    /// Слой быть только редактируемым. Слои из файлов нельзя делать редактируемыми (пока не реализовано)
    /// </summary>
    bool Editable { get; set; }

    /// <summary>
    /// Флаг перерисовки. Отрисовывает слой только если стоит этот флаг.
    /// </summary>
    bool DrawDetails { get; set; }

    /// <summary>
    /// Название слоя
    /// </summary>
    string Name { get; set; }

    /// <summary>
    /// Путь к файлу или урл подключения. В общем то идентификационная информация не зависящая от name
    /// </summary>
    string Path { get; set; }

    /// <summary>
    /// Формат сохранения слоя. Тип сервиса из которого берутся данные слоя 
    /// </summary>
    int FileFormat { get; set; } //работает только для файлов

    /// <summary>
    /// Стили для отображения различных объектов. Стили упорядочены по степени определенности: по соответствию определенному типу объектов.
    /// </summary>
    IList<IStyle> Styles { get; set; }

    /// <summary>
    /// Стили для отображения различных выделенных объектов. Стили упорядочены по степени определенности: по соответствию определенному типу объектов.
    /// </summary>
    IList<IStyle> SelectionStyles { get; set; }

    /// <summary>
    /// Стиль по умолчанию - должен всегда существовать и быть всегда первым в списке, потом все другие в порядке уменьшения степени определенности.
    /// </summary>
    IStyle DefaultStyle { get; }

    /// <summary>
    /// Стиль по умолчанию для выделенных объектов - должен всегда существовать и быть всегда первым в списке, потом все другие в порядке уменьшения степени определенности.
    /// </summary>
    IStyle DefaultSelectionStyle { get; }

    /// <summary>
    /// Расчитывает размер (длинну) минимально видимого объекта
    /// </summary>
    void CorrectShowLimits(Map map);

    /// <summary>
    /// Получить стиль для отображения объекта заданного типа. Если конкретный стиль не найден - возвращается стиль по умолчанию.
    /// </summary>
    IStyle GetStyleForObject(AbstractGeometry.EGeometryType type);

    /// <summary>
    /// Цвет подписей к объектам
    /// </summary>
    Color LabelColor { get; set; }

    /// <summary>
    /// Стиль шрифта подписей к объектам
    /// </summary>
    FontStyle LabelFontStyle { get; set; }

    /// <summary>
    /// Флаг означающий, что конкретный столбец является достаточно важным. Если есть такие колонки рисовать их надо в первую очередь и только если места не хватает - то все остальные.
    /// </summary>
    bool IsImportantColumn(string columnName);

    /// <summary>
    /// Список информации для показа объектов из столбцов
    /// </summary>
    IDictionary<string, ColumnValues> ColumnValues { get; }

    /// <summary>
    /// True when any normal or selection style, or the theme, uses the column as a colour source.
    /// </summary>
    bool IsColorColumn(string columnName);

    /// <summary>
    /// Дополнительная информация отображаемая в виде гиперсылки в галку "свойства объекта"
    /// </summary>
    IList<string> HotLinkColumns { get; }

    /// <summary>
    /// Добавить дополнительную информацию отображаемую в виде гиперсылки в галку "свойства объекта". Путь к файлу, url и т.п.
    /// </summary>
    void AddHotLinkColumn(string column);

    /// <summary>
    /// url - полный или относительный
    /// </summary>
    bool HotLinkRelativePath { get; set; }

    /// <summary>
    /// Matching is an exact, case-sensitive list lookup.
    /// </summary>
    bool IsHotLinkColumn(string column);

    void ClearHotlinks();

    /// <summary>
    /// Создатель слоя для "рисовалки" 
    /// </summary>
    ILayerCreator LayerCreator { get; set; }

    /// <summary>
    /// Параметры создателя слоя. Если несколько параметров, то они разделяются '/'. Если параметр начинается с '$' - это ссылка на столбец промежуточного слоя
    /// </summary>
    string LayerCreatorParams { get; set; }

    /// <summary>
    /// Масштаб слоя. В одном классе - как масштаб слоя, в другом - как масштаб подписей. Слой или подписи не отображаются в слоях у которых масштаб нулевой
    /// </summary>
    double Scale { get; set; }

    /// <summary>
    /// Если пространственного объекта дороже PixelSizeMin пикселов - его не надо рисовать. Это нам поможет отсекать ненужные объекты в числе прочих.
    /// </summary>
    double ShowLimitPxSizeMin { get; set; }

    /// <summary>
    /// Если пространственного объекта больше PixelSizeMax пикселов - его не надо рисовать. Это нам поможет скрывать большие объекты когда нам нужно рисовать ТОЛЬКО мелкие объекты.
    /// </summary>
    double ShowLimitPxSizeMax { get; set; }

    /// <summary>
    /// Отображать или не отображать объект в зависимости от размеров (по размерам объекта)
    /// </summary>
    bool IsVisibleForPixelSize(XBox box, Map map);

    /// <summary>
    /// Веду ли я сейчас редактирование
    /// </summary>
    bool AfterEditingRefreshAll { get; }

    /// <summary>
    /// Columns without display settings are visible.
    /// </summary>
    bool IsColumnVisible(string column);

    /// <summary>
    /// Визуально изменить столбец. Изменить псевдоним и пр.
    /// </summary>
    ColumnValues AddColumnValues(string column, ColumnValues values);

    /// <summary>
    /// Case-insensitive lookup; returns null when no pseudo-column has that name.
    /// </summary>
    PseudoColumn GetPseudoColumn(string columnName);

    /// <summary>
    /// Висячие колонки. Не являются частью dataTable.
    /// Значения колонок вычисляются для каждой записи.
    /// Вычисления производятся из основных или из других висячих колонок.
    /// </summary>
    IList<PseudoColumn> PseudoColumns { get; }


    /// <summary>
    /// Получить значение объекта (висячее или обычное), если значение получить не удалось - возвращается значение по умолчанию
    /// </summary>
    float GetColumnValueFloat(IFeatureDataRow feature, string columnName, float defValue);
    /// <summary>
    /// Same fallback rules as the float version: null, DBNull or a failed conversion gives
    /// defValue.
    /// </summary>
    int GetColumnValueInt(IFeatureDataRow feature, string columnName, int defValue);
    long GetColumnValueLong(IFeatureDataRow feature, string columnName, long defValue);
    string GetColumnValueString(IFeatureDataRow feature, string columnName, string defValue);
    string GetColumnValueString(IFeatureDataRow feature, string columnName);
    /// <summary>
    /// For a selection duplicate, the value comes from the parent layer.
    /// </summary>
    object GetColumnValue(IFeatureDataRow feature, string columnName);


    /// <summary>
    /// Слой-дубликат для хранения выделенных объектов. Стили ссылаются на слои из Map.Layers. Данные - на фиктивный слой.
    /// </summary>
    bool SelectionLayer { get; set; }
    /// <summary>
    /// На какой слой ссылается фиктивный - selectionLayer
    /// </summary>
    ILayer ParentLayerForSelection { get; set; }
    /// <summary>
    /// Слой для подписей. Стили и столбцы сами - данные - на родительский
    /// </summary>
    bool IsNoteLayer { get; set; }


    /// <summary>
    /// Очистить кэшированые калькуляторы
    /// </summary>
    void ResetEvaluators();

    /// <summary>
    /// Вычислить выражение (висячее или обычное, установленное в свойстве <see cref="PseudoColumn.Expression"/> висячего столбца)
    /// </summary>
    /// <param name="feature">объект который обрабатывается</param>
    /// <param name="columnName">имя столбца для кеширования калькулятора. не обязательно словоо Expression.</param>
    /// <param name="expression">формула</param>
    /// <returns></returns>
    object EvaluateExpression(string columnName, string expression, IFeatureDataRow feature, int depth);


    /// <summary>
    /// Возвращает значение конкретной колонки, при этом использует данные из родительского слоя, если это дубликат с данными выделенных объектов
    /// </summary>
    object EvaluateColumnValue(IFeatureDataRow feature, string columnName);

    /// <summary>
    /// Цвет прозрачного фона - который надо сделать прозрачным - вроде как у растровых слоев только.
    /// </summary>
    Color TransparentBackgroundColor { get; set; }

    /// <summary>
    /// Прозрачность - которая уменьшает видимость наложенных объектов
    /// </summary>
    float Opacity { get; set; }

    /// <summary>
    /// Точки прилипания для объектов этого слоя.
    /// </summary>
    IList<XPoint> SnapPoints { get; set; }

    /// <summary>
    /// Должен ли быть показан диалог "свойства объекта после ввода очередной записи.
    /// мы даем возможность отключить показ диалога при вводе
    /// </summary>
    bool ShowAttrDialogAfterAdd { get; set; }

    /// <summary>
    /// Путь к файлу с подключением для SQL запросов
    /// </summary>
    IConnector Connector { get; set; }

    /// <summary>
    /// Тема отображения определенным шаблоном
    /// </summary>
    ITheme Theme { get; set; }

    /// <summary>
    /// Фоновые слои не участвуют в определении геопозиции. Это вспомогательные слои которые не учитываются при выводе <see cref="Map.ZoomAll"/>
    /// </summary>
    bool BackgroundLayer { get; set; }

    /// <summary>
    /// Был ли слой изменен, если да - нуэно его сохранять перед закрытием.
    /// </summary>
    bool Dirty { get; set; }

    /// <summary>
    /// Слой является плоским. (Да -можно задавать для осей координаты x,y
    /// Нет - только широту и долготу, а также координаты x, y, z.
    /// </summary>
    bool Is3D { get; set; }

    /// <summary>
    /// Параметры слоя (члены класса) - в том числе из контрола.
    /// Позволяют сохранять справочную информацию об слое в одном файле с другими слоями.
    /// </summary>
    string SaveToText();

    /// <summary>
    /// Параметры слоя (члены класса) - в том числе из контрола.
    /// Позволяют выгрузить справочную информацию об слое из файла со слоями.
    /// </summary>
    void LoadFromText(Map map, string text);

    /// <summary>
    /// Implementations return the first layer holding a style of type T, skipping layers of the
    /// excluded type.
    /// </summary>
    T FindFirstLayerWithStyle<T>(Layer.LayerType excludeType);

    /// <summary>
    /// Родительский слой
    /// </summary>
    ILayer Parent { get; set; }
    /// <summary>
    /// Тип - группа / файл / слой из пользовательских данных
    /// </summary>
    LayerType LayerType { get; set; }

    /// <summary>
    /// Слой - векторный или растровый или из скрипта 
    /// </summary>
    LayerMode LayerMode { get; set; }

    /// <summary>
    /// Передать другому слою настройки для отображения этого слоя
    /// </summary>
    void CopySettingsTo(ILayer layer);
    /// <summary>
    /// The live list is returned; callers modify the selection through it directly.
    /// </summary>
    IList<IFeatureDataRow> SelectedGeometries { get; }
    /// <summary>
    /// Matches by reference, or by Id when the Id is non-negative.
    /// </summary>
    bool IsFeatureSelected(IFeatureDataRow feature);

    /// <summary>
    /// Провайдер данных - файловый или связанный с БД
    /// </summary>
    IDataProvider DataProvider { get; set; }
    /// <summary>
    /// Null when the data provider does not support editing.
    /// </summary>
    IDataProviderEditable EditableDataProvider { get; }
    /// <summary>
    /// True only for a provider implementing IDbDataProvider.
    /// </summary>
    bool IsDbLayer { get; }

    XBox FixedEnvelope { get; set; }

    double OffsetX { get; set; }
    double OffsetY { get; set; }

    bool Enabled { get; set; }

    /// <summary>
    /// Flag values are bits and may be combined.
    /// </summary>
    void AddFlags(AbstractLayer.EFlags flag);
    bool IsFlags(AbstractLayer.EFlags flag);
    int Flags { get; set; }

    /// <summary>
    /// Создание подложки канвы для рисования - чтобы не рисовать прозрачные объекты поверх других объектов, а потом объединить картинки
    /// </summary>
    GraphicsWithSurface CreateCanvas(Map map);
    /// <summary>
    /// Merges a canvas made by CreateCanvas back onto the target graphics.
    /// </summary>
    void ApplyCanvas(Graphics graphics, System.Drawing.Image bitmap);

    #region Рулкнопки и сохранение
    /// <summary>
    /// Метод рисования слоя. Должен быть переопределен для любого слоя. Если в слое заданы координаты, то они берутся из системы координат слоя. Иначе (геометрия определяется данными которые задаются через data and style) нужно задвать координаты непосредственно в Geometry
    /// </summary>
    void Draw(Graphics g, XBox worldBox, Map map, bool withSelection, bool forceAllData, IDataProvider selectedGeometriesProvider);

    /// <summary>
    /// Метод рисования слоя. Должен быть переопределен для любого слоя. Если в слое заданы координаты, то они берутся из системы координат слоя. Иначе (геометрия определяется данными которые задаются через data and style) нужно задвать координаты непосредственно в Geometry
    /// </summary>
    void DrawInner(Graphics g, XBox trWorldBox, Map map, bool withSelection, bool forceAllData, IDataProvider selectedGeometriesProvider);

    /// <summary>
    /// Событие на изменение флажка dirty
    /// </summary>
    event EventHandler<AbstractLayer.DirtyCancelEventArgs> DirtyChanging;

    /// <summary>
    /// Сервис «Рисовалка» 
    /// Возвращает объекты из базы данных или файла.  Только чтение. Объекты все в своих системах координат - они могут отличаться от проекции слоя.
    /// </summary>
    IList<IFeatureDataRow> GetFeatures(XBox box);

    /// <summary>
    /// Сервис «Рисовалка»
    /// Возвращает объекты из базы данных или файла.  Только чтение. Объекты все в своих системах координат - они могут отличаться от проекции слоя.
    /// Дополнительные флаги Dirty означают, что объект не нужно отдавать на сервер - он уже там есть.
    /// </summary>
    IList<IFeatureDataRow> GetFeaturesReadOnly(Map map, XBox box);

    /// <summary>
    /// The whole data table of the provider, not limited to a box.
    /// </summary>
    DataProvider.Features.IFeatureDataTable GetFullFeatureDataTable();

    /// <summary>
    /// Очищает и перерисовывает. БЕЗ ПЕРЕЗАГРУЗКИ.
    /// </summary>
    void RefreshAndDraw();

    /// <summary>
    /// Полная перезагрузка и перерисовка картинки
    /// </summary>
    void RefreshLayer();

    /// <summary>
    /// Режим "Безбумажных технологий" - непосредственно добаление объекта в слой. В типовом варианте  AddFeature - создает объект на основании данных - это регламентирует интерфейс. 
    /// Данный метод просто регламентирует внесение объектов в слои типа базы данных для режима безбумажных технологий.
    /// </summary>
    IFeatureDataRow AddFeature(object[] data, AbstractGeometry geometry, object tag);
    IFeatureDataRow AddFeature(IDictionary<FeatureDataColumn, object> data, AbstractGeometry geometry, object tag);
    IFeatureDataRow GetFeature(long id);
    void RemoveFeature(IFeatureDataRow feature);
    #endregion
  }
}
