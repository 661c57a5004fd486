using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;

using VectorCanvas;

using VectorData;


using MelteDor.Controls;
using MelteDor.Forms.MDIChildren;
using DataProvider;


namespace MelteDor.Forms.MDIChildren
{
    public partial class FMDIMap : FMDIBase
    {


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMDIMap));
            this.layersHolder = new MelteDor.Controls.LayerHolder();
            this.propList = new MelteDor.Controls.PropertyList();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTest = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrStart = new System.Windows.Forms.Timer(this.components);
            this.rbCtrl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ilRbSmall = new DevExpress.Utils.ImageCollection(this.components);
            this.rbtnLayerNewPoint = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnLayerNewLine = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnLayerNewPolygon = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnNavigZoomIn = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnNavigZoomOut = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnNavigZoomBox = new DevExpress.XtraBars.BarButtonItem();
            this.pmZoom = new DevExpress.XtraBars.PopupMenu(this.components);
            this.rbtnZoomDefineView = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnNavigZoomExtent = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnNavigPan = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditAddVector = new DevExpress.XtraBars.BarButtonItem();
            this.pmLineAdd = new DevExpress.XtraBars.PopupMenu(this.components);
            this.rbtnLineAddLine = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnLineAddSpline = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditAddPoint = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnSelectClear = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnSelectBox = new DevExpress.XtraBars.BarButtonItem();
            this.pmSelection = new DevExpress.XtraBars.PopupMenu(this.components);
            this.rbtnSelectionPoint = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnSelectionLine = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnSelectionRectangle = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnSelectionSquare = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnSelectionPolygon = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnSelectionCircle = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnSelectionAllLayers = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnLayerSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditAddPolygon = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditAddPolygonHole = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnLayerOpen2Vector = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnLayerOpen2Raster = new DevExpress.XtraBars.BarButtonItem();
            this.rlblCoordinates = new DevExpress.XtraBars.BarStaticItem();
            this.rbtnLayerSave = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnSelectModeObjects = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnSelectModePoints = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnLayerNewLayer = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnLayerNewGroup = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem3 = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.rbtnViewLayers = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnViewProperties = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnViewViewPorts = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnViewLegend2 = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnViewPreview = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnViewFilters = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditJoin = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditCut = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnViewData = new DevExpress.XtraBars.BarCheckItem();
            this.pMenuDataSelect = new DevExpress.XtraBars.BarButtonItem();
            this.pMenuDataZoom = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnPrintPrint = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnViewViewPorts2 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.rbtnMeasurement = new DevExpress.XtraBars.BarButtonItem();
            this.pmMeasure = new DevExpress.XtraBars.PopupMenu(this.components);
            this.rbtnMeasureLine = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnMeasurePolygon = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnMeasureRectangle = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnMeasureSquare = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnMeasureCircle = new DevExpress.XtraBars.BarButtonItem();
            this.rlblText = new DevExpress.XtraBars.BarStaticItem();
            this.rbsLayerSave2 = new DevExpress.XtraBars.BarButtonItem();
            this.pmSave = new DevExpress.XtraBars.PopupMenu(this.components);
            this.rbtnLayerOpen3 = new DevExpress.XtraBars.BarButtonItem();
            this.pmOpen = new DevExpress.XtraBars.PopupMenu(this.components);
            this.rbtnLayerOpenDatabase = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnLayerOpenWms = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnLayerOpenWfs = new DevExpress.XtraBars.BarButtonItem();
            this.rbsLayerNew2 = new DevExpress.XtraBars.BarButtonItem();
            this.pmLayerNew = new DevExpress.XtraBars.PopupMenu(this.components);
            this.rbtnLayerNewNotes = new DevExpress.XtraBars.BarButtonItem();
            this.rlblScale = new DevExpress.XtraBars.BarStaticItem();
            this.rbtnEditAddPolygonSquare = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditAddPolygonRectangle = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditAddPolygonCircle = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditAddPolygonMain2 = new DevExpress.XtraBars.BarButtonItem();
            this.pmPolygonAdd = new DevExpress.XtraBars.PopupMenu(this.components);
            this.rbtnEditAddPolygonPolygon = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnEditAddPolygonEllipse = new DevExpress.XtraBars.BarButtonItem();
            this.rlblMessage = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditRasterLayer = new DevExpress.XtraBars.BarButtonItem();
            this.rbsLayerExport = new DevExpress.XtraBars.BarButtonItem();
            this.pmExport = new DevExpress.XtraBars.PopupMenu(this.components);
            this.rbtnExportToFile = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnExportToDb = new DevExpress.XtraBars.BarButtonItem();
            this.rlblCoordSystem = new DevExpress.XtraBars.BarStaticItem();
            this.rbtnWmsQuery = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditUndo = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditRedo = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditCopy = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditCut2 = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditPasteMenu = new DevExpress.XtraBars.BarSubItem();
            this.rbtnEditPaste = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditPasteAsNewLayer = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditDelete = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnViewLegend = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.pmGrid = new DevExpress.XtraBars.PopupMenu(this.components);
            this.rbtnGridVisible = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnGridSettings = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnToolsKU = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnEditAddPointItem = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditAddPointTracking = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditAttributes = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnModule = new DevExpress.XtraBars.BarButtonItem();
            this.pmModule = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem15 = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditSnapPoints2 = new DevExpress.XtraBars.BarButtonItem();
            this.pmSnapPoints = new DevExpress.XtraBars.PopupMenu(this.components);
            this.rbtnSnapPointsCore = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSnapPointsAllLayers = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSnapToControlPoints = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSnapToRightAngle = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSnapToX = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSnapToY = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSnapToObjects = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSnapToIntersections = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSnapToMiddleOfLine = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSnapTolerance = new DevExpress.XtraBars.BarEditItem();
            this.rbtnSnapSE = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnUpdateRotation = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditInterpolation = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditMove = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditRotation = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditAddGroup = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnMenuToolbars = new DevExpress.XtraBars.BarSubItem();
            this.rbtnEditConvTo = new DevExpress.XtraBars.BarSubItem();
            this.rbtnEditConvToPoints = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditConvToLines = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditConvToSpline = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditConvToPolygon = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditConvFromGroup = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            this.rbtnEditGenerateOrtofotomap = new DevExpress.XtraBars.BarButtonItem();
            this.ilRbLarge = new DevExpress.Utils.ImageCollection(this.components);
            this.rpPageVrstva = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbPgEdit = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbPgSelection = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbtnStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.pmTools = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmPointAdd = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPage3 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.panelContainer3 = new DevExpress.XtraBars.Docking.DockPanel();
            this.panAttributes = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panViewPorts = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.viewPorts = new MelteDor.Controls.ViewPortsGrid();
            this.panLegend = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer3 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.legend1 = new MelteDor.Controls.Legend();
            this.panLibrary = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.ctrlLibs = new MelteDor.Controls.ComponentLibraries();
            this.panelContainer2 = new DevExpress.XtraBars.Docking.DockPanel();
            this.panLayers = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panFilter = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer5 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.ctrlFilters = new MelteDor.Controls.Filters();
            this.panPreview = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer4 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.previewMap1 = new MelteDor.Controls.PreviewMap();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.applicationMenu1 = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmContext = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mapWrapper = new MelteDor.Controls.VectorCanvasWrapper();
            ((System.ComponentModel.ISupportInitialize)(this.rbCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilRbSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmLineAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmMeasure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmLayerNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmPolygonAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmModule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSnapPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnSnapSE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilRbLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmTools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmPointAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.panelContainer3.SuspendLayout();
            this.panAttributes.SuspendLayout();
            this.dockPanel2_Container.SuspendLayout();
            this.panViewPorts.SuspendLayout();
            this.controlContainer2.SuspendLayout();
            this.panLegend.SuspendLayout();
            this.controlContainer3.SuspendLayout();
            this.panLibrary.SuspendLayout();
            this.controlContainer1.SuspendLayout();
            this.panelContainer2.SuspendLayout();
            this.panLayers.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.panFilter.SuspendLayout();
            this.controlContainer5.SuspendLayout();
            this.panPreview.SuspendLayout();
            this.controlContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // layersHolder
            // 
            this.layersHolder.AccessibleDescription = null;
            this.layersHolder.AccessibleName = null;
            resources.ApplyResources(this.layersHolder, "layersHolder");
            this.layersHolder.BackgroundImage = null;
            this.layersHolder.Font = null;
            this.layersHolder.MapCanvas = null;
            this.layersHolder.Name = "layersHolder";
            this.layersHolder.Project = null;
            this.layersHolder.ProjectSettingsChanged += new System.EventHandler<System.EventArgs>(this.layersHolder_ProjectSettingsChanged);
            // 
            // propList
            // 
            this.propList.AccessibleDescription = null;
            this.propList.AccessibleName = null;
            resources.ApplyResources(this.propList, "propList");
            this.propList.BackgroundImage = null;
            this.propList.Font = null;
            this.propList.Name = "propList";
            this.propList.Project = null;
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.AccessibleDescription = null;
            this.testToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.testToolStripMenuItem, "testToolStripMenuItem");
            this.testToolStripMenuItem.BackgroundImage = null;
            this.testToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTest});
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // mnuTest
            // 
            this.mnuTest.AccessibleDescription = null;
            this.mnuTest.AccessibleName = null;
            resources.ApplyResources(this.mnuTest, "mnuTest");
            this.mnuTest.BackgroundImage = null;
            this.mnuTest.Name = "mnuTest";
            this.mnuTest.ShortcutKeyDisplayString = null;
            // 
            // tmrStart
            // 
            this.tmrStart.Interval = 200;
            this.tmrStart.Tick += new System.EventHandler(this.tmrStart_Tick);
            // 
            // rbCtrl
            // 
            this.rbCtrl.AccessibleDescription = null;
            this.rbCtrl.AccessibleName = null;
            resources.ApplyResources(this.rbCtrl, "rbCtrl");
            this.rbCtrl.ApplicationButtonKeyTip = "PRO APLIKACI NOVÉHO NASTAVENÍ JE NUTNÉ RESTARTOVAT APLIKACI.";
            this.rbCtrl.ApplicationIcon = null;
            this.rbCtrl.BackgroundImage = null;
            this.rbCtrl.Font = null;
            this.rbCtrl.Images = this.ilRbSmall;
            this.rbCtrl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.rbtnLayerNewPoint,
            this.rbtnLayerNewLine,
            this.rbtnLayerNewPolygon,
            this.rbtnNavigZoomIn,
            this.rbtnNavigZoomOut,
            this.rbtnNavigZoomBox,
            this.rbtnNavigZoomExtent,
            this.rbtnNavigPan,
            this.rbtnEditAddVector,
            this.rbtnEditAddPoint,
            this.rbtnSelectClear,
            this.rbtnSelectBox,
            this.rbtnLayerSaveAs,
            this.rbtnEditAddPolygon,
            this.rbtnEditAddPolygonHole,
            this.rbtnLayerOpen2Vector,
            this.rbtnLayerOpen2Raster,
            this.rlblCoordinates,
            this.rbtnLayerSave,
            this.rbtnSelectModeObjects,
            this.rbtnSelectModePoints,
            this.rbtnLayerNewLayer,
            this.rbtnLayerNewGroup,
            this.barCheckItem3,
            this.barButtonItem3,
            this.barSubItem3,
            this.rbtnViewLayers,
            this.barButtonItem7,
            this.rbtnViewProperties,
            this.rbtnEditJoin,
            this.rbtnEditCut,
            this.barButtonItem8,
            this.rbtnViewData,
            this.pMenuDataSelect,
            this.pMenuDataZoom,
            this.rbtnPrintPrint,
            this.rbtnViewViewPorts2,
            this.rbtnViewViewPorts,
            this.barSubItem2,
            this.rbtnMeasurement,
            this.rlblText,
            this.rbsLayerSave2,
            this.rbtnLayerOpen3,
            this.rbsLayerNew2,
            this.rlblScale,
            this.rbtnEditAddPolygonSquare,
            this.rbtnEditAddPolygonRectangle,
            this.rbtnEditAddPolygonCircle,
            this.rbtnEditAddPolygonMain2,
            this.rlblMessage,
            this.rbtnZoomDefineView,
            this.barButtonItem1,
            this.barButtonItem2,
            this.rbtnEditRasterLayer,
            this.rbtnLayerOpenDatabase,
            this.rbsLayerExport,
            this.rbtnExportToFile,
            this.rbtnExportToDb,
            this.rlblCoordSystem,
            this.rbtnWmsQuery,
            this.rbtnLayerOpenWms,
            this.barButtonItem6,
            this.rbtnEditUndo,
            this.rbtnEditRedo,
            this.rbtnEditCopy,
            this.rbtnEditCut2,
            this.rbtnEditPasteMenu,
            this.rbtnEditDelete,
            this.rbtnEditPaste,
            this.rbtnEditPasteAsNewLayer,
            this.rbtnViewLegend,
            this.rbtnViewLegend2,
            this.rbtnMeasureLine,
            this.rbtnMeasurePolygon,
            this.rbtnMeasureRectangle,
            this.rbtnMeasureSquare,
            this.rbtnMeasureCircle,
            this.barButtonItem9,
            this.barButtonItem10,
            this.rbtnGridVisible,
            this.rbtnGridSettings,
            this.rbtnLayerNewNotes,
            this.rbtnToolsKU,
            this.barButtonItem11,
            this.rbtnViewPreview,
            this.barCheckItem1,
            this.rbtnSelectionPolygon,
            this.rbtnSelectionRectangle,
            this.rbtnSelectionSquare,
            this.rbtnSelectionCircle,
            this.rbtnEditAddPointItem,
            this.rbtnEditAddPointTracking,
            this.rbtnEditAttributes,
            this.rbtnSelectionPoint,
            this.rbtnSelectionAllLayers,
            this.rbtnModule,
            this.barButtonItem15,
            this.rbtnSelectionLine,
            this.rbtnEditAddPolygonPolygon,
            this.rbtnEditSnapPoints2,
            this.barButtonItem12,
            this.rbtnSnapPointsCore,
            this.rbtnSnapPointsAllLayers,
            this.rbtnLayerOpenWfs,
            this.rbtnUpdateRotation,
            this.rbtnEditInterpolation,
            this.rbtnEditMove,
            this.rbtnEditRotation,
            this.rbtnLineAddLine,
            this.rbtnLineAddSpline,
            this.rbtnEditAddGroup,
            this.rbtnViewFilters,
            this.rbtnEditAddPolygonEllipse,
            this.rbtnMenuToolbars,
            this.rbtnEditConvTo,
            this.rbtnEditConvToPoints,
            this.rbtnEditConvToLines,
            this.rbtnEditConvToSpline,
            this.rbtnEditConvToPolygon,
            this.barSubItem4,
            this.rbtnEditConvFromGroup,
            this.rbtnSnapToControlPoints,
            this.rbtnSnapToX,
            this.rbtnSnapToY,
            this.rbtnSnapToRightAngle,
            this.rbtnSnapToObjects,
            this.rbtnSnapTolerance,
            this.rbtnEditGenerateOrtofotomap,
            this.rbtnSnapToIntersections,
            this.rbtnSnapToMiddleOfLine});
            this.rbCtrl.LargeImages = this.ilRbLarge;
            this.rbCtrl.MaxItemId = 220;
            this.rbCtrl.MdiMergeStyle = DevExpress.XtraBars.Ribbon.RibbonMdiMergeStyle.OnlyWhenMaximized;
            this.rbCtrl.Name = "rbCtrl";
            this.rbCtrl.PageHeaderItemLinks.Add(this.rbtnNavigZoomBox);
            this.rbCtrl.PageHeaderItemLinks.Add(this.rbtnNavigZoomExtent);
            this.rbCtrl.PageHeaderItemLinks.Add(this.rbtnNavigPan, true);
            this.rbCtrl.PageHeaderItemLinks.Add(this.rbtnPrintPrint, true);
            this.rbCtrl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rpPageVrstva});
            this.rbCtrl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rbtnSnapSE});
            this.rbCtrl.SelectedPage = this.rpPageVrstva;
            this.rbCtrl.StatusBar = this.rbtnStatusBar;
            // 
            // ilRbSmall
            // 
            this.ilRbSmall.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilRbSmall.ImageStream")));
            this.ilRbSmall.Images.SetKeyName(29, "Edit.png");
            this.ilRbSmall.Images.SetKeyName(30, "ActiveX.png");
            this.ilRbSmall.Images.SetKeyName(31, "hotplug.png");
            // 
            // rbtnLayerNewPoint
            // 
            this.rbtnLayerNewPoint.AccessibleDescription = null;
            this.rbtnLayerNewPoint.AccessibleName = null;
            resources.ApplyResources(this.rbtnLayerNewPoint, "rbtnLayerNewPoint");
            this.rbtnLayerNewPoint.Id = 1;
            this.rbtnLayerNewPoint.Name = "rbtnLayerNewPoint";
            // 
            // rbtnLayerNewLine
            // 
            this.rbtnLayerNewLine.AccessibleDescription = null;
            this.rbtnLayerNewLine.AccessibleName = null;
            resources.ApplyResources(this.rbtnLayerNewLine, "rbtnLayerNewLine");
            this.rbtnLayerNewLine.Id = 2;
            this.rbtnLayerNewLine.Name = "rbtnLayerNewLine";
            // 
            // rbtnLayerNewPolygon
            // 
            this.rbtnLayerNewPolygon.AccessibleDescription = null;
            this.rbtnLayerNewPolygon.AccessibleName = null;
            resources.ApplyResources(this.rbtnLayerNewPolygon, "rbtnLayerNewPolygon");
            this.rbtnLayerNewPolygon.Id = 3;
            this.rbtnLayerNewPolygon.Name = "rbtnLayerNewPolygon";
            // 
            // rbtnNavigZoomIn
            // 
            this.rbtnNavigZoomIn.AccessibleDescription = null;
            this.rbtnNavigZoomIn.AccessibleName = null;
            resources.ApplyResources(this.rbtnNavigZoomIn, "rbtnNavigZoomIn");
            this.rbtnNavigZoomIn.Id = 4;
            this.rbtnNavigZoomIn.ImageIndex = 2;
            this.rbtnNavigZoomIn.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Add | System.Windows.Forms.Keys.Control);
            this.rbtnNavigZoomIn.Name = "rbtnNavigZoomIn";
            this.rbtnNavigZoomIn.ShortcutKeyDisplayString = "Ctrl+Plus";
            this.rbtnNavigZoomIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnNavigZoomIn_ItemClick);
            // 
            // rbtnNavigZoomOut
            // 
            this.rbtnNavigZoomOut.AccessibleDescription = null;
            this.rbtnNavigZoomOut.AccessibleName = null;
            resources.ApplyResources(this.rbtnNavigZoomOut, "rbtnNavigZoomOut");
            this.rbtnNavigZoomOut.Id = 5;
            this.rbtnNavigZoomOut.ImageIndex = 1;
            this.rbtnNavigZoomOut.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Subtract | System.Windows.Forms.Keys.Control);
            this.rbtnNavigZoomOut.Name = "rbtnNavigZoomOut";
            this.rbtnNavigZoomOut.ShortcutKeyDisplayString = "Ctrl+Minus";
            this.rbtnNavigZoomOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnNavigZoomOut_ItemClick);
            // 
            // rbtnNavigZoomBox
            // 
            this.rbtnNavigZoomBox.AccessibleDescription = null;
            this.rbtnNavigZoomBox.AccessibleName = null;
            this.rbtnNavigZoomBox.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.rbtnNavigZoomBox, "rbtnNavigZoomBox");
            this.rbtnNavigZoomBox.DropDownControl = this.pmZoom;
            this.rbtnNavigZoomBox.Id = 6;
            this.rbtnNavigZoomBox.ImageIndex = 15;
            this.rbtnNavigZoomBox.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F6);
            this.rbtnNavigZoomBox.LargeImageIndex = 3;
            this.rbtnNavigZoomBox.Name = "rbtnNavigZoomBox";
            this.rbtnNavigZoomBox.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnNavigZoomBox.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnNavigZoomBox_ItemClick);
            // 
            // pmZoom
            // 
            this.pmZoom.ItemLinks.Add(this.rbtnZoomDefineView);
            this.pmZoom.Name = "pmZoom";
            this.pmZoom.Ribbon = this.rbCtrl;
            // 
            // rbtnZoomDefineView
            // 
            this.rbtnZoomDefineView.AccessibleDescription = null;
            this.rbtnZoomDefineView.AccessibleName = null;
            resources.ApplyResources(this.rbtnZoomDefineView, "rbtnZoomDefineView");
            this.rbtnZoomDefineView.Id = 115;
            this.rbtnZoomDefineView.Name = "rbtnZoomDefineView";
            this.rbtnZoomDefineView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnZoomDefineView_ItemClick);
            // 
            // rbtnNavigZoomExtent
            // 
            this.rbtnNavigZoomExtent.AccessibleDescription = null;
            this.rbtnNavigZoomExtent.AccessibleName = null;
            resources.ApplyResources(this.rbtnNavigZoomExtent, "rbtnNavigZoomExtent");
            this.rbtnNavigZoomExtent.Id = 7;
            this.rbtnNavigZoomExtent.ImageIndex = 0;
            this.rbtnNavigZoomExtent.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control);
            this.rbtnNavigZoomExtent.Name = "rbtnNavigZoomExtent";
            this.rbtnNavigZoomExtent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnNavigZoomExtent_ItemClick);
            // 
            // rbtnNavigPan
            // 
            this.rbtnNavigPan.AccessibleDescription = null;
            this.rbtnNavigPan.AccessibleName = null;
            this.rbtnNavigPan.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnNavigPan, "rbtnNavigPan");
            this.rbtnNavigPan.Id = 8;
            this.rbtnNavigPan.ImageIndex = 14;
            this.rbtnNavigPan.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.rbtnNavigPan.LargeImageIndex = 1;
            this.rbtnNavigPan.Name = "rbtnNavigPan";
            this.rbtnNavigPan.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnNavigPan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnNavigPan_ItemClick);
            // 
            // rbtnEditAddVector
            // 
            this.rbtnEditAddVector.AccessibleDescription = null;
            this.rbtnEditAddVector.AccessibleName = null;
            this.rbtnEditAddVector.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.rbtnEditAddVector, "rbtnEditAddVector");
            this.rbtnEditAddVector.DropDownControl = this.pmLineAdd;
            this.rbtnEditAddVector.Enabled = false;
            this.rbtnEditAddVector.Id = 18;
            this.rbtnEditAddVector.ImageIndex = 27;
            this.rbtnEditAddVector.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F7);
            this.rbtnEditAddVector.LargeImageIndex = 6;
            this.rbtnEditAddVector.Name = "rbtnEditAddVector";
            this.rbtnEditAddVector.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnEditAddVector.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.rbtnEditAddVector.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditAddVector_ItemClick);
            // 
            // pmLineAdd
            // 
            this.pmLineAdd.ItemLinks.Add(this.rbtnLineAddLine);
            this.pmLineAdd.ItemLinks.Add(this.rbtnLineAddSpline);
            this.pmLineAdd.Name = "pmLineAdd";
            this.pmLineAdd.Ribbon = this.rbCtrl;
            // 
            // rbtnLineAddLine
            // 
            this.rbtnLineAddLine.AccessibleDescription = null;
            this.rbtnLineAddLine.AccessibleName = null;
            resources.ApplyResources(this.rbtnLineAddLine, "rbtnLineAddLine");
            this.rbtnLineAddLine.Id = 194;
            this.rbtnLineAddLine.Name = "rbtnLineAddLine";
            this.rbtnLineAddLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLineAddLine_ItemClick);
            // 
            // rbtnLineAddSpline
            // 
            this.rbtnLineAddSpline.AccessibleDescription = null;
            this.rbtnLineAddSpline.AccessibleName = null;
            resources.ApplyResources(this.rbtnLineAddSpline, "rbtnLineAddSpline");
            this.rbtnLineAddSpline.Id = 195;
            this.rbtnLineAddSpline.Name = "rbtnLineAddSpline";
            this.rbtnLineAddSpline.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLineAddSpline_ItemClick);
            // 
            // rbtnEditAddPoint
            // 
            this.rbtnEditAddPoint.AccessibleDescription = null;
            this.rbtnEditAddPoint.AccessibleName = null;
            this.rbtnEditAddPoint.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnEditAddPoint, "rbtnEditAddPoint");
            this.rbtnEditAddPoint.Enabled = false;
            this.rbtnEditAddPoint.Id = 19;
            this.rbtnEditAddPoint.ImageIndex = 27;
            this.rbtnEditAddPoint.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F7);
            this.rbtnEditAddPoint.LargeImageIndex = 6;
            this.rbtnEditAddPoint.Name = "rbtnEditAddPoint";
            this.rbtnEditAddPoint.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnEditAddPoint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditAddPoint_ItemClick);
            // 
            // rbtnSelectClear
            // 
            this.rbtnSelectClear.AccessibleDescription = null;
            this.rbtnSelectClear.AccessibleName = null;
            resources.ApplyResources(this.rbtnSelectClear, "rbtnSelectClear");
            this.rbtnSelectClear.Id = 20;
            this.rbtnSelectClear.ImageIndex = 9;
            this.rbtnSelectClear.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control);
            this.rbtnSelectClear.Name = "rbtnSelectClear";
            this.rbtnSelectClear.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSelectClear_ItemClick);
            // 
            // rbtnSelectBox
            // 
            this.rbtnSelectBox.AccessibleDescription = null;
            this.rbtnSelectBox.AccessibleName = null;
            this.rbtnSelectBox.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.rbtnSelectBox, "rbtnSelectBox");
            this.rbtnSelectBox.DropDownControl = this.pmSelection;
            this.rbtnSelectBox.Id = 21;
            this.rbtnSelectBox.ImageIndex = 8;
            this.rbtnSelectBox.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F2);
            this.rbtnSelectBox.Name = "rbtnSelectBox";
            this.rbtnSelectBox.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSelectBox_ItemClick);
            // 
            // pmSelection
            // 
            this.pmSelection.ItemLinks.Add(this.rbtnSelectionPoint);
            this.pmSelection.ItemLinks.Add(this.rbtnSelectionLine);
            this.pmSelection.ItemLinks.Add(this.rbtnSelectionRectangle);
            this.pmSelection.ItemLinks.Add(this.rbtnSelectionSquare);
            this.pmSelection.ItemLinks.Add(this.rbtnSelectionPolygon);
            this.pmSelection.ItemLinks.Add(this.rbtnSelectionCircle);
            this.pmSelection.ItemLinks.Add(this.rbtnSelectionAllLayers, true);
            this.pmSelection.Name = "pmSelection";
            this.pmSelection.Ribbon = this.rbCtrl;
            this.pmSelection.BeforePopup += new System.ComponentModel.CancelEventHandler(this.pmSelection_BeforePopup);
            // 
            // rbtnSelectionPoint
            // 
            this.rbtnSelectionPoint.AccessibleDescription = null;
            this.rbtnSelectionPoint.AccessibleName = null;
            this.rbtnSelectionPoint.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnSelectionPoint, "rbtnSelectionPoint");
            this.rbtnSelectionPoint.Id = 166;
            this.rbtnSelectionPoint.Name = "rbtnSelectionPoint";
            this.rbtnSelectionPoint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSelectionPoint_ItemClick);
            // 
            // rbtnSelectionLine
            // 
            this.rbtnSelectionLine.AccessibleDescription = null;
            this.rbtnSelectionLine.AccessibleName = null;
            this.rbtnSelectionLine.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnSelectionLine, "rbtnSelectionLine");
            this.rbtnSelectionLine.Id = 178;
            this.rbtnSelectionLine.Name = "rbtnSelectionLine";
            this.rbtnSelectionLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSelectionLine_ItemClick);
            // 
            // rbtnSelectionRectangle
            // 
            this.rbtnSelectionRectangle.AccessibleDescription = null;
            this.rbtnSelectionRectangle.AccessibleName = null;
            this.rbtnSelectionRectangle.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnSelectionRectangle, "rbtnSelectionRectangle");
            this.rbtnSelectionRectangle.Id = 159;
            this.rbtnSelectionRectangle.Name = "rbtnSelectionRectangle";
            this.rbtnSelectionRectangle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSelectionRectangle_ItemClick);
            // 
            // rbtnSelectionSquare
            // 
            this.rbtnSelectionSquare.AccessibleDescription = null;
            this.rbtnSelectionSquare.AccessibleName = null;
            this.rbtnSelectionSquare.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnSelectionSquare, "rbtnSelectionSquare");
            this.rbtnSelectionSquare.Id = 160;
            this.rbtnSelectionSquare.Name = "rbtnSelectionSquare";
            this.rbtnSelectionSquare.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSelectionSquare_ItemClick);
            // 
            // rbtnSelectionPolygon
            // 
            this.rbtnSelectionPolygon.AccessibleDescription = null;
            this.rbtnSelectionPolygon.AccessibleName = null;
            this.rbtnSelectionPolygon.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnSelectionPolygon, "rbtnSelectionPolygon");
            this.rbtnSelectionPolygon.Id = 158;
            this.rbtnSelectionPolygon.Name = "rbtnSelectionPolygon";
            this.rbtnSelectionPolygon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSelectionPolygon_ItemClick);
            // 
            // rbtnSelectionCircle
            // 
            this.rbtnSelectionCircle.AccessibleDescription = null;
            this.rbtnSelectionCircle.AccessibleName = null;
            this.rbtnSelectionCircle.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnSelectionCircle, "rbtnSelectionCircle");
            this.rbtnSelectionCircle.Id = 161;
            this.rbtnSelectionCircle.Name = "rbtnSelectionCircle";
            this.rbtnSelectionCircle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSelectionCircle_ItemClick);
            // 
            // rbtnSelectionAllLayers
            // 
            this.rbtnSelectionAllLayers.AccessibleDescription = null;
            this.rbtnSelectionAllLayers.AccessibleName = null;
            this.rbtnSelectionAllLayers.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnSelectionAllLayers, "rbtnSelectionAllLayers");
            this.rbtnSelectionAllLayers.Id = 167;
            this.rbtnSelectionAllLayers.Name = "rbtnSelectionAllLayers";
            this.rbtnSelectionAllLayers.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSelectionAllLayers_ItemClick);
            // 
            // rbtnLayerSaveAs
            // 
            this.rbtnLayerSaveAs.AccessibleDescription = null;
            this.rbtnLayerSaveAs.AccessibleName = null;
            resources.ApplyResources(this.rbtnLayerSaveAs, "rbtnLayerSaveAs");
            this.rbtnLayerSaveAs.Id = 45;
            this.rbtnLayerSaveAs.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control);
            this.rbtnLayerSaveAs.Name = "rbtnLayerSaveAs";
            this.rbtnLayerSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLayerSaveAs_ItemClick);
            // 
            // rbtnEditAddPolygon
            // 
            this.rbtnEditAddPolygon.AccessibleDescription = null;
            this.rbtnEditAddPolygon.AccessibleName = null;
            this.rbtnEditAddPolygon.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnEditAddPolygon, "rbtnEditAddPolygon");
            this.rbtnEditAddPolygon.Id = 48;
            this.rbtnEditAddPolygon.Name = "rbtnEditAddPolygon";
            this.rbtnEditAddPolygon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditAddPolygon_ItemClick);
            // 
            // rbtnEditAddPolygonHole
            // 
            this.rbtnEditAddPolygonHole.AccessibleDescription = null;
            this.rbtnEditAddPolygonHole.AccessibleName = null;
            this.rbtnEditAddPolygonHole.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnEditAddPolygonHole, "rbtnEditAddPolygonHole");
            this.rbtnEditAddPolygonHole.Id = 49;
            this.rbtnEditAddPolygonHole.Name = "rbtnEditAddPolygonHole";
            this.rbtnEditAddPolygonHole.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditAddPolygonHole_ItemClick);
            // 
            // rbtnLayerOpen2Vector
            // 
            this.rbtnLayerOpen2Vector.AccessibleDescription = null;
            this.rbtnLayerOpen2Vector.AccessibleName = null;
            resources.ApplyResources(this.rbtnLayerOpen2Vector, "rbtnLayerOpen2Vector");
            this.rbtnLayerOpen2Vector.Id = 52;
            this.rbtnLayerOpen2Vector.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control);
            this.rbtnLayerOpen2Vector.Name = "rbtnLayerOpen2Vector";
            this.rbtnLayerOpen2Vector.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLayerOpen2Vector_ItemClick);
            // 
            // rbtnLayerOpen2Raster
            // 
            this.rbtnLayerOpen2Raster.AccessibleDescription = null;
            this.rbtnLayerOpen2Raster.AccessibleName = null;
            resources.ApplyResources(this.rbtnLayerOpen2Raster, "rbtnLayerOpen2Raster");
            this.rbtnLayerOpen2Raster.Id = 53;
            this.rbtnLayerOpen2Raster.Name = "rbtnLayerOpen2Raster";
            this.rbtnLayerOpen2Raster.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLayerOpen2Raster_ItemClick);
            // 
            // rlblCoordinates
            // 
            this.rlblCoordinates.AccessibleDescription = null;
            this.rlblCoordinates.AccessibleName = null;
            resources.ApplyResources(this.rlblCoordinates, "rlblCoordinates");
            this.rlblCoordinates.Id = 63;
            this.rlblCoordinates.Name = "rlblCoordinates";
            this.rlblCoordinates.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // rbtnLayerSave
            // 
            this.rbtnLayerSave.AccessibleDescription = null;
            this.rbtnLayerSave.AccessibleName = null;
            resources.ApplyResources(this.rbtnLayerSave, "rbtnLayerSave");
            this.rbtnLayerSave.Id = 65;
            this.rbtnLayerSave.Name = "rbtnLayerSave";
            this.rbtnLayerSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLayerSave_ItemClick);
            // 
            // rbtnSelectModeObjects
            // 
            this.rbtnSelectModeObjects.AccessibleDescription = null;
            this.rbtnSelectModeObjects.AccessibleName = null;
            this.rbtnSelectModeObjects.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnSelectModeObjects, "rbtnSelectModeObjects");
            this.rbtnSelectModeObjects.Id = 66;
            this.rbtnSelectModeObjects.ImageIndex = 7;
            this.rbtnSelectModeObjects.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3);
            this.rbtnSelectModeObjects.Name = "rbtnSelectModeObjects";
            this.rbtnSelectModeObjects.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSelectModeObjects_ItemClick);
            // 
            // rbtnSelectModePoints
            // 
            this.rbtnSelectModePoints.AccessibleDescription = null;
            this.rbtnSelectModePoints.AccessibleName = null;
            this.rbtnSelectModePoints.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnSelectModePoints, "rbtnSelectModePoints");
            this.rbtnSelectModePoints.Id = 67;
            this.rbtnSelectModePoints.ImageIndex = 6;
            this.rbtnSelectModePoints.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F4);
            this.rbtnSelectModePoints.Name = "rbtnSelectModePoints";
            this.rbtnSelectModePoints.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSelectModePoints_ItemClick);
            // 
            // rbtnLayerNewLayer
            // 
            this.rbtnLayerNewLayer.AccessibleDescription = null;
            this.rbtnLayerNewLayer.AccessibleName = null;
            resources.ApplyResources(this.rbtnLayerNewLayer, "rbtnLayerNewLayer");
            this.rbtnLayerNewLayer.Id = 71;
            this.rbtnLayerNewLayer.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control);
            this.rbtnLayerNewLayer.Name = "rbtnLayerNewLayer";
            this.rbtnLayerNewLayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLayerNewLayer_ItemClick);
            // 
            // rbtnLayerNewGroup
            // 
            this.rbtnLayerNewGroup.AccessibleDescription = null;
            this.rbtnLayerNewGroup.AccessibleName = null;
            resources.ApplyResources(this.rbtnLayerNewGroup, "rbtnLayerNewGroup");
            this.rbtnLayerNewGroup.Id = 72;
            this.rbtnLayerNewGroup.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.G | System.Windows.Forms.Keys.Control);
            this.rbtnLayerNewGroup.Name = "rbtnLayerNewGroup";
            this.rbtnLayerNewGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLayerNewGroup_ItemClick);
            // 
            // barCheckItem3
            // 
            this.barCheckItem3.AccessibleDescription = null;
            this.barCheckItem3.AccessibleName = null;
            resources.ApplyResources(this.barCheckItem3, "barCheckItem3");
            this.barCheckItem3.Id = 75;
            this.barCheckItem3.Name = "barCheckItem3";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.AccessibleDescription = null;
            this.barButtonItem3.AccessibleName = null;
            resources.ApplyResources(this.barButtonItem3, "barButtonItem3");
            this.barButtonItem3.Id = 76;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barSubItem3
            // 
            this.barSubItem3.AccessibleDescription = null;
            this.barSubItem3.AccessibleName = null;
            resources.ApplyResources(this.barSubItem3, "barSubItem3");
            this.barSubItem3.Id = 80;
            this.barSubItem3.LargeImageIndex = 0;
            this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnViewLayers),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnViewProperties),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnViewViewPorts),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnViewLegend2),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnViewPreview),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnViewFilters)});
            this.barSubItem3.Name = "barSubItem3";
            this.barSubItem3.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // rbtnViewLayers
            // 
            this.rbtnViewLayers.AccessibleDescription = null;
            this.rbtnViewLayers.AccessibleName = null;
            resources.ApplyResources(this.rbtnViewLayers, "rbtnViewLayers");
            this.rbtnViewLayers.Checked = true;
            this.rbtnViewLayers.Id = 81;
            this.rbtnViewLayers.Name = "rbtnViewLayers";
            this.rbtnViewLayers.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnViewLayers_CheckedChanged);
            // 
            // rbtnViewProperties
            // 
            this.rbtnViewProperties.AccessibleDescription = null;
            this.rbtnViewProperties.AccessibleName = null;
            resources.ApplyResources(this.rbtnViewProperties, "rbtnViewProperties");
            this.rbtnViewProperties.Checked = true;
            this.rbtnViewProperties.Id = 83;
            this.rbtnViewProperties.Name = "rbtnViewProperties";
            this.rbtnViewProperties.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnViewProperties_CheckedChanged);
            // 
            // rbtnViewViewPorts
            // 
            this.rbtnViewViewPorts.AccessibleDescription = null;
            this.rbtnViewViewPorts.AccessibleName = null;
            resources.ApplyResources(this.rbtnViewViewPorts, "rbtnViewViewPorts");
            this.rbtnViewViewPorts.Id = 94;
            this.rbtnViewViewPorts.Name = "rbtnViewViewPorts";
            this.rbtnViewViewPorts.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnViewViewPorts_CheckedChanged);
            // 
            // rbtnViewLegend2
            // 
            this.rbtnViewLegend2.AccessibleDescription = null;
            this.rbtnViewLegend2.AccessibleName = null;
            resources.ApplyResources(this.rbtnViewLegend2, "rbtnViewLegend2");
            this.rbtnViewLegend2.Id = 142;
            this.rbtnViewLegend2.Name = "rbtnViewLegend2";
            this.rbtnViewLegend2.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnViewLegend2_CheckedChanged);
            // 
            // rbtnViewPreview
            // 
            this.rbtnViewPreview.AccessibleDescription = null;
            this.rbtnViewPreview.AccessibleName = null;
            resources.ApplyResources(this.rbtnViewPreview, "rbtnViewPreview");
            this.rbtnViewPreview.Id = 156;
            this.rbtnViewPreview.Name = "rbtnViewPreview";
            this.rbtnViewPreview.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnViewPreview_CheckedChanged);
            // 
            // rbtnViewFilters
            // 
            this.rbtnViewFilters.AccessibleDescription = null;
            this.rbtnViewFilters.AccessibleName = null;
            resources.ApplyResources(this.rbtnViewFilters, "rbtnViewFilters");
            this.rbtnViewFilters.Id = 199;
            this.rbtnViewFilters.Name = "rbtnViewFilters";
            this.rbtnViewFilters.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnViewFilters_CheckedChanged);
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.AccessibleDescription = null;
            this.barButtonItem7.AccessibleName = null;
            resources.ApplyResources(this.barButtonItem7, "barButtonItem7");
            this.barButtonItem7.Id = 82;
            this.barButtonItem7.Name = "barButtonItem7";
            // 
            // rbtnEditJoin
            // 
            this.rbtnEditJoin.AccessibleDescription = null;
            this.rbtnEditJoin.AccessibleName = null;
            resources.ApplyResources(this.rbtnEditJoin, "rbtnEditJoin");
            this.rbtnEditJoin.Enabled = false;
            this.rbtnEditJoin.Id = 84;
            this.rbtnEditJoin.ImageIndex = 10;
            this.rbtnEditJoin.Name = "rbtnEditJoin";
            this.rbtnEditJoin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditJoin_ItemClick);
            // 
            // rbtnEditCut
            // 
            this.rbtnEditCut.AccessibleDescription = null;
            this.rbtnEditCut.AccessibleName = null;
            this.rbtnEditCut.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnEditCut, "rbtnEditCut");
            this.rbtnEditCut.Id = 85;
            this.rbtnEditCut.ImageIndex = 11;
            this.rbtnEditCut.Name = "rbtnEditCut";
            this.rbtnEditCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditCut_ItemClick);
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.AccessibleDescription = null;
            this.barButtonItem8.AccessibleName = null;
            resources.ApplyResources(this.barButtonItem8, "barButtonItem8");
            this.barButtonItem8.Id = 86;
            this.barButtonItem8.Name = "barButtonItem8";
            // 
            // rbtnViewData
            // 
            this.rbtnViewData.AccessibleDescription = null;
            this.rbtnViewData.AccessibleName = null;
            resources.ApplyResources(this.rbtnViewData, "rbtnViewData");
            this.rbtnViewData.Id = 87;
            this.rbtnViewData.Name = "rbtnViewData";
            this.rbtnViewData.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnViewData_CheckedChanged);
            // 
            // pMenuDataSelect
            // 
            this.pMenuDataSelect.AccessibleDescription = null;
            this.pMenuDataSelect.AccessibleName = null;
            resources.ApplyResources(this.pMenuDataSelect, "pMenuDataSelect");
            this.pMenuDataSelect.Id = 90;
            this.pMenuDataSelect.Name = "pMenuDataSelect";
            // 
            // pMenuDataZoom
            // 
            this.pMenuDataZoom.AccessibleDescription = null;
            this.pMenuDataZoom.AccessibleName = null;
            resources.ApplyResources(this.pMenuDataZoom, "pMenuDataZoom");
            this.pMenuDataZoom.Id = 91;
            this.pMenuDataZoom.Name = "pMenuDataZoom";
            // 
            // rbtnPrintPrint
            // 
            this.rbtnPrintPrint.AccessibleDescription = null;
            this.rbtnPrintPrint.AccessibleName = null;
            resources.ApplyResources(this.rbtnPrintPrint, "rbtnPrintPrint");
            this.rbtnPrintPrint.Id = 92;
            this.rbtnPrintPrint.ImageIndex = 16;
            this.rbtnPrintPrint.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control);
            this.rbtnPrintPrint.LargeImageIndex = 7;
            this.rbtnPrintPrint.Name = "rbtnPrintPrint";
            this.rbtnPrintPrint.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnPrintPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnPrintPrint_ItemClick);
            // 
            // rbtnViewViewPorts2
            // 
            this.rbtnViewViewPorts2.AccessibleDescription = null;
            this.rbtnViewViewPorts2.AccessibleName = null;
            resources.ApplyResources(this.rbtnViewViewPorts2, "rbtnViewViewPorts2");
            this.rbtnViewViewPorts2.Id = 93;
            this.rbtnViewViewPorts2.Name = "rbtnViewViewPorts2";
            // 
            // barSubItem2
            // 
            this.barSubItem2.AccessibleDescription = null;
            this.barSubItem2.AccessibleName = null;
            resources.ApplyResources(this.barSubItem2, "barSubItem2");
            this.barSubItem2.Id = 97;
            this.barSubItem2.Name = "barSubItem2";
            // 
            // rbtnMeasurement
            // 
            this.rbtnMeasurement.AccessibleDescription = null;
            this.rbtnMeasurement.AccessibleName = null;
            this.rbtnMeasurement.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.rbtnMeasurement, "rbtnMeasurement");
            this.rbtnMeasurement.DropDownControl = this.pmMeasure;
            this.rbtnMeasurement.Id = 98;
            this.rbtnMeasurement.ImageIndex = 12;
            this.rbtnMeasurement.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F8);
            this.rbtnMeasurement.Name = "rbtnMeasurement";
            this.rbtnMeasurement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnMeasurement_ItemClick);
            // 
            // pmMeasure
            // 
            this.pmMeasure.ItemLinks.Add(this.rbtnMeasureLine);
            this.pmMeasure.ItemLinks.Add(this.rbtnMeasurePolygon);
            this.pmMeasure.ItemLinks.Add(this.rbtnMeasureRectangle);
            this.pmMeasure.ItemLinks.Add(this.rbtnMeasureSquare);
            this.pmMeasure.ItemLinks.Add(this.rbtnMeasureCircle);
            this.pmMeasure.Name = "pmMeasure";
            this.pmMeasure.Ribbon = this.rbCtrl;
            this.pmMeasure.BeforePopup += new System.ComponentModel.CancelEventHandler(this.pmMeasure_BeforePopup);
            // 
            // rbtnMeasureLine
            // 
            this.rbtnMeasureLine.AccessibleDescription = null;
            this.rbtnMeasureLine.AccessibleName = null;
            this.rbtnMeasureLine.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnMeasureLine, "rbtnMeasureLine");
            this.rbtnMeasureLine.Id = 143;
            this.rbtnMeasureLine.Name = "rbtnMeasureLine";
            this.rbtnMeasureLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnMeasureLine_ItemClick);
            // 
            // rbtnMeasurePolygon
            // 
            this.rbtnMeasurePolygon.AccessibleDescription = null;
            this.rbtnMeasurePolygon.AccessibleName = null;
            this.rbtnMeasurePolygon.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnMeasurePolygon, "rbtnMeasurePolygon");
            this.rbtnMeasurePolygon.Id = 144;
            this.rbtnMeasurePolygon.Name = "rbtnMeasurePolygon";
            this.rbtnMeasurePolygon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnMeasurePolygon_ItemClick);
            // 
            // rbtnMeasureRectangle
            // 
            this.rbtnMeasureRectangle.AccessibleDescription = null;
            this.rbtnMeasureRectangle.AccessibleName = null;
            this.rbtnMeasureRectangle.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnMeasureRectangle, "rbtnMeasureRectangle");
            this.rbtnMeasureRectangle.Id = 145;
            this.rbtnMeasureRectangle.Name = "rbtnMeasureRectangle";
            this.rbtnMeasureRectangle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnMeasureRectangle_ItemClick);
            // 
            // rbtnMeasureSquare
            // 
            this.rbtnMeasureSquare.AccessibleDescription = null;
            this.rbtnMeasureSquare.AccessibleName = null;
            this.rbtnMeasureSquare.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnMeasureSquare, "rbtnMeasureSquare");
            this.rbtnMeasureSquare.Id = 146;
            this.rbtnMeasureSquare.Name = "rbtnMeasureSquare";
            this.rbtnMeasureSquare.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnMeasureSquare_ItemClick);
            // 
            // rbtnMeasureCircle
            // 
            this.rbtnMeasureCircle.AccessibleDescription = null;
            this.rbtnMeasureCircle.AccessibleName = null;
            this.rbtnMeasureCircle.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnMeasureCircle, "rbtnMeasureCircle");
            this.rbtnMeasureCircle.Id = 147;
            this.rbtnMeasureCircle.Name = "rbtnMeasureCircle";
            this.rbtnMeasureCircle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnMeasureCircle_ItemClick);
            // 
            // rlblText
            // 
            this.rlblText.AccessibleDescription = null;
            this.rlblText.AccessibleName = null;
            resources.ApplyResources(this.rlblText, "rlblText");
            this.rlblText.Id = 99;
            this.rlblText.Name = "rlblText";
            this.rlblText.TextAlignment = System.Drawing.StringAlignment.Near;
            this.rlblText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rlblText_ItemClick);
            // 
            // rbsLayerSave2
            // 
            this.rbsLayerSave2.AccessibleDescription = null;
            this.rbsLayerSave2.AccessibleName = null;
            this.rbsLayerSave2.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.rbsLayerSave2, "rbsLayerSave2");
            this.rbsLayerSave2.DropDownControl = this.pmSave;
            this.rbsLayerSave2.Id = 100;
            this.rbsLayerSave2.ImageIndex = 13;
            this.rbsLayerSave2.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control);
            this.rbsLayerSave2.LargeImageIndex = 2;
            this.rbsLayerSave2.Name = "rbsLayerSave2";
            this.rbsLayerSave2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbsLayerSave2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbsLayerSave2_ItemClick);
            // 
            // pmSave
            // 
            this.pmSave.ItemLinks.Add(this.rbtnLayerSaveAs);
            this.pmSave.Name = "pmSave";
            this.pmSave.Ribbon = this.rbCtrl;
            // 
            // rbtnLayerOpen3
            // 
            this.rbtnLayerOpen3.AccessibleDescription = null;
            this.rbtnLayerOpen3.AccessibleName = null;
            this.rbtnLayerOpen3.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.rbtnLayerOpen3, "rbtnLayerOpen3");
            this.rbtnLayerOpen3.DropDownControl = this.pmOpen;
            this.rbtnLayerOpen3.Id = 101;
            this.rbtnLayerOpen3.ImageIndex = 5;
            this.rbtnLayerOpen3.LargeImageIndex = 12;
            this.rbtnLayerOpen3.Name = "rbtnLayerOpen3";
            this.rbtnLayerOpen3.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnLayerOpen3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLayerOpen3_ItemClick);
            // 
            // pmOpen
            // 
            this.pmOpen.ItemLinks.Add(this.rbtnLayerOpen2Vector);
            this.pmOpen.ItemLinks.Add(this.rbtnLayerOpen2Raster);
            this.pmOpen.ItemLinks.Add(this.rbtnLayerOpenDatabase, true);
            this.pmOpen.ItemLinks.Add(this.rbtnLayerOpenWms);
            this.pmOpen.ItemLinks.Add(this.rbtnLayerOpenWfs);
            this.pmOpen.Name = "pmOpen";
            this.pmOpen.Ribbon = this.rbCtrl;
            this.pmOpen.Popup += new System.EventHandler(this.pmOpen_Popup);
            // 
            // rbtnLayerOpenDatabase
            // 
            this.rbtnLayerOpenDatabase.AccessibleDescription = null;
            this.rbtnLayerOpenDatabase.AccessibleName = null;
            resources.ApplyResources(this.rbtnLayerOpenDatabase, "rbtnLayerOpenDatabase");
            this.rbtnLayerOpenDatabase.Id = 120;
            this.rbtnLayerOpenDatabase.Name = "rbtnLayerOpenDatabase";
            this.rbtnLayerOpenDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLayerOpenDatabase_ItemClick);
            // 
            // rbtnLayerOpenWms
            // 
            this.rbtnLayerOpenWms.AccessibleDescription = null;
            this.rbtnLayerOpenWms.AccessibleName = null;
            resources.ApplyResources(this.rbtnLayerOpenWms, "rbtnLayerOpenWms");
            this.rbtnLayerOpenWms.Id = 128;
            this.rbtnLayerOpenWms.Name = "rbtnLayerOpenWms";
            this.rbtnLayerOpenWms.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLayerOpenWms_ItemClick);
            // 
            // rbtnLayerOpenWfs
            // 
            this.rbtnLayerOpenWfs.AccessibleDescription = null;
            this.rbtnLayerOpenWfs.AccessibleName = null;
            resources.ApplyResources(this.rbtnLayerOpenWfs, "rbtnLayerOpenWfs");
            this.rbtnLayerOpenWfs.Id = 185;
            this.rbtnLayerOpenWfs.Name = "rbtnLayerOpenWfs";
            this.rbtnLayerOpenWfs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLayerOpenWfs_ItemClick);
            // 
            // rbsLayerNew2
            // 
            this.rbsLayerNew2.AccessibleDescription = null;
            this.rbsLayerNew2.AccessibleName = null;
            this.rbsLayerNew2.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.rbsLayerNew2, "rbsLayerNew2");
            this.rbsLayerNew2.DropDownControl = this.pmLayerNew;
            this.rbsLayerNew2.Id = 102;
            this.rbsLayerNew2.ImageIndex = 3;
            this.rbsLayerNew2.Name = "rbsLayerNew2";
            this.rbsLayerNew2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbsLayerNew2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbsLayerNew2_ItemClick);
            // 
            // pmLayerNew
            // 
            this.pmLayerNew.ItemLinks.Add(this.rbtnLayerNewLayer);
            this.pmLayerNew.ItemLinks.Add(this.rbtnLayerNewGroup);
            this.pmLayerNew.ItemLinks.Add(this.rbtnLayerNewNotes, true);
            this.pmLayerNew.Name = "pmLayerNew";
            this.pmLayerNew.Ribbon = this.rbCtrl;
            this.pmLayerNew.BeforePopup += new System.ComponentModel.CancelEventHandler(this.pmLayerNew_BeforePopup);
            // 
            // rbtnLayerNewNotes
            // 
            this.rbtnLayerNewNotes.AccessibleDescription = null;
            this.rbtnLayerNewNotes.AccessibleName = null;
            resources.ApplyResources(this.rbtnLayerNewNotes, "rbtnLayerNewNotes");
            this.rbtnLayerNewNotes.Id = 153;
            this.rbtnLayerNewNotes.Name = "rbtnLayerNewNotes";
            this.rbtnLayerNewNotes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLayerNewNotes_ItemClick);
            // 
            // rlblScale
            // 
            this.rlblScale.AccessibleDescription = null;
            this.rlblScale.AccessibleName = null;
            resources.ApplyResources(this.rlblScale, "rlblScale");
            this.rlblScale.Id = 104;
            this.rlblScale.Name = "rlblScale";
            this.rlblScale.TextAlignment = System.Drawing.StringAlignment.Near;
            this.rlblScale.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rlblScale_ItemClick);
            // 
            // rbtnEditAddPolygonSquare
            // 
            this.rbtnEditAddPolygonSquare.AccessibleDescription = null;
            this.rbtnEditAddPolygonSquare.AccessibleName = null;
            this.rbtnEditAddPolygonSquare.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnEditAddPolygonSquare, "rbtnEditAddPolygonSquare");
            this.rbtnEditAddPolygonSquare.Id = 105;
            this.rbtnEditAddPolygonSquare.Name = "rbtnEditAddPolygonSquare";
            this.rbtnEditAddPolygonSquare.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditAddPolygonSquare_ItemClick);
            // 
            // rbtnEditAddPolygonRectangle
            // 
            this.rbtnEditAddPolygonRectangle.AccessibleDescription = null;
            this.rbtnEditAddPolygonRectangle.AccessibleName = null;
            this.rbtnEditAddPolygonRectangle.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnEditAddPolygonRectangle, "rbtnEditAddPolygonRectangle");
            this.rbtnEditAddPolygonRectangle.Id = 106;
            this.rbtnEditAddPolygonRectangle.Name = "rbtnEditAddPolygonRectangle";
            this.rbtnEditAddPolygonRectangle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditAddPolygonRectangle_ItemClick);
            // 
            // rbtnEditAddPolygonCircle
            // 
            this.rbtnEditAddPolygonCircle.AccessibleDescription = null;
            this.rbtnEditAddPolygonCircle.AccessibleName = null;
            this.rbtnEditAddPolygonCircle.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnEditAddPolygonCircle, "rbtnEditAddPolygonCircle");
            this.rbtnEditAddPolygonCircle.Id = 107;
            this.rbtnEditAddPolygonCircle.Name = "rbtnEditAddPolygonCircle";
            this.rbtnEditAddPolygonCircle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditAddPolygonCircle_ItemClick);
            // 
            // rbtnEditAddPolygonMain2
            // 
            this.rbtnEditAddPolygonMain2.AccessibleDescription = null;
            this.rbtnEditAddPolygonMain2.AccessibleName = null;
            this.rbtnEditAddPolygonMain2.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.rbtnEditAddPolygonMain2, "rbtnEditAddPolygonMain2");
            this.rbtnEditAddPolygonMain2.DropDownControl = this.pmPolygonAdd;
            this.rbtnEditAddPolygonMain2.Enabled = false;
            this.rbtnEditAddPolygonMain2.Id = 111;
            this.rbtnEditAddPolygonMain2.ImageIndex = 27;
            this.rbtnEditAddPolygonMain2.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F7);
            this.rbtnEditAddPolygonMain2.LargeImageIndex = 6;
            this.rbtnEditAddPolygonMain2.Name = "rbtnEditAddPolygonMain2";
            this.rbtnEditAddPolygonMain2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnEditAddPolygonMain2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.rbtnEditAddPolygonMain2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditAddPolygonMain2_ItemClick);
            // 
            // pmPolygonAdd
            // 
            this.pmPolygonAdd.ItemLinks.Add(this.rbtnEditAddPolygon);
            this.pmPolygonAdd.ItemLinks.Add(this.rbtnEditAddPolygonHole);
            this.pmPolygonAdd.ItemLinks.Add(this.rbtnEditAddPolygonPolygon, true);
            this.pmPolygonAdd.ItemLinks.Add(this.rbtnEditAddPolygonSquare);
            this.pmPolygonAdd.ItemLinks.Add(this.rbtnEditAddPolygonRectangle);
            this.pmPolygonAdd.ItemLinks.Add(this.rbtnEditAddPolygonCircle);
            this.pmPolygonAdd.ItemLinks.Add(this.rbtnEditAddPolygonEllipse);
            this.pmPolygonAdd.Name = "pmPolygonAdd";
            this.pmPolygonAdd.Ribbon = this.rbCtrl;
            this.pmPolygonAdd.BeforePopup += new System.ComponentModel.CancelEventHandler(this.pmPolygonAdd_BeforePopup);
            // 
            // rbtnEditAddPolygonPolygon
            // 
            this.rbtnEditAddPolygonPolygon.AccessibleDescription = null;
            this.rbtnEditAddPolygonPolygon.AccessibleName = null;
            resources.ApplyResources(this.rbtnEditAddPolygonPolygon, "rbtnEditAddPolygonPolygon");
            this.rbtnEditAddPolygonPolygon.Id = 179;
            this.rbtnEditAddPolygonPolygon.Name = "rbtnEditAddPolygonPolygon";
            this.rbtnEditAddPolygonPolygon.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditAddPolygonPolygon_CheckedChanged);
            // 
            // rbtnEditAddPolygonEllipse
            // 
            this.rbtnEditAddPolygonEllipse.AccessibleDescription = null;
            this.rbtnEditAddPolygonEllipse.AccessibleName = null;
            this.rbtnEditAddPolygonEllipse.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnEditAddPolygonEllipse, "rbtnEditAddPolygonEllipse");
            this.rbtnEditAddPolygonEllipse.Id = 200;
            this.rbtnEditAddPolygonEllipse.Name = "rbtnEditAddPolygonEllipse";
            this.rbtnEditAddPolygonEllipse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditAddPolygonEllipse_ItemClick);
            // 
            // rlblMessage
            // 
            this.rlblMessage.AccessibleDescription = null;
            this.rlblMessage.AccessibleName = null;
            resources.ApplyResources(this.rlblMessage, "rlblMessage");
            this.rlblMessage.Id = 114;
            this.rlblMessage.Name = "rlblMessage";
            this.rlblMessage.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.AccessibleDescription = null;
            this.barButtonItem1.AccessibleName = null;
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 117;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.AccessibleDescription = null;
            this.barButtonItem2.AccessibleName = null;
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Id = 118;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // rbtnEditRasterLayer
            // 
            this.rbtnEditRasterLayer.AccessibleDescription = null;
            this.rbtnEditRasterLayer.AccessibleName = null;
            this.rbtnEditRasterLayer.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnEditRasterLayer, "rbtnEditRasterLayer");
            this.rbtnEditRasterLayer.Enabled = false;
            this.rbtnEditRasterLayer.Id = 119;
            this.rbtnEditRasterLayer.ImageIndex = 27;
            this.rbtnEditRasterLayer.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F7);
            this.rbtnEditRasterLayer.LargeImageIndex = 6;
            this.rbtnEditRasterLayer.Name = "rbtnEditRasterLayer";
            this.rbtnEditRasterLayer.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.rbtnEditRasterLayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditRasterLayer_ItemClick);
            // 
            // rbsLayerExport
            // 
            this.rbsLayerExport.AccessibleDescription = null;
            this.rbsLayerExport.AccessibleName = null;
            this.rbsLayerExport.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.rbsLayerExport, "rbsLayerExport");
            this.rbsLayerExport.DropDownControl = this.pmExport;
            this.rbsLayerExport.Id = 123;
            this.rbsLayerExport.LargeImageIndex = 9;
            this.rbsLayerExport.Name = "rbsLayerExport";
            this.rbsLayerExport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbsLayerExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbsLayerExport_ItemClick);
            // 
            // pmExport
            // 
            this.pmExport.ItemLinks.Add(this.rbtnExportToFile);
            this.pmExport.ItemLinks.Add(this.rbtnExportToDb);
            this.pmExport.Name = "pmExport";
            this.pmExport.Ribbon = this.rbCtrl;
            this.pmExport.BeforePopup += new System.ComponentModel.CancelEventHandler(this.pmExport_BeforePopup);
            this.pmExport.Popup += new System.EventHandler(this.pmExport_Popup);
            // 
            // rbtnExportToFile
            // 
            this.rbtnExportToFile.AccessibleDescription = null;
            this.rbtnExportToFile.AccessibleName = null;
            resources.ApplyResources(this.rbtnExportToFile, "rbtnExportToFile");
            this.rbtnExportToFile.Id = 124;
            this.rbtnExportToFile.Name = "rbtnExportToFile";
            this.rbtnExportToFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnExportToFile_ItemClick);
            // 
            // rbtnExportToDb
            // 
            this.rbtnExportToDb.AccessibleDescription = null;
            this.rbtnExportToDb.AccessibleName = null;
            resources.ApplyResources(this.rbtnExportToDb, "rbtnExportToDb");
            this.rbtnExportToDb.Id = 125;
            this.rbtnExportToDb.Name = "rbtnExportToDb";
            this.rbtnExportToDb.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnExportToDb_ItemClick);
            // 
            // rlblCoordSystem
            // 
            this.rlblCoordSystem.AccessibleDescription = null;
            this.rlblCoordSystem.AccessibleName = null;
            resources.ApplyResources(this.rlblCoordSystem, "rlblCoordSystem");
            this.rlblCoordSystem.Id = 126;
            this.rlblCoordSystem.Name = "rlblCoordSystem";
            this.rlblCoordSystem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // rbtnWmsQuery
            // 
            this.rbtnWmsQuery.AccessibleDescription = null;
            this.rbtnWmsQuery.AccessibleName = null;
            this.rbtnWmsQuery.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnWmsQuery, "rbtnWmsQuery");
            this.rbtnWmsQuery.Enabled = false;
            this.rbtnWmsQuery.Id = 127;
            this.rbtnWmsQuery.ImageIndex = 18;
            this.rbtnWmsQuery.Name = "rbtnWmsQuery";
            this.rbtnWmsQuery.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnWmsQuery.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnWmsQuery_ItemClick);
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.AccessibleDescription = null;
            this.barButtonItem6.AccessibleName = null;
            resources.ApplyResources(this.barButtonItem6, "barButtonItem6");
            this.barButtonItem6.Id = 130;
            this.barButtonItem6.Name = "barButtonItem6";
            // 
            // rbtnEditUndo
            // 
            this.rbtnEditUndo.AccessibleDescription = null;
            this.rbtnEditUndo.AccessibleName = null;
            resources.ApplyResources(this.rbtnEditUndo, "rbtnEditUndo");
            this.rbtnEditUndo.Enabled = false;
            this.rbtnEditUndo.Id = 132;
            this.rbtnEditUndo.ImageIndex = 19;
            this.rbtnEditUndo.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control);
            this.rbtnEditUndo.Name = "rbtnEditUndo";
            this.rbtnEditUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditUndo_ItemClick);
            // 
            // rbtnEditRedo
            // 
            this.rbtnEditRedo.AccessibleDescription = null;
            this.rbtnEditRedo.AccessibleName = null;
            resources.ApplyResources(this.rbtnEditRedo, "rbtnEditRedo");
            this.rbtnEditRedo.Enabled = false;
            this.rbtnEditRedo.Id = 133;
            this.rbtnEditRedo.ImageIndex = 20;
            this.rbtnEditRedo.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Control);
            this.rbtnEditRedo.Name = "rbtnEditRedo";
            this.rbtnEditRedo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditRedo_ItemClick);
            // 
            // rbtnEditCopy
            // 
            this.rbtnEditCopy.AccessibleDescription = null;
            this.rbtnEditCopy.AccessibleName = null;
            resources.ApplyResources(this.rbtnEditCopy, "rbtnEditCopy");
            this.rbtnEditCopy.Enabled = false;
            this.rbtnEditCopy.Id = 135;
            this.rbtnEditCopy.ImageIndex = 22;
            this.rbtnEditCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control);
            this.rbtnEditCopy.Name = "rbtnEditCopy";
            this.rbtnEditCopy.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnEditCopy.ShortcutKeyDisplayString = "Ctrl+C";
            this.rbtnEditCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditCopy_ItemClick);
            // 
            // rbtnEditCut2
            // 
            this.rbtnEditCut2.AccessibleDescription = null;
            this.rbtnEditCut2.AccessibleName = null;
            resources.ApplyResources(this.rbtnEditCut2, "rbtnEditCut2");
            this.rbtnEditCut2.Enabled = false;
            this.rbtnEditCut2.Id = 136;
            this.rbtnEditCut2.ImageIndex = 21;
            this.rbtnEditCut2.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control);
            this.rbtnEditCut2.Name = "rbtnEditCut2";
            this.rbtnEditCut2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnEditCut2.ShortcutKeyDisplayString = "Ctrl+X";
            this.rbtnEditCut2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditCut2_ItemClick);
            // 
            // rbtnEditPasteMenu
            // 
            this.rbtnEditPasteMenu.AccessibleDescription = null;
            this.rbtnEditPasteMenu.AccessibleName = null;
            resources.ApplyResources(this.rbtnEditPasteMenu, "rbtnEditPasteMenu");
            this.rbtnEditPasteMenu.Enabled = false;
            this.rbtnEditPasteMenu.Id = 137;
            this.rbtnEditPasteMenu.ImageIndex = 28;
            this.rbtnEditPasteMenu.LargeImageIndex = 10;
            this.rbtnEditPasteMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnEditPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnEditPasteAsNewLayer)});
            this.rbtnEditPasteMenu.Name = "rbtnEditPasteMenu";
            // 
            // rbtnEditPaste
            // 
            this.rbtnEditPaste.AccessibleDescription = null;
            this.rbtnEditPaste.AccessibleName = null;
            resources.ApplyResources(this.rbtnEditPaste, "rbtnEditPaste");
            this.rbtnEditPaste.Id = 139;
            this.rbtnEditPaste.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control);
            this.rbtnEditPaste.Name = "rbtnEditPaste";
            this.rbtnEditPaste.ShortcutKeyDisplayString = "Ctrl+V";
            this.rbtnEditPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditPaste_ItemClick);
            // 
            // rbtnEditPasteAsNewLayer
            // 
            this.rbtnEditPasteAsNewLayer.AccessibleDescription = null;
            this.rbtnEditPasteAsNewLayer.AccessibleName = null;
            resources.ApplyResources(this.rbtnEditPasteAsNewLayer, "rbtnEditPasteAsNewLayer");
            this.rbtnEditPasteAsNewLayer.Id = 140;
            this.rbtnEditPasteAsNewLayer.Name = "rbtnEditPasteAsNewLayer";
            this.rbtnEditPasteAsNewLayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditPasteAsNewLayer_ItemClick);
            // 
            // rbtnEditDelete
            // 
            this.rbtnEditDelete.AccessibleDescription = null;
            this.rbtnEditDelete.AccessibleName = null;
            resources.ApplyResources(this.rbtnEditDelete, "rbtnEditDelete");
            this.rbtnEditDelete.Enabled = false;
            this.rbtnEditDelete.Id = 138;
            this.rbtnEditDelete.ImageIndex = 23;
            this.rbtnEditDelete.Name = "rbtnEditDelete";
            this.rbtnEditDelete.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnEditDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditDelete_ItemClick);
            // 
            // rbtnViewLegend
            // 
            this.rbtnViewLegend.AccessibleDescription = null;
            this.rbtnViewLegend.AccessibleName = null;
            resources.ApplyResources(this.rbtnViewLegend, "rbtnViewLegend");
            this.rbtnViewLegend.Id = 141;
            this.rbtnViewLegend.Name = "rbtnViewLegend";
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.AccessibleDescription = null;
            this.barButtonItem9.AccessibleName = null;
            this.barButtonItem9.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.barButtonItem9, "barButtonItem9");
            this.barButtonItem9.DropDownControl = this.pmGrid;
            this.barButtonItem9.Id = 148;
            this.barButtonItem9.ImageIndex = 24;
            this.barButtonItem9.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control);
            this.barButtonItem9.Name = "barButtonItem9";
            this.barButtonItem9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GridToggle_ItemClick);
            // 
            // pmGrid
            // 
            this.pmGrid.ItemLinks.Add(this.rbtnGridVisible);
            this.pmGrid.ItemLinks.Add(this.rbtnGridSettings);
            this.pmGrid.Name = "pmGrid";
            this.pmGrid.Ribbon = this.rbCtrl;
            this.pmGrid.BeforePopup += new System.ComponentModel.CancelEventHandler(this.pmGrid_BeforePopup);
            // 
            // rbtnGridVisible
            // 
            this.rbtnGridVisible.AccessibleDescription = null;
            this.rbtnGridVisible.AccessibleName = null;
            resources.ApplyResources(this.rbtnGridVisible, "rbtnGridVisible");
            this.rbtnGridVisible.Id = 150;
            this.rbtnGridVisible.Name = "rbtnGridVisible";
            this.rbtnGridVisible.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnGridVisible_CheckedChanged);
            // 
            // rbtnGridSettings
            // 
            this.rbtnGridSettings.AccessibleDescription = null;
            this.rbtnGridSettings.AccessibleName = null;
            resources.ApplyResources(this.rbtnGridSettings, "rbtnGridSettings");
            this.rbtnGridSettings.Id = 151;
            this.rbtnGridSettings.Name = "rbtnGridSettings";
            this.rbtnGridSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnGridSettings_ItemClick);
            // 
            // barButtonItem10
            // 
            this.barButtonItem10.AccessibleDescription = null;
            this.barButtonItem10.AccessibleName = null;
            this.barButtonItem10.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barButtonItem10, "barButtonItem10");
            this.barButtonItem10.Id = 149;
            this.barButtonItem10.Name = "barButtonItem10";
            // 
            // rbtnToolsKU
            // 
            this.rbtnToolsKU.AccessibleDescription = null;
            this.rbtnToolsKU.AccessibleName = null;
            resources.ApplyResources(this.rbtnToolsKU, "rbtnToolsKU");
            this.rbtnToolsKU.Id = 154;
            this.rbtnToolsKU.ImageIndex = 26;
            this.rbtnToolsKU.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.K | System.Windows.Forms.Keys.Control);
            this.rbtnToolsKU.Name = "rbtnToolsKU";
            this.rbtnToolsKU.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnToolsKU.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnToolsKU_ItemClick);
            // 
            // barButtonItem11
            // 
            this.barButtonItem11.AccessibleDescription = null;
            this.barButtonItem11.AccessibleName = null;
            resources.ApplyResources(this.barButtonItem11, "barButtonItem11");
            this.barButtonItem11.Id = 155;
            this.barButtonItem11.Name = "barButtonItem11";
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.AccessibleDescription = null;
            this.barCheckItem1.AccessibleName = null;
            resources.ApplyResources(this.barCheckItem1, "barCheckItem1");
            this.barCheckItem1.Id = 157;
            this.barCheckItem1.Name = "barCheckItem1";
            // 
            // rbtnEditAddPointItem
            // 
            this.rbtnEditAddPointItem.AccessibleDescription = null;
            this.rbtnEditAddPointItem.AccessibleName = null;
            this.rbtnEditAddPointItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnEditAddPointItem, "rbtnEditAddPointItem");
            this.rbtnEditAddPointItem.Id = 163;
            this.rbtnEditAddPointItem.Name = "rbtnEditAddPointItem";
            this.rbtnEditAddPointItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditAddPointItem_ItemClick);
            // 
            // rbtnEditAddPointTracking
            // 
            this.rbtnEditAddPointTracking.AccessibleDescription = null;
            this.rbtnEditAddPointTracking.AccessibleName = null;
            this.rbtnEditAddPointTracking.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnEditAddPointTracking, "rbtnEditAddPointTracking");
            this.rbtnEditAddPointTracking.Id = 164;
            this.rbtnEditAddPointTracking.Name = "rbtnEditAddPointTracking";
            this.rbtnEditAddPointTracking.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnPointTracking_ItemClick);
            // 
            // rbtnEditAttributes
            // 
            this.rbtnEditAttributes.AccessibleDescription = null;
            this.rbtnEditAttributes.AccessibleName = null;
            resources.ApplyResources(this.rbtnEditAttributes, "rbtnEditAttributes");
            this.rbtnEditAttributes.Id = 165;
            this.rbtnEditAttributes.ImageIndex = 29;
            this.rbtnEditAttributes.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control);
            this.rbtnEditAttributes.Name = "rbtnEditAttributes";
            this.rbtnEditAttributes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditAttributes_ItemClick);
            // 
            // rbtnModule
            // 
            this.rbtnModule.AccessibleDescription = null;
            this.rbtnModule.AccessibleName = null;
            this.rbtnModule.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.rbtnModule, "rbtnModule");
            this.rbtnModule.DropDownControl = this.pmModule;
            this.rbtnModule.Id = 176;
            this.rbtnModule.ImageIndex = 31;
            this.rbtnModule.Name = "rbtnModule";
            this.rbtnModule.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // pmModule
            // 
            this.pmModule.Name = "pmModule";
            this.pmModule.Ribbon = this.rbCtrl;
            // 
            // barButtonItem15
            // 
            this.barButtonItem15.AccessibleDescription = null;
            this.barButtonItem15.AccessibleName = null;
            resources.ApplyResources(this.barButtonItem15, "barButtonItem15");
            this.barButtonItem15.Id = 177;
            this.barButtonItem15.Name = "barButtonItem15";
            // 
            // rbtnEditSnapPoints2
            // 
            this.rbtnEditSnapPoints2.AccessibleDescription = null;
            this.rbtnEditSnapPoints2.AccessibleName = null;
            this.rbtnEditSnapPoints2.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.rbtnEditSnapPoints2, "rbtnEditSnapPoints2");
            this.rbtnEditSnapPoints2.DropDownControl = this.pmSnapPoints;
            this.rbtnEditSnapPoints2.Id = 181;
            this.rbtnEditSnapPoints2.ImageIndex = 25;
            this.rbtnEditSnapPoints2.Name = "rbtnEditSnapPoints2";
            this.rbtnEditSnapPoints2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditSnapPoints2_ItemClick);
            // 
            // pmSnapPoints
            // 
            this.pmSnapPoints.ItemLinks.Add(this.rbtnSnapPointsCore);
            this.pmSnapPoints.ItemLinks.Add(this.rbtnSnapPointsAllLayers, true);
            this.pmSnapPoints.ItemLinks.Add(this.rbtnSnapToControlPoints, true);
            this.pmSnapPoints.ItemLinks.Add(this.rbtnSnapToRightAngle);
            this.pmSnapPoints.ItemLinks.Add(this.rbtnSnapToX);
            this.pmSnapPoints.ItemLinks.Add(this.rbtnSnapToY);
            this.pmSnapPoints.ItemLinks.Add(this.rbtnSnapToObjects);
            this.pmSnapPoints.ItemLinks.Add(this.rbtnSnapToIntersections);
            this.pmSnapPoints.ItemLinks.Add(this.rbtnSnapToMiddleOfLine);
            this.pmSnapPoints.ItemLinks.Add(this.rbtnSnapTolerance, true);
            this.pmSnapPoints.Name = "pmSnapPoints";
            this.pmSnapPoints.Ribbon = this.rbCtrl;
            this.pmSnapPoints.BeforePopup += new System.ComponentModel.CancelEventHandler(this.pmSnapPoints_BeforePopup);
            // 
            // rbtnSnapPointsCore
            // 
            this.rbtnSnapPointsCore.AccessibleDescription = null;
            this.rbtnSnapPointsCore.AccessibleName = null;
            resources.ApplyResources(this.rbtnSnapPointsCore, "rbtnSnapPointsCore");
            this.rbtnSnapPointsCore.Id = 183;
            this.rbtnSnapPointsCore.Name = "rbtnSnapPointsCore";
            this.rbtnSnapPointsCore.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSnapPointsCore_CheckedChanged);
            // 
            // rbtnSnapPointsAllLayers
            // 
            this.rbtnSnapPointsAllLayers.AccessibleDescription = null;
            this.rbtnSnapPointsAllLayers.AccessibleName = null;
            resources.ApplyResources(this.rbtnSnapPointsAllLayers, "rbtnSnapPointsAllLayers");
            this.rbtnSnapPointsAllLayers.Id = 184;
            this.rbtnSnapPointsAllLayers.Name = "rbtnSnapPointsAllLayers";
            this.rbtnSnapPointsAllLayers.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSnapPointsAllLayers_CheckedChanged);
            // 
            // rbtnSnapToControlPoints
            // 
            this.rbtnSnapToControlPoints.AccessibleDescription = null;
            this.rbtnSnapToControlPoints.AccessibleName = null;
            resources.ApplyResources(this.rbtnSnapToControlPoints, "rbtnSnapToControlPoints");
            this.rbtnSnapToControlPoints.Id = 210;
            this.rbtnSnapToControlPoints.Name = "rbtnSnapToControlPoints";
            this.rbtnSnapToControlPoints.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSnapToControlPoints_ItemClick);
            // 
            // rbtnSnapToRightAngle
            // 
            this.rbtnSnapToRightAngle.AccessibleDescription = null;
            this.rbtnSnapToRightAngle.AccessibleName = null;
            resources.ApplyResources(this.rbtnSnapToRightAngle, "rbtnSnapToRightAngle");
            this.rbtnSnapToRightAngle.Id = 213;
            this.rbtnSnapToRightAngle.Name = "rbtnSnapToRightAngle";
            this.rbtnSnapToRightAngle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSnapToRightAngle_ItemClick);
            // 
            // rbtnSnapToX
            // 
            this.rbtnSnapToX.AccessibleDescription = null;
            this.rbtnSnapToX.AccessibleName = null;
            resources.ApplyResources(this.rbtnSnapToX, "rbtnSnapToX");
            this.rbtnSnapToX.Id = 211;
            this.rbtnSnapToX.Name = "rbtnSnapToX";
            this.rbtnSnapToX.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSnapToX_ItemClick);
            // 
            // rbtnSnapToY
            // 
            this.rbtnSnapToY.AccessibleDescription = null;
            this.rbtnSnapToY.AccessibleName = null;
            resources.ApplyResources(this.rbtnSnapToY, "rbtnSnapToY");
            this.rbtnSnapToY.Id = 212;
            this.rbtnSnapToY.Name = "rbtnSnapToY";
            this.rbtnSnapToY.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSnapToY_ItemClick);
            // 
            // rbtnSnapToObjects
            // 
            this.rbtnSnapToObjects.AccessibleDescription = null;
            this.rbtnSnapToObjects.AccessibleName = null;
            resources.ApplyResources(this.rbtnSnapToObjects, "rbtnSnapToObjects");
            this.rbtnSnapToObjects.Id = 214;
            this.rbtnSnapToObjects.Name = "rbtnSnapToObjects";
            this.rbtnSnapToObjects.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSnapToObjects_ItemClick);
            // 
            // rbtnSnapToIntersections
            // 
            this.rbtnSnapToIntersections.AccessibleDescription = null;
            this.rbtnSnapToIntersections.AccessibleName = null;
            resources.ApplyResources(this.rbtnSnapToIntersections, "rbtnSnapToIntersections");
            this.rbtnSnapToIntersections.Id = 218;
            this.rbtnSnapToIntersections.Name = "rbtnSnapToIntersections";
            this.rbtnSnapToIntersections.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSnapToIntersections_ItemClick);
            // 
            // rbtnSnapToMiddleOfLine
            // 
            this.rbtnSnapToMiddleOfLine.AccessibleDescription = null;
            this.rbtnSnapToMiddleOfLine.AccessibleName = null;
            resources.ApplyResources(this.rbtnSnapToMiddleOfLine, "rbtnSnapToMiddleOfLine");
            this.rbtnSnapToMiddleOfLine.Id = 219;
            this.rbtnSnapToMiddleOfLine.Name = "rbtnSnapToMiddleOfLine";
            this.rbtnSnapToMiddleOfLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSnapToMiddleOfLine_ItemClick);
            // 
            // rbtnSnapTolerance
            // 
            this.rbtnSnapTolerance.AccessibleDescription = null;
            this.rbtnSnapTolerance.AccessibleName = null;
            resources.ApplyResources(this.rbtnSnapTolerance, "rbtnSnapTolerance");
            this.rbtnSnapTolerance.Edit = this.rbtnSnapSE;
            this.rbtnSnapTolerance.Id = 215;
            this.rbtnSnapTolerance.Name = "rbtnSnapTolerance";
            this.rbtnSnapTolerance.EditValueChanged += new System.EventHandler(this.rbtnSnapTolerance_EditValueChanged);
            // 
            // rbtnSnapSE
            // 
            this.rbtnSnapSE.AccessibleDescription = null;
            this.rbtnSnapSE.AccessibleName = null;
            resources.ApplyResources(this.rbtnSnapSE, "rbtnSnapSE");
            this.rbtnSnapSE.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rbtnSnapSE.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("rbtnSnapSE.Mask.AutoComplete")));
            this.rbtnSnapSE.Mask.BeepOnError = ((bool)(resources.GetObject("rbtnSnapSE.Mask.BeepOnError")));
            this.rbtnSnapSE.Mask.EditMask = resources.GetString("rbtnSnapSE.Mask.EditMask");
            this.rbtnSnapSE.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("rbtnSnapSE.Mask.IgnoreMaskBlank")));
            this.rbtnSnapSE.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("rbtnSnapSE.Mask.MaskType")));
            this.rbtnSnapSE.Mask.PlaceHolder = ((char)(resources.GetObject("rbtnSnapSE.Mask.PlaceHolder")));
            this.rbtnSnapSE.Mask.SaveLiteral = ((bool)(resources.GetObject("rbtnSnapSE.Mask.SaveLiteral")));
            this.rbtnSnapSE.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("rbtnSnapSE.Mask.ShowPlaceHolders")));
            this.rbtnSnapSE.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("rbtnSnapSE.Mask.UseMaskAsDisplayFormat")));
            this.rbtnSnapSE.Name = "rbtnSnapSE";
            // 
            // barButtonItem12
            // 
            this.barButtonItem12.AccessibleDescription = null;
            this.barButtonItem12.AccessibleName = null;
            resources.ApplyResources(this.barButtonItem12, "barButtonItem12");
            this.barButtonItem12.Id = 182;
            this.barButtonItem12.Name = "barButtonItem12";
            // 
            // rbtnUpdateRotation
            // 
            this.rbtnUpdateRotation.AccessibleDescription = null;
            this.rbtnUpdateRotation.AccessibleName = null;
            resources.ApplyResources(this.rbtnUpdateRotation, "rbtnUpdateRotation");
            this.rbtnUpdateRotation.Id = 186;
            this.rbtnUpdateRotation.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control);
            this.rbtnUpdateRotation.Name = "rbtnUpdateRotation";
            this.rbtnUpdateRotation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnUpdateRotation_ItemClick);
            // 
            // rbtnEditInterpolation
            // 
            this.rbtnEditInterpolation.AccessibleDescription = null;
            this.rbtnEditInterpolation.AccessibleName = null;
            resources.ApplyResources(this.rbtnEditInterpolation, "rbtnEditInterpolation");
            this.rbtnEditInterpolation.Id = 191;
            this.rbtnEditInterpolation.Name = "rbtnEditInterpolation";
            this.rbtnEditInterpolation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditInterpolation_ItemClick);
            // 
            // rbtnEditMove
            // 
            this.rbtnEditMove.AccessibleDescription = null;
            this.rbtnEditMove.AccessibleName = null;
            this.rbtnEditMove.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnEditMove, "rbtnEditMove");
            this.rbtnEditMove.Id = 192;
            this.rbtnEditMove.Name = "rbtnEditMove";
            this.rbtnEditMove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditMoveByLine_ItemClick);
            // 
            // rbtnEditRotation
            // 
            this.rbtnEditRotation.AccessibleDescription = null;
            this.rbtnEditRotation.AccessibleName = null;
            this.rbtnEditRotation.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnEditRotation, "rbtnEditRotation");
            this.rbtnEditRotation.Id = 193;
            this.rbtnEditRotation.Name = "rbtnEditRotation";
            this.rbtnEditRotation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditRotateByLine_ItemClick);
            // 
            // rbtnEditAddGroup
            // 
            this.rbtnEditAddGroup.AccessibleDescription = null;
            this.rbtnEditAddGroup.AccessibleName = null;
            this.rbtnEditAddGroup.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnEditAddGroup, "rbtnEditAddGroup");
            this.rbtnEditAddGroup.Enabled = false;
            this.rbtnEditAddGroup.Id = 198;
            this.rbtnEditAddGroup.LargeImageIndex = 6;
            this.rbtnEditAddGroup.Name = "rbtnEditAddGroup";
            this.rbtnEditAddGroup.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnEditAddGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditAddGroup_ItemClick);
            // 
            // rbtnMenuToolbars
            // 
            this.rbtnMenuToolbars.AccessibleDescription = null;
            this.rbtnMenuToolbars.AccessibleName = null;
            resources.ApplyResources(this.rbtnMenuToolbars, "rbtnMenuToolbars");
            this.rbtnMenuToolbars.Id = 202;
            this.rbtnMenuToolbars.LargeImageIndex = 11;
            this.rbtnMenuToolbars.Name = "rbtnMenuToolbars";
            this.rbtnMenuToolbars.GetItemData += new System.EventHandler(this.rbtnMenuToolbars_GetItemData);
            // 
            // rbtnEditConvTo
            // 
            this.rbtnEditConvTo.AccessibleDescription = null;
            this.rbtnEditConvTo.AccessibleName = null;
            resources.ApplyResources(this.rbtnEditConvTo, "rbtnEditConvTo");
            this.rbtnEditConvTo.Id = 203;
            this.rbtnEditConvTo.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnEditConvToPoints),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnEditConvToLines),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnEditConvToSpline),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnEditConvToPolygon),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnEditConvFromGroup)});
            this.rbtnEditConvTo.Name = "rbtnEditConvTo";
            // 
            // rbtnEditConvToPoints
            // 
            this.rbtnEditConvToPoints.AccessibleDescription = null;
            this.rbtnEditConvToPoints.AccessibleName = null;
            resources.ApplyResources(this.rbtnEditConvToPoints, "rbtnEditConvToPoints");
            this.rbtnEditConvToPoints.Id = 204;
            this.rbtnEditConvToPoints.Name = "rbtnEditConvToPoints";
            this.rbtnEditConvToPoints.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditConvToPoints_ItemClick);
            // 
            // rbtnEditConvToLines
            // 
            this.rbtnEditConvToLines.AccessibleDescription = null;
            this.rbtnEditConvToLines.AccessibleName = null;
            resources.ApplyResources(this.rbtnEditConvToLines, "rbtnEditConvToLines");
            this.rbtnEditConvToLines.Id = 205;
            this.rbtnEditConvToLines.Name = "rbtnEditConvToLines";
            this.rbtnEditConvToLines.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditConvToLines_ItemClick);
            // 
            // rbtnEditConvToSpline
            // 
            this.rbtnEditConvToSpline.AccessibleDescription = null;
            this.rbtnEditConvToSpline.AccessibleName = null;
            resources.ApplyResources(this.rbtnEditConvToSpline, "rbtnEditConvToSpline");
            this.rbtnEditConvToSpline.Id = 206;
            this.rbtnEditConvToSpline.Name = "rbtnEditConvToSpline";
            this.rbtnEditConvToSpline.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditConvToSpline_ItemClick);
            // 
            // rbtnEditConvToPolygon
            // 
            this.rbtnEditConvToPolygon.AccessibleDescription = null;
            this.rbtnEditConvToPolygon.AccessibleName = null;
            resources.ApplyResources(this.rbtnEditConvToPolygon, "rbtnEditConvToPolygon");
            this.rbtnEditConvToPolygon.Id = 207;
            this.rbtnEditConvToPolygon.Name = "rbtnEditConvToPolygon";
            this.rbtnEditConvToPolygon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditConvToPolygon_ItemClick);
            // 
            // rbtnEditConvFromGroup
            // 
            this.rbtnEditConvFromGroup.AccessibleDescription = null;
            this.rbtnEditConvFromGroup.AccessibleName = null;
            resources.ApplyResources(this.rbtnEditConvFromGroup, "rbtnEditConvFromGroup");
            this.rbtnEditConvFromGroup.Id = 209;
            this.rbtnEditConvFromGroup.Name = "rbtnEditConvFromGroup";
            this.rbtnEditConvFromGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditConvFromGroup_ItemClick);
            // 
            // barSubItem4
            // 
            this.barSubItem4.AccessibleDescription = null;
            this.barSubItem4.AccessibleName = null;
            resources.ApplyResources(this.barSubItem4, "barSubItem4");
            this.barSubItem4.Id = 208;
            this.barSubItem4.ImageIndex = 30;
            this.barSubItem4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnEditInterpolation),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnEditMove),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnEditRotation),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnEditConvTo),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnEditGenerateOrtofotomap, true)});
            this.barSubItem4.Name = "barSubItem4";
            // 
            // rbtnEditGenerateOrtofotomap
            // 
            this.rbtnEditGenerateOrtofotomap.AccessibleDescription = null;
            this.rbtnEditGenerateOrtofotomap.AccessibleName = null;
            resources.ApplyResources(this.rbtnEditGenerateOrtofotomap, "rbtnEditGenerateOrtofotomap");
            this.rbtnEditGenerateOrtofotomap.Id = 216;
            this.rbtnEditGenerateOrtofotomap.Name = "rbtnEditGenerateOrtofotomap";
            this.rbtnEditGenerateOrtofotomap.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditGenerateOrtofotomap_ItemClick);
            // 
            // ilRbLarge
            // 
            resources.ApplyResources(this.ilRbLarge, "ilRbLarge");
            this.ilRbLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilRbLarge.ImageStream")));
            this.ilRbLarge.Images.SetKeyName(11, "win_tools.png");
            this.ilRbLarge.Images.SetKeyName(12, "folderopen.ico");
            // 
            // rpPageVrstva
            // 
            this.rpPageVrstva.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup3,
            this.rbPgEdit,
            this.rbPgSelection,
            this.ribbonPageGroup4,
            this.ribbonPageGroup7});
            this.rpPageVrstva.Name = "rpPageVrstva";
            resources.ApplyResources(this.rpPageVrstva, "rpPageVrstva");
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.rbsLayerNew2);
            this.ribbonPageGroup1.ItemLinks.Add(this.rbtnLayerOpen3);
            this.ribbonPageGroup1.ItemLinks.Add(this.rbtnModule);
            this.ribbonPageGroup1.ItemLinks.Add(this.rbsLayerSave2, true);
            this.ribbonPageGroup1.ItemLinks.Add(this.rbsLayerExport);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroup1, "ribbonPageGroup1");
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.AllowTextClipping = false;
            this.ribbonPageGroup3.ItemLinks.Add(this.rbtnNavigZoomBox);
            this.ribbonPageGroup3.ItemLinks.Add(this.rbtnNavigZoomIn, true);
            this.ribbonPageGroup3.ItemLinks.Add(this.rbtnNavigZoomOut);
            this.ribbonPageGroup3.ItemLinks.Add(this.rbtnNavigZoomExtent);
            this.ribbonPageGroup3.ItemLinks.Add(this.rbtnNavigPan, true);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroup3, "ribbonPageGroup3");
            // 
            // rbPgEdit
            // 
            this.rbPgEdit.AllowTextClipping = false;
            this.rbPgEdit.ItemLinks.Add(this.rbtnEditAddVector, true);
            this.rbPgEdit.ItemLinks.Add(this.rbtnEditAddPoint);
            this.rbPgEdit.ItemLinks.Add(this.rbtnEditAddPolygonMain2);
            this.rbPgEdit.ItemLinks.Add(this.rbtnEditRasterLayer);
            this.rbPgEdit.ItemLinks.Add(this.rbtnEditAddGroup);
            this.rbPgEdit.ItemLinks.Add(this.rbtnSelectModeObjects, true);
            this.rbPgEdit.ItemLinks.Add(this.rbtnSelectModePoints);
            this.rbPgEdit.ItemLinks.Add(this.rbtnEditSnapPoints2);
            this.rbPgEdit.ItemLinks.Add(this.rbtnEditPasteMenu, true);
            this.rbPgEdit.ItemLinks.Add(this.rbtnEditCopy);
            this.rbPgEdit.ItemLinks.Add(this.rbtnEditCut2);
            this.rbPgEdit.ItemLinks.Add(this.rbtnEditDelete);
            this.rbPgEdit.ItemLinks.Add(this.rbtnEditUndo, true);
            this.rbPgEdit.ItemLinks.Add(this.rbtnEditRedo);
            this.rbPgEdit.ItemLinks.Add(this.rbtnEditJoin, true);
            this.rbPgEdit.ItemLinks.Add(this.rbtnEditCut);
            this.rbPgEdit.ItemLinks.Add(this.barSubItem4);
            this.rbPgEdit.Name = "rbPgEdit";
            this.rbPgEdit.ShowCaptionButton = false;
            resources.ApplyResources(this.rbPgEdit, "rbPgEdit");
            // 
            // rbPgSelection
            // 
            this.rbPgSelection.AllowTextClipping = false;
            this.rbPgSelection.ItemLinks.Add(this.rbtnSelectBox, true);
            this.rbPgSelection.ItemLinks.Add(this.rbtnSelectClear);
            this.rbPgSelection.ItemLinks.Add(this.rbtnWmsQuery);
            this.rbPgSelection.Name = "rbPgSelection";
            this.rbPgSelection.ShowCaptionButton = false;
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.rbtnMeasurement, true);
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem9);
            this.ribbonPageGroup4.ItemLinks.Add(this.rbtnPrintPrint, true);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroup4, "ribbonPageGroup4");
            // 
            // ribbonPageGroup7
            // 
            this.ribbonPageGroup7.ItemLinks.Add(this.barSubItem3);
            this.ribbonPageGroup7.ItemLinks.Add(this.rbtnMenuToolbars);
            this.ribbonPageGroup7.Name = "ribbonPageGroup7";
            this.ribbonPageGroup7.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroup7, "ribbonPageGroup7");
            // 
            // rbtnStatusBar
            // 
            this.rbtnStatusBar.AccessibleDescription = null;
            this.rbtnStatusBar.AccessibleName = null;
            resources.ApplyResources(this.rbtnStatusBar, "rbtnStatusBar");
            this.rbtnStatusBar.BackgroundImage = null;
            this.rbtnStatusBar.Font = null;
            this.rbtnStatusBar.ItemLinks.Add(this.rlblCoordinates);
            this.rbtnStatusBar.ItemLinks.Add(this.rlblText);
            this.rbtnStatusBar.ItemLinks.Add(this.rlblScale);
            this.rbtnStatusBar.ItemLinks.Add(this.rlblCoordSystem);
            this.rbtnStatusBar.ItemLinks.Add(this.rlblMessage);
            this.rbtnStatusBar.Name = "rbtnStatusBar";
            this.rbtnStatusBar.Ribbon = this.rbCtrl;
            // 
            // pmTools
            // 
            this.pmTools.ItemLinks.Add(this.rbtnEditInterpolation);
            this.pmTools.ItemLinks.Add(this.rbtnEditMove);
            this.pmTools.ItemLinks.Add(this.rbtnEditRotation);
            this.pmTools.ItemLinks.Add(this.rbtnEditConvTo);
            this.pmTools.ItemLinks.Add(this.rbtnEditGenerateOrtofotomap, true);
            this.pmTools.Name = "pmTools";
            this.pmTools.Ribbon = this.rbCtrl;
            // 
            // pmPointAdd
            // 
            this.pmPointAdd.ItemLinks.Add(this.rbtnEditAddPointItem);
            this.pmPointAdd.ItemLinks.Add(this.rbtnEditAddPointTracking);
            this.pmPointAdd.Name = "pmPointAdd";
            this.pmPointAdd.Ribbon = this.rbCtrl;
            // 
            // ribbonPage2
            // 
            this.ribbonPage2.KeyTip = "PRO APLIKACI NOVÉHO NASTAVENÍ JE NUTNÉ RESTARTOVAT APLIKACI.";
            this.ribbonPage2.Name = "ribbonPage2";
            resources.ApplyResources(this.ribbonPage2, "ribbonPage2");
            // 
            // ribbonPage3
            // 
            this.ribbonPage3.KeyTip = "PRO APLIKACI NOVÉHO NASTAVENÍ JE NUTNÉ RESTARTOVAT APLIKACI.";
            this.ribbonPage3.Name = "ribbonPage3";
            resources.ApplyResources(this.ribbonPage3, "ribbonPage3");
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.KeyTip = "PRO APLIKACI NOVÉHO NASTAVENÍ JE NUTNÉ RESTARTOVAT APLIKACI.";
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            resources.ApplyResources(this.ribbonPageGroup2, "ribbonPageGroup2");
            // 
            // barSubItem1
            // 
            this.barSubItem1.AccessibleDescription = null;
            this.barSubItem1.AccessibleName = null;
            resources.ApplyResources(this.barSubItem1, "barSubItem1");
            this.barSubItem1.Id = 4;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.AccessibleDescription = null;
            this.barButtonItem4.AccessibleName = null;
            this.barButtonItem4.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barButtonItem4, "barButtonItem4");
            this.barButtonItem4.Id = 6;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // dockManager1
            // 
            this.dockManager1.DockingOptions.ShowAutoHideButton = false;
            this.dockManager1.Form = this;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.panelContainer3,
            this.panelContainer2});
            this.dockManager1.SerializationOptions.RestoreDockPanelsText = false;
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            this.dockManager1.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dockManager1_ClosedPanel);
            this.dockManager1.Load += new System.EventHandler(this.dockManager1_Load);
            // 
            // panelContainer3
            // 
            this.panelContainer3.AccessibleDescription = null;
            this.panelContainer3.AccessibleName = null;
            this.panelContainer3.ActiveChild = this.panAttributes;
            resources.ApplyResources(this.panelContainer3, "panelContainer3");
            this.panelContainer3.BackgroundImage = null;
            this.panelContainer3.Controls.Add(this.panViewPorts);
            this.panelContainer3.Controls.Add(this.panLegend);
            this.panelContainer3.Controls.Add(this.panLibrary);
            this.panelContainer3.Controls.Add(this.panAttributes);
            this.panelContainer3.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.panelContainer3.FloatVertical = true;
            this.panelContainer3.Font = null;
            this.panelContainer3.ID = new System.Guid("8d9c5386-8a38-4a57-ae4c-667b8cd2796b");
            this.panelContainer3.Name = "panelContainer3";
            this.panelContainer3.OriginalSize = new System.Drawing.Size(194, 476);
            this.panelContainer3.Tabbed = true;
            // 
            // panAttributes
            // 
            this.panAttributes.AccessibleDescription = null;
            this.panAttributes.AccessibleName = null;
            resources.ApplyResources(this.panAttributes, "panAttributes");
            this.panAttributes.BackgroundImage = null;
            this.panAttributes.Controls.Add(this.dockPanel2_Container);
            this.panAttributes.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.panAttributes.FloatVertical = true;
            this.panAttributes.Font = null;
            this.panAttributes.ID = new System.Guid("af8afdd1-1a1f-474b-a2f0-29f00c5eb39b");
            this.panAttributes.Name = "panAttributes";
            this.panAttributes.Options.ShowAutoHideButton = false;
            this.panAttributes.OriginalSize = new System.Drawing.Size(188, 469);
            this.panAttributes.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.panAttributes_VisibilityChanged);
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.AccessibleDescription = null;
            this.dockPanel2_Container.AccessibleName = null;
            resources.ApplyResources(this.dockPanel2_Container, "dockPanel2_Container");
            this.dockPanel2_Container.BackgroundImage = null;
            this.dockPanel2_Container.Controls.Add(this.propList);
            this.dockPanel2_Container.Font = null;
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            // 
            // panViewPorts
            // 
            this.panViewPorts.AccessibleDescription = null;
            this.panViewPorts.AccessibleName = null;
            resources.ApplyResources(this.panViewPorts, "panViewPorts");
            this.panViewPorts.BackgroundImage = null;
            this.panViewPorts.Controls.Add(this.controlContainer2);
            this.panViewPorts.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.panViewPorts.FloatVertical = true;
            this.panViewPorts.Font = null;
            this.panViewPorts.ID = new System.Guid("0bb5010a-ca33-48ff-9b31-f7b18703edb2");
            this.panViewPorts.Name = "panViewPorts";
            this.panViewPorts.Options.ShowAutoHideButton = false;
            this.panViewPorts.OriginalSize = new System.Drawing.Size(188, 469);
            this.panViewPorts.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.panViewPorts_VisibilityChanged);
            // 
            // controlContainer2
            // 
            this.controlContainer2.AccessibleDescription = null;
            this.controlContainer2.AccessibleName = null;
            resources.ApplyResources(this.controlContainer2, "controlContainer2");
            this.controlContainer2.BackgroundImage = null;
            this.controlContainer2.Controls.Add(this.viewPorts);
            this.controlContainer2.Font = null;
            this.controlContainer2.Name = "controlContainer2";
            // 
            // viewPorts
            // 
            this.viewPorts.AccessibleDescription = null;
            this.viewPorts.AccessibleName = null;
            resources.ApplyResources(this.viewPorts, "viewPorts");
            this.viewPorts.BackgroundImage = null;
            this.viewPorts.Font = null;
            this.viewPorts.Name = "viewPorts";
            // 
            // panLegend
            // 
            this.panLegend.AccessibleDescription = null;
            this.panLegend.AccessibleName = null;
            resources.ApplyResources(this.panLegend, "panLegend");
            this.panLegend.BackgroundImage = null;
            this.panLegend.Controls.Add(this.controlContainer3);
            this.panLegend.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.panLegend.Font = null;
            this.panLegend.ID = new System.Guid("a28e6e30-7690-4c5f-9bb4-8d7c41dc7d4f");
            this.panLegend.Name = "panLegend";
            this.panLegend.Options.ShowAutoHideButton = false;
            this.panLegend.OriginalSize = new System.Drawing.Size(188, 469);
            this.panLegend.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.panLegend_VisibilityChanged);
            // 
            // controlContainer3
            // 
            this.controlContainer3.AccessibleDescription = null;
            this.controlContainer3.AccessibleName = null;
            resources.ApplyResources(this.controlContainer3, "controlContainer3");
            this.controlContainer3.BackgroundImage = null;
            this.controlContainer3.Controls.Add(this.legend1);
            this.controlContainer3.Font = null;
            this.controlContainer3.Name = "controlContainer3";
            // 
            // legend1
            // 
            this.legend1.AccessibleDescription = null;
            this.legend1.AccessibleName = null;
            resources.ApplyResources(this.legend1, "legend1");
            this.legend1.BackgroundImage = null;
            this.legend1.Font = null;
            this.legend1.Name = "legend1";
            // 
            // panLibrary
            // 
            this.panLibrary.AccessibleDescription = null;
            this.panLibrary.AccessibleName = null;
            resources.ApplyResources(this.panLibrary, "panLibrary");
            this.panLibrary.BackgroundImage = null;
            this.panLibrary.Controls.Add(this.controlContainer1);
            this.panLibrary.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.panLibrary.Font = null;
            this.panLibrary.ID = new System.Guid("94670624-8bcd-453f-a6d0-685914a04ed6");
            this.panLibrary.Name = "panLibrary";
            this.panLibrary.OriginalSize = new System.Drawing.Size(188, 469);
            // 
            // controlContainer1
            // 
            this.controlContainer1.AccessibleDescription = null;
            this.controlContainer1.AccessibleName = null;
            resources.ApplyResources(this.controlContainer1, "controlContainer1");
            this.controlContainer1.BackgroundImage = null;
            this.controlContainer1.Controls.Add(this.ctrlLibs);
            this.controlContainer1.Font = null;
            this.controlContainer1.Name = "controlContainer1";
            // 
            // ctrlLibs
            // 
            this.ctrlLibs.AccessibleDescription = null;
            this.ctrlLibs.AccessibleName = null;
            resources.ApplyResources(this.ctrlLibs, "ctrlLibs");
            this.ctrlLibs.BackgroundImage = null;
            this.ctrlLibs.Font = null;
            this.ctrlLibs.MapCanvas = null;
            this.ctrlLibs.Name = "ctrlLibs";
            this.ctrlLibs.Project = null;
            // 
            // panelContainer2
            // 
            this.panelContainer2.AccessibleDescription = null;
            this.panelContainer2.AccessibleName = null;
            resources.ApplyResources(this.panelContainer2, "panelContainer2");
            this.panelContainer2.BackgroundImage = null;
            this.panelContainer2.Controls.Add(this.panLayers);
            this.panelContainer2.Controls.Add(this.panFilter);
            this.panelContainer2.Controls.Add(this.panPreview);
            this.panelContainer2.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.panelContainer2.Font = null;
            this.panelContainer2.ID = new System.Guid("37a5ad06-00de-4e92-9bd3-134ce168fd5f");
            this.panelContainer2.Name = "panelContainer2";
            this.panelContainer2.OriginalSize = new System.Drawing.Size(200, 200);
            // 
            // panLayers
            // 
            this.panLayers.AccessibleDescription = null;
            this.panLayers.AccessibleName = null;
            resources.ApplyResources(this.panLayers, "panLayers");
            this.panLayers.BackgroundImage = null;
            this.panLayers.Controls.Add(this.dockPanel1_Container);
            this.panLayers.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.panLayers.Font = null;
            this.panLayers.ID = new System.Guid("82829560-0b50-48f0-823f-32c0c8e4f7f5");
            this.panLayers.Name = "panLayers";
            this.panLayers.Options.ShowAutoHideButton = false;
            this.panLayers.OriginalSize = new System.Drawing.Size(200, 231);
            this.panLayers.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.panLayers_VisibilityChanged);
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.AccessibleDescription = null;
            this.dockPanel1_Container.AccessibleName = null;
            resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
            this.dockPanel1_Container.BackgroundImage = null;
            this.dockPanel1_Container.Controls.Add(this.layersHolder);
            this.dockPanel1_Container.Font = null;
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            // 
            // panFilter
            // 
            this.panFilter.AccessibleDescription = null;
            this.panFilter.AccessibleName = null;
            resources.ApplyResources(this.panFilter, "panFilter");
            this.panFilter.BackgroundImage = null;
            this.panFilter.Controls.Add(this.controlContainer5);
            this.panFilter.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.panFilter.Font = null;
            this.panFilter.ID = new System.Guid("fc0c40f2-6f49-4fab-a43f-092f7e0e8048");
            this.panFilter.Name = "panFilter";
            this.panFilter.OriginalSize = new System.Drawing.Size(200, 145);
            // 
            // controlContainer5
            // 
            this.controlContainer5.AccessibleDescription = null;
            this.controlContainer5.AccessibleName = null;
            resources.ApplyResources(this.controlContainer5, "controlContainer5");
            this.controlContainer5.BackgroundImage = null;
            this.controlContainer5.Controls.Add(this.ctrlFilters);
            this.controlContainer5.Font = null;
            this.controlContainer5.Name = "controlContainer5";
            // 
            // ctrlFilters
            // 
            this.ctrlFilters.AccessibleDescription = null;
            this.ctrlFilters.AccessibleName = null;
            resources.ApplyResources(this.ctrlFilters, "ctrlFilters");
            this.ctrlFilters.BackgroundImage = null;
            this.ctrlFilters.Font = null;
            this.ctrlFilters.Name = "ctrlFilters";
            // 
            // panPreview
            // 
            this.panPreview.AccessibleDescription = null;
            this.panPreview.AccessibleName = null;
            resources.ApplyResources(this.panPreview, "panPreview");
            this.panPreview.BackgroundImage = null;
            this.panPreview.Controls.Add(this.controlContainer4);
            this.panPreview.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.panPreview.Font = null;
            this.panPreview.ID = new System.Guid("db267627-360e-4244-9aab-723aeb18a708");
            this.panPreview.Name = "panPreview";
            this.panPreview.OriginalSize = new System.Drawing.Size(200, 135);
            // 
            // controlContainer4
            // 
            this.controlContainer4.AccessibleDescription = null;
            this.controlContainer4.AccessibleName = null;
            resources.ApplyResources(this.controlContainer4, "controlContainer4");
            this.controlContainer4.BackgroundImage = null;
            this.controlContainer4.Controls.Add(this.previewMap1);
            this.controlContainer4.Font = null;
            this.controlContainer4.Name = "controlContainer4";
            // 
            // previewMap1
            // 
            this.previewMap1.AccessibleDescription = null;
            this.previewMap1.AccessibleName = null;
            resources.ApplyResources(this.previewMap1, "previewMap1");
            this.previewMap1.BackgroundImage = null;
            this.previewMap1.Font = null;
            this.previewMap1.Name = "previewMap1";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.AccessibleDescription = null;
            this.barButtonItem5.AccessibleName = null;
            resources.ApplyResources(this.barButtonItem5, "barButtonItem5");
            this.barButtonItem5.Id = 66;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // bgWorker
            // 
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            // 
            // applicationMenu1
            // 
            this.applicationMenu1.BottomPaneControlContainer = null;
            this.applicationMenu1.ItemLinks.Add(this.rbtnNavigZoomIn);
            this.applicationMenu1.ItemLinks.Add(this.barSubItem2);
            this.applicationMenu1.Name = "applicationMenu1";
            this.applicationMenu1.Ribbon = this.rbCtrl;
            this.applicationMenu1.RightPaneControlContainer = null;
            // 
            // popupMenu1
            // 
            this.popupMenu1.ItemLinks.Add(this.barSubItem2);
            this.popupMenu1.ItemLinks.Add(this.barSubItem2);
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.Ribbon = this.rbCtrl;
            // 
            // pmContext
            // 
            this.pmContext.ItemLinks.Add(this.rbtnSelectBox);
            this.pmContext.ItemLinks.Add(this.rbtnSelectClear);
            this.pmContext.ItemLinks.Add(this.rbtnSelectModeObjects);
            this.pmContext.ItemLinks.Add(this.rbtnSelectModePoints);
            this.pmContext.ItemLinks.Add(this.rbtnEditAddVector, true);
            this.pmContext.ItemLinks.Add(this.rbtnEditAddPoint, true);
            this.pmContext.ItemLinks.Add(this.rbtnEditAddPolygonMain2, true);
            this.pmContext.ItemLinks.Add(this.rbtnNavigZoomBox, true);
            this.pmContext.ItemLinks.Add(this.rbtnNavigZoomExtent);
            this.pmContext.ItemLinks.Add(this.rbtnNavigPan);
            this.pmContext.ItemLinks.Add(this.rbtnEditAttributes, true);
            this.pmContext.ItemLinks.Add(this.rbtnEditCopy, true);
            this.pmContext.ItemLinks.Add(this.rbtnEditCut2);
            this.pmContext.ItemLinks.Add(this.rbtnEditPasteMenu);
            this.pmContext.ItemLinks.Add(this.rbtnEditDelete);
            this.pmContext.ItemLinks.Add(this.rbtnEditJoin, true);
            this.pmContext.ItemLinks.Add(this.rbtnEditCut);
            this.pmContext.ItemLinks.Add(this.rbtnToolsKU, true);
            this.pmContext.Name = "pmContext";
            this.pmContext.Ribbon = this.rbCtrl;
            // 
            // mapWrapper
            // 
            this.mapWrapper.AccessibleDescription = null;
            this.mapWrapper.AccessibleName = null;
            resources.ApplyResources(this.mapWrapper, "mapWrapper");
            this.mapWrapper.BackgroundImage = null;
            this.mapWrapper.Font = null;
            this.mapWrapper.MainForm = null;
            this.mapWrapper.Name = "mapWrapper";
            this.mapWrapper.Project = null;
            // 
            // FMDIMap
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.mapWrapper);
            this.Controls.Add(this.panelContainer2);
            this.Controls.Add(this.panelContainer3);
            this.Controls.Add(this.rbtnStatusBar);
            this.Controls.Add(this.rbCtrl);
            this.Font = null;
            this.Name = "FMDIMap";
            this.Load += new System.EventHandler(this.FMDIMap_Load);
            this.Shown += new System.EventHandler(this.FMDIMap_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FMDIMap_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.rbCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilRbSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmLineAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmMeasure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmLayerNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmPolygonAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmModule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSnapPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnSnapSE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilRbLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmTools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmPointAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.panelContainer3.ResumeLayout(false);
            this.panAttributes.ResumeLayout(false);
            this.dockPanel2_Container.ResumeLayout(false);
            this.panViewPorts.ResumeLayout(false);
            this.controlContainer2.ResumeLayout(false);
            this.panLegend.ResumeLayout(false);
            this.controlContainer3.ResumeLayout(false);
            this.panLibrary.ResumeLayout(false);
            this.controlContainer1.ResumeLayout(false);
            this.panelContainer2.ResumeLayout(false);
            this.panLayers.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.panFilter.ResumeLayout(false);
            this.controlContainer5.ResumeLayout(false);
            this.panPreview.ResumeLayout(false);
            this.controlContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmContext)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
