/*
 * A PictureBox-based map editing surface that owns a Map, a Selection bound to it and a set of
 * mode workers, and turns user input into map changes. Mouse down, move and up events go to every
 * worker in m_workers in a fixed order, and the workers share the current Mode, ModeAddingEx and
 * MouseState held here. Wheel, hover, middle double-click and the four arrow buttons change the
 * viewport directly through Map.Spatial and then call RefreshMap. Edits go through AddGeometry,
 * RemoveFeature and the selection helpers, which call Map and Selection and repaint through the
 * Painter. The constructor leaves redrawing stopped until StartRedrawing is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using GisRenderer;
using GisRenderer.Layer;
using VectorCanvas.Drawing;
using VectorCanvas.ModeWorkers;
using DataProvider.Features;
using DataProvider;
using VectorData.Geometry;
using VectorData.Tools;
using System.Diagnostics;
using VectorData.Libraries;
using System.Collections;
using VectorData;

using DevExpress.Utils;
using DevExpress.Utils.Menu;
using static GisRenderer.ClipBoard;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using VectorCanvas.Properties;
using VectorCanvas.Controls;



namespace VectorCanvas
{
    public partial class VectorCanvas : PictureBox
    {

        #region Public types enums and delegates

        /// <summary>
        /// Used with Invoke so that PointToScreenThreadSafe, Refresh and FocusThreadSafe can
        /// re-enter themselves on the UI thread when called from another thread.
        /// </summary>
        public delegate System.Drawing.Point PointToScreenThreadSafeDelegate(System.Drawing.Point p);
        public delegate void RefreshThreadSafeDelegate();
        public delegate bool FocusThreadSafeDelegate();
        /// <summary>
        /// Private counterpart used by ShowModelessDialog to call itself again through Invoke.
        /// </summary>
        private delegate void ShowModelessDialogDelegate(Form form);

        /// <summary>
        /// ModePan and ModeZoomToBox take 0 and 1. The default value of m_mode is therefore ModePan
        /// until another mode is set.
        /// </summary>
        public enum Mode
        {
            ModePan,
            ModeZoomToBox,

            /// <summary>
            /// The explicit 10 starts the editing block, and every later member takes the next
            /// number: ModeEditRaster is 17 and ModeSelectionSpecial2 is 26. Inserting a member in
            /// the middle shifts the numbers of all members after it.
            /// </summary>
            ModeObjects = 10,
            ModePoints,
            ModeSelection,
            ModeAddObject,
            ModeJoinObjects,
            ModeCutObjects,
            ModeMeasurement,

            ModeEditRaster,
            ModeWmsQuery,
            ModePkTracking,
            ModeAddPolygonHole,
            ModeEditPointRotationOnce,
            ModeMoveByLine,
            ModeRotateByLine,

            ModeSelectAndMove,
            ModeSelectionSpecial1,
            ModeSelectionSpecial2

        }

        /// <summary>
        /// None through PolygonEllipse take 0 to 5, and Line, Polygon and Point take 10, 11 and 12.
        /// Spline is pinned to 13, the value it would get anyway, and Group jumps to 50.
        /// </summary>
        public enum ModeAdding
        {
            None,
            PointWithRotation,
            PolygonSquare,
            PolygonRectangle,
            PolygonCircle,
            PolygonEllipse,

            Line = 10,
            Polygon,
            Point,

            Spline = 13,

            Group = 50
        }

        #endregion

        #region Internal Types classes and delegates
        
        /// <summary>
        /// Holds the snapping switches and the pixel tolerance. Each setter compares against the
        /// stored field and calls OnSnappingSettingsChanged only on a real change, so assigning the
        /// same value twice raises nothing.
        /// </summary>
        public class SnappingData
        {
            public enum SnapMode
            {
                CurrentLayer,
                AllLayers
            }

            /// <summary>
            /// Raised with this SnappingData as sender, and never while an initialization bracket
            /// is open.
            /// </summary>
            public event EventHandler<EventArgs> SnappingSettingsChanged;

            private bool m_SnapToObjectsIntersection = true;
            public bool SnapToObjectsIntersection
            {
                get { return m_SnapToObjectsIntersection; }
                set
                {
                    if (m_SnapToObjectsIntersection != value)
                    {
                        m_SnapToObjectsIntersection = value;
                        OnSnappingSettingsChanged();
                    }
                }
            }

            private bool m_SnapToMiddleOfLine = true;
            public bool SnapToMiddleOfLine
            {
                get { return m_SnapToMiddleOfLine; }
                set
                {
                    if (m_SnapToMiddleOfLine != value)
                    {
                        m_SnapToMiddleOfLine = value;
                        OnSnappingSettingsChanged();
                    }
                }
            }

            private bool m_SnapToObjects = true;
            public bool SnapToObjects
            {
                get { return m_SnapToObjects; }
                set
                {
                    if (m_SnapToObjects != value)
                    {
                        m_SnapToObjects = value;
                        OnSnappingSettingsChanged();
                    }
                }
            }

            private bool m_SnapToHorizontalLines = true;
            public bool SnapToHorizontalLines
            {
                get { return m_SnapToHorizontalLines; }
                set
                {
                    if (m_SnapToHorizontalLines != value)
                    {
                        m_SnapToHorizontalLines = value;
                        OnSnappingSettingsChanged();
                    }
                }
            }

            private bool m_SnapToVerticalLines = true;
            public bool SnapToVerticalLines
            {
                get { return m_SnapToVerticalLines; }
                set
                {
                    if (m_SnapToVerticalLines != value)
                    {
                        m_SnapToVerticalLines = value;
                        OnSnappingSettingsChanged();
                    }
                }
            }

            private bool m_SnapToRightAngle = true;
            public bool SnapToRightAngle
            {
                get { return m_SnapToRightAngle; }
                set
                {
                    if (m_SnapToRightAngle != value)
                    {
                        m_SnapToRightAngle = value;
                        OnSnappingSettingsChanged();
                    }
                }
            }

            private bool m_SnapToControlPoints = true;
            public bool SnapToControlPoints
            {
                get { return m_SnapToControlPoints; }
                set
                {
                    if (m_SnapToControlPoints != value)
                    {
                        m_SnapToControlPoints = value;
                        OnSnappingSettingsChanged();
                    }
                }
            }

            /// <summary>
            /// Default 5 pixels. GetNearestPoint in this class uses its own fixed 5-pixel value and
            /// does not read this property.
            /// </summary>
            private int m_SnappingTolerancePx = 5;
            public int SnappingTolerancePx
            {
                get { return m_SnappingTolerancePx; }
                set
                {
                    if (m_SnappingTolerancePx != value)
                    {
                        m_SnappingTolerancePx = value;
                        OnSnappingSettingsChanged();
                    }
                }
            }

            /// <summary>
            /// Starts as CurrentLayer, the enum's first member. CheckPointSelection passes
            /// AllLayers on as the allLayers flag of GetNearestPoint.
            /// </summary>
            private SnapMode m_snapMode;
            public SnapMode SnapToPointMode
            {
                get { return m_snapMode; }
                set
                {
                    if (m_snapMode != value)
                    {
                        m_snapMode = value;
                        OnSnappingSettingsChanged();
                    }
                }
            }

            /// <summary>
            /// While true, OnSnappingSettingsChanged swallows all change notifications. The stored
            /// values still change.
            /// </summary>
            private bool Initialization { get; set; }

            public void BeginInitialization()
            {
                Initialization = true;
            }

            /// <summary>
            /// Clears the flag without raising a catch-up event, so changes made between
            /// BeginInitialization and this call are never announced through
            /// SnappingSettingsChanged.
            /// </summary>
            public void EndInitialization()
            {
                Initialization = false;
            }

            private void OnSnappingSettingsChanged()
            {
                // The event fires only when someone is subscribed and no initialization is in
                // progress.
                if (SnappingSettingsChanged != null && !Initialization)
                {
                    SnappingSettingsChanged(this, new EventArgs());
                }
            }
            
            private bool m_snapToPoint;

            /// <summary>
            /// Установить режим прилипания объектов к вершинам полигонов
            /// </summary>
            public bool SnapToPoint
            {
                get
                {
                    // Holding Ctrl suspends this snap. The getter returns false while the Control
                    // modifier is down, even if the stored flag is true, and the setter compares
                    // against the stored field, not the getter.
                    return (m_snapToPoint && (Control.ModifierKeys & Keys.Control) == 0);
                }
                set
                {
                    if (m_snapToPoint != value)
                    {
                        m_snapToPoint = value;
                        OnSnappingSettingsChanged();
                    }
                }
            }
        } 

        // Данные для отображения в WMS Query
        public class FeatureLayer
        {
            /// <summary>
            /// Pairs a feature with the layer it came from, so a consumer can use both together.
            /// </summary>
            public FeatureLayer(ILayer layer, IFeatureDataRow feature)
            {
                Feature = feature;
                Layer = layer;
            }

            public IFeatureDataRow Feature
            {
                get;
                set;
            }
            public ILayer Layer
            {
                get;
                set;
            }
        }

        #endregion


        // Коды клавиатурных сообщений.
        private const int WM_KEYDOWN = 0x100;
        /// <summary>
        /// Standard Win32 key message codes that PreProcessMessage checks in msg.Msg.
        /// </summary>
        private const int WM_KEYUP = 0x101;

       // threadsafe public methods  

        public bool FocusThreadSafe()
        {
            // Invoke blocks until the UI thread has run FocusThreadSafe again, and that call's
            // Focus result is returned here.
            if (this.InvokeRequired)
            {
                return (bool)this.Invoke(new FocusThreadSafeDelegate(this.FocusThreadSafe));
            }
            return this.Focus();
        }

        // Событие на измененеие настроек отображения выделения (поиск во всем слоям или только в локальном)

        public event EventHandler<EventArgs> SelectionFindInAllLayersChanged;

        /// <summary>
        /// Raised from VectorCanvas_KeyDown, which the constructor attaches to this class's own
        /// KeyDown event. Hosts get keys that PreProcessMessage has already consumed this way.
        /// </summary>
        public event EventHandler<KeyEventArgs> MapKeyDown;

        // Событие при запросе информации для объекта
        public event EventHandler<FeatureInfoEventArgs> FeatureInfo;

        // Событие при изменении измерений
        public event EventHandler<MeasureEventArgs> MeasureChanged;

        // Событие при начале измерений
        public event EventHandler<EventArgs> MeasureStart;

        // Событие при окончании измерений
        public event EventHandler<EventArgs> MeasureEnd;
        
        // Событие на вызов контекстного меню
        public event EventHandler<MouseEventArgs> PopupContextMenu;

        // Событие при Zoom областью
        public event EventHandler<ZoomToBoxEventArgs> ZoomToBoxAction;

        /// <summary>
        /// These hide Control.KeyDown and Control.KeyUp with EventHandler&lt;KeyEventArgs&gt;
        /// versions. Only PreProcessMessage raises them, so code subscribed to the base Control
        /// events does not see key presses this control consumes.
        /// </summary>
        public event EventHandler<KeyEventArgs> KeyDown;
        public event EventHandler<KeyEventArgs> KeyUp;
        /// <summary>
        /// Raised by SelectFeature for each call, and by SelectFeatures only for the last feature
        /// of the list.
        /// </summary>
        public event EventHandler<FeatureEventArgs> FeatureSelect;
        /// <summary>
        /// Raised by CallbackPointSelect, and only while Selection.Feature is not null.
        /// </summary>
        public event EventHandler<EventArgs> PointSelect;
        /// <summary>
        /// The arguments carry the requester and the old and new modes. A handler that sets Cancel
        /// makes SetSelectionMode switch back to the old mode.
        /// </summary>
        public event EventHandler<ActiveModeEventArgs> ActiveModeChanged;
        public event EventHandler<EventArgs> ActiveModeAddChanged;

        // Событие при Pk трекинге
        public event EventHandler<TrackingEventArgs> PkTrackingStart;

        // Событие при обновлении объекта на карте
        public event EventHandler<EventArgs> MapRefreshed;

        #region Locals
        private System.ComponentModel.IContainer components;
        private bool m_selectionFindAllLayers;

        /// <summary>
        /// Set by Dispose in the designer part of this class.
        /// </summary>
        private bool m_disposed = false;

        Mode m_mode;
        ModeAdding m_modeAddingEx;

        /// <summary>
        /// One instance of each worker per canvas. All are created with the field initializers, and
        /// RegisterWorkers wires them up in the constructor.
        /// </summary>
        private CutterWorker m_cutterWorker = new CutterWorker();
        private AddObjectWorker m_addObjectWorker = new AddObjectWorker();
        private MeasurementWorker m_measurementWorker = new MeasurementWorker();
        internal ObjectsWorker m_objectsWorker = new ObjectsWorker();
        private ZoomBoxWorker m_zoomBoxWorker = new ZoomBoxWorker();
        private SelectionBoxWorker m_selectionBoxWorker = new SelectionBoxWorker();
        private WmsQueryWorker m_wmsQueryWorker = new WmsQueryWorker();
        private PanWorker m_panWorker = new PanWorker();
        internal RasterWorker m_rasterWorker = new RasterWorker();
        private PointsWorker m_pointsWorker = new PointsWorker();
        private PkTrackingWorker m_pkTrackingWorker = new PkTrackingWorker();
        private AddPolygonHoleWorker m_polygonHoleWorker = new AddPolygonHoleWorker();
        private PointRotationEditWorker m_pointRotationEditWorker = new PointRotationEditWorker();
        private MoveByLineWorker m_moveByLineWorker = new MoveByLineWorker();
        private RotateByLineWorker m_rotateByLineWorker = new RotateByLineWorker();
        
        /// <summary>
        /// Mouse dispatch order. MouseDown, MouseMove and MouseUp call the workers in exactly this
        /// list's order.
        /// </summary>
        private IList<IWorker> m_workers = new List<IWorker>();

        /// <summary>
        /// A second ordering of 12 of the 15 workers. The raster, pan and WMS query workers are not
        /// in it.
        /// </summary>
        internal IList<IWorker> DrawingWorkers
        {
            get;
            private set;
        }

        /// <summary>
        /// Builds both worker lists and calls Register on each worker. A second call would add
        /// every worker again and double every mouse dispatch, so the constructor is the only
        /// caller.
        /// </summary>
        private void RegisterWorkers()
        {
            // The zoom-box worker raises its own ZoomToBoxAction, and this canvas re-raises it
            // through m_zoomBoxWorker_ZoomToBoxAction.
            m_zoomBoxWorker.ZoomToBoxAction += new EventHandler<ZoomToBoxEventArgs>(m_zoomBoxWorker_ZoomToBoxAction);
            
            // Кстати, порядок здесь очень важен
            m_workers.Add(m_pointsWorker);
            m_workers.Add(m_cutterWorker);
            m_workers.Add(m_addObjectWorker);
            m_workers.Add(m_rasterWorker);
            m_workers.Add(m_panWorker);
            m_workers.Add(m_measurementWorker);
            m_workers.Add(m_wmsQueryWorker);
            m_workers.Add(m_objectsWorker);
            m_workers.Add(m_selectionBoxWorker);
            m_workers.Add(m_zoomBoxWorker);
            m_workers.Add(m_pkTrackingWorker);
            m_workers.Add(m_polygonHoleWorker);
            m_workers.Add(m_pointRotationEditWorker);
            m_workers.Add(m_moveByLineWorker);
            m_workers.Add(m_rotateByLineWorker);

            // Инициализируем каждого воркера
            foreach (IWorker worker in m_workers)
            {
                // Every worker gets the canvas here, before any mouse event can reach it.
                worker.Register(this);
            }

            // A fresh list on each call. The workers in it are the same instances as in m_workers.
            DrawingWorkers = new List<IWorker>();

            DrawingWorkers.Add(m_objectsWorker);
            DrawingWorkers.Add(m_selectionBoxWorker);
            DrawingWorkers.Add(m_zoomBoxWorker);
            DrawingWorkers.Add(m_cutterWorker);
            DrawingWorkers.Add(m_addObjectWorker);
            DrawingWorkers.Add(m_measurementWorker);
            DrawingWorkers.Add(m_pkTrackingWorker);
            DrawingWorkers.Add(m_pointRotationEditWorker);
            DrawingWorkers.Add(m_moveByLineWorker);
            DrawingWorkers.Add(m_rotateByLineWorker);
            DrawingWorkers.Add(m_pointsWorker);
            DrawingWorkers.Add(m_polygonHoleWorker);
        }

        /// <summary>
        /// Forwards the worker's arguments unchanged but puts the canvas as sender.
        /// </summary>
        private void m_zoomBoxWorker_ZoomToBoxAction(object sender, ZoomToBoxEventArgs e)
        {
            if (ZoomToBoxAction != null)
            {
                ZoomToBoxAction(this, e);
            }
        }

        /// <summary>
        /// Shared press state. MouseDown activates it before the workers run, MouseMove marks
        /// dragging, and MouseUp resets it only after the workers have seen the release.
        /// </summary>
        MouseState m_mouseState = new MouseState();
        internal MouseState MouseState { get { return m_mouseState; } }

        Grid m_grid = new Grid();

        /// <summary>
        /// Pass-through to the measurement worker's box style.
        /// </summary>
        public void SetMeasureBoxColor(Color bgColor, Color outlineColor, float outlineWidth)
        {
            m_measurementWorker.SetDrawingColor(bgColor, outlineColor, outlineWidth);
        }

        public void SetSelectionBoxColor(Color bgColor, Color outlineColor, float outlineWidth)
        {
            m_selectionBoxWorker.SetDrawingColor(bgColor, outlineColor, outlineWidth);
        }

        /// <summary>
        /// Sets the style for snapping lines through SnapPointList, which the constructor
        /// initializes with this canvas.
        /// </summary>
        public void SetSnappingLineColor(Color lineColor, float outlineWidth)
        {
            SnapPointList.This.SnappingDrawingData.SetDrawingLineStyle(lineColor, outlineWidth);
        }

        /// <summary>
        /// Exposes the measurement worker's holder of the object being built by measuring.
        /// </summary>
        public ObjectCreationHolder Measurement2
        {
            get
            {
                return m_measurementWorker.ObjectDataHolder;
            }
        }

        /// <summary>
        /// Plain auto-property. Nothing in this class reads or writes it.
        /// </summary>
        public ComponentGeometryDefinition ActiveGroup
        {
            get;
            set;
        }

        /// <summary>
        /// Поиск выделения во всех слоях
        /// </summary>
        public bool SelectionFindAllLayers
        {
            get
            {
                return m_selectionFindAllLayers;
            }
            set
            {
                // SelectionFindInAllLayersChanged fires only when the value actually flips.
                if (m_selectionFindAllLayers != value)
                {
                    m_selectionFindAllLayers = value;
                    if (SelectionFindInAllLayersChanged != null)
                    {
                        SelectionFindInAllLayersChanged(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// The setter passes a null requester, so ActiveModeChanged handlers cannot tell which
        /// caller asked for the change.
        /// </summary>
        public Mode SelectionMode
        {
            get
            {
                return m_mode;
            }
            set
            {
                SetSelectionMode(null, value);
            }
        }

        /// <summary>
        /// Resets the base map when raster editing is entered or left, stores the mode, repaints,
        /// and then lets ActiveModeChanged handlers veto the switch.
        /// </summary>
        public void SetSelectionMode(object requester, Mode value)
        {
            // Leaving ModeEditRaster drops the cached base map.
            if (value != Mode.ModeEditRaster && m_mode == Mode.ModeEditRaster)
            {
                // Лечит случай, когда раньше в слое был выбран растр на редактирование а тут выбрали вектор
                Painter.ResetBaseMap();
            }
            // Entering ModeEditRaster also drops it. If the old and new mode are both
            // ModeEditRaster, only this reset runs.
            if (value == Mode.ModeEditRaster)
            {
                // Лечит случай, когда оторисовывается вектор а тут выбирают растр
                Painter.ResetBaseMap();
            }
            // Captured before the assignment so the event can report the transition. When the mode
            // does not change, old and new are equal.
            Mode oldMode = m_mode;
            if (m_mode != value)
            {
                m_mode = value;
            }
            // Runs even when the mode is unchanged, and the event below is raised in that case
            // too.
            Refresh();

            // Событие свойства
            if (ActiveModeChanged != null)
            {
                ActiveModeEventArgs e = new ActiveModeEventArgs(requester, oldMode, m_mode);
                ActiveModeChanged(this, e);
                // Reverting goes through the SelectionMode setter, which calls SetSelectionMode
                // again with a null requester and raises ActiveModeChanged for the reverse step.
                // If a handler cancels that call as well, another revert follows.
                if (e.Cancel)
                {
                    SelectionMode = oldMode;
                }
            }
        }


        /// <summary>
        /// Устанавливает параметры редактирования поворота точки и дополнительные данные
        /// </summary>
        /// <param name="feature"></param>
        /// <param name="rotationColumnName"></param>
        public void InitPointRotationEditOnce(IFeatureDataRow feature, XPoint point, string rotationColumnName, Mode previousMode)
        {
            // The worker gets its feature, point, column and return mode before the mode switch,
            // so the Refresh and ActiveModeChanged handlers in SetSelectionMode already find it
            // set up.
            m_pointRotationEditWorker.Init(feature, point, rotationColumnName, previousMode);
            SelectionMode = Mode.ModeEditPointRotationOnce;
        }

        public ModeAdding ModeAddingEx
        {
            get
            {
                return m_modeAddingEx;
            }
            set
            {
                // Repaint and ActiveModeAddChanged happen only on a real change, with the new
                // value already stored.
                if (m_modeAddingEx != value)
                {
                    m_modeAddingEx = value;
                    Refresh();
                    if (ActiveModeAddChanged != null)
                    {
                        ActiveModeAddChanged(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Created in the constructor before the workers register. A host may replace the whole
        /// object.
        /// </summary>
        public SnappingData Snapping { get; set; }

        // Возвращает наиболее перспективный для snapping-data слой
        internal ILayer GetPreferredSnappingLayer(ILayer editedLayer)
        {
            // Null in, null out. Otherwise the layer itself decides which layer to snap to.
            if (editedLayer == null)
            {
                return null;
            }
            return editedLayer.GetPreferredSnappingLayer();
        }

        /// <summary>
        /// Карта с которой работаем
        /// </summary>
        private Map m_map = new Map();

        /// <summary>
        /// Created in the constructor against the initial Map. SetMap later points it at a new map.
        /// </summary>
        public Selection Selection
        {
            get
            {
                return m_selection;
            }
        }

        /// <summary>
        /// The setter swaps the Grid object without a repaint.
        /// </summary>
        public Grid Grid
        {
            get
            {
                return m_grid;
            }
            set
            {
                m_grid = value;
            }
        }

        private bool m_color = true;
        public bool Color
        {
            get
            {
                return m_color;
            }
            set
            {
                // Toggling the flag triggers a full RefreshMap, which rebuilds the base map.
                if (m_color != value)
                {
                    m_color = value;
                    RefreshMap();
                }
            }
        }

        /// <summary>
        /// Wheel and pan flags, both enabled by default.
        /// </summary>
        private bool m_enableMouseWheel = true;
        private bool m_enableMousePan = true;


        #endregion

        #region Public methods and properties

        /// <summary>
        /// Shows or hides all four viewport-step buttons together.
        /// </summary>
        public void SetVisibilityMoveButtons(bool visible)
        {
            btnMoveDown.Visible = visible;
            btnMoveUp.Visible = visible;
            btnMoveLeft.Visible = visible;
            btnMoveRight.Visible = visible;
        }

        /// <summary>
        /// Also gates VectorCanvas_MouseHover, so turning the wheel off stops the canvas from
        /// taking focus on hover.
        /// </summary>
        public void SetEnableMouseWheel(bool enable)
        {
            m_enableMouseWheel = enable;
        }

        /// <summary>
        /// Only stored here and exposed through IsEnabledMousePan. This class itself never reads
        /// it.
        /// </summary>
        public void SetEnableMousePan(bool enable)
        {
            m_enableMousePan = enable;
        }

        public bool IsEnabledMousePan()
        {
            return m_enableMousePan;
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the control, wires up events and workers, and finally creates the Painter with
        /// redrawing stopped.
        /// </summary>
        public VectorCanvas()
        {
            // Must run first. It creates the buttons and attaches the mouse, paint, resize and
            // size handlers that the steps below depend on.
            InitializeComponent();

            // User painting with double buffering, so the Painter draws everything in one pass and
            // resizing forces a repaint.
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer |
                ControlStyles.OptimizedDoubleBuffer, true);

            this.DoubleBuffered = true;

            // Created before RegisterWorkers, so workers can read snapping settings as soon as
            // they are registered.
            Snapping = new SnappingData();

            // The Selection is bound to the initial internal Map, and the Map's layer events are
            // hooked here. SetMap moves both subscriptions to a new map.
            m_selection = new Selection(m_map);
            m_map.SelectedLayerChanged += Map_SelectedLayerChanged;
            m_map.SelectedLayerChanging += m_map_SelectedLayerChanging;
            this.MouseWheel += VectorCanvas_MouseWheel;
            // KeyDown and KeyUp here are this class's own events, which only PreProcessMessage
            // raises.
            KeyDown += VectorCanvas_KeyDown;
            KeyUp += VectorCanvas_KeyUp;
            this.GotFocus += new EventHandler(VectorCanvas_GotFocus);

            //Добавляем кнопку топ

            this.Controls.Add(btnMoveUp);
            // The top button is 50 by 12 pixels and centered horizontally. At the designer size of
            // 351 by 352, Left = 175 - 25 = 150. Because the designer anchors it to Top only,
            // WinForms keeps it centered when the width changes.
            btnMoveUp.Height = 12;
            btnMoveUp.Width = 50;
            btnMoveUp.Left = this.Width / 2 - btnMoveUp.Width / 2;
            btnMoveUp.Top = 0;
            btnMoveUp.Visible = true;
            btnMoveUp.Click += btnMoveUp_Click;


            //Добавляем кнопку снизу
            this.Controls.Add(btnMoveDown);
            btnMoveDown.Height = 12;
            btnMoveDown.Width = 50;
            btnMoveDown.Left = this.Width / 2 - btnMoveDown.Width / 2;
            // Placed on the bottom edge: 352 - 12 = 340 at the designer size. Its Bottom anchor
            // keeps it there.
            btnMoveDown.Top = this.Height - btnMoveDown.Height;
            btnMoveDown.Visible = true;
            btnMoveDown.Click += btnMoveDown_Click;


            //Добавляем кнопку слева
            this.Controls.Add(btnMoveLeft);
            btnMoveLeft.Width = 12;
            btnMoveLeft.Height = 50;
            btnMoveLeft.Left = 0;
            // The side buttons are 12 by 50 and centered vertically: 176 - 25 = 151 at the
            // designer height.
            btnMoveLeft.Top = this.Height / 2 - btnMoveLeft.Height / 2;
            btnMoveLeft.Visible = true;
            btnMoveLeft.Click += btnMoveLeft_Click;




      //Добавляем кнопку справа
            this.Controls.Add(btnMoveRight);
            btnMoveRight.Width = 12;
            btnMoveRight.Height = 50;
            // Placed on the right edge: 351 - 12 = 339 at the designer width.
            btnMoveRight.Left = this.Width - btnMoveRight.Width;
            btnMoveRight.Top = this.Height / 2 - btnMoveRight.Height / 2;
            btnMoveRight.Visible = true;
            btnMoveRight.Click += btnMoveRight_Click;



            // Панель для создания объектов
            this.Controls.Add(ctrlCreatorParameters);

            // Workers register only after Snapping and Selection exist.
            RegisterWorkers();

            // SnapPointList receives the canvas once the workers are in place.
            SnapPointList.Init(this);

            // The Painter is created last, yet the Paint handler, StopRedrawing and every refresh
            // helper use it. StopRedrawing then leaves drawing off until a host calls
            // StartRedrawing.
            Painter = new Painter(this);
            StopRedrawing();
        }
        #endregion
        //Кнопка верт сдвигов

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            // Steps one tenth of the height. The integer division comes first, so a height of 352
            // gives 35 pixels, and with a PixelSize of 2 that is 70 world units. Down lowers the
            // center Y, which matches the wheel math, where screen Y grows opposite to world Y.
            double deltaY = this.Height / 10 * Map.Spatial.PixelSize;
            double yAxis = Map.Spatial.Center.Y - deltaY;

            Map.Spatial.SetViewPort(Map.Spatial.Center.X, yAxis, Map.Spatial.PixelSize);
            RefreshMap();
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            double deltaY = this.Height / 10 * Map.Spatial.PixelSize;
            double yAxis = Map.Spatial.Center.Y + deltaY;

            Map.Spatial.SetViewPort(Map.Spatial.Center.X, yAxis, Map.Spatial.PixelSize);
            RefreshMap();
        }



        private void btnMoveLeft_Click(object sender, EventArgs e)
        {
            // The same step across the width: 351 / 10 = 35 pixels, converted with PixelSize.
            double deltaX = this.Width / 10 * Map.Spatial.PixelSize;
            double xAxis = Map.Spatial.Center.X - deltaX;

            Map.Spatial.SetViewPort(xAxis, Map.Spatial.Center.Y, Map.Spatial.PixelSize);
            RefreshMap();
        }


        private void btnMoveRight_Click(object sender, EventArgs e)
        {
            double deltaX = this.Width / 10 * Map.Spatial.PixelSize;
            double xAxis = Map.Spatial.Center.X + deltaX;

            Map.Spatial.SetViewPort(xAxis, Map.Spatial.Center.Y, Map.Spatial.PixelSize);
            RefreshMap();
        }

        /// <summary>
        /// Attached to this class's own KeyDown, which PreProcessMessage raises, and forwards the
        /// same arguments to MapKeyDown.
        /// </summary>
        void VectorCanvas_KeyDown(object sender, KeyEventArgs e)
        {
            if (MapKeyDown != null)
            {
                MapKeyDown(this, e);
            }

        }

        void VectorCanvas_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Deletes only in object, selection, add-object or polygon-hole mode, and only when the
        /// selected layer is editable. Otherwise it returns and leaves the selection untouched.
        /// </summary>
        public void DeleteSelection()
        {            
            if (SelectionMode == Mode.ModeObjects || SelectionMode == Mode.ModeSelection || SelectionMode == Mode.ModeAddObject || SelectionMode == Mode.ModeAddPolygonHole)
            {
                if (Map.SelectedLayer != null && Map.SelectedLayer.Editable)
                {
                    // Removes each selected feature from the map, then ClearSelection drops them
                    // from the selection and repaints the selected layer.
                    foreach (IFeatureDataRow feature in Selection.DataProvider.GetFeatures())
                    {
                        RemoveFeature(feature);
                    }
                    ClearSelection();
                }
            }
        }

        // Объединение линий или полигонов. Объединяются два объекта.
        public void JoinObjects()
        {
            // Joins exactly two selected features of the selected layer: two lines end to end, or
            // two intersecting polygons by union. In any other case nothing changes.
            if (Map.SelectedLayer == null)
            {
                return;
            }

            // Line branch. The selected layer must be a line layer and the selection must hold
            // exactly two features. Only the first two entries of GetFeatures are used.
            if (Map.SelectedLayer.LayerType == LayerType.Line && Selection.Count == 2)
            {
                XLineString resultLine = new XLineString();
                var features = Selection.DataProvider.GetFeatures();
                IFeatureDataRow sel0 = features[0];
                IFeatureDataRow sel1 = features[1];
                XLineString l0 = sel0.Geometry as XLineString;
                XLineString l1 = sel1.Geometry as XLineString;
                if (l0 == null || l1 == null)
                {
                    return;
                }
                
                // Distances between the four endpoint pairs, in order: start-start, start-end,
                // end-start, end-end.
                double[] distances = new double[4];
                
                distances[0] = l0.StartPoint.Distance(l1.StartPoint);
                distances[1] = l0.StartPoint.Distance(l1.EndPoint);
                distances[2] = l0.EndPoint.Distance(l1.StartPoint);
                distances[3] = l0.EndPoint.Distance(l1.EndPoint);

                // Strict less-than, so on a tie the earlier index wins. For example, equal
                // distances for pairs 1 and 2 choose pair 1.
                double min = Double.MaxValue;
                int minIndex = 0;

                for (int i = 0; i < distances.Length; i++)
                {
                    if (distances[i] < min)
                    {
                        min = distances[i];
                        minIndex = i;
                    }
                }

                if (minIndex == 0)
                {
                    // Start meets start, so l1 is reversed in front of l0. With l0 = A..B and l1 =
                    // C..D, the result runs D..C, A..B.
                    for (int i = l1.Vertices.Count - 1; i >= 0; i--)
                    {
                        resultLine.Vertices.Add(l1.Vertices[i]);
                    }
                    resultLine.Vertices.AddRange(l0.Vertices);
                }
                else if (minIndex == 1)
                {
                    // l0's start meets l1's end, so the result is l1 then l0: C..D, A..B.
                    resultLine.Vertices.AddRange(l1.Vertices);
                    resultLine.Vertices.AddRange(l0.Vertices);
                }
                else if (minIndex == 2)
                {
                    // l0's end meets l1's start, so the result is l0 then l1: A..B, C..D.
                    resultLine.Vertices.AddRange(l0.Vertices);
                    resultLine.Vertices.AddRange(l1.Vertices);
                }
                else
                {
                    // End meets end, so l1 is appended reversed: A..B, D..C. In every case both
                    // joining endpoints are kept as separate vertices.
                    resultLine.Vertices.AddRange(l0.Vertices);
                    for (int i = l1.Vertices.Count - 1; i >= 0; i--)
                    {
                        resultLine.Vertices.Add(l1.Vertices[i]);
                    }
                }
            
                // Attributes start from a copy of the first feature. Each null, empty or "0" value
                // is taken from the second feature instead, so a numeric 0 in sel0 is replaced by
                // sel1's value.
                object[] data = (object[])sel0.ItemArray.Clone();
                for (int i = 0; i < Math.Min(data.Length, sel1.ItemArray.Length); i++)
                {
                    if (data[i] == null || data[i].ToString() == "" || data[i].ToString() == "0")
                    {
                        data[i] = sel1.ItemArray[i];
                    }
                }
                // AddGeometry selects the new feature before the originals are removed and
                // deselected, so the joined feature is what stays selected.
                AddGeometry(resultLine, data);
                RemoveFeature(sel0);
                RemoveFeature(sel1);
                Selection.RemoveFromSelection(sel0);
                Selection.RemoveFromSelection(sel1);
                Refresh();
            }

            // Polygon branch. The layer must be a polygon layer and the selection must hold two
            // XPolygon features.
            if (Map.SelectedLayer.LayerType == LayerType.Polygon && Selection.Count == 2)
            {
                XPolygonGeneral result = new XPolygonGeneral();
                var features = Selection.DataProvider.GetFeatures();
                IFeatureDataRow sel0 = features[0];
                IFeatureDataRow sel1 = features[1];

                XPolygon p0 = sel0.Geometry as XPolygon;
                XPolygon p1 = sel1.Geometry as XPolygon;
                if (p0 == null || p1 == null)
                {
                    return;
                }
                // FixCCW changes both source geometries in place, before the intersection test and
                // the union.
                p0.FixCCW();
                p1.FixCCW();

                // Polygons that do not intersect are left as they are.
                if (!p0.Intersect(p1))
                {
                    return;
                }
                XPolygon polR = new XPolygon();
                // The union result comes back through polR. A false return leaves both polygons in
                // place.
                bool flag = PolygonUnion.PolyUnion(p0, p1, out polR);

                if (!flag)
                {
                    return;
                }

                object[] data = (object[])sel0.ItemArray.Clone();
                // The assertion runs only in debug builds. The loop below still stops at the
                // shorter ItemArray.
                Debug.Assert(sel0.ItemArray.Length == sel1.ItemArray.Length);
                for (int i = 0; i < Math.Min(data.Length, sel1.ItemArray.Length); i++)
                {
                    if (data[i] == null || data[i].ToString() == "" || data[i].ToString() == "0")
                    {
                        data[i] = sel1.ItemArray[i];
                    }
                }
                AddGeometry(polR, data);
                RemoveFeature(sel0);
                RemoveFeature(sel1);
                Selection.RemoveFromSelection(sel0);
                Selection.RemoveFromSelection(sel1);
                Refresh();
            }
        }

        /// <summary>
        /// Runs before the selected layer changes. It clears the selection and the
        /// SelectedGeometries list of the layer that is still selected.
        /// </summary>
        private void m_map_SelectedLayerChanging(object sender, EventArgs e)
        {
            // Непонятно зачем, но случае смены слоя выделение сбрасывается и 
            // очищаются выделенные объекты слоя
            ClearSelection();
            if (this.Map.SelectedLayer != null)
            {
                this.Map.SelectedLayer.SelectedGeometries.Clear();
            }
        }

        private void Map_SelectedLayerChanged(object sender, EventArgs e)
        {
            // Points the Selection at the new layer. In raster edit mode the whole map is rebuilt
            // too.
            Selection.ResetLayer(this.Map.SelectedLayer);
            if (SelectionMode == Mode.ModeEditRaster)
            {
                RefreshMap();
            }
        }

        /// <summary>
        /// Moves both layer-change subscriptions from the old map to the new one, so the old map no
        /// longer calls this canvas. The Selection follows the new map as well.
        /// </summary>
        public void SetMap(Map map)
        {
            m_map.SelectedLayerChanged -= Map_SelectedLayerChanged;
            m_map.SelectedLayerChanging -= m_map_SelectedLayerChanging;
            m_map = map;
            m_map.SelectedLayerChanged += Map_SelectedLayerChanged;
            m_map.SelectedLayerChanging += m_map_SelectedLayerChanging;
            Selection.SetMap(m_map);
            // A zero width means the control is not laid out yet. The new map keeps its own size
            // until SizeChanged sets it.
            if (ClientSize.Width > 0)
            {
                Map.Size = ClientSize;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public Map Map
        {
            get
            {
                return m_map;
            }
        }

        /// <summary>
        /// Treats every key as an input key, so arrows, Tab and similar keys reach the control
        /// instead of moving focus.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            return true;
        }

        /// <summary>
        /// Consumes every key-down and key-up message itself and returns true, so base processing
        /// never sees them, even when no handler is subscribed. Other messages go on to the base
        /// class.
        /// </summary>
        public override bool PreProcessMessage(ref Message msg)
        {
            if (msg.Msg == WM_KEYDOWN)
            {
                if (KeyDown != null)
                {
                    Int32 msgWParam = msg.WParam.ToInt32();
                    // The Keys value is the message's virtual-key code ORed with the current
                    // modifiers. For example, C pressed with Ctrl held gives Keys.C |
                    // Keys.Control.
                    KeyEventArgs keyArgs = new KeyEventArgs((Keys) (msgWParam | (int)VectorCanvas.ModifierKeys));
                    KeyDown(this, keyArgs);
                }
                return true;
            }
            if (msg.Msg == WM_KEYUP)
            {
                if (KeyUp != null)
                {
                    KeyEventArgs keyArgs = new KeyEventArgs((Keys)((int)msg.WParam | (int)VectorCanvas.ModifierKeys));
                    KeyUp(this, keyArgs);
                }
                return true;
            }
            return base.PreProcessMessage(ref msg);
        }

        bool m_skipMouseUp;
        private DateTime? m_skipMouseDown = null;

        /// <summary>
        /// Lets the Painter draw again after the constructor's StopRedrawing.
        /// </summary>
        public void StartRedrawing()
        {
            Painter.StopDrawing = false;
        }

        public void StopRedrawing()
        {
            Painter.StopDrawing = true;
        }

        // Вызывается при прорисовке объектов (на переопределение) g -> смещеннный graphics
        public event EventHandler<PaintEventArgs> CustomPaint;

        /// <summary>
        /// True while the Painter is busy. The wheel handler ignores input during that time.
        /// </summary>
        public bool Drawing
        {
            get
            {
                return Painter.Drawing;
            }
        }
    
        internal BackgroundPainter BackgroundPainter
        {
            get
            {
                return m_backgroundPainter;
            }
        }

        /// <summary>
        /// Skips painting while disposing and when the client area has no size, and otherwise lets
        /// the Painter draw on the paint Graphics.
        /// </summary>
        private void VectorCanvas_Paint(object sender, PaintEventArgs e)
        {
            if (this.Disposing || this.IsDisposed)
            {
                return;
            }
            Size s = this.ClientSize;
            if (s.Width <= 0 || this.ClientSize.Height <= 0)
            {
                return;
            }
            Painter.Paint(e.Graphics);
        }

        /// <summary>
        /// Lets hosts draw over the map. The arguments carry Rectangle.Empty as the clip rectangle,
        /// so handlers get no real invalidated area.
        /// </summary>
        internal void CustomPaintHandler(Graphics g)
        {
            if (CustomPaint != null)
            {
                CustomPaint(this, new PaintEventArgs(g, Rectangle.Empty));
            }
        }

        /// <summary>
        /// Invalidates the control so that a finished inner image shows on the next paint pass.
        /// </summary>
        internal void PaintInnerImageFinish()
        {
            Invalidate();
        }

        private BackgroundPainter m_backgroundPainter = new BackgroundPainter();

        public Painter Painter
        {
            get;
            private set;
        }
        public bool IgnoreSelection { get; set; }

        /// <summary>
        /// Очистить выделение
        /// </summary>
        public void ClearSelection()
        {
            // The selected layer is repainted, waiting for it to finish, only when
            // Selection.ClearSelection reports true.
            if (Selection.ClearSelection())
            {
                RefreshSelectedLayerMapAndWait();
            }
        }

        /// <summary>
        /// Убрать объект из выделения без засветки карты
        /// </summary>
        /// <param name="feature"></param>
        public void RemoveFromSelection(IFeatureDataRow feature)
        {
            // Touches only the Selection. The layer's SelectedGeometries list and the screen are
            // left as they are.
            Selection.RemoveFromSelection(feature);
        }

        /// <summary>
        /// Обновить состояние свойств на экране
        /// </summary>
        /// <param name="feature"></param>
        public void UpdateSelection(IFeatureDataRow feature)
        {
            Selection.UpdateFeature(feature);
        }

        /// <summary>
        /// Выделенный объект
        /// </summary>
        private Selection m_selection;
  
        /// <summary>
        /// Callbacks for the workers. Each one raises its public event with the canvas as sender,
        /// and only if someone is subscribed.
        /// </summary>
        internal void CallbackTrackingModeStart(PkTrackingWorker.LayersData data)
        {
            if (PkTrackingStart != null)
            {
                PkTrackingStart(this, new TrackingEventArgs(data));
            }
        }
        internal void CallbackMeasureStart()
        {
            if (MeasureStart != null)
            {
                MeasureStart(this, new EventArgs());
            }
        }
        internal void CallbackMeasureChanged(double length, double area)
        {
            if (MeasureChanged != null)
            {
                MeasureChanged(this, new MeasureEventArgs(length, area));
            }
        }
        internal void CallbackMeasureEnd()
        {
            if (MeasureEnd != null)
            {
                MeasureEnd(this, new EventArgs());
            }
        }
        internal void CallbackFeatureInfo(object data)
        {
            if (FeatureInfo != null)
            {
                FeatureInfo(this, new FeatureInfoEventArgs(data));
            }
        }
        internal void CallbackContextMenu(MouseEventArgs e)
        {
            if (PopupContextMenu != null)
            {
                PopupContextMenu(this, e);
            }
        }

        internal void CallbackPointSelect(IFeatureDataRow feature)
        {
            // The feature argument is not used. The event fires only when the Selection currently
            // holds a feature.
            if (PointSelect != null && Selection.Feature != null)
            {
                PointSelect(this, new EventArgs());
            }
        }
        private void VectorCanvas_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Middle-button double-click zooms to the full extents and rebuilds the map.
            if (e.Button == MouseButtons.Middle)
            {
                Map.Spatial.ZoomToExtents();
                RefreshMap();
            }
        }

        private void VectorCanvas_GotFocus(object sender, EventArgs e)
        {
        }


        private void VectorCanvas_MouseDown(object sender, MouseEventArgs e)
        {
            // Takes focus on press. MouseMove forwards nothing to the workers while the canvas is
            // unfocused.
            if (!this.Focused)
            {
                this.Focus();
            }

            // Activated before dispatch, so every worker sees the press already recorded.
            m_mouseState.Activate(e);

            foreach (IWorker worker in m_workers)
            {
                worker.canvas_MouseDown(sender, e);
            }
        }

        private void VectorCanvas_MouseUp(object sender, MouseEventArgs e)
        {
            // Workers see the release while MouseState still holds the press, and the state is
            // reset only afterwards.
            foreach (IWorker worker in m_workers)
            {
                worker.canvas_MouseUp(sender, e);
            }

            m_mouseState.Reset();
        }


        private void VectorCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves are ignored entirely while the canvas lacks focus. Dragging is flagged only
            // for the left button after a recorded press.
            if (this.Focused)
            {
                if (e.Button == MouseButtons.Left && m_mouseState.IsActive)
                {
                    m_mouseState.IsDragging = true;
                }

                foreach (IWorker worker in m_workers)
                {
                    worker.canvas_MouseMove(sender, e);
                }
            }
        }

        private void VectorCanvas_MouseWheel(object sender, MouseEventArgs e)
        {
            // Does nothing when the wheel is disabled or while the Painter is still drawing.
            if (!m_enableMouseWheel)
            {
                return;
            }
            if (Drawing)
            {
                return;
            }
            // The cursor's offset from the center in pixels. For a 400-pixel width and e.X = 100,
            // xshift is 100.
            int xshift = Width / 2 - e.X;
            int yshift = Height / 2 - e.Y;

            // World coordinates without a layer transform, taken before the scale changes.
            XCoordinate wc = GetWorldPointNoTransform(e);
            
            // Scrolling down doubles the pixel size, which zooms out, and scrolling up halves it.
            // The size of Delta is not used, only its sign.
            double scale = Map.Spatial.PixelSize * (e.Delta < 0 ? 2 : 0.5);
            
            // The new center keeps the point under the cursor still. With wc.X = 1000, xshift =
            // 100 and a new scale of 2, the new center X is 1200. Y subtracts because screen Y
            // grows the opposite way to world Y.
            double newX = wc.X + xshift * scale;
            double newY = wc.Y - yshift * scale;
            Map.Spatial.SetViewPort(newX, newY, scale);
            RefreshMap();
        }

        /// <summary>
        /// Auto-property. Nothing in this class reads it.
        /// </summary>
        public string CoordinateNumberFormat { get; set; }
        
        private void VectorCanvas_MouseHover(object sender, EventArgs e)
        {
            // Focus on hover exists only for the wheel, since WinForms delivers wheel messages to
            // the focused control. With the wheel disabled, hovering takes no focus.
            if (!m_enableMouseWheel)
            {
                return;
            }
            // это колхоз такой
            if (!Focused)
            {
                // Focus is not taken when no form is active or when the active form is named
                // FCreatorParameters, so that dialog keeps its focus.
                if ((Form.ActiveForm != null) && !(Form.ActiveForm.Name.Equals("FCreatorParameters", StringComparison.OrdinalIgnoreCase)))
                {
                    Focus();
                }
            }
        }

        public void SelectFeature(IFeatureDataRow feature, object param)
        {
            // Does nothing when given no feature or when no layer is selected.
            if (feature == null || Map.SelectedLayer == null)
            {
                return;
            }
            if (feature.Geometry == null)
            {
                // Не инициализирован Geometry. Возможно был сделан запрос в EDM для получения KeyValue
                feature = Map.GetFeature(feature.Id);
                if (feature == null)
                {
                    return;
                }
                
            }
            // The feature goes into both the layer's SelectedGeometries and the Selection.
            // FeatureSelect then reports it with the selected layer.
            Map.SelectedLayer.SelectedGeometries.Add(feature);
            Selection.AddToSelection(feature, param);
            if (FeatureSelect != null)
            {
                FeatureSelect(this, new FeatureEventArgs(Map.SelectedLayer, feature));
            }
        }

        /// <summary>
        /// Adds the list in one pass. Only the last feature goes through the notifying
        /// AddToSelection and FeatureSelect, while the others are added silently.
        /// </summary>
        public void SelectFeatures(IList<IFeatureDataRow> features)
        {
            if (features == null || features.Count == 0)
            {
                return;
            }
            for (Int32 i = 0; i < features.Count; i++)
            {
                var feature = features[i];
                if (feature.Geometry == null)
                {
                    // Не инициализирован Geometry. Возможно был сделан запрос в EDM для получения KeyValue
                    feature = Map.GetFeature(feature.Id);
                    // A feature that cannot be reloaded is skipped. If that is the last one, no
                    // notifying add and no FeatureSelect happen at all.
                    if (feature == null)
                    {
                        continue;
                    }
                }
                Map.SelectedLayer.SelectedGeometries.Add(feature);
                // Для последнего объекта информируем что объект добавлен - остальные добавляем без события
                if (i == features.Count - 1)
                {
                    Selection.AddToSelection(feature, null);
                    if (FeatureSelect != null)
                    {
                        FeatureSelect(this, new FeatureEventArgs(Map.SelectedLayer, feature));
                    }
                }
                else
                {
                    Selection.AddToSelectionSilent(feature);
                }
            }
        }

        /// <summary>
        /// Linear search by geometry Id. A null array counts as no match.
        /// </summary>
        private bool IsInGeometryList(long id, AbstractGeometry[] geometries)
        {
            if (geometries != null)
            {
                foreach (AbstractGeometry geom in geometries)
                {
                    if (geom.Id == id)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first snap point found, not the closest overall, searching in a fixed order:
        /// the preferred layer, then the selection or the selected layer and optionally all other
        /// layers, then the extra geometries. The out values describe only the geometry that
        /// produced the hit.
        /// </summary>
        internal XCoordinate GetNearestPoint(XCoordinate point, AbstractGeometry[] additionalGeometries, AbstractGeometry[] skipGeometries, ILayer preferredLayer, out IFeatureDataRow parentFeature, out AbstractGeometry ring, out ILayer parentLayer, Boolean onlySelection, Boolean allLayers, out int selectedPointIndex, out int additionalSelectedPointIndex)
        {

            ring = null;
            parentFeature = null;
            parentLayer = null;

            selectedPointIndex = -1;
            additionalSelectedPointIndex = -1;
            // A fixed 5-pixel radius, measured in layer coordinates by converting screen points
            // (0,0) and (0,5). If 5 pixels span 2.5 units after the transform, tolerance is 2.5.
            int pixelTolerance = 5;
            XCoordinate pt1 = GetWorldPoint(0, 0, Map.SelectedLayer);
            XCoordinate pt2 = GetWorldPoint(0, pixelTolerance, Map.SelectedLayer);

            Double tolerance = pt1.Distance(pt2);


            // Сначала ищем ближайшую точку в preferredLayer
            if (preferredLayer != null && preferredLayer.DataProvider != null)
            {
                // The query box is the point grown by the tolerance. skipGeometries are not
                // applied in this step.
                XBox box = new XBox(point, point).Grow(tolerance);
                IList<IFeatureDataRow> features = preferredLayer.GetFeatures(box);
                if (features != null)
                {
                    foreach (IFeatureDataRow feature in features)
                    {
                        AbstractGeometry geom = feature.Geometry;
                        // Every call resets ring and both indices, so after a miss they are null
                        // and -1 again.
                        XCoordinate nearest = GetNearestPointGeometry(geom, point, tolerance, out ring, out selectedPointIndex, out additionalSelectedPointIndex);
                        if (nearest != null)
                        {
                            parentFeature = feature;
                            parentLayer = preferredLayer;
                            return nearest;
                        }
                    }
                }
            }

            // Если нет, то ищем в слоях
            if (Selection.DataProvider != null)
            {
                IList<IFeatureDataRow> features = null;

                // Если включен режим поиска только по выделенным объектам
                if (onlySelection)
                {
                    // Only already selected features are searched, minus null geometries and those
                    // listed in skipGeometries. A hit is credited to the selected layer.
                    features = Selection.DataProvider.GetFeatures();
                    if (features != null)
                    {
                        foreach (IFeatureDataRow feature in features)
                        {
                            AbstractGeometry geom = feature.Geometry;
                            // Если имеется такой объект в списке исключений - пропускаем
                            if (geom == null || IsInGeometryList(geom.Id, skipGeometries))
                            {
                                continue;
                            }
                            XCoordinate nearest = GetNearestPointGeometry(geom, point, tolerance, out ring, out selectedPointIndex, out additionalSelectedPointIndex);
                            if (nearest != null)
                            {
                                parentFeature = feature;
                                parentLayer = Map.SelectedLayer;
                                return nearest;
                            }
                        }
                    }
                }
                // Выбрана опция "Smart", а не "Current layer only"
                else if (Map.SelectedLayer != null && Map.SelectedLayer.DataProvider != null)
                {
                    // Same box and skip rules as above, limited to features of the selected layer.
                    XBox box = new XBox(point, point).Grow(tolerance);
                    features = Map.SelectedLayer.GetFeatures(box);
                    if (features != null)
                    {
                        foreach (IFeatureDataRow feature in features)
                        {
                            AbstractGeometry geom = feature.Geometry;
                            // Если имеется такой объект в списке исключений - пропускаем
                            if (geom == null || IsInGeometryList(geom.Id, skipGeometries))
                            {
                                continue;
                            }
                            XCoordinate nearest = GetNearestPointGeometry(geom, point, tolerance, out ring, out selectedPointIndex, out additionalSelectedPointIndex);
                            if (nearest != null)
                            {
                                parentFeature = feature;
                                parentLayer = Map.SelectedLayer;
                                return nearest;
                            }
                        }
                    }

                    // Если выбрана опция "Snap to objects in all layers"
                    if (allLayers)
                    {
                        
                        // Searches every other layer that has a data provider. The selected and
                        // preferred layers are excluded because they were searched already.
                        // skipGeometries are not applied here.
                        var allLayers_ = Map.GetAllLayers();
                        foreach (ILayer layer in allLayers_)
                        {
                            if (layer == Map.SelectedLayer) continue;
                            if (layer.DataProvider == null) continue;
                            if (layer == preferredLayer) continue;

                            features = layer.GetFeatures(box);
                            if (features != null)
                            {
                                foreach (IFeatureDataRow feature in features)
                                {
                                    AbstractGeometry geom = feature.Geometry;
                                    XCoordinate nearest = GetNearestPointGeometry(geom, point, tolerance, out ring, out selectedPointIndex, out additionalSelectedPointIndex);
                                    if (nearest != null)
                                    {
                                        parentFeature = feature;
                                        parentLayer = layer;
                                        return nearest;
                                    }
                                }
                            }
                        }
                    }
                }

                // Если есть дополнительные объекты
                if (additionalGeometries != null)
                {
                    // The extra geometries are searched last. A hit here returns with
                    // parentFeature and parentLayer still null.
                    foreach (AbstractGeometry geom in additionalGeometries)
                    {
                        XCoordinate nearest = GetNearestPointGeometry(geom, point, tolerance, out ring, out selectedPointIndex, out additionalSelectedPointIndex);
                        if (nearest != null)
                        {
                            return nearest;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Wraps the geometry's own nearest-point query. A null geometry or a miss gives null with
        /// ring null and both indices -1.
        /// </summary>
        internal XCoordinate GetNearestPointGeometry(AbstractGeometry geometry, XCoordinate point, double absoluteTolerance, out AbstractGeometry ring, out int selectedPointIndex, out int additionalSelectedPointIndex)
        {
            ring = null;
            
            selectedPointIndex = -1;
            additionalSelectedPointIndex = -1;
            if (geometry == null)
                return null;

            NearestPointData data = geometry.GetNearestPoint(point, absoluteTolerance);
            if (data != null)
            {
                ring = data.AdditionalGeometry;
                selectedPointIndex = data.Index;
                additionalSelectedPointIndex = data.AdditionalIndex;
                return data.Point;
            }
            return null;
        }

        
        public void EditLayerStart()
        {
            // Points the Selection at the currently selected layer.
            Selection.ResetLayer(Map.SelectedLayer);
        }

        /// <summary>
        /// True when any snap point lies within the fixed tolerance. No preferred layer is used,
        /// and the all-layers search follows Snapping.SnapToPointMode.
        /// </summary>
        internal bool CheckPointSelection(XCoordinate point, Boolean onlySelection, AbstractGeometry[] additionalGeometries, AbstractGeometry[] skipGeometries)
        {
            IFeatureDataRow feature;
            AbstractGeometry ring;
            ILayer parentLayer;
            int index;
            int index2;
            var result = GetNearestPoint(point, additionalGeometries, skipGeometries, null, out feature, out ring, out parentLayer, onlySelection, (Snapping.SnapToPointMode == SnappingData.SnapMode.AllLayers), out index, out index2);

            return (result != null);
        }
        private void VectorCanvas_SizeChanged(object sender, EventArgs e)
        {
            // The map size follows the client size only for a positive width, while the rebuild
            // always runs.
            if (ClientSize.Width > 0)
            {
                Map.Size = ClientSize;
            }
            RefreshMap();
        }

        public override void Refresh()
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the repaint on the UI thread and returns at once, unlike the
                // Invoke used by the other thread-safe methods.
                BeginInvoke(new RefreshThreadSafeDelegate(Refresh));
                return;

            }
            base.Refresh();
        }

        /// <summary>
        /// Empty body. Calling it changes nothing.
        /// </summary>
        public void RefreshWorkers()
        {
        }

        public void RefreshSelectedLayerMapAndWait()
        {
            // Rebuilds only the selected layer's part of the base map and waits for it.
            // RefreshSelectedLayerMap below does the same without waiting.
            Painter.ResetSelectedLayerBaseMapAndWait();
        }

        public void RefreshSelectedLayerMap()
        {
            Painter.ResetSelectedLayerBaseMap();
        }

        public void RefreshMap()
        {
            // Drops the whole base map, repaints, and then tells MapRefreshed subscribers.
            Painter.ResetBaseMap();
            Refresh();
            if (MapRefreshed != null)
            {
                MapRefreshed(this, new EventArgs());
            }

        }

        private void VectorCanvas_Resize(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Every overload ends in the four-argument AddGeometry. data and tag default to null, and
        /// select defaults to true.
        /// </summary>
        internal void AddGeometry(AbstractGeometry geometry, bool select)
        {
            AddGeometry(geometry, null, null, select);
        }

        internal void AddGeometry(AbstractGeometry geometry)
        {
            AddGeometry(geometry, null, null, true);
        }

        public void AddGeometry(AbstractGeometry geometry, object[] data)
        {
            AddGeometry(geometry, data, null, true);
        }

        internal void AddGeometry(AbstractGeometry geometry, object tag)
        {
            AddGeometry(geometry, null, tag, true);
        }

        internal void AddGeometry(AbstractGeometry geometry, object[] data, bool select)
        {
            AddGeometry(geometry, data, null, select);
        }

        internal void AddGeometry(AbstractGeometry geometry, object tag, bool select)
        {
            AddGeometry(geometry, null, tag, select);
        }

        /// <summary>
        /// Adds the geometry to the map with the canvas as sender and optionally selects the
        /// result.
        /// </summary>
        internal void AddGeometry(AbstractGeometry geometry, object[] data, object tag, bool select)
        {
            // Polygons are reoriented in place before they reach the map.
            if (geometry is XPolygon)
            {
                ((XPolygon)geometry).FixCCW();
            }
            //Добавляем объект на карту
            IFeatureDataRow feature = Map.AddGeometry(this, geometry, data, tag);

            // Добавляем в выделение объект. Для групп (с субфичами) - добавляем субфичи
            if (select)
            {
                // A feature with sub-features has those selected instead of itself. A null feature
                // passes on to SelectFeature, which ignores it.
                if (feature != null && feature.SubFeatures != null)
                {
                    SelectFeatures(feature.SubFeatures);
                }
                else
                {
                    SelectFeature(feature, null);
                }
            }
        }

        internal void RemoveFeature(IFeatureDataRow feature)
        {
            // The canvas is passed as sender, so map listeners can tell these edits came from this
            // canvas.
            Map.RemoveFeature(this, feature);
        }

        internal void UpdateFeature(IFeatureDataRow feature)
        {
            Map.UpdateFeature(this, feature);
        }

        public void UpdateFeatureWithSelection(object sender, IFeatureDataRow feature)
        {
            // Updates the map and then refreshes the Selection's copy. The sender argument is not
            // used.
            Map.UpdateFeature(this, feature);
            Selection.UpdateFeature(feature);

        }

        // Используется для того, чтобы точка попала на карту, в EditMode - в векторные коорд, в RasterMode - наоборот
        internal XPoint WorldToMap(XPoint point)
        {
            // With a selected layer, the point is first run through the layer's TransformGeneric
            // with false, then mapped to screen. GetWorldPoint applies the reverse, with true.
            if (Map.SelectedLayer != null)
            {
                return Map.Spatial.WorldToMap(Map.SelectedLayer.TransformGeneric(point, false));
            }

            return Map.Spatial.WorldToMap(point);
        }

        internal XCoordinate WorldToMap(XCoordinate point)
        {
            if (Map.SelectedLayer != null)
            {
                return Map.Spatial.WorldToMap(Map.SelectedLayer.TransformGeneric(point, false));
            }

            return Map.Spatial.WorldToMap(point);
        }

        internal XCoordinate GetWorldPointNoTransform(MouseEventArgs e)
        {
            // Screen to world through the viewport only, with no layer transform.
            return Map.Spatial.MapToWorld(new XCoordinate(e.X, e.Y));
        }
        internal XCoordinate GetWorldPointNoTransform(Point point)
        {
            return Map.Spatial.MapToWorld(new XCoordinate(point.X, point.Y));
        }

        internal XCoordinate GetWorldPoint(MouseEventArgs e)
        {
            return GetWorldPoint(e.X, e.Y, Map.SelectedLayer);
        }

        internal XCoordinate GetWorldPoint(MouseEventArgs e, ILayer layer)
        {
            return GetWorldPoint(e.X, e.Y, layer);
        }

        // Используется для того, чтобы взять из x-y нужные значения в зависимости от того, в каком режиме работает его графический вывод
        internal XCoordinate GetWorldPoint(int x, int y, ILayer layer)
        {
            // Screen to world, then through the given layer's TransformGeneric with true. A null
            // layer gives plain world coordinates.
            if (layer != null)
            {
                return layer.TransformGeneric(Map.Spatial.MapToWorld(new XCoordinate(x, y)), true);
            }

            return Map.Spatial.MapToWorld(new XCoordinate(x, y));
        }


        #region Copy/paste objects
        public void ClipBoardCut()
        {
            // Fills the clipboard with the selection as a copy does, then calls DeleteSelection.
            // The clipboard is filled even if the mode or a read-only layer stops the deletion.
            if (Selection.DataProvider != null)
            {
                // BeginUpdate and EndUpdate bracket the clear and the adds as one batch.
                Map.ClipBoard.BeginUpdate();
                Map.ClipBoard.Clear();
                foreach (IFeatureDataRow selFeature in Selection.DataProvider.GetFeatures())
                {
                    Map.ClipBoard.Add(Map.SelectedLayer, selFeature);
                }
                Map.ClipBoard.EndUpdate();

                // Удаление объекта
                DeleteSelection();
            }
        }
        /// <summary>
        /// Replaces the clipboard contents with the selected features, each tagged with the
        /// selected layer.
        /// </summary>
        public void ClipBoardCopy()
        {
            if (Selection.DataProvider != null)
            {
                Map.ClipBoard.BeginUpdate();
                Map.ClipBoard.Clear();
                foreach (IFeatureDataRow selFeature in Selection.DataProvider.GetFeatures())
                {
                    Map.ClipBoard.Add(Map.SelectedLayer, selFeature);
                }
                Map.ClipBoard.EndUpdate();
            }
        }

        public bool IsGeometryAcceptableForLayer(ILayer layer, AbstractGeometry geometry)
        {
            // A mixed layer accepts any geometry. Other layers accept only their own geometry
            // kind, and polygon layers take both polygon classes.
            if (layer.LayerType == LayerType.Mixed)
            {
                return true;
            }
            if (layer.LayerType == LayerType.Point && geometry is XPoint)
            {
                return true;
            }
            if (layer.LayerType == LayerType.Line && geometry is XLineString)
            {
                return true;
            }
            if (layer.LayerType == LayerType.Polygon && (geometry is XPolygonGeneral || geometry is XPolygon))
            {
                return true;
            }

            return false;
        }

        public void ClipBoardPaste()
        {
            IFeatureDataRow feature;
            // Pastes only into an editable selected layer.
            if (Map.SelectedLayer != null && Map.SelectedLayer.Editable)
            {
                // The Selection is cleared directly, without the repaint that ClearSelection does.
                // RefreshMap at the end repaints once.
                Selection.ClearSelection();
                foreach (ClipBoardItem item in Map.ClipBoard.ClipBoardData)
                {
                    // Items whose geometry does not fit the layer type are skipped silently.
                    if (IsGeometryAcceptableForLayer(Map.SelectedLayer, item.Geometry))
                    {
                        // Each item is added without selecting, then selected through
                        // SelectFeature, which also raises FeatureSelect for each item.
                        feature = Map.AddGeometry(this, Map.SelectedLayer, item.Geometry, item.Data, null, false);
                        SelectFeature(feature, null);
                    }
                }
                RefreshMap();
            }
        }

        #endregion

        // Показ немодального диалога (в том же потоке что и UI)
        // При обращении к диалогу из других потоков - все зависает
        public void ShowModelessDialog(Form form)
        {
            // Invoke blocks the calling thread until the UI thread has shown the form.
            if (this.InvokeRequired)
            {
                // Обращение пришло из другого потока - вызываем сами себя
                this.Invoke(new ShowModelessDialogDelegate(ShowModelessDialog), new object[] { form });
                return;
            }

            // The canvas becomes the owner of the modeless form.
            form.Show(this);
        }
		
		#region Special version of some methods (without InvokeRequired)
        public Point PointToScreenThreadSafe(Point p)
		{
            // Invoke marshals the call to the UI thread and returns the converted point to the
            // calling thread.
            if (this.InvokeRequired)
            {
                // Обращение пришло из другого потока - вызываем сами себя
                return (Point)this.Invoke(new PointToScreenThreadSafeDelegate(PointToScreenThreadSafe), new object[] { p });
            }
            
            return this.PointToScreen(p);
		}
		#endregion
		
    } // class VectorCanvas
} // Namespace
