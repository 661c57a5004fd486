/*
 * Handles the map child window's events: module wizards, canvas and map notifications, status-bar
 * captions, ribbon button state, WMS legends and credentials, defaults for newly drawn features,
 * and opening and closing the project. A one-shot startup timer calls OpenProject, which loads or
 * creates the project, binds it to the canvas and side controls, merges module ribbons and
 * subscribes to dirty changes. Layer add, remove and visibility events all lead to
 * RefreshWmsLayersLegends, and selected-layer and editability changes all lead to
 * RefreshSelectedLayerSettings. Closing runs in a fixed order: refuse while drawing, ask about
 * dirty layers, then the project, then save layouts, notify modules and stop redrawing.
 */
#region Using Directives


using System;
using System.IO;
using System.Text;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

using static GisRenderer.Map;
using GisRenderer.Theme;

using MelteDor.Forms.Dlgs;
using MelteDor.Filter;
using VeldaZa.Logger;

using DataProvider.Features;
using GisRenderer.Layer;
using VectorData.Geometry;
using WmsClient.WMS.Responses;
using VeldaZa.Tools;
using MelteDor.Project;
using MelteDor.Tools;
using VectorCanvas;
using System.Linq;
using ValvaTo.Modules;
using DevExpress.XtraBars;


#endregion

namespace MelteDor.Forms.MDIChildren
{
    public partial class FMDIMap : FMDIBase
    {
        /// <summary>
        /// The clicked ribbon item's Tag holds the module code used to find a factory; a code with
        /// no factory does nothing. For single-instance factories the project's existing module
        /// goes to the wizard, so it is edited rather than added twice.
        /// </summary>
        private void moduleItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            string sCode = e.Item.Tag.ToString();
            IModuleFactory mFactory = ModuleProviderFactory.This.GetModuleFactory(sCode);
            if (mFactory != null)
            {
                bool canceled = false;
                // When the factory allows many instances this stays null, so the wizard never
                // receives an existing module.
                var moduleOneInstanceHave = mFactory.OneInstancePerProject ? m_project.GetModule(mFactory.Code) : null;
                var module = mFactory.RunWizard(MainForm, vCnv, m_project, moduleOneInstanceHave, MainForm.SkinName, ref canceled, null);
                // Cancelling the wizard over an existing single-instance module removes that
                // module: it leaves the project, its ribbon items are torn down, and the main
                // ribbon is merged again so they disappear from view.
                if (canceled && moduleOneInstanceHave != null)
                {
                    m_project.Modules.Remove(moduleOneInstanceHave);
                    moduleOneInstanceHave.RemoveGui(rbCtrl);
                    // The main form shows a merged copy of rbCtrl, so any change to rbCtrl needs
                    // an unmerge and a fresh merge before it becomes visible.
                    ProgramCore.This.MainForm.rbCtrl.UnMergeRibbon();
                    ProgramCore.This.MainForm.rbCtrl.MergeRibbon(rbCtrl);
                    InitListOfModules();
                    m_project.Dirty = true;
                }
                else 
                {
                    if (module != null)
                    {
                        // A wizard that returns a module already in the project only refreshes the
                        // module list and marks the project dirty; ribbon setup and layer symbol
                        // setup run only for a newly added module, so they are never repeated.
                        if (!m_project.Modules.Contains(module))
                        {
                            module.InitGui(rbCtrl);
                            ProgramCore.This.MainForm.rbCtrl.UnMergeRibbon();
                            ProgramCore.This.MainForm.rbCtrl.MergeRibbon(rbCtrl);
                            m_project.Modules.Add(module);

                            #region inicializacia symbolov a layerov pre analytika
                            
                            // The view is zoomed to the full extents and redrawn before the
                            // module's layers get their symbols.
                            m_project.Map.Spatial.ZoomToExtents();
                            m_project.Canvas.RefreshMap();

                            // Only vector layers get rule symbols, and each style's rules are set
                            // up for the layer's own geometry type.
                            foreach (var layer in module.Layers) // inicializacia layerov v analytike
                            {
                                if (layer is VectorLayer)
                                {
                                    foreach (var style in layer.Styles)
                                    {
                                        FactoryLayer.This.InitRuleSymbols(style.Rules, layer.LayerType);
                                    }
                                    if (layer.LayerType == LayerType.Point)
                                    {
                                        foreach (var style in layer.Styles)
                                        {
                                            // Every style of a point layer is used as a
                                            // PointStyle; a symbol file is loaded only when a file
                                            // name is set and no symbol is loaded yet.
                                            var pointStyle = style as GisRenderer.Style.PointStyle;
                                            if (!string.IsNullOrEmpty(pointStyle.PointSymbolFromFile) && pointStyle.PointSymbol == null)
                                                FactoryLayer.This.InitSymbol(pointStyle, pointStyle.PointSymbolFromFile);
                                            // InitSymbol leaves PointSymbol null when the file does not load, so this tries once more.
                                            if (!string.IsNullOrEmpty(pointStyle.PointSymbolFromFile) && pointStyle.PointSymbol == null)
                                                FactoryLayer.This.InitSymbol(pointStyle, pointStyle.PointSymbolFromFile);
                                        }

                                    }
                                }
                            }
                            #endregion
                        }
                        // Reached for both new and already registered modules, so the module list
                        // and dirty flag are always updated after a wizard finishes without
                        // cancelling.
                        InitListOfModules();
                        m_project.Dirty = true;
                    }
                }
            }
        }

        /// <summary>
        /// Before point tracking starts the user sets the tracking parameters; the tracking data
        /// becomes Active only on OK, and any other result leaves its Active state as it was.
        /// </summary>
        private void vCnv_PkTrackingStart(object sender, TrackingEventArgs e)
        {
            using (FTrackingParams dlg = new FTrackingParams())
            {
                dlg.Init(m_project, e.Data);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    e.Data.Active = true;
            }
        }

        /// <summary>
        /// Returns true when ctrl is the panel itself, one of its direct children, or sits inside a
        /// DockPanel nested at any depth; children that are not DockPanels are checked only by the
        /// direct Contains test.
        /// </summary>
        private bool ContainsPanel(DevExpress.XtraBars.Docking.DockPanel panel,
            Control ctrl)
        {
            if (panel == ctrl) return true;

            if (panel.Controls.Contains(ctrl)) return true;

            foreach (Control c in panel.Controls)
                if (c is DevExpress.XtraBars.Docking.DockPanel)
                    if (ContainsPanel(c as DevExpress.XtraBars.Docking.DockPanel, ctrl))
                        return true;

            return false;
        }

        private void layersHolder_LayerVisibilityChanged(object sender, MelteDor.Controls.LayerHolder.LayerEventArgs e)
        {
            RefreshWmsLayersLegends();
        }

        /// <summary>
        /// Besides rebuilding legends, removing a layer also closes any feature list panel opened
        /// for that layer.
        /// </summary>
        private void Layers_LayerRemoved(object sender, GisRenderer.Layers.LayerEventArgs e)
        {
            RefreshWmsLayersLegends();
            CloseFeatureListPanel(e.Layer);
        }

        private void Layers_LayerAdded(object sender, GisRenderer.Layers.LayerEventArgs e)
        {
            RefreshWmsLayersLegends();
        }

        /// <summary>
        /// Rebuilds the WMS legend from nothing: it is cleared first so legends of hidden or
        /// removed layers drop out. For each enabled WMS layer, the layer and its enabled sublayers
        /// are asked for a legend bitmap; entries that are not LayerWms or return no bitmap are
        /// skipped.
        /// </summary>
        private void RefreshWmsLayersLegends()
        {
            legend1.WmsLegendClear();

            IList<GisRenderer.Layer.ILayer> layers;
            LayerWms wmsLayer;
            Bitmap btm;

            foreach (GisRenderer.Layer.ILayer layer in Map.Layers)
                if (layer is LayerWms && layer.Enabled)
                {
                    layers = layer.GetAllEnabledSubLayers();
                    // The root layer goes to the front so its legend is listed before those of its
                    // sublayers.
                    layers.Insert(0, layer);
                    foreach (GisRenderer.Layer.ILayer l in layers)
                    {
                        wmsLayer = l as LayerWms;
                        if (wmsLayer != null)
                        {
                            btm = wmsLayer.GetLegend();
                            if (btm!=null)
                                legend1.WmsLegendAdd(l.Name, btm);
                        }
                    }
                }
        }

        /// <summary>
        /// Called when a WMS server needs credentials. If none were supplied yet, a login and
        /// password stored for that server's base URI are read first; then the credentials dialog
        /// is always shown. OK replaces the credentials and stores both values encrypted under the
        /// base URI with the suffixes "-login" and "-pwd"; any other result sets Cancel on the
        /// event.
        /// </summary>
        private void Map_InvalidCredentials(object sender, CredentialsEventArgs e)
        {
            if (e.Credentials==null)
            {
                //prebehne prvyshot, po neuspechu je vyzadovane zadanie login a hesla
                //prve sa pokusim zadat mozno ulozene nastavenie z registra

                var login = ProgramCore.This.Setting.GetString("WmsCredentials", (e.Layer as LayerWms).WmsServer.BaseUri + "-login", null);
                var pwd = ProgramCore.This.Setting.GetString("WmsCredentials", (e.Layer as LayerWms).WmsServer.BaseUri + "-pwd", null);
                if (!string.IsNullOrEmpty(login)) //nastavenie v registry existuje
                {
                    var l = Encryptor.Decrypt(login, "");
                    var p = Encryptor.Decrypt(pwd, "");
                    // Stored credentials are built only when the decrypted login is non-empty; a
                    // stored password alone is never used.
                    if (!string.IsNullOrEmpty(l))
                        e.Credentials = new System.Net.NetworkCredential(l, p);
                }
            }

            // The dialog opens even when stored credentials were found, prefilled with them, so
            // the user can confirm or change them.
            using (var dlg = new FCredentials())
            {
                dlg.Init(e.Credentials, e.Layer);
                if (FactoryForm.This.ShowDialog(dlg, this) == DialogResult.OK)
                {
                    e.Credentials = new System.Net.NetworkCredential(dlg.Login, dlg.Password);
                    ProgramCore.This.Setting.SetValue("WmsCredentials", (e.Layer as LayerWms).WmsServer.BaseUri + "-login", Encryptor.Encrypt(dlg.Login, "ENCRYPTION_KEY")); //zapamata si aj neuspesne
                    ProgramCore.This.Setting.SetValue("WmsCredentials", (e.Layer as LayerWms).WmsServer.BaseUri + "-pwd", Encryptor.Encrypt(dlg.Password, "ENCRYPTION_KEY"));
                }
                else
                    e.Cancel = true;
            }
        }


        /// <summary>
        /// Only WMS feature-info results open a dialog; other kinds of data are ignored here.
        /// </summary>
        private void vCnv_FeatureInfo(object sender, FeatureInfoEventArgs e)
        {
            if (e.Data is WmsFeatureInfo)
            {
                using (var dlg = new FWmsFeatureInfo())
                {
                    dlg.Init(e.Data as WmsFeatureInfo);
                    dlg.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// With no coordinate system the caption is empty. A positive authority code gives, for
        /// example, authority EPSG, code 4326, name WGS 84 as "EPSG:4326 - WGS 84"; a code of zero
        /// or below shows the custom-system text from resources followed by the name.
        /// </summary>
        private void Spatial_CoordinateSystemChanged(object sender, EventArgs e)
        {
            if (vCnv.Map.Spatial.CoordinateSystem == null)
                rlblCoordSystem.Caption = "";
            else
            {
                if (vCnv.Map.Spatial.CoordinateSystem.AuthorityCode > 0)
                    rlblCoordSystem.Caption = string.Format("{0}:{1} - {2}",
                                                            vCnv.Map.Spatial.CoordinateSystem.Authority,
                                                            vCnv.Map.Spatial.CoordinateSystem.AuthorityCode,
                                                            vCnv.Map.Spatial.CoordinateSystem.Name);
                else
                    rlblCoordSystem.Caption = string.Format("{0}: {1}", Properties.ResourceTexts.coord_custom,
                                                            vCnv.Map.Spatial.CoordinateSystem.Name);
            }
        }

        /// <summary>
        /// Map messages can come from threads other than the UI thread; BeginInvoke queues
        /// ProcessMessage on the UI thread without waiting, so the sending thread is not blocked.
        /// </summary>
        private void Map_Message(object sender, MessageEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ProcessMessageThreadSafeDelegate(ProcessMessage), new object[] { e });
                return;
            }
            ProcessMessage(e);
        }

        /// <summary>
        /// Must run on the UI thread, as it touches status captions and shows dialogs. Errors pick
        /// a resource template by action and fill it with the exception message, plus the layer
        /// data for the two layer-finished actions. Non-errors only update the status caption.
        /// </summary>
        private void ProcessMessage(MessageEventArgs e)
        {
            if (e.Severity == MessageEventArgs.ESeverity.Error)
            {
                string sMsg = "";
                if (e.Action == MessageEventArgs.EActionType.LoadRaster)
                    //nenatiahol sa rastrovy obrazok
                    sMsg = string.Format(Properties.ResourceTexts.map_err_msg_1, e.Exception.Message);
                else if (e.Action == MessageEventArgs.EActionType.WmsError)
                    //wms relacia vratila chybu
                    sMsg = string.Format(Properties.ResourceTexts.map_err_msg_2, e.Exception.Message);
                else if (e.Action == MessageEventArgs.EActionType.LayerVisibilityChanged)
                    //nastala chyba pri nacitani vrstvy
                    sMsg = string.Format(Properties.ResourceTexts.map_err_msg_3, e.Exception.Message);
                else if (e.Action == MessageEventArgs.EActionType.LoadWmsLayerFinished)
                    //nacitanie layera zo servera skoncilo: {0] {1}
                    sMsg = string.Format(Properties.ResourceTexts.map_err_msg_4, e.Data, e.Exception.Message);
                else if (e.Action == MessageEventArgs.EActionType.DrawLayerFinished)
                    //kreslenie vrstvy {0} skoncilo s chybou {1}
                    sMsg = string.Format(Properties.ResourceTexts.map_err_msg_5, e.Data, e.Exception.Message);
                MelteDor.Tools.Messages.ShowError(this, sMsg);
            }
            else
            {
                // A finished drawing pass clears the status caption; a finished WMS layer load
                // with data shows a progress text instead.
                if (e.Action == MessageEventArgs.EActionType.DrawLayersFinished)
                    rlblMessage.Caption = "";
                else if (e.Action == MessageEventArgs.EActionType.LoadWmsLayerFinished && e.Data != null)
                {
                    rlblMessage.Caption = string.Format(Properties.ResourceTexts.map_info_msg_1, e.Severity, e.Action, e.Data.ToString());
                    // Once closing has begun, message pumping stops here, so queued events are not
                    // processed while the form is being torn down.
                    if (m_closing)
                        return;
                    // Pumping messages lets the new caption paint while further WMS layers are
                    // still loading.
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Parameter changes can alter what may be added, so the add mode is recomputed before that
        /// layer's data panel is refreshed.
        /// </summary>
        private void layersHolder_LayerChangedParams(object sender, MelteDor.Controls.LayerHolder.LayerEventArgs e)
        {
            InitAddModeEx();
            RefreshFeatureDataPanel(e.Layer);
        }

        /// <summary>
        /// The pixel size is rounded to six decimals and shown with the project's unit, for example
        /// 0.12345678 with unit m becomes "1 px = 0.123457 m". Nothing is shown before a project is
        /// loaded, as the unit comes from its settings.
        /// </summary>
        private void Spatial_PixelSizeChanged(object sender, EventArgs e)
        {
            if (m_project != null)
            {
                rlblScale.Caption = string.Format("1 px = {0} {1}", Math.Round(vCnv.Map.Spatial.PixelSize, 6), m_project.Settings.Unit);
            }
        }

        /// <summary>
        /// Fills a new feature's row before the feature is added: column defaults first, then
        /// symbol rotation, then the active filter's value. Later steps write over earlier ones for
        /// the same column, so a filter value wins over a default. An attribute dialog may follow.
        /// </summary>
        private void Map_BeforeFeatureGeometryAdded(object sender, AbstractLayer.EventFeatureGeometryArgs e)
        {
            IFeatureDataRow row = e.Feature;

            if (row != null)
            {
                //nastavenie defaultnych hodnot
                foreach (FeatureDataColumn col in e.Layer.DataProvider.GetFeatureColumns())
                {
                    // Columns without a ColumnValues entry, or whose default is null, are left as
                    // they are.
                    ColumnValues colValues = e.Layer.GetColumnValues(col.ColumnName);
                    if (colValues != null)
                    {
                        object oVal = colValues.GetDefaultValue();
                        if (oVal != null)
                            row.SetColumnValue(col.ColumnName, oVal);
                    }
                }
                {

                // When the layer's point style has a symbol and a rotation column, the feature's
                // Tag is written to that column; only a Tag of type Single is used, and any other
                // Tag leaves the column unchanged.
                var mp = (e.Layer.GetStyleForObject(AbstractGeometry.EGeometryType.Point2)) as GisRenderer.Style.PointStyle;
                if (e.Layer != null && mp != null && mp.PointSymbol != null && !string.IsNullOrEmpty(mp.UseSymbolRotationFromColumn)) // v pripade ak vrstva pouziva symbol a ten symbol ma nastaveny atribut dynamickej rotacie nastavim ho
                {
                    if (e.Feature.Tag is Single)
                        row.SetColumnValue(mp.UseSymbolRotationFromColumn, (Single)e.Feature.Tag);

                }
                
                    // Only the first active filter item that targets this layer is applied,
                    // because the loop stops there even if more items name the same layer.
                    var filter = m_project.GetActiveFilter();
                if (filter != null)
                    foreach (var item in filter.Items)
                    {
                        if (item.Layer == e.Layer)
                        {
                            row.SetColumnValue(item.ColumnName, item.Value);
                            break;
                        }
                    }
                }
            }

            //otvorim dialog iba v pripade, ak ma now objekt nejake atributy
            if (e.Layer != null && e.Layer.Theme != null && !e.Layer.Theme.ShowAttributeDialogAfterAdd)
                return;

            // A layer theme that turns the dialog off returns before this. Otherwise the attribute
            // dialog opens modally only when the row has columns and the selected layer asks for
            // the dialog after an add.
            if (row != null && row.ColumnsCount > 0 && vCnv.Map.SelectedLayer.ShowAttrDialogAfterAdd)
            {
                    using (var diag = new FAttributes())
                    {
                        diag.Init(m_project, e.Layer, row, true, true);
                        diag.ShowDialog(this);
                    }
            }


            
        }

        /// <summary>
        /// After the geometry is added, only themed layers open the theme object editor; any result
        /// other than Cancel updates the feature together with the selection and redraws the
        /// selected layer, while Cancel leaves the canvas as it is.
        /// </summary>
        private void Map_FeatureGeometryAdded(object sender, AbstractLayer.EventFeatureGeometryArgs e)
        {
            IFeatureDataRow row = e.Feature;
            if (row != null)
            {
                if (e.Layer != null && e.Layer.Theme != null)
                {
                    bool cancel = FactoryLayer.This.EditThemeObject(vCnv, this, e.Layer, row, true) == DialogResult.Cancel;
                    if (!cancel)
                    {
                        vCnv.UpdateFeatureWithSelection(this, row);
                        //klasickej refresne aj ostatne vrstvy
                        vCnv.RefreshSelectedLayerMap();
                    }
                }
            }
        }

        /// <summary>
        /// Clearing the caption when measuring ends removes the last length and area.
        /// </summary>
        private void vCnv_MeasureEnd(object sender, EventArgs e)
        {
            rlblText.Caption = "";
        }

        /// <summary>
        /// Length and area are rounded to two decimals and then formatted with the project's number
        /// format; for example 12.3456 with format 0.00 shows 12.35. Area is added only when it is
        /// above zero, so open lines show length alone.
        /// </summary>
        private void vCnv_MeasureChanged(object sender, MeasureEventArgs e)
        {
            rlblText.Caption = string.Format(Properties.ResourceTexts.main_status_length,
                                string.Format("{0:" + m_project.Settings.RealNumberFormat + "}", Math.Round(e.Length, 2)));
            if (e.Area > 0)
                rlblText.Caption += string.Format(", Obsah: {0}", string.Format("{0:" + m_project.Settings.RealNumberFormat + "}", Math.Round(e.Area, 2)));
        }

        /// <summary>
        /// Selecting another layer changes which edit tools apply, so all ribbon states are
        /// recomputed.
        /// </summary>
        private void Map_SelectedLayerChanged(object sender, EventArgs e)
        {
            RefreshSelectedLayerSettings();
        }

        /// <summary>
        /// Editability changes update both the ribbon and the data panel of the affected layer.
        /// </summary>
        private void Map_LayerEditableChanged(object sender, GisRenderer.Map.LayerEventArgs e)
        {
            RefreshSelectedLayerSettings();
            RefreshDataFeatureDataPanel(e.Layer);
        }

        /// <summary>
        /// Sets ribbon edit and selection buttons from the selected layer. Selection modes need a
        /// vector type: Line, Point, Polygon or Mixed. With no layer only the add-point button
        /// stays visible and the edit buttons are disabled; otherwise add buttons are shown by
        /// geometry type and enabled by Editable. Menu states and the add mode are updated last,
        /// after the buttons they depend on.
        /// </summary>
        private void RefreshSelectedLayerSettings()
        {
            bool editableType = (vCnv.Map.SelectedLayer != null &&
                                 (vCnv.Map.SelectedLayer.LayerType == LayerType.Line ||
                                  vCnv.Map.SelectedLayer.LayerType == LayerType.Point ||
                                  vCnv.Map.SelectedLayer.LayerType == LayerType.Polygon ||
                                  vCnv.Map.SelectedLayer.LayerType == LayerType.Mixed));

            #region ribon edit buttons
            if (vCnv.Map.SelectedLayer == null)
            {
                rbtnEditAddPoint.Visibility = BarItemVisibility.Always; // default ukazovat points
                rbtnEditAddVector.Visibility = BarItemVisibility.Never;
                rbtnEditAddGroup.Visibility = BarItemVisibility.Never;
                rbtnEditAddPolygonMain2.Visibility = BarItemVisibility.Never;
                rbtnEditAddPointTracking.Enabled = false;
                rbtnEditAddPoint.Enabled = false;
                rbtnEditAddGroup.Enabled = false;
                rbtnEditAddVector.Enabled = false;
                rbtnEditAddPolygonMain2.Enabled = false;
                rbtnEditJoin.Enabled = false;
                rbtnEditCut.Enabled = false;
                rbtnEditInterpolation.Enabled = false;
                
                rbtnEditMove.Enabled = false;
                rbtnEditRotation.Enabled = false;
            }
             
            else
            {
                // A Line layer shows only the add-vector button; a Mixed layer shows point,
                // vector, polygon and group buttons together.
                rbtnEditAddPoint.Visibility = (vCnv.Map.SelectedLayer.LayerType == LayerType.Point || vCnv.Map.SelectedLayer.LayerType == LayerType.Mixed) ?
                                                BarItemVisibility.Always : BarItemVisibility.Never;
                rbtnEditAddVector.Visibility = (vCnv.Map.SelectedLayer.LayerType == LayerType.Line || vCnv.Map.SelectedLayer.LayerType == LayerType.Mixed) ?
                                                BarItemVisibility.Always : BarItemVisibility.Never;
                rbtnEditAddPolygonMain2.Visibility = (vCnv.Map.SelectedLayer.LayerType == LayerType.Polygon || vCnv.Map.SelectedLayer.LayerType == LayerType.Mixed) ?
                                                BarItemVisibility.Always : BarItemVisibility.Never;
                rbtnEditAddGroup.Visibility = (vCnv.Map.SelectedLayer.LayerType == LayerType.Mixed) ?
                                                BarItemVisibility.Always : BarItemVisibility.Never;
                rbtnEditAddGroup.Enabled = vCnv.Map.SelectedLayer.Editable;
                rbtnEditAddPointTracking.Enabled = vCnv.Map.SelectedLayer.Editable;
                rbtnEditAddPoint.Enabled = vCnv.Map.SelectedLayer.Editable;
                rbtnEditAddVector.Enabled = vCnv.Map.SelectedLayer.Editable;
                rbtnEditAddPolygonMain2.Enabled = vCnv.Map.SelectedLayer.Editable;
                // Join stays disabled whenever a layer is selected, and Cut needs an editable Line
                // or Polygon layer.
                rbtnEditJoin.Enabled = false;
                rbtnEditCut.Enabled = vCnv.Map.SelectedLayer.Editable && (vCnv.Map.SelectedLayer.LayerType == LayerType.Line || vCnv.Map.SelectedLayer.LayerType == LayerType.Polygon);


            }
            #endregion

            rbtnSelectModeObjects.Enabled = editableType;
            rbtnSelectModePoints.Enabled = editableType;
            // The raster edit button is enabled by editability alone, but shown only for raster
            // layers.
            rbtnEditRasterLayer.Enabled = vCnv.Map.SelectedLayer != null && vCnv.Map.SelectedLayer.Editable;
            rbtnEditRasterLayer.Visibility = (vCnv.Map.SelectedLayer != null && vCnv.Map.SelectedLayer.LayerType == LayerType.Raster) ?
                                                BarItemVisibility.Always : BarItemVisibility.Never;

            // The type check comes before the cast, so a Wms-typed layer of another class disables
            // the query button instead of throwing.
            rbtnWmsQuery.Enabled = vCnv.Map.SelectedLayer != null &&
                                   vCnv.Map.SelectedLayer.LayerType == LayerType.Wms &&
                                   vCnv.Map.SelectedLayer is LayerWms && ((LayerWms)vCnv.Map.SelectedLayer).Queryable;

            SelectionMenuStatus();
            ClipBoardMenuStatus();

            InitAddModeEx();
        }

        private void FMDIMap_Load(object sender, EventArgs e)
        {
            RestoreDockManager();
        }

        /// <summary>
        /// A missing layout file keeps the designer layout; a file that fails to load is logged as
        /// a warning and ignored, so the window still opens.
        /// </summary>
        private void RestoreDockManager()
        {
            var fDockManager = DockManagerSettingXml;
            if (File.Exists(fDockManager))
            {
                try
                {
                    dockManager1.RestoreLayoutFromXml(fDockManager);
                }
                catch (Exception ex)
                {
                    Log.Logger.Warn(string.Format("Cannot restore DockManager settings from file {0}", fDockManager), ex);
                }
            }
        }

        /// <summary>
        /// A close is refused while the canvas is drawing. Each dirty layer is offered for saving
        /// and Cancel stops the close.
        /// </summary>
        private void FMDIMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (vCnv.Drawing)
            {
                e.Cancel = true;
                return;
            }

            //som dirty?
            if (!SaveAllLayers())
            {
                e.Cancel = true;
                return;
            }

            // Set before the library save and the project prompt so ProcessMessage stops pumping
            // messages; it is reset if the user cancels the project prompt.
            m_closing = true;


            ctrlLibs.SaveAll();

            DialogResult ret;
            // Yes saves the project and No closes without saving; Cancel keeps the window open.
            if (m_project.Dirty)
            {
                //chcete ulozit projekt
                ret = MelteDor.Tools.Messages.ShowQuestionCancel(this, Properties.ResourceTexts.map_msg_1);
                if (ret == DialogResult.Yes)
                    ProjectFactory.This.Save(m_project);
                if (ret == DialogResult.Cancel)
                {
                    m_closing = false;
                    e.Cancel = true;
                    return;
                }
            }

            //zatvorim panely
            foreach (DevExpress.XtraBars.Docking.DockPanel p in new List<DevExpress.XtraBars.Docking.DockPanel>(m_fDataPanels.Keys))
                p.Close();

            // Dock and toolbar layouts are saved only when WasReset is false.
            if (!WasReset)
            {

                dockManager1.SaveLayoutToXml(DockManagerSettingXml);
                rbCtrl.Toolbar.SaveLayoutToXml(Path.Combine(VeldaZa.Tools.Tools.getSettingsFolder(), "rb_map.xml"));

            }

            // Modules are told the project closed before asynchronous redrawing is stopped as the
            // final step.
            m_project.NoteLayer = null;

            //ukoncim moduly, ktore bezia
            foreach (IModule module in m_project.Modules)
                module.ProjectClosed();

            //zrusim asynchrone nacitanie obrazkov
            vCnv.StopRedrawing();
        }

        /// <summary>
        /// Walks every layer from GetAllLayers and asks about each dirty one: Yes saves it, using
        /// Save As when it has no path; No skips it; Cancel returns false at once, though layers
        /// saved before stay saved. Returns true when every dirty layer was answered with Yes or
        /// No.
        /// </summary>
        private bool SaveAllLayers()
        {
            DialogResult ret;
            foreach (GisRenderer.Layer.ILayer layer in m_project.Map.GetAllLayers())
            {
                if (layer.Dirty)
                {
                    ret = MelteDor.Tools.Messages.ShowQuestionCancel(this, string.Format(Properties.ResourceTexts.map_msg_2, layer.Name));
                    if (ret == DialogResult.Yes)
                    {
                        //chcete ulozit rastrovu vrstvu {0}
                        if (string.IsNullOrEmpty(layer.Path))
                            layersHolder.SaveAsLayer(layer);
                        else
                            layersHolder.SaveLayer(layer);
                    }
                    else if (ret == DialogResult.Cancel)
                        return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Saves through the project factory, then refreshes the layer holder so it shows the saved
        /// state.
        /// </summary>
        internal void ProjectSave()
        {
            ProjectFactory.This.Save(Project);
            layersHolder.RefreshLayers();
        }

        internal void ProjectSaveAs()
        {
            ProjectFactory.This.SaveAs(Project);
            layersHolder.RefreshLayers();
        }

        public string ProjectPath { get; set; }


        /// <summary>
        /// The setter sets the window title from the project name; a null project leaves the title
        /// unchanged.
        /// </summary>
        public MelteDor.Project.Project Project
        {
            get { return m_project; }
            set
            {
                m_project = value;
                if (m_project != null)
                    Text = m_project.Name;

            }
        }

        #region
        /// <summary>
        /// The wait dialog is closed in finally, so it disappears even when loading throws. Without
        /// a project a new one is made from ProjectPath. Modules are cleared before opening, and
        /// Open may return another instance, which replaces m_project.
        /// </summary>
        private void OpenProject()
        {
            try
            {
                DlgWaitWrapper.Show(Properties.ResourceTexts.project_loading, Properties.ResourceTexts.please_wait);

                if (m_project == null)
                {
                    m_project = new MelteDor.Project.Project();
                    m_project.DataSource = ProjectPath;
                }

                mapWrapper.Project = m_project;
                mapWrapper.MainForm = this;
                m_project.Modules.Clear();

                m_project.Canvas = vCnv;

                m_project.Map.CoordinateFactory = SridReader.This;

                if (m_project.DataSource != null &&
                    !string.IsNullOrEmpty(m_project.DataSource.ToString()))
                {
                    m_project = ProjectFactory.This.Open(m_project, m_project.DataSource);
                    // A template is turned into a new project: it loses its data source and is
                    // marked dirty, so it must be saved somewhere else.
                    if (m_project.Template)
                    {
                        //na zaver setnem vsetky hodnoty
                        m_project.Template = false;
                        m_project.DataSource = null;
                        m_project.Dirty = true;
                    }
                }

                Text = m_project.Name;
                MRUProjects.GetThis.AddProject(m_project);


                // Zooming to the full extents happens only when the project brought no saved view.
                if (!m_project.ViewPortLoaded)
                {
                    vCnv.Map.Spatial.ZoomToExtents();
                }

                // Each module's ribbon is merged in turn, with the main ribbon unmerged and merged
                // again after each one.
                InitListOfModules();
                //iniciujem dynamicke ribony z modulov
                foreach (IModule module in m_project.Modules)
                {
                    module.InitGui(rbCtrl);
                    ProgramCore.This.MainForm.rbCtrl.UnMergeRibbon();
                    ProgramCore.This.MainForm.rbCtrl.MergeRibbon(rbCtrl);
                }

                // Redrawing starts only after the canvas, map and modules are set up; the side
                // controls are bound to the project afterwards.
                vCnv.StartRedrawing();
                vCnv.RefreshMap();
                vCnv.Refresh();
                layersHolder.Project = m_project;
                layersHolder.MapCanvas = vCnv;


                ctrlLibs.Project = m_project;
                ctrlLibs.MapCanvas = vCnv;
                ctrlFilters.Init(m_project);
                viewPorts.Init(m_project);
                legend1.Init(m_project);
                previewMap1.Init(this, m_project);
                propList.Project = m_project;
            }
            finally
            {
                DlgWaitWrapper.Close();
            }

            // Subscribed only when loading finished without an exception, as an exception leaves
            // the method through finally before this point.
            m_project.DirtyChanged += new EventHandler<EventArgs>(m_project_DirtyChanged);
        }

        #endregion

        /// <summary>
        /// The timer is disabled first, so it fires once and a later tick cannot open the project
        /// again while it loads.
        /// </summary>
        private void tmrStart_Tick(object sender, EventArgs e)
        {
            tmrStart.Enabled = false;
            OpenProject();
        }

        /// <summary>
        /// Halving the pixel size around the current centre doubles the scale; for example 2.0 map
        /// units per pixel becomes 1.0. Zoom out doubles it instead.
        /// </summary>
        private void rbtnNavigZoomIn_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.Map.Spatial.SetViewPort(vCnv.Map.Spatial.Center, vCnv.Map.Spatial.PixelSize * 0.5);
            vCnv.RefreshMap();
        }

        private void rbtnNavigZoomOut_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.Map.Spatial.SetViewPort(vCnv.Map.Spatial.Center, vCnv.Map.Spatial.PixelSize * 2.0);
            vCnv.RefreshMap();
        }

        /// <summary>
        /// Box zoom and pan only switch the canvas mode; the canvas handles the mouse work.
        /// </summary>
        private void rbtnNavigZoomBox_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeZoomToBox;
        }

        private void rbtnNavigZoomExtent_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.Map.Spatial.ZoomToExtents();
            vCnv.RefreshMap();
        }

        private void rbtnNavigPan_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModePan;
        }

        private void rbtnSelectClear_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.ClearSelection();
        }

        /// <summary>
        /// Like the other save button, this saves the currently selected layer.
        /// </summary>
        private void rbsLayerSave2_ItemClick(object sender, ItemClickEventArgs e)
        {
            layersHolder.SaveLayer(vCnv.Map.SelectedLayer);
        }

        private void rbtnLayerSaveAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            layersHolder.SaveAsLayer(vCnv.Map.SelectedLayer);
        }

        private void rbtnLayerSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            layersHolder.SaveLayer(vCnv.Map.SelectedLayer);
        }

        /// <summary>
        /// The mouse position in pixels is turned into map coordinates and shown with the project's
        /// number format; for example format 0.00 gives X: 1234.57. Nothing is shown before a
        /// project is loaded.
        /// </summary>
        private void vCnv_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_project != null)
            {
                XCoordinate xy = vCnv.Map.Spatial.MapToWorld(new XCoordinate(e.X, e.Y));
                rlblCoordinates.Caption = string.Format("X: {0:"+m_project.Settings.RealNumberFormat+"}, Y: {1:"+m_project.Settings.RealNumberFormat+"}", xy.X, xy.Y);
            }
        }

        /// <summary>
        /// In object mode a click selects whole features.
        /// </summary>
        private void rbtnSelectModeObjects_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeObjects;
        }

        private void rbtnSelectModePoints_ItemClick(object sender, ItemClickEventArgs e)
        {
            // zmena na selection mod points
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModePoints;
        }
    }
}
