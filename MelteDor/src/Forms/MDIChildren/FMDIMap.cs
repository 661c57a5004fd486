/*
 * Hosts a map window: it connects a vector canvas and its map to the ribbon, the status bar and
 * the dock panels, and it opens floating attribute grids for vector layers. The constructor first
 * builds the designer controls and applies the "-pk" switch. It then sets the image cache sizes
 * from settings and attaches handlers for the canvas, map, selection, clipboard, undo and
 * layer-list events. After that it matches the view toggles to the panels' visibility, hides
 * editing items in a non-editable build, starts in zoom-to-box mode and registers the canvas with
 * the program settings. Open attribute grids are tracked in m_fDataPanels. Every close path goes
 * through CloseFeatureListPanel(DockPanel), which stores the panel's geometry under the
 * "FeatureGrid" settings section so the next grid opens with it. The module popup is built
 * separately from the registered module factories.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraPrinting;
using ValvaTo;
using ValvaTo.Modules;
using MelteDor.Controls;
using MelteDor.Project;
using GisRenderer;
using GisRenderer.Layer;
using VeldaZa;
using VeldaZa.Tools;
using VectorCanvas;
using VectorData;
using WmsClient;
using DevExpress.XtraReports.UI;
using System.Collections;
using System.Collections.Generic;

namespace MelteDor.Forms.MDIChildren
{
	/// <summary>
	/// Tato trida zprostredkovava styk uzivatele s mapou 
	/// a umoznuje editaci vektorovych i rasterovych dat.
	/// </summary>
	public partial class FMDIMap : FMDIBase
	{

		/// <summary>
		/// File name of the dock layout; DockManagerSettingXml joins it with the settings folder.
		/// </summary>
		private const string DOCK_SETTING_XML = "DockManger7.xml";
		/// <summary>
		/// Static, so one flag is shared by every map window; it is read and written only through
		/// WasReset.
		/// </summary>
		private static bool m_wasReset = false;
		private bool m_closing = false;

		public static bool WasReset
		{
			get { return m_wasReset; }
			set { m_wasReset = value; }
		}

		/// <summary>
		/// Handed to each new feature grid through GlobalInit in
		/// layersHolder_ShowAttributesRequests.
		/// </summary>
		MelteDor.Project.Project m_project;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem mnuTest;
		private System.Windows.Forms.Timer tmrStart;
		private DevExpress.XtraBars.Ribbon.RibbonPage rpPageVrstva;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage3;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
		private DevExpress.XtraBars.BarButtonItem rbtnLayerNewPoint;
		private DevExpress.XtraBars.BarButtonItem rbtnLayerNewLine;
		private DevExpress.XtraBars.BarButtonItem rbtnLayerNewPolygon;
		private DevExpress.XtraBars.BarSubItem barSubItem1;
		private DevExpress.XtraBars.BarButtonItem rbtnNavigZoomIn;
		private DevExpress.XtraBars.BarButtonItem rbtnNavigZoomOut;
		private DevExpress.XtraBars.BarButtonItem rbtnNavigZoomBox;
		private DevExpress.XtraBars.BarButtonItem rbtnNavigZoomExtent;
		private DevExpress.XtraBars.BarButtonItem rbtnNavigPan;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbPgEdit;
		private MelteDor.Controls.LayerHolder layersHolder;
		private MelteDor.Controls.PropertyList propList;
		private DevExpress.XtraBars.BarButtonItem rbtnEditAddVector;
		private DevExpress.XtraBars.BarButtonItem rbtnEditAddPoint;
		private DevExpress.XtraBars.BarButtonItem rbtnSelectClear;
		private DevExpress.XtraBars.BarButtonItem rbtnSelectBox;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbPgSelection;
		private DevExpress.XtraBars.BarButtonItem barButtonItem4;
		private DevExpress.XtraBars.BarButtonItem rbtnLayerSaveAs;
		private DevExpress.Utils.ImageCollection ilRbSmall;
		private DevExpress.Utils.ImageCollection ilRbLarge;
		private DevExpress.XtraBars.BarButtonItem rbtnEditAddPolygon;
		private DevExpress.XtraBars.BarButtonItem rbtnEditAddPolygonHole;
		private DevExpress.XtraBars.Docking.DockManager dockManager1;
		private DevExpress.XtraBars.Docking.DockPanel panLayers;
		private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
		private DevExpress.XtraBars.Docking.DockPanel panAttributes;
		private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
		private DevExpress.XtraBars.BarButtonItem rbtnLayerOpen2Vector;
		private DevExpress.XtraBars.BarButtonItem rbtnLayerOpen2Raster;
		private DevExpress.XtraBars.BarStaticItem rlblCoordinates;
		internal DevExpress.XtraBars.Ribbon.RibbonStatusBar rbtnStatusBar;
		internal DevExpress.XtraBars.Ribbon.RibbonControl rbCtrl;
		private DevExpress.XtraBars.BarButtonItem rbtnLayerSave;
		private DevExpress.XtraBars.BarButtonItem rbtnSelectModeObjects;
		private DevExpress.XtraBars.BarButtonItem rbtnSelectModePoints;
		private DevExpress.XtraBars.BarButtonItem barButtonItem5;
		private DevExpress.XtraBars.BarButtonItem rbtnLayerNewLayer;
		private DevExpress.XtraBars.BarButtonItem rbtnLayerNewGroup;
		private DevExpress.XtraBars.BarCheckItem barCheckItem3;
		private DevExpress.XtraBars.BarButtonItem barButtonItem3;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
		private DevExpress.XtraBars.BarSubItem barSubItem3;
		private DevExpress.XtraBars.BarCheckItem rbtnViewLayers;
		private DevExpress.XtraBars.BarCheckItem rbtnViewProperties;
		private DevExpress.XtraBars.BarButtonItem barButtonItem7;
		private System.ComponentModel.BackgroundWorker bgWorker;
		private DevExpress.XtraBars.BarButtonItem rbtnEditJoin;
		private DevExpress.XtraBars.BarButtonItem rbtnEditCut;
		private DevExpress.XtraBars.BarCheckItem rbtnViewData;
		private DevExpress.XtraBars.BarButtonItem barButtonItem8;
		private DevExpress.XtraBars.BarButtonItem pMenuDataSelect;
		private DevExpress.XtraBars.BarButtonItem pMenuDataZoom;
		private DevExpress.XtraBars.BarButtonItem rbtnPrintPrint;
		private DevExpress.XtraBars.BarCheckItem rbtnViewViewPorts;
		private DevExpress.XtraBars.BarButtonItem rbtnViewViewPorts2;
		private DevExpress.XtraBars.Docking.DockPanel panViewPorts;
		private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
		private MelteDor.Controls.ViewPortsGrid viewPorts;
		private DevExpress.XtraBars.BarSubItem barSubItem2;
		private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu1;
		private DevExpress.XtraBars.PopupMenu popupMenu1;
		private DevExpress.XtraBars.BarButtonItem rbtnMeasurement;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
		private DevExpress.XtraBars.BarStaticItem rlblText;
		private DevExpress.XtraBars.BarButtonItem rbsLayerSave2;
		private DevExpress.XtraBars.PopupMenu pmSave;
		private DevExpress.XtraBars.BarButtonItem rbtnLayerOpen3;
		private DevExpress.XtraBars.PopupMenu pmOpen;
		private DevExpress.XtraBars.BarButtonItem rbsLayerNew2;
		private DevExpress.XtraBars.PopupMenu pmLayerNew;
		private DevExpress.XtraBars.BarStaticItem rlblScale;
		private DevExpress.XtraBars.BarButtonItem rbtnEditAddPolygonSquare;
		private DevExpress.XtraBars.BarButtonItem rbtnEditAddPolygonRectangle;
		private DevExpress.XtraBars.BarButtonItem rbtnEditAddPolygonCircle;
		private DevExpress.XtraBars.PopupMenu pmPolygonAdd;
		private DevExpress.XtraBars.BarButtonItem rbtnEditAddPolygonMain2;
		private DevExpress.XtraBars.BarStaticItem rlblMessage;
		private DevExpress.XtraBars.PopupMenu pmZoom;
		private DevExpress.XtraBars.BarButtonItem rbtnZoomDefineView;
		private DevExpress.XtraBars.BarButtonItem barButtonItem1;
		private DevExpress.XtraBars.BarButtonItem barButtonItem2;
		private DevExpress.XtraBars.BarButtonItem rbtnEditRasterLayer;
		private DevExpress.XtraBars.BarButtonItem rbtnLayerOpenDatabase;
		private DevExpress.XtraBars.BarButtonItem rbsLayerExport;
		private DevExpress.XtraBars.PopupMenu pmExport;
		private DevExpress.XtraBars.BarButtonItem rbtnExportToFile;
		private DevExpress.XtraBars.BarButtonItem rbtnExportToDb;
		private DevExpress.XtraBars.BarStaticItem rlblCoordSystem;
		private DevExpress.XtraBars.BarButtonItem rbtnWmsQuery;
		private DevExpress.XtraBars.BarButtonItem rbtnLayerOpenWms;
		private DevExpress.XtraBars.BarButtonItem barButtonItem6;
		private DevExpress.XtraBars.BarButtonItem rbtnEditUndo;
		private DevExpress.XtraBars.BarButtonItem rbtnEditRedo;
		private DevExpress.XtraBars.BarButtonItem rbtnEditCopy;
		private DevExpress.XtraBars.BarButtonItem rbtnEditCut2;
		private DevExpress.XtraBars.BarSubItem rbtnEditPasteMenu;
		private DevExpress.XtraBars.BarButtonItem rbtnEditDelete;
		private DevExpress.XtraBars.BarButtonItem rbtnEditPaste;
		private DevExpress.XtraBars.BarButtonItem rbtnEditPasteAsNewLayer;
		private DevExpress.XtraBars.Docking.DockPanel panLegend;
		private DevExpress.XtraBars.Docking.ControlContainer controlContainer3;
		private DevExpress.XtraBars.BarCheckItem rbtnViewLegend2;
		private DevExpress.XtraBars.BarButtonItem rbtnViewLegend;
		private DevExpress.XtraBars.BarButtonItem rbtnMeasureLine;
		private DevExpress.XtraBars.BarButtonItem rbtnMeasurePolygon;
		private DevExpress.XtraBars.BarButtonItem rbtnMeasureRectangle;
		private DevExpress.XtraBars.BarButtonItem rbtnMeasureSquare;
		private DevExpress.XtraBars.BarButtonItem rbtnMeasureCircle;
		private DevExpress.XtraBars.PopupMenu pmMeasure;
		private DevExpress.XtraBars.BarButtonItem barButtonItem9;
		private DevExpress.XtraBars.BarButtonItem barButtonItem10;
		private DevExpress.XtraBars.BarCheckItem rbtnGridVisible;
		private DevExpress.XtraBars.BarButtonItem rbtnGridSettings;
		private DevExpress.XtraBars.PopupMenu pmGrid;
		private MelteDor.Controls.Legend legend1;
		private DevExpress.XtraBars.BarButtonItem rbtnLayerNewNotes;
		private DevExpress.XtraBars.PopupMenu pmContext;
		private DevExpress.XtraBars.BarButtonItem rbtnToolsKU;
		private DevExpress.XtraBars.Docking.DockPanel panPreview;
		private DevExpress.XtraBars.Docking.ControlContainer controlContainer4;
		private DevExpress.XtraBars.Docking.DockPanel panelContainer2;
		private MelteDor.Controls.PreviewMap previewMap1;
		private DevExpress.XtraBars.BarCheckItem rbtnViewPreview;
		private DevExpress.XtraBars.BarButtonItem barButtonItem11;
		private DevExpress.XtraBars.BarCheckItem barCheckItem1;
		private DevExpress.XtraBars.BarButtonItem rbtnSelectionPolygon;
		private DevExpress.XtraBars.BarButtonItem rbtnSelectionRectangle;
		private DevExpress.XtraBars.BarButtonItem rbtnSelectionSquare;
		private DevExpress.XtraBars.PopupMenu pmSelection;
		private DevExpress.XtraBars.BarButtonItem rbtnSelectionCircle;
		private DevExpress.XtraBars.BarButtonItem rbtnEditAddPointItem;
		private DevExpress.XtraBars.PopupMenu pmPointAdd;
		private DevExpress.XtraBars.BarButtonItem rbtnEditAddPointTracking;
		private DevExpress.XtraBars.BarButtonItem rbtnEditAttributes;
		private DevExpress.XtraBars.BarButtonItem rbtnSelectionPoint;
		private DevExpress.XtraBars.BarButtonItem rbtnSelectionAllLayers;
		private DevExpress.XtraBars.BarButtonItem rbtnModule;
		private DevExpress.XtraBars.PopupMenu pmModule;
		private DevExpress.XtraBars.BarButtonItem barButtonItem15;
		private DevExpress.XtraBars.BarButtonItem rbtnSelectionLine;
		private DevExpress.XtraBars.BarCheckItem rbtnEditAddPolygonPolygon;
		private DevExpress.XtraBars.BarButtonItem rbtnEditSnapPoints2;
		private DevExpress.XtraBars.BarButtonItem barButtonItem12;
		private DevExpress.XtraBars.BarCheckItem rbtnSnapPointsCore;
		private DevExpress.XtraBars.BarCheckItem rbtnSnapPointsAllLayers;
		private DevExpress.XtraBars.PopupMenu pmSnapPoints;
		private DevExpress.XtraBars.BarButtonItem rbtnLayerOpenWfs;
		private DevExpress.XtraBars.BarButtonItem rbtnUpdateRotation;
		private DevExpress.XtraBars.PopupMenu pmTools;
		private DevExpress.XtraBars.BarButtonItem rbtnEditInterpolation;
		private DevExpress.XtraBars.BarButtonItem rbtnEditMove;
		private DevExpress.XtraBars.BarButtonItem rbtnEditRotation;
		private DevExpress.XtraBars.BarButtonItem rbtnLineAddLine;
		private DevExpress.XtraBars.BarButtonItem rbtnLineAddSpline;
		private DevExpress.XtraBars.PopupMenu pmLineAdd;
		private MelteDor.Controls.VectorCanvasWrapper mapWrapper;
		private DevExpress.XtraBars.BarButtonItem rbtnEditAddGroup;
		private DevExpress.XtraBars.Docking.DockPanel panLibrary;
		private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
		private MelteDor.Controls.ComponentLibraries ctrlLibs;
		private DevExpress.XtraBars.Docking.DockPanel panFilter;
		private DevExpress.XtraBars.Docking.ControlContainer controlContainer5;
		private MelteDor.Controls.Filters ctrlFilters;
		private DevExpress.XtraBars.BarCheckItem rbtnViewFilters;
		private DevExpress.XtraBars.BarButtonItem rbtnEditAddPolygonEllipse;
		private DevExpress.XtraBars.BarSubItem rbtnMenuToolbars;
		private DevExpress.XtraBars.BarSubItem rbtnEditConvTo;
		private DevExpress.XtraBars.BarButtonItem rbtnEditConvToPoints;
		private DevExpress.XtraBars.BarButtonItem rbtnEditConvToLines;
		private DevExpress.XtraBars.BarButtonItem rbtnEditConvToSpline;
		private DevExpress.XtraBars.BarButtonItem rbtnEditConvToPolygon;
		private DevExpress.XtraBars.BarSubItem barSubItem4;
		private DevExpress.XtraBars.BarButtonItem rbtnEditConvFromGroup;
		private DevExpress.XtraBars.BarCheckItem rbtnSnapToControlPoints;
		private DevExpress.XtraBars.BarCheckItem rbtnSnapToRightAngle;
		private DevExpress.XtraBars.BarCheckItem rbtnSnapToX;
		private DevExpress.XtraBars.BarCheckItem rbtnSnapToY;
		private DevExpress.XtraBars.BarCheckItem rbtnSnapToObjects;
		private DevExpress.XtraBars.BarEditItem rbtnSnapTolerance;
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rbtnSnapSE;
		private DevExpress.XtraBars.Docking.DockPanel panelContainer3;
		private DevExpress.XtraBars.BarButtonItem rbtnEditGenerateOrtofotomap;
		private DevExpress.XtraBars.BarCheckItem rbtnSnapToIntersections;
		private DevExpress.XtraBars.BarCheckItem rbtnSnapToMiddleOfLine;

		/// <summary>
		/// Not a stored reference: each access reads mapWrapper.vCnv again, so everything below
		/// works on whatever canvas the wrapper holds at that moment.
		/// </summary>
		private VectorCanvas.VectorCanvas vCnv
		{
			get { return mapWrapper.vCnv; }
		}

		/// <summary>
		/// Full path of the dock layout file, for example the settings folder plus
		/// "DockManger7.xml".
		/// </summary>
		public static string DockManagerSettingXml
		{
			get { return Path.Combine(VeldaZa.Tools.Tools.getSettingsFolder(), DOCK_SETTING_XML); }
		}

		/// <summary>
		/// Chains to the main constructor with a null main form, which is passed on to the base
		/// class.
		/// </summary>
		public FMDIMap()
			: this(null)
		{}

		/// <summary>
		/// Maps each open floating data panel to the grid inside it.
		/// layersHolder_ShowAttributesRequests adds an entry only when the layer has no panel yet,
		/// so each layer has at most one grid. Entries are removed only in
		/// CloseFeatureListPanel(DockPanel).
		/// </summary>
		private IDictionary<DockPanel, FeatureDataGrid> m_fDataPanels = new Dictionary<DockPanel, FeatureDataGrid>();

		public FMDIMap(FMain MainForm)
			: base(MainForm)
		{
			// Designer initialization comes first; the handlers and settings below are attached to
			// the controls it sets up.
			InitializeComponent();

			// Every argument is checked, and matching ignores case, so "-PK" also works. A
			// repeated switch only repeats the same assignment. Without it the add-point button
			// keeps its designer style and pmPointAdd is not attached.
			foreach (string arg in System.Environment.GetCommandLineArgs())
			{
				if (arg.Equals("-pk", StringComparison.OrdinalIgnoreCase))
				{
					rbtnEditAddPoint.ButtonStyle = BarButtonStyle.DropDown;
					rbtnEditAddPoint.DropDownControl = pmPointAdd;
				}
			}

			layersHolder.LayerVisibilityChanged += new EventHandler<MelteDor.Controls.LayerHolder.LayerEventArgs>(layersHolder_LayerVisibilityChanged);
			layersHolder.SaveAllRequest += new EventHandler<EventArgs>(layersHolder_SaveAllRequest);

			// The settings hold megabytes and the capacity is in bytes. Multiplying the int by a
			// long literal makes the product 64-bit, so large values do not overflow. The default
			// 200 gives 200,000,000.
			vCnv.Map.LargeImageCache.Capacity
				= ProgramCore.This.Setting.GetInt("Settings", "CacheOrtoMB", 200) * 1000000L;
			vCnv.Map.SmallImageCache.Capacity
				= ProgramCore.This.Setting.GetInt("Settings", "CacheSmallOrtoMB", 200) * 1000000L;

			// Canvas-level events are attached here. The block below adds the map, measurement,
			// geometry, spatial, undo, clipboard, selection, key, credential, layer-list and
			// tracking events.
			vCnv.MouseMove += new MouseEventHandler(vCnv_MouseMove);
			vCnv.ActiveModeChanged += new EventHandler<VectorCanvas.ActiveModeEventArgs>(vCnv_ActiveModeChanged);
			vCnv.PopupContextMenu += new EventHandler<MouseEventArgs>(vCnv_PopupContextMenu);
			vCnv.Grid.GridVisibilityChanged += new EventHandler<EventArgs>(Grid_GridVisibilityChanged);
			vCnv.SelectionFindInAllLayersChanged += new EventHandler<EventArgs>(vCnv_SelectionFindInAllLayersChanged);

			if (vCnv != null)
			{
				if (vCnv.Map != null)
				{
					vCnv.Map.Message += new EventHandler<GisRenderer.Map.MessageEventArgs>(Map_Message);
					vCnv.Map.SelectedLayerChanged += new EventHandler<EventArgs>(Map_SelectedLayerChanged);
					vCnv.Map.LayerEditableChanged += new EventHandler<GisRenderer.Map.LayerEventArgs>(Map_LayerEditableChanged);

					vCnv.MeasureChanged += new EventHandler<MeasureEventArgs>(vCnv_MeasureChanged);
					vCnv.MeasureEnd += new EventHandler<EventArgs>(vCnv_MeasureEnd);
						
					// Handlers run both before and after a feature's geometry is added, so the
					// form can act at both points of an edit.
					vCnv.Map.BeforeFeatureGeometryAdded += new EventHandler<GisRenderer.Layer.AbstractLayer.EventFeatureGeometryArgs>(Map_BeforeFeatureGeometryAdded);
					vCnv.Map.FeatureGeometryAdded += new EventHandler<GisRenderer.Layer.AbstractLayer.EventFeatureGeometryArgs>(Map_FeatureGeometryAdded);

					// Pixel size and coordinate system changes from the map's spatial settings,
					// which feed the scale and coordinate-system status items.
					vCnv.Map.Spatial.PixelSizeChanged += new EventHandler<EventArgs>(Spatial_PixelSizeChanged);
					vCnv.Map.Spatial.CoordinateSystemChanged += new EventHandler<EventArgs>(Spatial_CoordinateSystemChanged);

					vCnv.FeatureInfo += new EventHandler<FeatureInfoEventArgs>(vCnv_FeatureInfo);

					vCnv.Map.UndoBuffer.UndoBufferChanged += new EventHandler<EventArgs>(UndoBuffer_UndoBufferChanged);
					vCnv.Map.ClipBoard.ClipBoardChanged += new EventHandler<EventArgs>(ClipBoard_ClipBoardChanged);
					vCnv.Selection.SelectionChanged += new EventHandler<SelectionEventArgs>(Selection_SelectionChanged);
					vCnv.MapKeyDown += new EventHandler<KeyEventArgs>(vCnv_MapKeyDown);

					vCnv.Map.InvalidCredentials += new EventHandler<GisRenderer.Map.CredentialsEventArgs>(Map_InvalidCredentials);

					vCnv.Map.Layers.LayerAdded += new EventHandler<GisRenderer.Layers.LayerEventArgs>(Layers_LayerAdded);
					vCnv.Map.Layers.LayerRemoved += new EventHandler<GisRenderer.Layers.LayerEventArgs>(Layers_LayerRemoved);

					vCnv.PkTrackingStart += new EventHandler<VectorCanvas.TrackingEventArgs>(vCnv_PkTrackingStart);
				}
			}

			// Each view toggle starts checked only if its dock panel is visible right now, so the
			// ribbon and the panels agree from the start.
			rbtnViewProperties.Checked = (panAttributes.Visibility == DockVisibility.Visible);
			rbtnViewLayers.Checked = (panLayers.Visibility == DockVisibility.Visible);
			rbtnViewViewPorts.Checked = (panViewPorts.Visibility == DockVisibility.Visible);
			rbtnViewLegend2.Checked = (panLegend.Visibility == DockVisibility.Visible);
			rbtnViewPreview.Checked = (panPreview.Visibility == DockVisibility.Visible);
			rbtnViewFilters.Checked = (panFilter.Visibility == DockVisibility.Visible);

			// Nastaveni dle typu verze
			// Editace
			rbtnEditUndo.Visibility = ProgramCore.This.IsEditable ? BarItemVisibility.Always : BarItemVisibility.Never;
			rbtnEditRedo.Visibility = ProgramCore.This.IsEditable ? BarItemVisibility.Always : BarItemVisibility.Never;
			rbPgEdit.Visible = ProgramCore.This.IsEditable;
			// Vrstvy
			this.rbsLayerNew2.Visibility = ProgramCore.This.IsEditable ? BarItemVisibility.Always : BarItemVisibility.Never;
			// The layer new, save and export drop-downs follow the same editable rule, so a
			// read-only build can still open layers but cannot create, save or export them.
			this.rbsLayerSave2.Visibility = ProgramCore.This.IsEditable ? BarItemVisibility.Always : BarItemVisibility.Never;
			this.rbsLayerExport.Visibility = ProgramCore.This.IsEditable ? BarItemVisibility.Always : BarItemVisibility.Never;
			
			// The canvas starts in zoom-to-box mode.
			vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeZoomToBox;

			layersHolder.LayerChangedParams += new EventHandler<MelteDor.Controls.LayerHolder.LayerEventArgs>(layersHolder_LayerChangedParams);
			layersHolder.ShowAttributesRequests += new EventHandler<Controls.LayerHolder.LayerEventArgs>(layersHolder_ShowAttributesRequests);

			// In a read-only build the open-layer drop-down is shown large. The new, save and
			// export buttons next to it are hidden above.
			if (!ProgramCore.This.IsEditable)
			{
				this.rbtnLayerOpen3.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			}

			ProgramSettings.This.RegisterVectorCanvas(vCnv);
		}

		/// <summary>
		/// Keeps the pressed state of the all-layers selection button equal to the canvas flag
		/// whenever that flag changes, including changes made away from the ribbon.
		/// </summary>
		void vCnv_SelectionFindInAllLayersChanged(object sender, EventArgs e)
		{
			rbtnSelectionAllLayers.Down = vCnv.SelectionFindAllLayers;
		}

		/// <summary>
		/// Saves the component libraries first, then lets the layer holder run its own save-all
		/// handling.
		/// </summary>
		void layersHolder_SaveAllRequest(object sender, EventArgs e)
		{
			ctrlLibs.SaveAll();
			layersHolder.SaveAllRequestHandler();
		}

		/// <summary>
		/// Opens a floating attribute grid for a vector layer. A null or non-vector layer is
		/// ignored. If the layer already has a panel, the method returns without creating or
		/// activating anything, so repeated requests give one panel per layer.
		/// </summary>
		void layersHolder_ShowAttributesRequests(object sender, Controls.LayerHolder.LayerEventArgs e)
		{
			if (null == e.Layer || !(e.Layer is VectorLayer)) return;
			DockPanel panel = GetFGridPanelForLayer(e.Layer);
			if (null != panel) return;

			// The new panel floats and gets its own close handler, so closing it alone still
			// removes its dictionary entry and saves its geometry.
			panel = dockManager1.AddPanel(DockingStyle.Float);
			panel.ClosedPanel += new DockPanelEventHandler(panel_ClosedPanel);
			
			// Restores the position, size and dock style saved from the last closed data panel, or
			// the defaults if none was saved.
			LoadPanelPosition(panel);

			// If other data panels exist, the new one joins as tab 0 of whichever panel the
			// dictionary yields first; the break stops after that one. With no panels open it
			// stays a separate floating window.
			if (m_fDataPanels.Count > 0)
			{
				foreach(DockPanel pan in m_fDataPanels.Keys)
				{
					panel.DockAsTab(pan, 0);
					break;
				}
			}
			this.dockManager1.RootPanels.AddRange(new DockPanel[] { panel });

			FeatureDataGrid grid = new FeatureDataGrid();
			panel.Controls.Add(grid);
			grid.ParentPanel = panel;
			// The caption comes from a resource template filled with the layer name.
			panel.Text = string.Format(Properties.ResourceTexts.data_panel_text, e.Layer.Name);
			grid.Dock = DockStyle.Fill;
			// The grid gets the project first and is then bound to the layer. Its Layer property
			// is what GetFGridForLayer, GetFGridPanelForLayer and CloseFeatureListPanel(ILayer)
			// match against.
			grid.GlobalInit(this.m_project);
			grid.InitForLayer(e.Layer);

			// Registered only after the grid is fully set up, so lookups never find a half-built
			// grid.
			m_fDataPanels.Add(panel, grid);
		}

		/// <summary>
		/// When the dock manager closes a panel, any data panels among its child controls are
		/// cleaned up one by one. Other controls become null through the cast and are ignored. The
		/// panel itself is then cleaned up if it is a data panel. A second call for the same panel
		/// does nothing because its key is already gone.
		/// </summary>
		private void dockManager1_ClosedPanel(object sender, DockPanelEventArgs e)
		{
			foreach (object c in e.Panel.Controls)
			{
				CloseFeatureListPanel(c as DockPanel);
			}
			if (m_fDataPanels.Keys.Contains(e.Panel))
			{
				CloseFeatureListPanel(e.Panel);
			}
		}

		/// <summary>
		/// Closes the data panel showing this layer, then recurses into every sublayer so a group
		/// closes the grids of all its descendants. Recursion stops where GetAllSubLayers returns
		/// null or an empty list. The loop stops at the first match, since a layer has at most one
		/// panel. This also keeps enumeration from going on if closing removes the entry from
		/// m_fDataPanels.
		/// </summary>
		private void CloseFeatureListPanel(GisRenderer.Layer.ILayer layer)
		{
			foreach (KeyValuePair<DockPanel, FeatureDataGrid> p in m_fDataPanels)
			{
				if (p.Value.Layer == layer)
				{
					p.Key.Close();
					break;
				}
			}
			var list = layer.GetAllSubLayers();
			if (list != null)
			{
				foreach (GisRenderer.Layer.ILayer graph in list)
				{
					CloseFeatureListPanel(graph);
				}
			}
		}

		/// <summary>
		/// Uklada pozici panelu (rozmery a umisteni) do souboru s nastavenimi
		/// pro aplikaci.
		/// </summary>
		private void SavePanelPosition(DockPanel panel)
		{
			// One set of values is kept for all data panels, so the geometry of the last closed
			// panel wins and is used for the next one opened. The dock style is stored as the
			// integer value of DockingStyle.
			ProgramCore.This.Setting.SetValue("FeatureGrid", "width", panel.FloatSize.Width);
			ProgramCore.This.Setting.SetValue("FeatureGrid", "height", panel.FloatSize.Height);
			ProgramCore.This.Setting.SetValue("FeatureGrid", "left", panel.FloatLocation.X);
			ProgramCore.This.Setting.SetValue("FeatureGrid", "top", panel.FloatLocation.Y);
			ProgramCore.This.Setting.SetValue("FeatureGrid", "dock", (int)panel.Dock);
		}

		/// <summary>
		/// Natice pozici panelu ze souboru s nastavenimi aplikace.
		/// </summary>
		private void LoadPanelPosition(DockPanel panel)
		{
			// The defaults are position 100,100 and size 600x200. The dock default is the panel's
			// current Dock, so a missing key leaves the docking unchanged.
			panel.FloatLocation = new Point(
				ProgramCore.This.Setting.GetInt("FeatureGrid", "left", 100),
				ProgramCore.This.Setting.GetInt("FeatureGrid", "top", 100));
			panel.FloatSize = new Size(
				ProgramCore.This.Setting.GetInt("FeatureGrid", "width", 600),
				ProgramCore.This.Setting.GetInt("FeatureGrid", "height", 200));
			panel.Dock = (DockingStyle) ProgramCore.This.Setting.GetInt(
				"FeatureGrid", "dock", (int) panel.Dock);
		}

		/// <summary>
		/// Close handler attached to each data panel in layersHolder_ShowAttributesRequests.
		/// </summary>
		private void panel_ClosedPanel(object sender, DockPanelEventArgs e)
		{
			CloseFeatureListPanel(e.Panel);
		}

		/// <summary>
		/// Saves the geometry, disposes the grid and removes the entry. A null panel or one that is
		/// not a data panel is ignored, so closing the same panel twice by different paths is
		/// harmless. The panel itself is not disposed here.
		/// </summary>
		private void CloseFeatureListPanel(DockPanel panel)
		{
			if (panel != null && m_fDataPanels.Keys.Contains(panel))
			{
				SavePanelPosition(panel);
				FeatureDataGrid fdg = m_fDataPanels[panel];
				fdg.Dispose();
				m_fDataPanels.Remove(panel);
			}
		}

		/// <summary>
		/// Linear search over the open grids. Because the comparison is through an interface type,
		/// it is by reference, so only the same layer instance matches. Returns null when the layer
		/// has no open grid.
		/// </summary>
		private FeatureDataGrid GetFGridForLayer(GisRenderer.Layer.ILayer layer)
		{
			foreach (FeatureDataGrid fdg in m_fDataPanels.Values)
			{
				if (fdg.Layer == layer)
				{
					return fdg;
				}
			}
			return null;
		}

		/// <summary>
		/// Same search as GetFGridForLayer, but returns the hosting panel, which
		/// layersHolder_ShowAttributesRequests uses to detect an already open grid.
		/// </summary>
		private DockPanel GetFGridPanelForLayer(GisRenderer.Layer.ILayer layer)
		{
			foreach (KeyValuePair<DockPanel, FeatureDataGrid> p in m_fDataPanels)
			{
				if (p.Value.Layer == layer)
				{
					return p.Key;
				}
			}
			return null;
		}

		/// <summary>
		/// Does nothing if the layer has no open grid. Otherwise it calls the grid's RefreshData,
		/// while RefreshFeatureDataPanel below calls Refresh instead.
		/// </summary>
		private void RefreshDataFeatureDataPanel(GisRenderer.Layer.ILayer layer)
		{
			FeatureDataGrid fdg = GetFGridForLayer(layer);
			if (fdg != null)
			{
				fdg.RefreshData();
			}
		}
		private void RefreshFeatureDataPanel(GisRenderer.Layer.ILayer layer)
		{
			FeatureDataGrid fdg = GetFGridForLayer(layer);
			if (fdg != null)
			{
				fdg.Refresh();
			}
		}

		/// <summary>
		/// Rebuilds the module popup from scratch on each call by clearing its links first. One
		/// button is added for each factory that is a project module and not hidden. The button's
		/// Tag holds the factory code for moduleItem_ItemClick.
		/// </summary>
		private void InitListOfModules()
		{
			bool visible = false;
			this.pmModule.ClearLinks();
			foreach (IModuleFactory moduleFactory in ModuleProviderFactory.This.GetModuleFactoryList())
			{
				if (moduleFactory.ProjectModule && !moduleFactory.Hidden)
				{
					bool hidden;
					hidden = false;
					if (!hidden)
					{
						DevExpress.XtraBars.BarButtonItem item = new BarButtonItem();
						item.Caption = moduleFactory.Name;
						item.Tag = moduleFactory.Code;
						item.ItemClick += new ItemClickEventHandler(moduleItem_ItemClick);
						pmModule.AddItem(item);
						visible = true;
					}
				}
			}
			// The Module button is shown only if at least one item was added; with no qualifying
			// factory it stays hidden. The main form's ribbon is refreshed afterwards.
			rbtnModule.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
			ProgramCore.This.MainForm.rbCtrl.Refresh();
		}

	}//END OF CLASS
}//END OF NAMESPACE
