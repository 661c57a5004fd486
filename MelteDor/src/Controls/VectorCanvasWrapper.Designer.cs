namespace MelteDor.Controls
{
    partial class VectorCanvasWrapper
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VectorCanvasWrapper));
            VectorCanvas.Grid grid1 = new VectorCanvas.Grid();
            VectorCanvas.VectorCanvas.SnappingData snappingData1 = new VectorCanvas.VectorCanvas.SnappingData();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barNavigation = new DevExpress.XtraBars.Bar();
            this.rbtnNavigZoomIn = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnNavigZoomOut = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnNavigDefaultView = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnNavigZoomToBox = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnNavigPan = new DevExpress.XtraBars.BarButtonItem();
            this.barEditation = new DevExpress.XtraBars.Bar();
            this.rbtnEditCopy = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditCut = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditMenuPaste = new DevExpress.XtraBars.BarSubItem();
            this.rbtnEditPaste = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditPasteAsNewLayer = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditUndo = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEditRedo = new DevExpress.XtraBars.BarButtonItem();
            this.barTools = new DevExpress.XtraBars.Bar();
            this.rbtnToolsJoint = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnToolsSplit = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnToolsInterpolation = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnToolsMove = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnToolsRotation = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnToolsObjects = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnToolsPoints = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSnapPoints = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSnapToMenu = new DevExpress.XtraBars.BarSubItem();
            this.rbtnSnapInAllLayers = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSnapToControlPoints = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSnapToRightAngles = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSnapToXCoord = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSnapToYCoord = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSnapToObjects = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSnapToIntersections = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSnapToMiddleOfLines = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSnapTolerance = new DevExpress.XtraBars.BarEditItem();
            this.rbtnSnapToleranceSE = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.barGrid = new DevExpress.XtraBars.Bar();
            this.rbtnGrid = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnGridSettings = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnMeasureLine = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnMeasurePolygon = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnMeasureRect = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnMeasureSquare = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnMeasureCircle = new DevExpress.XtraBars.BarCheckItem();
            this.barSelection = new DevExpress.XtraBars.Bar();
            this.rbtnSelection = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSelectionPoint = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSelectionLine = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSelectionPolygon = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSelectionRectangle = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSelectionSquare2 = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSelectionCircle2 = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSelectionInAllLayers2 = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnSelectionClear = new DevExpress.XtraBars.BarButtonItem();
            this.barCreateObject = new DevExpress.XtraBars.Bar();
            this.rbtnCreateObjectPoint = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnCreateObjectLine = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnCreateObjectSpline = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnCreateObjectPolygon = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnCreateObjectPolygonHole = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnCreateObjectPolygonPolygon = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnCreateObjectPolygonRectangle = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnCreateObjectPolygonSquare = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnCreateObjectPolygonCircle = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnCreateObjectEllipse = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnCreateObjectGroup = new DevExpress.XtraBars.BarCheckItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.ilRbSmall = new DevExpress.Utils.ImageCollection(this.components);
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.vCnv = new VectorCanvas.VectorCanvas();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnSnapToleranceSE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilRbSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vCnv)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barNavigation,
            this.barEditation,
            this.barTools,
            this.barGrid,
            this.barSelection,
            this.barCreateObject});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.ilRbSmall;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.rbtnNavigZoomIn,
            this.rbtnNavigZoomOut,
            this.rbtnNavigDefaultView,
            this.rbtnNavigPan,
            this.rbtnNavigZoomToBox,
            this.rbtnEditCopy,
            this.rbtnEditCut,
            this.rbtnEditPaste,
            this.rbtnEditPasteAsNewLayer,
            this.rbtnEditUndo,
            this.rbtnEditRedo,
            this.rbtnEditMenuPaste,
            this.rbtnToolsJoint,
            this.rbtnToolsSplit,
            this.rbtnToolsInterpolation,
            this.rbtnToolsMove,
            this.rbtnToolsRotation,
            this.rbtnGridSettings,
            this.rbtnGrid,
            this.rbtnSelection,
            this.rbtnSelectionPoint,
            this.rbtnSelectionLine,
            this.rbtnSelectionRectangle,
            this.rbtnSelectionPolygon,
            this.rbtnSelectionCircle2,
            this.rbtnSelectionInAllLayers2,
            this.rbtnSelectionSquare2,
            this.rbtnSelectionClear,
            this.rbtnCreateObjectLine,
            this.rbtnCreateObjectSpline,
            this.rbtnCreateObjectPoint,
            this.rbtnCreateObjectPolygonHole,
            this.rbtnCreateObjectPolygonRectangle,
            this.rbtnCreateObjectPolygonSquare,
            this.rbtnCreateObjectPolygonCircle,
            this.rbtnCreateObjectEllipse,
            this.rbtnCreateObjectPolygon,
            this.rbtnCreateObjectPolygonPolygon,
            this.rbtnMeasureLine,
            this.rbtnMeasurePolygon,
            this.rbtnMeasureRect,
            this.rbtnMeasureSquare,
            this.rbtnMeasureCircle,
            this.rbtnSnapPoints,
            this.rbtnCreateObjectGroup,
            this.rbtnSnapToMenu,
            this.rbtnSnapToControlPoints,
            this.rbtnSnapToRightAngles,
            this.rbtnSnapToXCoord,
            this.rbtnSnapToYCoord,
            this.rbtnSnapToObjects,
            this.rbtnSnapInAllLayers,
            this.rbtnSnapTolerance,
            this.rbtnToolsObjects,
            this.rbtnToolsPoints,
            this.rbtnSnapToIntersections,
            this.rbtnSnapToMiddleOfLines});
            this.barManager1.MaxItemId = 83;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.rbtnSnapToleranceSE});
            // 
            // barNavigation
            // 
            this.barNavigation.BarName = "Navigation";
            this.barNavigation.DockCol = 0;
            this.barNavigation.DockRow = 0;
            this.barNavigation.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barNavigation.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnNavigZoomIn),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnNavigZoomOut),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnNavigDefaultView),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnNavigZoomToBox, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnNavigPan, true)});
            this.barNavigation.Offset = 1;
            resources.ApplyResources(this.barNavigation, "barNavigation");
            // 
            // rbtnNavigZoomIn
            // 
            resources.ApplyResources(this.rbtnNavigZoomIn, "rbtnNavigZoomIn");
            this.rbtnNavigZoomIn.Id = 0;
            this.rbtnNavigZoomIn.ImageIndex = 2;
            this.rbtnNavigZoomIn.Name = "rbtnNavigZoomIn";
            this.rbtnNavigZoomIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnNavigZoomIn_ItemClick);
            // 
            // rbtnNavigZoomOut
            // 
            resources.ApplyResources(this.rbtnNavigZoomOut, "rbtnNavigZoomOut");
            this.rbtnNavigZoomOut.Id = 3;
            this.rbtnNavigZoomOut.ImageIndex = 1;
            this.rbtnNavigZoomOut.Name = "rbtnNavigZoomOut";
            this.rbtnNavigZoomOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnNavigZoomOut_ItemClick);
            // 
            // rbtnNavigDefaultView
            // 
            resources.ApplyResources(this.rbtnNavigDefaultView, "rbtnNavigDefaultView");
            this.rbtnNavigDefaultView.Id = 4;
            this.rbtnNavigDefaultView.ImageIndex = 0;
            this.rbtnNavigDefaultView.Name = "rbtnNavigDefaultView";
            this.rbtnNavigDefaultView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnNavigDefaultView_ItemClick);
            // 
            // rbtnNavigZoomToBox
            // 
            this.rbtnNavigZoomToBox.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnNavigZoomToBox, "rbtnNavigZoomToBox");
            this.rbtnNavigZoomToBox.Id = 6;
            this.rbtnNavigZoomToBox.ImageIndex = 15;
            this.rbtnNavigZoomToBox.Name = "rbtnNavigZoomToBox";
            this.rbtnNavigZoomToBox.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnNavigZoomToBox_ItemClick);
            // 
            // rbtnNavigPan
            // 
            this.rbtnNavigPan.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnNavigPan, "rbtnNavigPan");
            this.rbtnNavigPan.Id = 5;
            this.rbtnNavigPan.ImageIndex = 14;
            this.rbtnNavigPan.Name = "rbtnNavigPan";
            this.rbtnNavigPan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnNavigPan_ItemClick);
            // 
            // barEditation
            // 
            this.barEditation.BarName = "Edit";
            this.barEditation.DockCol = 3;
            this.barEditation.DockRow = 0;
            this.barEditation.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barEditation.FloatLocation = new System.Drawing.Point(880, 207);
            this.barEditation.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnEditCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnEditCut),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnEditMenuPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnEditUndo, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnEditRedo)});
            this.barEditation.Offset = 626;
            resources.ApplyResources(this.barEditation, "barEditation");
            // 
            // rbtnEditCopy
            // 
            resources.ApplyResources(this.rbtnEditCopy, "rbtnEditCopy");
            this.rbtnEditCopy.Id = 7;
            this.rbtnEditCopy.ImageIndex = 22;
            this.rbtnEditCopy.Name = "rbtnEditCopy";
            this.rbtnEditCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditCopy_ItemClick);
            // 
            // rbtnEditCut
            // 
            resources.ApplyResources(this.rbtnEditCut, "rbtnEditCut");
            this.rbtnEditCut.Id = 8;
            this.rbtnEditCut.ImageIndex = 21;
            this.rbtnEditCut.Name = "rbtnEditCut";
            this.rbtnEditCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditCut_ItemClick);
            // 
            // rbtnEditMenuPaste
            // 
            resources.ApplyResources(this.rbtnEditMenuPaste, "rbtnEditMenuPaste");
            this.rbtnEditMenuPaste.Id = 17;
            this.rbtnEditMenuPaste.ImageIndex = 28;
            this.rbtnEditMenuPaste.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnEditPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnEditPasteAsNewLayer)});
            this.rbtnEditMenuPaste.Name = "rbtnEditMenuPaste";
            this.rbtnEditMenuPaste.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // rbtnEditPaste
            // 
            resources.ApplyResources(this.rbtnEditPaste, "rbtnEditPaste");
            this.rbtnEditPaste.Id = 9;
            this.rbtnEditPaste.ImageIndex = 28;
            this.rbtnEditPaste.Name = "rbtnEditPaste";
            this.rbtnEditPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditPaste_ItemClick);
            // 
            // rbtnEditPasteAsNewLayer
            // 
            resources.ApplyResources(this.rbtnEditPasteAsNewLayer, "rbtnEditPasteAsNewLayer");
            this.rbtnEditPasteAsNewLayer.Id = 10;
            this.rbtnEditPasteAsNewLayer.ImageIndex = 28;
            this.rbtnEditPasteAsNewLayer.Name = "rbtnEditPasteAsNewLayer";
            this.rbtnEditPasteAsNewLayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditPasteAsNewLayer_ItemClick);
            // 
            // rbtnEditUndo
            // 
            resources.ApplyResources(this.rbtnEditUndo, "rbtnEditUndo");
            this.rbtnEditUndo.Id = 11;
            this.rbtnEditUndo.ImageIndex = 19;
            this.rbtnEditUndo.Name = "rbtnEditUndo";
            this.rbtnEditUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditUndo_ItemClick);
            // 
            // rbtnEditRedo
            // 
            resources.ApplyResources(this.rbtnEditRedo, "rbtnEditRedo");
            this.rbtnEditRedo.Id = 12;
            this.rbtnEditRedo.ImageIndex = 20;
            this.rbtnEditRedo.Name = "rbtnEditRedo";
            this.rbtnEditRedo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEditRedo_ItemClick);
            // 
            // barTools
            // 
            this.barTools.BarName = "Tools";
            this.barTools.DockCol = 1;
            this.barTools.DockRow = 1;
            this.barTools.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barTools.FloatLocation = new System.Drawing.Point(547, 215);
            this.barTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnToolsJoint),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnToolsSplit),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnToolsInterpolation),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnToolsMove),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnToolsRotation),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnToolsObjects, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnToolsPoints),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSnapPoints, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSnapToMenu)});
            this.barTools.Offset = 322;
            this.barTools.OptionsBar.AllowRename = true;
            resources.ApplyResources(this.barTools, "barTools");
            // 
            // rbtnToolsJoint
            // 
            this.rbtnToolsJoint.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnToolsJoint, "rbtnToolsJoint");
            this.rbtnToolsJoint.Id = 18;
            this.rbtnToolsJoint.ImageIndex = 10;
            this.rbtnToolsJoint.Name = "rbtnToolsJoint";
            this.rbtnToolsJoint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnToolsJoint_ItemClick);
            // 
            // rbtnToolsSplit
            // 
            this.rbtnToolsSplit.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnToolsSplit, "rbtnToolsSplit");
            this.rbtnToolsSplit.Id = 19;
            this.rbtnToolsSplit.ImageIndex = 11;
            this.rbtnToolsSplit.Name = "rbtnToolsSplit";
            this.rbtnToolsSplit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnToolsSplit_ItemClick);
            // 
            // rbtnToolsInterpolation
            // 
            resources.ApplyResources(this.rbtnToolsInterpolation, "rbtnToolsInterpolation");
            this.rbtnToolsInterpolation.Id = 20;
            this.rbtnToolsInterpolation.ImageIndex = 55;
            this.rbtnToolsInterpolation.Name = "rbtnToolsInterpolation";
            this.rbtnToolsInterpolation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnToolsInterpolation_ItemClick);
            // 
            // rbtnToolsMove
            // 
            this.rbtnToolsMove.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnToolsMove, "rbtnToolsMove");
            this.rbtnToolsMove.Id = 21;
            this.rbtnToolsMove.ImageIndex = 56;
            this.rbtnToolsMove.Name = "rbtnToolsMove";
            this.rbtnToolsMove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnToolsMove_ItemClick);
            // 
            // rbtnToolsRotation
            // 
            this.rbtnToolsRotation.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.rbtnToolsRotation, "rbtnToolsRotation");
            this.rbtnToolsRotation.Id = 22;
            this.rbtnToolsRotation.ImageIndex = 57;
            this.rbtnToolsRotation.Name = "rbtnToolsRotation";
            this.rbtnToolsRotation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnToolsRotation_ItemClick);
            // 
            // rbtnToolsObjects
            // 
            resources.ApplyResources(this.rbtnToolsObjects, "rbtnToolsObjects");
            this.rbtnToolsObjects.Id = 79;
            this.rbtnToolsObjects.ImageIndex = 7;
            this.rbtnToolsObjects.Name = "rbtnToolsObjects";
            this.rbtnToolsObjects.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnToolsObjects_ItemClick);
            // 
            // rbtnToolsPoints
            // 
            resources.ApplyResources(this.rbtnToolsPoints, "rbtnToolsPoints");
            this.rbtnToolsPoints.Id = 80;
            this.rbtnToolsPoints.ImageIndex = 6;
            this.rbtnToolsPoints.Name = "rbtnToolsPoints";
            this.rbtnToolsPoints.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnToolsPoints_ItemClick);
            // 
            // rbtnSnapPoints
            // 
            resources.ApplyResources(this.rbtnSnapPoints, "rbtnSnapPoints");
            this.rbtnSnapPoints.Id = 64;
            this.rbtnSnapPoints.ImageIndex = 58;
            this.rbtnSnapPoints.Name = "rbtnSnapPoints";
            this.rbtnSnapPoints.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSnapPoints_ItemClick);
            // 
            // rbtnSnapToMenu
            // 
            resources.ApplyResources(this.rbtnSnapToMenu, "rbtnSnapToMenu");
            this.rbtnSnapToMenu.Id = 69;
            this.rbtnSnapToMenu.ImageIndex = 59;
            this.rbtnSnapToMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSnapInAllLayers),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSnapToControlPoints, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSnapToRightAngles),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSnapToXCoord),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSnapToYCoord),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSnapToObjects),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSnapToIntersections),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSnapToMiddleOfLines),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSnapTolerance, true)});
            this.rbtnSnapToMenu.Name = "rbtnSnapToMenu";
            this.rbtnSnapToMenu.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.rbtnSnapToMenu.Popup += new System.EventHandler(this.rbtnSnapToMenu_Popup);
            // 
            // rbtnSnapInAllLayers
            // 
            resources.ApplyResources(this.rbtnSnapInAllLayers, "rbtnSnapInAllLayers");
            this.rbtnSnapInAllLayers.Id = 76;
            this.rbtnSnapInAllLayers.Name = "rbtnSnapInAllLayers";
            this.rbtnSnapInAllLayers.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSnapInAllLayers_ItemClick);
            // 
            // rbtnSnapToControlPoints
            // 
            resources.ApplyResources(this.rbtnSnapToControlPoints, "rbtnSnapToControlPoints");
            this.rbtnSnapToControlPoints.Id = 70;
            this.rbtnSnapToControlPoints.Name = "rbtnSnapToControlPoints";
            this.rbtnSnapToControlPoints.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSnapToControlPoints_ItemClick);
            // 
            // rbtnSnapToRightAngles
            // 
            resources.ApplyResources(this.rbtnSnapToRightAngles, "rbtnSnapToRightAngles");
            this.rbtnSnapToRightAngles.Id = 71;
            this.rbtnSnapToRightAngles.Name = "rbtnSnapToRightAngles";
            this.rbtnSnapToRightAngles.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSnapToRightAngles_ItemClick);
            // 
            // rbtnSnapToXCoord
            // 
            resources.ApplyResources(this.rbtnSnapToXCoord, "rbtnSnapToXCoord");
            this.rbtnSnapToXCoord.Id = 72;
            this.rbtnSnapToXCoord.Name = "rbtnSnapToXCoord";
            this.rbtnSnapToXCoord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSnapToXCoord_ItemClick);
            // 
            // rbtnSnapToYCoord
            // 
            resources.ApplyResources(this.rbtnSnapToYCoord, "rbtnSnapToYCoord");
            this.rbtnSnapToYCoord.Id = 73;
            this.rbtnSnapToYCoord.Name = "rbtnSnapToYCoord";
            this.rbtnSnapToYCoord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSnapToYCoord_ItemClick);
            // 
            // rbtnSnapToObjects
            // 
            resources.ApplyResources(this.rbtnSnapToObjects, "rbtnSnapToObjects");
            this.rbtnSnapToObjects.Id = 74;
            this.rbtnSnapToObjects.Name = "rbtnSnapToObjects";
            this.rbtnSnapToObjects.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSnapToObjects_ItemClick);
            // 
            // rbtnSnapToIntersections
            // 
            resources.ApplyResources(this.rbtnSnapToIntersections, "rbtnSnapToIntersections");
            this.rbtnSnapToIntersections.Id = 81;
            this.rbtnSnapToIntersections.Name = "rbtnSnapToIntersections";
            this.rbtnSnapToIntersections.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSnapToIntersections_ItemClick);
            // 
            // rbtnSnapToMiddleOfLines
            // 
            resources.ApplyResources(this.rbtnSnapToMiddleOfLines, "rbtnSnapToMiddleOfLines");
            this.rbtnSnapToMiddleOfLines.Id = 82;
            this.rbtnSnapToMiddleOfLines.Name = "rbtnSnapToMiddleOfLines";
            this.rbtnSnapToMiddleOfLines.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSnapToMiddleOfLines_ItemClick);
            // 
            // rbtnSnapTolerance
            // 
            resources.ApplyResources(this.rbtnSnapTolerance, "rbtnSnapTolerance");
            this.rbtnSnapTolerance.Edit = this.rbtnSnapToleranceSE;
            this.rbtnSnapTolerance.Id = 78;
            this.rbtnSnapTolerance.Name = "rbtnSnapTolerance";
            this.rbtnSnapTolerance.EditValueChanged += new System.EventHandler(this.rbtnSnapTolerance_EditValueChanged);
            // 
            // rbtnSnapToleranceSE
            // 
            resources.ApplyResources(this.rbtnSnapToleranceSE, "rbtnSnapToleranceSE");
            this.rbtnSnapToleranceSE.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rbtnSnapToleranceSE.IsFloatValue = false;
            this.rbtnSnapToleranceSE.Mask.EditMask = resources.GetString("rbtnSnapToleranceSE.Mask.EditMask");
            this.rbtnSnapToleranceSE.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.rbtnSnapToleranceSE.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rbtnSnapToleranceSE.Name = "rbtnSnapToleranceSE";
            // 
            // barGrid
            // 
            this.barGrid.BarName = "Grig";
            this.barGrid.DockCol = 2;
            this.barGrid.DockRow = 0;
            this.barGrid.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barGrid.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnGrid),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnGridSettings),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnMeasureLine, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnMeasurePolygon),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnMeasureRect),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnMeasureSquare),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnMeasureCircle)});
            this.barGrid.Offset = 430;
            this.barGrid.OptionsBar.AllowRename = true;
            resources.ApplyResources(this.barGrid, "barGrid");
            // 
            // rbtnGrid
            // 
            resources.ApplyResources(this.rbtnGrid, "rbtnGrid");
            this.rbtnGrid.Id = 24;
            this.rbtnGrid.ImageIndex = 24;
            this.rbtnGrid.Name = "rbtnGrid";
            this.rbtnGrid.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnGrid_CheckedChanged);
            // 
            // rbtnGridSettings
            // 
            resources.ApplyResources(this.rbtnGridSettings, "rbtnGridSettings");
            this.rbtnGridSettings.Id = 23;
            this.rbtnGridSettings.ImageIndex = 32;
            this.rbtnGridSettings.Name = "rbtnGridSettings";
            this.rbtnGridSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnGridSettings_ItemClick);
            // 
            // rbtnMeasureLine
            // 
            resources.ApplyResources(this.rbtnMeasureLine, "rbtnMeasureLine");
            this.rbtnMeasureLine.Id = 59;
            this.rbtnMeasureLine.ImageIndex = 51;
            this.rbtnMeasureLine.Name = "rbtnMeasureLine";
            this.rbtnMeasureLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnMeasureLine_ItemClick);
            // 
            // rbtnMeasurePolygon
            // 
            resources.ApplyResources(this.rbtnMeasurePolygon, "rbtnMeasurePolygon");
            this.rbtnMeasurePolygon.Id = 60;
            this.rbtnMeasurePolygon.ImageIndex = 52;
            this.rbtnMeasurePolygon.Name = "rbtnMeasurePolygon";
            this.rbtnMeasurePolygon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnMeasurePolygon_ItemClick);
            // 
            // rbtnMeasureRect
            // 
            resources.ApplyResources(this.rbtnMeasureRect, "rbtnMeasureRect");
            this.rbtnMeasureRect.Id = 61;
            this.rbtnMeasureRect.ImageIndex = 53;
            this.rbtnMeasureRect.Name = "rbtnMeasureRect";
            this.rbtnMeasureRect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnMeasureRect_ItemClick);
            // 
            // rbtnMeasureSquare
            // 
            resources.ApplyResources(this.rbtnMeasureSquare, "rbtnMeasureSquare");
            this.rbtnMeasureSquare.Id = 62;
            this.rbtnMeasureSquare.ImageIndex = 54;
            this.rbtnMeasureSquare.Name = "rbtnMeasureSquare";
            this.rbtnMeasureSquare.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnMeasureSquare_ItemClick);
            // 
            // rbtnMeasureCircle
            // 
            resources.ApplyResources(this.rbtnMeasureCircle, "rbtnMeasureCircle");
            this.rbtnMeasureCircle.Id = 63;
            this.rbtnMeasureCircle.ImageIndex = 50;
            this.rbtnMeasureCircle.Name = "rbtnMeasureCircle";
            this.rbtnMeasureCircle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnMeasureCircle_ItemClick);
            // 
            // barSelection
            // 
            this.barSelection.BarName = "Selection";
            this.barSelection.DockCol = 1;
            this.barSelection.DockRow = 0;
            this.barSelection.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barSelection.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSelection),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSelectionPoint, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSelectionLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSelectionPolygon),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSelectionRectangle),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSelectionSquare2),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSelectionCircle2),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSelectionInAllLayers2, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSelectionClear, true)});
            this.barSelection.Offset = 162;
            this.barSelection.OptionsBar.AllowRename = true;
            resources.ApplyResources(this.barSelection, "barSelection");
            // 
            // rbtnSelection
            // 
            resources.ApplyResources(this.rbtnSelection, "rbtnSelection");
            this.rbtnSelection.Id = 25;
            this.rbtnSelection.ImageIndex = 33;
            this.rbtnSelection.Name = "rbtnSelection";
            this.rbtnSelection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSelection_ItemClick);
            // 
            // rbtnSelectionPoint
            // 
            resources.ApplyResources(this.rbtnSelectionPoint, "rbtnSelectionPoint");
            this.rbtnSelectionPoint.Id = 30;
            this.rbtnSelectionPoint.ImageIndex = 34;
            this.rbtnSelectionPoint.Name = "rbtnSelectionPoint";
            this.rbtnSelectionPoint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSelectionPoint_ItemClick);
            // 
            // rbtnSelectionLine
            // 
            resources.ApplyResources(this.rbtnSelectionLine, "rbtnSelectionLine");
            this.rbtnSelectionLine.Id = 31;
            this.rbtnSelectionLine.ImageIndex = 40;
            this.rbtnSelectionLine.Name = "rbtnSelectionLine";
            this.rbtnSelectionLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSelectionLine_ItemClick);
            // 
            // rbtnSelectionPolygon
            // 
            resources.ApplyResources(this.rbtnSelectionPolygon, "rbtnSelectionPolygon");
            this.rbtnSelectionPolygon.Id = 36;
            this.rbtnSelectionPolygon.ImageIndex = 37;
            this.rbtnSelectionPolygon.Name = "rbtnSelectionPolygon";
            this.rbtnSelectionPolygon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSelectionPolygon_ItemClick);
            // 
            // rbtnSelectionRectangle
            // 
            resources.ApplyResources(this.rbtnSelectionRectangle, "rbtnSelectionRectangle");
            this.rbtnSelectionRectangle.Id = 32;
            this.rbtnSelectionRectangle.ImageIndex = 38;
            this.rbtnSelectionRectangle.Name = "rbtnSelectionRectangle";
            this.rbtnSelectionRectangle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSelectionRectangle_ItemClick);
            // 
            // rbtnSelectionSquare2
            // 
            resources.ApplyResources(this.rbtnSelectionSquare2, "rbtnSelectionSquare2");
            this.rbtnSelectionSquare2.Id = 40;
            this.rbtnSelectionSquare2.ImageIndex = 39;
            this.rbtnSelectionSquare2.Name = "rbtnSelectionSquare2";
            this.rbtnSelectionSquare2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSelectionSquare2_ItemClick);
            // 
            // rbtnSelectionCircle2
            // 
            resources.ApplyResources(this.rbtnSelectionCircle2, "rbtnSelectionCircle2");
            this.rbtnSelectionCircle2.Id = 38;
            this.rbtnSelectionCircle2.ImageIndex = 36;
            this.rbtnSelectionCircle2.Name = "rbtnSelectionCircle2";
            this.rbtnSelectionCircle2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSelectionCircle2_ItemClick);
            // 
            // rbtnSelectionInAllLayers2
            // 
            resources.ApplyResources(this.rbtnSelectionInAllLayers2, "rbtnSelectionInAllLayers2");
            this.rbtnSelectionInAllLayers2.Id = 39;
            this.rbtnSelectionInAllLayers2.ImageIndex = 35;
            this.rbtnSelectionInAllLayers2.Name = "rbtnSelectionInAllLayers2";
            this.rbtnSelectionInAllLayers2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSelectionInAllLayers2_ItemClick);
            // 
            // rbtnSelectionClear
            // 
            resources.ApplyResources(this.rbtnSelectionClear, "rbtnSelectionClear");
            this.rbtnSelectionClear.Id = 41;
            this.rbtnSelectionClear.ImageIndex = 9;
            this.rbtnSelectionClear.Name = "rbtnSelectionClear";
            this.rbtnSelectionClear.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSelectionClear_ItemClick);
            // 
            // barCreateObject
            // 
            this.barCreateObject.BarName = "ObjectCreation";
            this.barCreateObject.DockCol = 0;
            this.barCreateObject.DockRow = 1;
            this.barCreateObject.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barCreateObject.FloatLocation = new System.Drawing.Point(175, 288);
            this.barCreateObject.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnCreateObjectPoint),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnCreateObjectLine, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnCreateObjectSpline),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnCreateObjectPolygon, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnCreateObjectPolygonHole),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnCreateObjectPolygonPolygon, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnCreateObjectPolygonRectangle),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnCreateObjectPolygonSquare),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnCreateObjectPolygonCircle),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnCreateObjectEllipse),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnCreateObjectGroup, true)});
            this.barCreateObject.Offset = 1;
            this.barCreateObject.OptionsBar.AllowRename = true;
            resources.ApplyResources(this.barCreateObject, "barCreateObject");
            // 
            // rbtnCreateObjectPoint
            // 
            resources.ApplyResources(this.rbtnCreateObjectPoint, "rbtnCreateObjectPoint");
            this.rbtnCreateObjectPoint.Id = 44;
            this.rbtnCreateObjectPoint.ImageIndex = 44;
            this.rbtnCreateObjectPoint.Name = "rbtnCreateObjectPoint";
            this.rbtnCreateObjectPoint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnCreateObjectPoint_ItemClick);
            // 
            // rbtnCreateObjectLine
            // 
            resources.ApplyResources(this.rbtnCreateObjectLine, "rbtnCreateObjectLine");
            this.rbtnCreateObjectLine.Id = 42;
            this.rbtnCreateObjectLine.ImageIndex = 43;
            this.rbtnCreateObjectLine.Name = "rbtnCreateObjectLine";
            this.rbtnCreateObjectLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnCreateObjectLine_ItemClick);
            // 
            // rbtnCreateObjectSpline
            // 
            resources.ApplyResources(this.rbtnCreateObjectSpline, "rbtnCreateObjectSpline");
            this.rbtnCreateObjectSpline.Id = 43;
            this.rbtnCreateObjectSpline.ImageIndex = 49;
            this.rbtnCreateObjectSpline.Name = "rbtnCreateObjectSpline";
            this.rbtnCreateObjectSpline.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnCreateObjectSpline_ItemClick);
            // 
            // rbtnCreateObjectPolygon
            // 
            resources.ApplyResources(this.rbtnCreateObjectPolygon, "rbtnCreateObjectPolygon");
            this.rbtnCreateObjectPolygon.Id = 57;
            this.rbtnCreateObjectPolygon.ImageIndex = 45;
            this.rbtnCreateObjectPolygon.Name = "rbtnCreateObjectPolygon";
            this.rbtnCreateObjectPolygon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnCreateObjectPolygon_ItemClick);
            // 
            // rbtnCreateObjectPolygonHole
            // 
            resources.ApplyResources(this.rbtnCreateObjectPolygonHole, "rbtnCreateObjectPolygonHole");
            this.rbtnCreateObjectPolygonHole.Id = 52;
            this.rbtnCreateObjectPolygonHole.ImageIndex = 48;
            this.rbtnCreateObjectPolygonHole.Name = "rbtnCreateObjectPolygonHole";
            this.rbtnCreateObjectPolygonHole.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnCreateObjectPolygonHole_ItemClick);
            // 
            // rbtnCreateObjectPolygonPolygon
            // 
            resources.ApplyResources(this.rbtnCreateObjectPolygonPolygon, "rbtnCreateObjectPolygonPolygon");
            this.rbtnCreateObjectPolygonPolygon.Id = 58;
            this.rbtnCreateObjectPolygonPolygon.ImageIndex = 45;
            this.rbtnCreateObjectPolygonPolygon.Name = "rbtnCreateObjectPolygonPolygon";
            this.rbtnCreateObjectPolygonPolygon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnCreateObjectPolygonPolygon_ItemClick);
            // 
            // rbtnCreateObjectPolygonRectangle
            // 
            resources.ApplyResources(this.rbtnCreateObjectPolygonRectangle, "rbtnCreateObjectPolygonRectangle");
            this.rbtnCreateObjectPolygonRectangle.Id = 53;
            this.rbtnCreateObjectPolygonRectangle.ImageIndex = 46;
            this.rbtnCreateObjectPolygonRectangle.Name = "rbtnCreateObjectPolygonRectangle";
            this.rbtnCreateObjectPolygonRectangle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnCreateObjectPolygonRectangle_ItemClick);
            // 
            // rbtnCreateObjectPolygonSquare
            // 
            resources.ApplyResources(this.rbtnCreateObjectPolygonSquare, "rbtnCreateObjectPolygonSquare");
            this.rbtnCreateObjectPolygonSquare.Id = 54;
            this.rbtnCreateObjectPolygonSquare.ImageIndex = 47;
            this.rbtnCreateObjectPolygonSquare.Name = "rbtnCreateObjectPolygonSquare";
            this.rbtnCreateObjectPolygonSquare.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnCreateObjectPolygonSquare_ItemClick);
            // 
            // rbtnCreateObjectPolygonCircle
            // 
            resources.ApplyResources(this.rbtnCreateObjectPolygonCircle, "rbtnCreateObjectPolygonCircle");
            this.rbtnCreateObjectPolygonCircle.Id = 55;
            this.rbtnCreateObjectPolygonCircle.ImageIndex = 41;
            this.rbtnCreateObjectPolygonCircle.Name = "rbtnCreateObjectPolygonCircle";
            this.rbtnCreateObjectPolygonCircle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnCreateObjectPolygonCircle_ItemClick);
            // 
            // rbtnCreateObjectEllipse
            // 
            resources.ApplyResources(this.rbtnCreateObjectEllipse, "rbtnCreateObjectEllipse");
            this.rbtnCreateObjectEllipse.Id = 56;
            this.rbtnCreateObjectEllipse.ImageIndex = 42;
            this.rbtnCreateObjectEllipse.Name = "rbtnCreateObjectEllipse";
            this.rbtnCreateObjectEllipse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnCreateObjectEllipse_ItemClick);
            // 
            // rbtnCreateObjectGroup
            // 
            resources.ApplyResources(this.rbtnCreateObjectGroup, "rbtnCreateObjectGroup");
            this.rbtnCreateObjectGroup.Id = 68;
            this.rbtnCreateObjectGroup.ImageIndex = 60;
            this.rbtnCreateObjectGroup.Name = "rbtnCreateObjectGroup";
            this.rbtnCreateObjectGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnCreateObjectGroup_ItemClick);
            // 
            // ilRbSmall
            // 
            this.ilRbSmall.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilRbSmall.ImageStream")));
            this.ilRbSmall.Images.SetKeyName(29, "Edit.png");
            this.ilRbSmall.Images.SetKeyName(30, "ActiveX.png");
            this.ilRbSmall.Images.SetKeyName(31, "hotplug.png");
            this.ilRbSmall.Images.SetKeyName(32, "GridSettings.png");
            this.ilRbSmall.Images.SetKeyName(33, "Select3.png");
            this.ilRbSmall.Images.SetKeyName(34, "selection.png");
            this.ilRbSmall.Images.SetKeyName(35, "selection_all_layers.png");
            this.ilRbSmall.Images.SetKeyName(36, "selection_circle.png");
            this.ilRbSmall.Images.SetKeyName(37, "selection_polygon.png");
            this.ilRbSmall.Images.SetKeyName(38, "selection_rectangle.png");
            this.ilRbSmall.Images.SetKeyName(39, "selection_square.png");
            this.ilRbSmall.Images.SetKeyName(40, "selection_line.png");
            this.ilRbSmall.Images.SetKeyName(41, "add_circle2.png");
            this.ilRbSmall.Images.SetKeyName(42, "add_ellipse.png");
            this.ilRbSmall.Images.SetKeyName(43, "add_line.png");
            this.ilRbSmall.Images.SetKeyName(44, "add_point.png");
            this.ilRbSmall.Images.SetKeyName(45, "add_pol.png");
            this.ilRbSmall.Images.SetKeyName(46, "add_rect.png");
            this.ilRbSmall.Images.SetKeyName(47, "add_square.png");
            this.ilRbSmall.Images.SetKeyName(48, "add_pol_hole.png");
            this.ilRbSmall.Images.SetKeyName(49, "add_spline.png");
            this.ilRbSmall.Images.SetKeyName(50, "measure_circle2.png");
            this.ilRbSmall.Images.SetKeyName(51, "measure_line.png");
            this.ilRbSmall.Images.SetKeyName(52, "measure_pol.png");
            this.ilRbSmall.Images.SetKeyName(53, "measure_rect.png");
            this.ilRbSmall.Images.SetKeyName(54, "measure_square.png");
            this.ilRbSmall.Images.SetKeyName(55, "interpolation.png");
            this.ilRbSmall.Images.SetKeyName(56, "move.png");
            this.ilRbSmall.Images.SetKeyName(57, "rotation.png");
            this.ilRbSmall.Images.SetKeyName(58, "snap.png");
            this.ilRbSmall.Images.SetKeyName(59, "snap_all_layers.png");
            this.ilRbSmall.Images.SetKeyName(60, "add_group.png");
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // vCnv
            // 
            this.vCnv.ActiveGroup = null;
            this.vCnv.BackColor = System.Drawing.Color.White;
            this.vCnv.Color = true;
            this.vCnv.CoordinateNumberFormat = null;
            this.vCnv.Cursor = System.Windows.Forms.Cursors.Cross;
            resources.ApplyResources(this.vCnv, "vCnv");
            grid1.Color = System.Drawing.Color.FromArgb(180, 211, 211, 211);
            grid1.Enabled = false;
            grid1.InPixels = true;
            grid1.LineWidth = 1F;
            grid1.OriginX = 0D;
            grid1.OriginY = 0D;
            grid1.RepeatXBy = 40D;
            grid1.RepeatYBy = 40D;
            this.vCnv.Grid = grid1;
            this.vCnv.IgnoreSelection = false;
            this.vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.None;
            this.vCnv.Name = "vCnv";
            this.vCnv.SelectionFindAllLayers = false;
            this.vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModePan;
            snappingData1.SnappingTolerancePx = 5;
            snappingData1.SnapToControlPoints = true;
            snappingData1.SnapToHorizontalLines = true;
            snappingData1.SnapToMiddleOfLine = true;
            snappingData1.SnapToObjects = true;
            snappingData1.SnapToObjectsIntersection = true;
            snappingData1.SnapToPoint = false;
            snappingData1.SnapToPointMode = VectorCanvas.VectorCanvas.SnappingData.SnapMode.AllLayers;
            snappingData1.SnapToRightAngle = true;
            snappingData1.SnapToVerticalLines = true;
            this.vCnv.Snapping = snappingData1;
            this.vCnv.TabStop = false;
            // 
            // VectorCanvasWrapper
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.vCnv);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "VectorCanvasWrapper";
            this.Load += new System.EventHandler(this.VectorCanvasWrapper_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnSnapToleranceSE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilRbSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vCnv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Bar barNavigation;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem rbtnNavigZoomIn;
        private DevExpress.Utils.ImageCollection ilRbSmall;
        private DevExpress.XtraBars.BarButtonItem rbtnNavigZoomOut;
        private DevExpress.XtraBars.BarButtonItem rbtnNavigDefaultView;
        private DevExpress.XtraBars.BarButtonItem rbtnNavigPan;
        private DevExpress.XtraBars.BarButtonItem rbtnNavigZoomToBox;
        private DevExpress.XtraBars.Bar barEditation;
        private DevExpress.XtraBars.BarButtonItem rbtnEditCopy;
        private DevExpress.XtraBars.BarButtonItem rbtnEditCut;
        private DevExpress.XtraBars.BarButtonItem rbtnEditPaste;
        private DevExpress.XtraBars.BarButtonItem rbtnEditPasteAsNewLayer;
        private DevExpress.XtraBars.BarButtonItem rbtnEditUndo;
        private DevExpress.XtraBars.BarButtonItem rbtnEditRedo;
        public VectorCanvas.VectorCanvas vCnv;
        private DevExpress.XtraBars.BarSubItem rbtnEditMenuPaste;
        private DevExpress.XtraBars.Bar barTools;
        private DevExpress.XtraBars.BarButtonItem rbtnToolsJoint;
        private DevExpress.XtraBars.BarButtonItem rbtnToolsSplit;
        private DevExpress.XtraBars.BarButtonItem rbtnToolsInterpolation;
        private DevExpress.XtraBars.BarButtonItem rbtnToolsMove;
        private DevExpress.XtraBars.BarButtonItem rbtnToolsRotation;
        public DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar barGrid;
        private DevExpress.XtraBars.BarCheckItem rbtnGrid;
        private DevExpress.XtraBars.BarButtonItem rbtnGridSettings;
        private DevExpress.XtraBars.Bar barSelection;
        private DevExpress.XtraBars.BarCheckItem rbtnSelection;
        private DevExpress.XtraBars.BarCheckItem rbtnSelectionPoint;
        private DevExpress.XtraBars.BarCheckItem rbtnSelectionLine;
        private DevExpress.XtraBars.BarCheckItem rbtnSelectionRectangle;
        private DevExpress.XtraBars.BarCheckItem rbtnSelectionPolygon;
        private DevExpress.XtraBars.BarCheckItem rbtnSelectionCircle2;
        private DevExpress.XtraBars.BarCheckItem rbtnSelectionInAllLayers2;
        private DevExpress.XtraBars.BarCheckItem rbtnSelectionSquare2;
        private DevExpress.XtraBars.BarButtonItem rbtnSelectionClear;
        private DevExpress.XtraBars.Bar barCreateObject;
        private DevExpress.XtraBars.BarCheckItem rbtnCreateObjectLine;
        private DevExpress.XtraBars.BarCheckItem rbtnCreateObjectSpline;
        private DevExpress.XtraBars.BarCheckItem rbtnCreateObjectPoint;
        private DevExpress.XtraBars.BarCheckItem rbtnCreateObjectPolygon;
        private DevExpress.XtraBars.BarCheckItem rbtnCreateObjectPolygonHole;
        private DevExpress.XtraBars.BarCheckItem rbtnCreateObjectPolygonPolygon;
        private DevExpress.XtraBars.BarCheckItem rbtnCreateObjectPolygonRectangle;
        private DevExpress.XtraBars.BarCheckItem rbtnCreateObjectPolygonSquare;
        private DevExpress.XtraBars.BarCheckItem rbtnCreateObjectPolygonCircle;
        private DevExpress.XtraBars.BarCheckItem rbtnCreateObjectEllipse;
        private DevExpress.XtraBars.BarCheckItem rbtnMeasureLine;
        private DevExpress.XtraBars.BarCheckItem rbtnMeasurePolygon;
        private DevExpress.XtraBars.BarCheckItem rbtnMeasureRect;
        private DevExpress.XtraBars.BarCheckItem rbtnMeasureSquare;
        private DevExpress.XtraBars.BarCheckItem rbtnMeasureCircle;
        private DevExpress.XtraBars.BarCheckItem rbtnSnapPoints;
        private DevExpress.XtraBars.BarCheckItem rbtnCreateObjectGroup;
        private DevExpress.XtraBars.BarSubItem rbtnSnapToMenu;
        private DevExpress.XtraBars.BarCheckItem rbtnSnapToControlPoints;
        private DevExpress.XtraBars.BarCheckItem rbtnSnapToRightAngles;
        private DevExpress.XtraBars.BarCheckItem rbtnSnapToXCoord;
        private DevExpress.XtraBars.BarCheckItem rbtnSnapToYCoord;
        private DevExpress.XtraBars.BarCheckItem rbtnSnapToObjects;
        private DevExpress.XtraBars.BarCheckItem rbtnSnapInAllLayers;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarEditItem rbtnSnapTolerance;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rbtnSnapToleranceSE;
        private DevExpress.XtraBars.BarCheckItem rbtnToolsObjects;
        private DevExpress.XtraBars.BarCheckItem rbtnToolsPoints;
        private DevExpress.XtraBars.BarCheckItem rbtnSnapToIntersections;
        private DevExpress.XtraBars.BarCheckItem rbtnSnapToMiddleOfLines;
    }
}
