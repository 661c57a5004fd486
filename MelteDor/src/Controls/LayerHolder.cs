/*
 * Runs the layer panel of the map editor: a DevExpress tree that mirrors the map's layer hierarchy
 * under one project root node, with a toolbar and context menu for opening, creating, editing,
 * reordering, unlocking, saving, exporting and removing layers. The tree is never edited as a
 * model of its own; each action changes the map's layer lists or the layer objects, and
 * RefreshLayers then rebuilds every node, carrying expanded state and focus across by layer
 * identity. Each layer node keeps its ILayer as the node tag, while the root node has none, so a
 * null from GetLayer stands for the project row. Map events feed back into the tree, and the
 * control raises its own events so the host can save, vet file opens or show attribute tables.
 * Project must be set before MapCanvas, because assigning the canvas builds the tree at once.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DataProvider;
using DataProvider.Features;
using DataProvider.Providers;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using MelteDor.Forms.Dlgs;
using MelteDor.Tools;
using GisRenderer.Layer;
using GisRenderer.Raster;
using GisRenderer.Style;
using LTWrapper;
using static LTWrapper.API;
using VeldaZa;
using VeldaZa.Exceptions;
using ShapeFile.Providers;
using ShapeFile.Structure;
using VectorCanvas;
using VectorData.Geometry;
using MelteDor.Properties;

namespace MelteDor.Controls
{
    /// <summary>
    /// Třída s panelem pro správu vrstev.
    /// </summary>
    public partial class LayerHolder : UserControl
    {
        /// <summary>
        /// Argumenty k eventům tohoto panelu.
        /// </summary>
        public class LayerEventArgs : EventArgs
        {
            /// <summary>
            /// The layer the event is about. cmAttributes_Click passes Map.SelectedLayer without
            /// checking it, so handlers of ShowAttributesRequests may receive null here.
            /// </summary>
            public ILayer Layer;

            public LayerEventArgs(ILayer layer)
            {
                this.Layer = layer;
            }
        }

        /// <summary>
        /// Argumenty k eventu <em>BeforeFileOpen</em>.
        /// </summary>
        public class FileOpenEventArgs : System.ComponentModel.CancelEventArgs
        {
            /// <summary>
            /// This is the same array the caller keeps reading after the event is raised, so a
            /// handler can replace entries in place (OpenVectorLayer reads element 0 back) or set
            /// Cancel to stop the open, which makes PrepareFilesForOpening return false.
            /// </summary>
            public string[] Files;

            public FileOpenEventArgs(string[] files)
            {
                this.Files = files;
            }
        }

                     
        /// <summary>
        /// Událost volaná v případě požadavku na otevření souborů.
        /// </summary>
        public event EventHandler<FileOpenEventArgs> BeforeFileOpen;
        
        /// <summary>
        /// Událost volaná v případě požadavku na záchranu změněných dat na discích.
        /// </summary>
        public event EventHandler<EventArgs> SaveAllRequest;
        
        /// <summary>
        /// Událost volaná v případě, že se změnilo nastavení projektu.
        /// </summary>
        public event EventHandler<EventArgs> ProjectSettingsChanged;
        
        /// <summary>
        /// Událost volaná v případě, že byly změněny parametry vrstvy. 
        /// </summary>
        public event EventHandler<LayerEventArgs> LayerChangedParams;
        
        /// <summary>
        /// Událost volaná v případě, že se změnila viditelnost vrstvy. 
        /// </summary>
        public event EventHandler<LayerEventArgs> LayerVisibilityChanged;

        /// <summary>
        /// Událost volaná v případě požadavku na zobrazení tabulky atributů vrstvy.
        /// </summary>
        public event EventHandler<LayerEventArgs> ShowAttributesRequests;

        /// <summary>
        /// Its Map supplies the layer lists the tree is built from. It is assigned through
        /// MapCanvas, which also subscribes to the map's events.
        /// </summary>
        private VectorCanvas.VectorCanvas m_mapCanvas = null;
        /// <summary>
        /// Shown as the root node. Most actions here set its Dirty flag, which appears as a
        /// trailing asterisk on the root row.
        /// </summary>
        private MelteDor.Project.Project m_project;
        private ILayer m_lastFocusedLayer = null;

        /// <summary>
        /// Created on first use by the Importer property, which is the only place that assigns it,
        /// so its event handlers are attached once.
        /// </summary>
        private Importer m_importer = null;
   
        
        /// <summary>
        /// Konstruktor.
        /// </summary>
		public LayerHolder()
		{
            InitializeComponent();

            // The new-layer submenu and the unlock button appear only when the program runs in an
            // editable mode. cmLayers_Opening applies the same flag to the edit, export and
            // transformation menu items each time the menu opens.
            this.rbtnNewLayer.Visibility = ProgramCore.This.IsEditable ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            this.rbtnUnlock.Visibility = ProgramCore.This.IsEditable ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
		}

        #region Properties

        /// <summary>
        /// Odkaz na projekt.
        /// </summary>
        public MelteDor.Project.Project Project
        {
            get
            {
                return m_project;
            }
            set
            {
                // Only stores the reference. The tree shows the new project's name and dirty
                // marker at the next RefreshLayers.
                m_project = value;
            }
        }

        /// <summary>
        /// Odkaz na mapové platno.
        /// </summary>
        public VectorCanvas.VectorCanvas MapCanvas
        {
            get
            {
                return m_mapCanvas;
            }
            set
            {
                m_mapCanvas = value;

                if (m_mapCanvas != null)
                {
                    // Map events route layer additions, geometry edits, selection changes and list
                    // refresh requests back into this control. A geometry edit only marks its
                    // layer dirty, while the other events rebuild the tree.
                    m_mapCanvas.Map.Layers.LayerAdded += new EventHandler<GisRenderer.Layers.LayerEventArgs>(Layers_LayerAdded);
                    m_mapCanvas.Map.MissingRasterLayerPositionData += new EventHandler<GisRenderer.Map.LayerEventArgs>(Map_MissingRasterLayerPositionData);
                    m_mapCanvas.Map.FeatureGeometryAdded += new EventHandler<AbstractLayer.EventFeatureGeometryArgs>(Map_FeatureGeometryAdded);
                    m_mapCanvas.Map.FeatureGeometryChanged += new EventHandler<AbstractLayer.EventFeatureGeometryArgs>(Map_FeatureGeometryChanged);
                    m_mapCanvas.Map.FeatureGeometryRemoved += new EventHandler<AbstractLayer.EventFeatureGeometryArgs>(Map_FeatureGeometryRemoved);
                    m_mapCanvas.Map.SelectedLayerChanged += new EventHandler<EventArgs>(Map_SelectedLayerChanged);
                    m_mapCanvas.Map.RefreshLayerListCallback += new EventHandler<EventArgs>(Map_RefreshLayerListCallback);
                    // Builds the tree at once. This reads Project.Name and Project.Dirty, so the
                    // project has to be in place already.
                    this.RefreshLayers();
                }
            }
        }

        void Map_RefreshLayerListCallback(object sender, EventArgs e)
        {
            // Requests whose sender is this control are ignored. Other senders cause a rebuild
            // that focuses the map's selected layer, so the tree follows changes made outside the
            // panel.
            if (sender != this)
            {
                this.RefreshLayers(m_mapCanvas.Map.SelectedLayer);
            }
        }

        private void Map_SelectedLayerChanged(object sender, EventArgs e)
        {
            // tvLayers_FocusedNodeChanged calls SetSelectedLayer with this control as its first
            // argument. If the map reports that value as the sender, this check stops the
            // selection change from rebuilding the tree that just caused it.
            if (sender != this)
            {
                this.RefreshLayers(m_mapCanvas.Map.SelectedLayer);
            }
        }
       
        /// <summary>
        /// Added, changed and removed geometries are treated the same way. They only matter here
        /// for the layer's dirty marker.
        /// </summary>
        private void Map_FeatureGeometryRemoved(object sender, AbstractLayer.EventFeatureGeometryArgs e)
        {
            LayerDataChanged(e);
        }

        private void Map_FeatureGeometryChanged(object sender, AbstractLayer.EventFeatureGeometryArgs e)
        {
            LayerDataChanged(e);
        }

        private void Map_FeatureGeometryAdded(object sender, AbstractLayer.EventFeatureGeometryArgs e)
        {
            LayerDataChanged(e);
        }

        private void LayerDataChanged(AbstractLayer.EventFeatureGeometryArgs e)
        {
            // Only the first change to a clean layer marks it dirty and rebuilds the tree, so its
            // name gains " *". Later edits to a layer that is already dirty skip the rebuild, so a
            // run of geometry edits does not rebuild the tree each time.
            if (!e.Layer.Dirty)
            {
                e.Layer.Dirty = true;
                this.RefreshLayers();
            }
        }

        #endregion

        #region Refresh layers tree

        /// <summary>
        /// Obnoví stromovou strukturu vrstev.
        /// </summary>
        public void RefreshLayers()
        {
            // Keeps the focused layer focused across the rebuild. When the project row has focus
            // the result is null, and the overload matches null to the root node again.
            RefreshLayers(GetSelectedLayer());
        }

        /// <summary>
        /// Obnoví stromovou strukturu vrstev.
        /// </summary>
        /// <param name="selectedLayer">Vybraná vrstva. Bude-li <em>null</em>, bude vybrána vrstva mapového platna.</param>
        private void RefreshLayers(ILayer selectedLayer)
        {
            // Taken before the rebuild so that BestFitColumns runs only when the tree goes from
            // empty to filled, not on every refresh.
            bool emptyBefore = tvLayers.Nodes.Count == 0;

            this.tvLayers.BeginUpdate();

            // Expanded state is recorded per layer rather than per node, because ClearNodes below
            // discards every node. The root node adds null to this list, which does no harm since
            // the root is expanded again in every rebuild.
            IList<ILayer> expandedLayers = new List<ILayer>();
            {
                foreach (TreeListNode node in GetAllNodes())
                {
                    if (node.Expanded)
                    {
                        expandedLayers.Add(GetLayer(node));
                    }
                }
            }

            this.tvLayers.ClearNodes();
            // The root row holds one value, the project name plus " *" when the project is dirty,
            // and has no tag. GetLayer returns null for it, and the other handlers use that null
            // to recognise the project row.
            TreeListNode parentNode = tvLayers.AppendNode(new object[] { this.Project.Name + (this.Project.Dirty ? " *" : "") }, null);
            this.AppendNodes(parentNode, m_mapCanvas.Map.Layers, expandedLayers);

            parentNode.Expanded = true;

            // Focus goes to the node whose layer equals selectedLayer. With selectedLayer null the
            // root node matches, because its GetLayer result is null as well. If the layer is no
            // longer in the map, no node matches and this loop focuses nothing.
            foreach (TreeListNode node in GetAllNodes())
            {
                ILayer layer = GetLayer(node);
                if (layer == selectedLayer)
                {
                    tvLayers.FocusedNode = node;
                }
            }

            this.tvLayers.EndUpdate();

            if (emptyBefore)
            {
                this.tvLayers.BestFitColumns();
            }
        }

        /// <summary>
        /// Vloží jednotlivé vrstvy do uzlu stromové struktury. Používá se rekursivně.
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="layers"></param>
        private void AppendNodes(TreeListNode parentNode, IList<ILayer> layers, IList<ILayer> expandedLayers)
        {
            foreach (ILayer layer in layers)
            {
                // Group names carry their direct child count: a group "Roads" with three sublayers
                // shows "Roads (3)", and "Roads (3) *" once it is dirty. The three values below
                // follow the designer's column order Name, Enabled, LayerType, and the layer
                // becomes the node's tag.
                string name = layer.Name;

                if (layer.LayerType == LayerType.Group)
                {
                    name += " (" + ((LayerGroup)layer).Layers.Count + ")";
                }

                string type = Tools.Enums.This.GetString(layer.LayerType);

                // A WFS layer keeps its translated type text with "Wfs/" put in front, so it can
                // be told apart from a local layer of the same type.
                if (layer is LayerWfs)
                {
                    type = string.Format("Wfs/{0}", type);
                }
                
                TreeListNode node = tvLayers.AppendNode(new object[] { name + (layer.Dirty ? " *" : ""), layer.Enabled, type }, parentNode, layer);

                // Group, multilayered file and WMS layers are cast to LayerGroup here, so a layer
                // of those types must be a LayerGroup. Their children are appended recursively,
                // and expansion is restored only for these nodes because only they have children.
                if (layer.LayerType == LayerType.Group || layer.LayerType == LayerType.MultilayeredFile || layer.LayerType == LayerType.Wms)
                {
                    AppendNodes(node, ((LayerGroup)layer).Layers, expandedLayers);
                    node.Expanded = expandedLayers.Contains(layer);
                }
            }
        }

        /// <summary>
        /// Vrátí seznam všech (i vnitřních) uzlů stromové struktury.
        /// </summary>
        /// <returns></returns>
        private IList<TreeListNode> GetAllNodes()
        {
            // Collects nodes depth-first in pre-order. Each node comes before its children, and
            // the project root is first.
            IList<TreeListNode> list = new List<TreeListNode>();
            GetAllNodesInner(list, tvLayers.Nodes);
            return list;
        }

        /// <summary>
        /// Vnitřní metoda pro metodu <em>GetAllNodes</em>. Používá se rekursivně.
        /// </summary>
        /// <param name="list"></param>
        /// <param name="nodes"></param>
        private void GetAllNodesInner(IList<TreeListNode> list, TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                list.Add(node);
                GetAllNodesInner(list, node.Nodes);
            }
        }

        /// <summary>
        /// Událost volaná v případě přidání vrstvy.
        /// </summary>
        private void Layers_LayerAdded(object sender, GisRenderer.Layers.LayerEventArgs e)
        {
            // Rebuilds with the added layer focused, so a newly opened or created layer ends up
            // selected in the tree.
            RefreshLayers(e.Layer);
        }
        #endregion

        #region Layers control

        /// <summary>
        /// Vrátí vrstvu odpovídající danému uzlu stromové struktury.
        /// </summary>
        /// <param name="node">Uzel stromové struktury.</param>
        /// <returns>Vrstva odpovídající danému uzlu stromové struktury.</returns>
        private ILayer GetLayer(TreeListNode node)
        {
            // A missing node and the project root both give null, and a tag that is not an ILayer
            // also gives null through the as cast. Callers treat null as "no layer" rather than as
            // an error.
            if (node == null)
            {
                return null;
            }
            return node.Tag as ILayer;
        }
       
        /// <summary>
        /// Vrátí právě vybranou vrstvu. V případě, že není vybrána žádná vrstva, vrátí <em>Null</em>.
        /// </summary>
        /// <returns>Právě vybraná vrstva.</returns>
        private ILayer GetSelectedLayer()
        {
            // Reads the tree's focus, not Map.SelectedLayer. The two are kept in step through
            // FocusedNodeChanged and the map's selection events, but UnlockLayer and the export,
            // zoom and attribute handlers read the map's value instead.
            TreeListNode node = tvLayers.FocusedNode;
            if (node != null)
            {
                return GetLayer(node);
            }
            return null;
        }

        /// <summary>
        /// Vyvolá se v případě, že byla vybrána vrstva ve stromové struktuře.
        /// Vhodně obarví ikonu vrstvy.
        /// </summary>
        private void tvLayers_GetSelectImage(object sender, GetSelectImageEventArgs e)
        {
            ILayer layer = GetLayer(e.Node);

            // The project root has no layer and takes image 0.
            if (layer == null)
            {
                e.NodeImageIndex = 0;
                return;
            }

            // The first matching branch wins: groups, then multilayered files, then WMS or WFS,
            // then database layers, then the project's note layer, and finally all other layers.
            // Each branch picks an editable or a read-only image, except WMS/WFS and the note
            // layer, which use one image each.
            if (layer.LayerType == LayerType.Group)
            {
                if (layer.Editable)
                {
                    // Groups also change image with their expanded state. Multilayered files below
                    // use the same index whether they are expanded or not.
                    e.NodeImageIndex = !e.Node.Expanded ? 6 : 8;
                }
                else
                {
                    e.NodeImageIndex = !e.Node.Expanded ? 5 : 7;
                }
            }
            else if (layer.LayerType == LayerType.MultilayeredFile)
            {
                if (layer.Editable)
                {
                    e.NodeImageIndex = !e.Node.Expanded ? 4 : 4;
                }
                else
                {
                    e.NodeImageIndex = !e.Node.Expanded ? 3 : 3;
                }
            }
            else if (layer.LayerType == LayerType.Wms || layer is LayerWfs)
            {
                e.NodeImageIndex = 11;
            }
            else if (layer.IsDbLayer)
            {
                e.NodeImageIndex = layer.Editable ? 2 : 1;
            }
            else if (m_project.NoteLayer == layer)
            {
                e.NodeImageIndex = 12;
            }
            else
            {
                e.NodeImageIndex = layer.Editable ? 10 : 9;
            }
        }

        /// <summary>
        /// Událost vyvolaná v případě, že bylo stisknuto tlačítko myši nad stromovou strukturou vrstev.
        /// Zajišťuje vypnutí/zapnutí viditelnosti vrstvy.
        /// </summary>
        private void tvLayers_MouseDown(object sender, MouseEventArgs e)
        {
            // A left click on a node's state image toggles visibility without opening the cell
            // editor. The tree data is refreshed so the Enabled column shows the new value, the
            // map is redrawn, and LayerVisibilityChanged is raised, just as in the checkbox path
            // in repItemVisibleCheckbox_EditValueChanged.
            if (e.Button == MouseButtons.Left)
            {
                TreeListHitInfo hitInfo = tvLayers.CalcHitInfo(new Point(e.X, e.Y));

                if (hitInfo.HitInfoType == HitInfoType.StateImage)
                {
                    ILayer layer = GetLayer(hitInfo.Node);
                    layer.Enabled = !layer.Enabled;
                    tvLayers.RefreshDataSource();
                    m_mapCanvas.RefreshMap();

                    if (LayerVisibilityChanged != null)
                    {
                        LayerVisibilityChanged(this, new LayerEventArgs(layer));
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right click moves focus to the node under the pointer before the context menu
                // opens, so menu actions that read the focused layer work on the clicked row.
                TreeListHitInfo hitInfo = tvLayers.CalcHitInfo(new Point(e.X, e.Y));

                if (hitInfo.Node != null)
                {
                    tvLayers.FocusedNode = hitInfo.Node;
                }
            }
        }

        /// <summary>
        /// Událost volaná po kliknutí na položku "Vlastnosti" nad právě vybranou vrstvou.
        /// </summary>
        private void cmLayerFormat_Click(object sender, EventArgs e)
        {
            EditLayer();
        }
        /// <summary>
        /// Událost volaná po kliknutí na položku "Posunout vrstvu nahoru" nad právě vybranou vrstvou.
        /// </summary>
        private void cmLayerMoveUp_Click(object sender, EventArgs e)
        {
            ILayer layer = GetSelectedLayer();

            if (layer != null)
            {
                // A layer only moves within its own sibling list. That is the map's top-level list
                // when the layer has no parent, and otherwise its parent's list; the cast assumes
                // each parent is a LayerGroup.
                ILayer parent = layer.Parent;
                IList<ILayer> layers = (parent == null) ? m_mapCanvas.Map.Layers : ((LayerGroup)parent).Layers;

                // The first item cannot move up. Otherwise the index is read before Remove, so a
                // layer at index 2 is removed and put back at 1, which swaps it with its upper
                // neighbour.
                if (layers.IndexOf(layer) > 0)
                {
                    int layerIdx = layers.IndexOf(layer);
                    layers.Remove(layer);
                    layers.Insert(layerIdx - 1, layer);

                    // The tree is rebuilt from the reordered list, the map is redrawn in the new
                    // order, and the project is marked dirty.
                    this.RefreshLayers();
                    m_mapCanvas.RefreshMap();
                    m_project.Dirty = true;
                }
            }
        }

        /// <summary>
        /// Událost volaná po kliknutí na položku "Posunout vrstvu dolů" nad právě vybranou vrstvou.
        /// </summary>
        private void cmLayerMoveDown_Click(object sender, EventArgs e)
        {
            ILayer layer = GetSelectedLayer();

            if (layer != null)
            {
                ILayer parent = layer.Parent;
                IList<ILayer> layers = (parent == null) ? m_mapCanvas.Map.Layers : ((LayerGroup)parent).Layers;

                // The last item cannot move down. For a layer at index 1 among four, Remove leaves
                // three items and Insert at 2 places it after its former lower neighbour.
                if (layers.IndexOf(layer) < layers.Count - 1)
                {
                    int layerIdx = layers.IndexOf(layer);
                    layers.Remove(layer);
                    layers.Insert(layerIdx + 1, layer);

                    this.RefreshLayers();
                    m_mapCanvas.RefreshMap();
                    m_project.Dirty = true;
                }
            }
        }

        /// <summary>
        /// Událost volaná v případě, že došlo ke změně právě zvolené vrstvy.
        /// </summary>
        private void tvLayers_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Focus on the project row gives null and leaves the map's selection unchanged. For
            // any other row the map's selected layer is set, with this control passed as the
            // source.
            ILayer layer = GetLayer(e.Node);

            if (layer != null)
            {
                if (m_lastFocusedLayer != layer)
                {
                    m_mapCanvas.Map.SetSelectedLayer(this, layer);
                }
            }
        }

        /// <summary>
        /// Událost volaná po kliknutí na položku "Editovat vrstvu" nad právě vybranou vrstvou.
        /// </summary>
        private void cmLayerEdit_Click(object sender, EventArgs e)
        {
            UnlockLayer();
        }


        private void cmLayers_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu's screen position is converted to tree coordinates and hit-tested, so the
            // menu applies to the row under its top-left corner. Opening over empty space cancels
            // it.
            TreeListHitInfo hitInfo = tvLayers.CalcHitInfo(tvLayers.PointToClient(new Point(cmLayers.Left, cmLayers.Top)));
            if (hitInfo.Node == null)
            {
                e.Cancel = true;
                return;
            }

            // The hit node is focused first, so GetSelectedLayer and every menu action work on
            // that row.
            if (hitInfo.Node != tvLayers.FocusedNode)
            {
                tvLayers.FocusedNode = hitInfo.Node;
            }

            ILayer layer = GetSelectedLayer();

            // Each item is reset to enabled every time the menu opens, because the same menu is
            // reused for every node and an earlier opening may have disabled items.
            cmLayerEdit.Enabled = true;
            cmLayerFormat.Enabled = true;
            cmLayerMoveDown.Enabled = true;
            cmLayerMoveUp.Enabled = true;
            cmExportToDbSep.Visible = DbDataProviderFactory.This.Active;
            cmExportToDb.Visible = DbDataProviderFactory.This.Active;
            cmLayerRemove.Enabled = (layer != null);
            // Coordinate transformation is offered only for an editable vector layer.
            cmTransformCoord.Enabled = (layer is VectorLayer && layer.Editable);

            if (layer != null)
            {
                // Export to file is refused for WMS layers, and export to a database only for
                // line, point and polygon layers. The edit item is disabled for groups, WMS
                // layers, WFS layers and the note layer, and the format item only for the note
                // layer.
                cmExportToFile.Enabled = (layer.LayerType != LayerType.Wms);
                cmExportToDb.Enabled = (layer.LayerType == LayerType.Line || layer.LayerType == LayerType.Point || layer.LayerType == LayerType.Polygon);
                cmLayerEdit.Enabled = layer.LayerType != LayerType.Group
                    && layer.LayerType != LayerType.Wms
                    && !(layer is LayerWfs)
                    && !m_project.IsNoteLayer(layer);
                cmLayerFormat.Enabled = !m_project.IsNoteLayer(layer);
            }
            else
            {
                // The project row has no layer-specific actions, so the menu is cancelled for it.
                cmLayerEdit.Enabled = false;
                cmLayerFormat.Enabled = true;
                cmLayerMoveDown.Enabled = false;
                cmLayerMoveUp.Enabled = false;
                e.Cancel = true;
            }

            // These assignments run last, so in a read-only program mode the edit, export and
            // transformation items stay hidden whatever was set above. They also set the final
            // visibility of the database export item and its separator, overriding the database
            // factory check earlier.
            cmLayerEdit.Visible = ProgramCore.This.IsEditable;
            cmLayerEditSep1.Visible = ProgramCore.This.IsEditable;
            cmExportToDb.Visible = ProgramCore.This.IsEditable;
            cmExportToFile.Visible = ProgramCore.This.IsEditable;
            cmExportToDbSep.Visible = ProgramCore.This.IsEditable;
            toolStripMenuItem5.Visible = ProgramCore.This.IsEditable;
            cmTransformCoord.Visible = ProgramCore.This.IsEditable;
        }

        private void tvLayers_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // Only the Enabled column gets a custom editor. Layer rows get the visibility
            // checkbox, while the project row gets a read-only text editor, so no checkbox appears
            // beside the project name.
            if (e.Column == treeListColumn3)
            {
                ILayer layer = GetLayer(e.Node);
                if (layer == null)
                {
                    repositoryItemTextEdit.ReadOnly = true;
                    e.RepositoryItem = repositoryItemTextEdit;
                    return;
                }

                e.RepositoryItem = repItemVisibleCheckbox;
            }
        }

        private void tvLayers_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
            // Cells that have no meaning are blanked: the Enabled cell of the project row, and the
            // type cell of the project row and of groups, whose names already show their child
            // count.
            if (e.Column == treeListColumn3)
            {
                ILayer layer = GetLayer(e.Node);
                if (layer == null)
                {
                    e.Value = "";
                }
            }
            else if (e.Column == treeListColumn2)
            {
                ILayer layer = GetLayer(e.Node);
                if (layer == null || layer.LayerType == LayerType.Group)
                {
                    e.Value = "";
                }
            }
        }

        private void repItemVisibleCheckbox_EditValueChanged(object sender, EventArgs e)
        {
            // The in-place editor opens on the focused row, so the focused layer is the one whose
            // checkbox changed. The sender is the editor itself, and its Checked value is copied
            // to Enabled.
            ILayer layer = GetSelectedLayer();
            if (layer != null)
            {
                layer.Enabled = (sender as DevExpress.XtraEditors.CheckEdit).Checked;
                tvLayers.Refresh();

                m_mapCanvas.RefreshMap();

                if (LayerVisibilityChanged != null)
                {
                    LayerVisibilityChanged(this, new LayerEventArgs(layer));
                }
            }
        }

        private void tvLayers_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ILayer layer = GetSelectedLayer();
            // Stops in-place editing on the project row, which has no layer. This keeps the
            // checkbox handler above from running without a target.
            e.Cancel = (layer == null);
        }

        private void tvLayers_AfterDragNode(object sender, NodeEventArgs e)
        {
            // The tree has already moved the node when this runs, so the layer model is changed to
            // match. layer1 is the dragged layer, and layer2 is the layer of its new parent node,
            // which is null when that parent is the project root or when there is no parent.
            ILayer layer1 = GetLayer(e.Node);
            ILayer layer2 = GetLayer(e.Node.ParentNode);

            // Dropped onto another layer: layer1 is first detached from where it was, either its
            // group (clearing Parent) or the map's top-level list, so the indexes computed below
            // already allow for its removal.
            if (layer1 != null && layer2 != null && layer1 != layer2)
            {
                if (layer1.Parent != null)
                {
                    ((LayerGroup)layer1.Parent).Layers.Remove(layer1);
                    layer1.Parent = null;
                }
                else
                {
                    m_mapCanvas.Map.Layers.Remove(layer1);
                }

                // Group and multilayered-file targets take the layer as a child. Any other target,
                // a WMS layer included, gets the dropped layer as a sibling inserted at the
                // target's index: a target at index 3 in the top-level list puts layer1 at 3 and
                // moves the target to 4.
                if (layer2.LayerType == LayerType.Group || layer2.LayerType == LayerType.MultilayeredFile)
                {
                    ((LayerGroup)layer2).AddLayer(layer1);
                }
                else
                {
                    ILayer parent = layer2.Parent;

                    if (parent is LayerGroup)
                    {
                        int index = ((LayerGroup)parent).Layers.IndexOf(layer2);
                        ((LayerGroup)parent).AddLayer(layer1, index);
                    }
                    else
                    {
                        int index = m_mapCanvas.Map.Layers.IndexOf(layer2);
                        m_mapCanvas.Map.Layers.Add(layer1, index);
                    }
                }

                // The tree is rebuilt from the changed model instead of keeping the node where the
                // drag left it, and the map is redrawn in the new order.
                m_project.Dirty = true;
                RefreshLayers();
                m_project.Canvas.RefreshMap();
            }
            else if (layer2 == null)
            {
                // Dropped at the top level: layer1 leaves its group or the top-level list,
                // whichever holds it, and is put back into Map.Layers at the node's position.
                if (layer1.Parent != null)
                {
                    ((LayerGroup)layer1.Parent).Layers.Remove(layer1);
                    layer1.Parent = null;
                }

                if (m_mapCanvas.Map.Layers.Contains(layer1))
                {
                    m_mapCanvas.Map.Layers.Remove(layer1);
                }
                // The node's index among the root's children equals its index in Map.Layers,
                // because AppendNodes adds top-level layers to the root in list order.
                // A node dropped beside the root row has no parent node and goes first.
                var nodeIndex = e.Node.ParentNode != null ? e.Node.ParentNode.Nodes.IndexOf(e.Node) : 0;
                m_mapCanvas.Map.Layers.Add(layer1, nodeIndex);

                m_project.Dirty = true;
                RefreshLayers();
                m_project.Canvas.RefreshMap();
            }
        }
    


        #endregion

        #region Common layers actions

        /// <summary>
        /// Událost volaná po kliknutí na položku "Vlastnosti projektu" nad právě vybranou vrstvou.
        /// </summary>
        private void cmLayerProject_Click(object sender, EventArgs e)
        {
            ShowProjectProperties();
        }
       
        /// <summary>
        /// Událost volaná po kliknutí na položku "Odebrat vrstvu" nad právě vybranou vrstvou.
        /// </summary>
        private void cmLayerRemove_Click(object sender, EventArgs e)
        {
            RemoveLayer();
        }

        /// <summary>
        /// Událost volaná po kliknutí na položku "Vlastnosti projektu" na liště.
        /// </summary>
        private void rbtnProject_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowProjectProperties();
        }

        /// <summary>
        /// Událost volaná po kliknutí na položku "Uložit projekt a změněné vrstvy" na liště.
        /// </summary>
        private void rbtnSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveAll();
        }

        /// <summary>
        /// Událost volaná po kliknutí na položku "Vlastnosti vrstvy" na liště.
        /// </summary>
        private void rbtnFormat_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EditLayer();
        }

        /// <summary>
        /// Událost volaná po kliknutí na položku "Uzamknout/Odemknout neuložené vrstvy pro editaci" na liště.
        /// </summary>
        private void rbtnUnlock_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            UnlockLayer();
        }

        /// <summary>
        /// Událost volaná po kliknutí na položku "Odebrat" na liště.
        /// </summary>
        private void rbtnRemoveLayer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RemoveLayer();
        }

        /// <summary>
        /// Událost volaná po kliknutí na položku "Nová vrstva..." na liště.
        /// </summary>
        private void rbtnLayerNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            NewLayer();
        }

        /// <summary>
        /// Událost volaná po kliknutí na položku "Nová vrstva - Skupina..." na liště.
        /// </summary>
        private void rbtnLayerGroupNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            NewGroupLayer();
        }

        /// <summary>
        /// Událost volaná po kliknutí na položku "Vektorová" na liště.
        /// </summary>
        private void rbtnOpenVectorLayer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenVectorLayer();
        }

        /// <summary>
        /// Událost volaná po kliknutí na položku "Rastrová" na liště.
        /// </summary>
        private void rbtnOpenRasterLayer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenRasterLayer();
        }


        /// <summary>
        /// Requests save all layers and project.
        /// </summary>
        public void SaveAll()
        {
            // Does no saving itself. It only notifies subscribers; the save work is in
            // SaveAllRequestHandler.
            if (SaveAllRequest != null)
            {
                SaveAllRequest(this, new EventArgs());
            }
        }

        public void SaveAllRequestHandler()
        {
            // Every dirty layer in the map is saved first. Layers without a path go through the
            // save-as dialog, and the others are written back to their stored path and format. A
            // successful save marks the project dirty, so the project is written after the layers,
            // with their new paths.
            foreach (ILayer layer in m_project.Map.GetAllLayers())
            {
                if (layer.Dirty)
                {
                    if (string.IsNullOrEmpty(layer.Path))
                    {
                        this.SaveAsLayer(layer);
                    }
                    else
                    {
                        SaveLayer(layer);
                    }
                }
            }

            if (m_project.Dirty)
            {
                MelteDor.Project.ProjectFactory.This.Save(m_project);
            }

            // Rebuilt so the asterisk markers are recomputed from the current Dirty flags.
            this.RefreshLayers();
        }

        /// <summary>
        /// Otevře dialog pro výběr cesty pro uložení rastrové vrstvy.
        /// </summary>
        /// <param name="initPath"></param>
        /// <param name="layerName"></param>
        /// <returns></returns>
        private string ShowSaveRasterLayerDialog(string initPath, string layerName)
        {
            // Four raster formats are offered. No format value is returned, so the chosen file
            // name and its extension are all that reach RasterLayer.Save. Returns null when the
            // dialog is cancelled.
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Title = String.Format(ResourceTexts.layerHolder_saveLayer, layerName);
                // může se vytvářet jednohlavý i vícehlavý rastr
                // xod a sid se neukládají
                dlg.Filter = "TIFF (*.tif)|*.tif";
                dlg.Filter += "|JPEG (*.jpg)|*.jpg";
                // geotiff nelze podporovat, protoze neumime doplnit sourcadny system
                dlg.Filter += "|PNG (*.png)|*.png";
                dlg.Filter += "|BMP (*.bmp)|*.bmp";
                dlg.OverwritePrompt = true;

                // The previous file is preselected only if it still exists on disk. Otherwise the
                // dialog starts from its defaults.
                if (!string.IsNullOrEmpty(initPath) && File.Exists(initPath))
                {
                    dlg.InitialDirectory = Path.GetDirectoryName(initPath);
                    dlg.FileName = Path.GetFileName(initPath);
                }

                if (dlg.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    return dlg.FileName;
                }
            }

            return null;
        }

        /// <summary>
        /// Otevře dialog pro výběr cesty pro uložení vektorové vrstvy.
        /// </summary>
        /// <param name="initPath"></param>
        /// <param name="layerName"></param>
        /// <returns></returns>
        private string ShowSaveVectorLayerDialog(string initPath, string layerName, ref ESaveFormat format)
        {
            ESaveFormat[] saveFormats;

            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Title = String.Format(ResourceTexts.layerHolder_saveLayer, layerName);

                // The filter entries and the saveFormats array below must stay in the same order,
                // because the position of the chosen filter picks the format.
                dlg.Filter = "";
                dlg.Filter += "AutoCAD (*.dxf)|*.dxf";
                dlg.Filter += "|AutoCAD (*.dwf)|*.dwf";
                dlg.Filter += "|Evsanex Data File (*.gdf)|*.gdf";
                dlg.Filter += "|Mac PICT (*.pct)|*.pct";
                dlg.Filter += "|MapInfo Interchange File (*.mif)|*.mif";
                dlg.Filter += "|Micrografx Designer CAD/CAM/CAE (*.drw)|*.drw";
                dlg.Filter += "|MicroStation DGN (*.dgn)|*.dgn";
                dlg.Filter += "|Scalable Vector Graphics (*.svg)|*.svg";
                dlg.Filter += "|ESRI Shape file (*.shp)|*.shp";
                dlg.Filter += "|Windows Metafile (*.emf)|*.emf";
                dlg.Filter += "|Windows Metafile (*.wmf)|*.wmf";

                // The third entry is GDF, which matches the third filter and the FilterIndex of 3
                // set below that preselects it.
                saveFormats = new ESaveFormat[]
                                   {
                                       ESaveFormat.DXF_R12,
                                       ESaveFormat.DWF,
                                       ESaveFormat.GDF,
                                       ESaveFormat.PCT,
                                       ESaveFormat.MIF,
                                       ESaveFormat.DRW,
                                       ESaveFormat.DGN,
                                       ESaveFormat.SVG,
                                       ESaveFormat.SHP,
                                       ESaveFormat.EMF,
                                       ESaveFormat.WMF
                                   };

                dlg.OverwritePrompt = true;
                dlg.FilterIndex = 3;
                // The layer name becomes the default file name. format is assigned only on OK, so
                // a cancel leaves the caller's default in place and returns null.
                dlg.FileName = layerName;

                if (dlg.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    // FilterIndex is 1-based, so it indexes saveFormats at FilterIndex - 1.
                    // Picking the third entry, "Evsanex Data File", gives FilterIndex 3 and
                    // saveFormats[2], which is eSAVE_UNKNOWN; SaveVectorLayerInner writes that
                    // value as a GDF file.
                    format = saveFormats[dlg.FilterIndex - 1];
                    return dlg.FileName;
                }
            }

            return null;
        }



        /// <summary>
        /// Uloží danou vrstvu pod jiným názvem.
        /// </summary>
        /// <param name="layer">Vrstva pro uložení.</param>
        public void SaveAsLayer(ILayer layer)
        {
            if (layer == null)
            {
                return;
            }

            // pouze hlavni rastr - pruhlednost, geoinformace
            if (layer is MultiResRasterLayer)
            {
                return;
            }

            // From here on the save works on the layer that GetFileLayer returns for the one
            // passed in.
            layer = layer.GetFileLayer();

            // A group that contains a raster layer cannot be written as one file and is refused.
            if (layer.LayerType == LayerType.Group)
            {
                LayerGroup group = layer as LayerGroup;
                if (group != null && group.ContainsLayer(LayerType.Raster))
                {
                    // Vrstvy smiseneho typu nelze exportovat.
                    Tools.Messages.ShowError(this.ParentForm, ResourceTexts.layerHolder_err_msg_1);
                    return;
                }
            }
            
            // Raster layers take the raster dialog and are saved in their current FileFormat
            // through SaveLayer, which passes them on to SaveRasterLayer.
            if (layer is RasterLayer)
            {
                string saveFile = ShowSaveRasterLayerDialog(layer.Path, layer.Name);

                if (!string.IsNullOrEmpty(saveFile))
                {
                    SaveLayer(layer, saveFile);
                    m_project.Dirty = true;
                }
            }
            else 
            {
                // GDF is only the starting value. The dialog replaces it with the format the user
                // picks.
                ESaveFormat format = ESaveFormat.GDF;
                string saveFile = ShowSaveVectorLayerDialog(layer.Path, layer.Name, ref format);

                if (!string.IsNullOrEmpty(saveFile))
                {
                    // A group cannot be written as a shapefile, which holds one geometry type.
                    if (layer is LayerGroup && format == ESaveFormat.SHP)
                    {
                        // Vrstvy smiseneho typu nelze exportovat.
                        Tools.Messages.ShowError(this.ParentForm, ResourceTexts.layerHolder_err_msg_2);
                        return;
                    }

                    // A group saved to one file becomes an editable multilayered file, and any
                    // multilayered files nested in it turn into plain groups, so only the
                    // outermost layer stands for the file on disk.
                    if (layer.LayerType == LayerType.Group)
                    {
                        layer.LayerType = LayerType.MultilayeredFile;
                        layer.Editable = true;

                        // pri pozadavku na ulozeni - ulozit vrstvu jako Skupina souboru.
                        foreach (ILayer subLayer in layer.GetAllSubLayers())
                        {
                            if (subLayer.LayerType == LayerType.MultilayeredFile)
                            {
                                subLayer.LayerType = LayerType.Group;
                            }
                        }
                    }

                    // The chosen format is stored on the layer before saving, so a later plain
                    // SaveLayer writes the same format to the same path.
                    layer.FileFormat = (int)format;

                    if (SaveLayer(layer, saveFile, layer.FileFormat))
                    {
                        layer.Dirty = false;
                        m_project.Dirty = true;
                    }
                }
            }
        }

        /// <summary>
        /// Writes a copy to a file and, unlike SaveAsLayer, leaves the layer's Path, FileFormat and
        /// Dirty flag unchanged. WMS layers are refused without a message, and raster and
        /// multi-resolution raster layers with an info message.
        /// </summary>
        public void ExportLayer(ILayer layer)
        {
            if (layer == null)
            {
                return;
            }

            if (layer.LayerType == LayerType.Wms)
            {
                return;
            }

            if (layer is MultiResRasterLayer || layer is RasterLayer)
            {
                // příliš mnoho vrstev na export
                Tools.Messages.ShowInfo(this.ParentForm, ResourceTexts.layerHolder_err_msg_5);
                return;
            }

            if (layer.LayerType == LayerType.Group)
            {
                LayerGroup group = layer as LayerGroup;
                if (group != null && group.ContainsLayer(LayerType.Raster))
                {
                    // Vrstvy smiseneho typu nelze exportovat.
                    Tools.Messages.ShowError(this.ParentForm, ResourceTexts.layerHolder_err_msg_1);
                    return;
                }
            }

            ESaveFormat format = ESaveFormat.GDF;
            string saveFile = ShowSaveVectorLayerDialog(layer.Path, layer.Name, ref format);

            if (!string.IsNullOrEmpty(saveFile))
            {
                if (layer is LayerGroup && format == ESaveFormat.SHP)
                {
                    // Vrstvy smiseneho typu nelze exportovat.
                    Tools.Messages.ShowError(this.ParentForm, ResourceTexts.layerHolder_err_msg_2);
                    return;
                }

                // After a successful write the user may open the exported file as a new layer. No
                // parent is passed, so the new layer's placement depends on the focus at that
                // time.
                if (SaveVectorLayerInner(layer, saveFile, format))
                {
                    // Dotaz na otevření exportované vrstvy.
                    if (Tools.Messages.ShowQuestion(this.ParentForm, ResourceTexts.layerHolder_msg_3) == DialogResult.Yes)
                    {
                        OpenVectorLayer(saveFile, null);
                    }
                }
            }
        }



        /// <summary>
        /// Uloží danou vrstvu.
        /// </summary>
        /// <param name="layer">Vrstva pro uložení.</param>
        public void SaveLayer(ILayer layer)
        {
            if (layer != null)
            {
                // Only a dirty layer is written, to the path and format recorded on it. A clean
                // layer is left untouched.
                layer = layer.GetFileLayer();

                if (layer.Dirty)
                {
                    SaveLayer(layer, layer.Path, layer.FileFormat);
                }
            }
        }

        /// <summary>
        /// Uloží danou vrstvu pod daným názvem.
        /// </summary>
        /// <param name="layer">Vrstva pro uložení.</param>
        /// <param name="path">Cesta, kam se má ukládat.</param>
        private void SaveLayer(ILayer layer, string path)
        {
            if (layer != null)
            {
                SaveLayer(layer, path, layer.FileFormat);
            }
        }

        /// <summary>
        /// Uloží danou rastrovou vrstvu pod daným názvem.
        /// </summary>
        /// <param name="layer">Vrstva pro uložení.</param>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool SaveRasterLayer(ILayer layer, string path)
        {
            if (layer == null || string.IsNullOrEmpty(path))
            {
                return false;
            }

            // Only RasterLayer instances are written here. Any other layer type returns false and
            // changes nothing.
            if (layer is RasterLayer)
            {
                ((RasterLayer)layer).Save(path);
                layer.Dirty = false;
                m_project.Dirty = true;
                RefreshLayers();
                return true;
            }

            return false;
        }


        /// <summary>
        /// Uloží danou vrstvu pod daným názvem.
        /// </summary>
        /// <param name="layer">Vrstva pro uložení.</param>
        /// <param name="path">Cesta, kam se má ukládat.</param>
        /// <param name="format">Formát do kterého se má ukládat.</param>
        private bool SaveLayer(ILayer layer, string path, int format)
        {
            if (layer.DataProvider != null && layer.DataProvider.ImmediateSaveChanges)
            {
                // nepotrebuje se uklada - uklada se okamzite zmena
                return false;
            }

            if (layer is MultiResRasterLayer)
            {
                // neumi se uklada.
                return false;
            }

            // The checks run in order: providers that save immediately and multi-resolution
            // rasters return false, rasters go to SaveRasterLayer, and vector layers are written
            // only if the stored format is saveable and a path exists.
            if (layer is RasterLayer)
            {
                return SaveRasterLayer(layer, path);
            }

            if (LTWrapper.Exporter.IsSaveable(format) && !string.IsNullOrEmpty(path))
            {
                return SaveLayer(layer, path, (ESaveFormat)format);
            }

            // With no usable path or format the save falls back to the save-as dialog, and the
            // method reports true whether or not the user finished that dialog.
            SaveAsLayer(layer);
            return true;
        }

        /// <summary>
        /// Uloží danou vektorovou vrstvu.
        /// </summary>
        /// <param name="layer">Vrstva pro uložení.</param>
        /// <param name="path">Cesta, kam se má ukládat.</param>
        /// <param name="format">Formát do kterého se má ukládat.</param>
        private bool SaveVectorLayerInner(ILayer layer, string path, ESaveFormat format)
        {
            // Shapefiles and GDF files are written by this program's own writers. Every other
            // format goes through the LTWrapper exporter, which receives the whole map, the layer
            // and the format as an integer. Any exception is shown and logged, and false is
            // returned, so callers leave Path and Dirty unchanged.
            try
            {
                if (format == ESaveFormat.SHP)
                {
                    return SaveShapeFile(layer, path);
                }

                if (format == ESaveFormat.GDF)
                {
                    // GDF formát
                    SaveGdfFile(layer, path);
                }
                else
                {
                    LTWrapper.Exporter.Export(m_mapCanvas.Map, path, layer, (int)format);
                }

                return true;
            }
            catch (Exception ex)
            {
                Tools.Messages.ShowError(this.ParentForm, String.Format(ResourceTexts.layerHolder_err_msg_3, ex.Message));
                VeldaZa.Logger.Log.Logger.Error("Cannot save layer", ex);

                return false;
            }
        }

        /// <summary>
        /// Uloží danou vrstvu pod daným názvem.
        /// </summary>
        /// <param name="layer">Vrstva pro uložení.</param>
        /// <param name="path">Cesta, kam se má ukládat.</param>
        /// <param name="format">Formát do kterého se má ukládat.</param>
        private bool SaveLayer(ILayer layer, string path, ESaveFormat format)
        {
            if (layer == null || string.IsNullOrEmpty(path))
            {
                return false;
            }

            if (SaveVectorLayerInner(layer, path, format))
            {
                // Only a successful write records the new path and marks the layer clean. The
                // project is marked dirty and the tree rebuilt, so the layer's asterisk goes away.
                layer.Path = path;
                layer.Dirty = false;
                m_project.Dirty = true;
                RefreshLayers();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Uloží danou vrstvu pod daným názvem ve formátu ESRI Shapefile.
        /// </summary>
        /// <param name="layer">Vrstva pro uložení.</param>
        /// <param name="path">Cesta, kam se má ukládat.</param>
        private bool SaveShapeFile(ILayer layer, string path)
        {
            // PointZ is the fallback shape type for any layer type not listed below.
            // exportDataTable stays null unless the mixed-layer branch builds a filtered table.
            ShapeType shapeType = ShapeType.PointZ;
            IFeatureDataTable exportDataTable = null;

            switch (layer.LayerType)
            {
                // Ulozeni pouze typu shape, kterym odpovida vrstva.
                case LayerType.Polygon:
                    // Plain geometry layers keep their kind and take the Z variant when the layer
                    // is 3D: a 3D line layer gives PolyLineZ, a 2D one PolyLine.
                    shapeType = layer.Is3D ? ShapeType.PolygonZ : ShapeType.Polygon;
                    break;
                case LayerType.Line:
                    shapeType = layer.Is3D ? ShapeType.PolyLineZ : ShapeType.PolyLine;
                    break;
                case LayerType.Point:
                    shapeType = layer.Is3D ? ShapeType.PointZ : ShapeType.Point;
                    break;

                // Ulozeni mixedLayer 
                case LayerType.Mixed:
                    // A mixed layer must be cut down to one geometry kind. The dialog picks lines,
                    // points or otherwise polygons, always as Z variants, and cancelling it ends
                    // the save with false.
                    FExportToShp dlg = new FExportToShp();

                    try
                    {
                        dlg.Init();

                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            if (dlg.ExportLines)
                            {
                                shapeType = ShapeType.PolyLineZ;
                            }
                            else if (dlg.ExportPoints)
                            {
                                shapeType = ShapeType.PointZ;
                            }
                            else
                            {
                                shapeType = ShapeType.PolygonZ;
                            }

                            // vytvoreni novela layer pouze pro dany typ, prevedeni polyline na linestring a polygonu na linestring polygon
                            FeatureMemoryProvider exportDataProvider = new FeatureMemoryProvider();
                            exportDataProvider.SetFeatureDataTable(layer.DataProvider.GetFullFeatureDataTable());
                            exportDataTable = exportDataProvider.DataTable.Clone();

                            // The memory copy is filtered into the cloned table. Lines that are
                            // not regions become line strings, regions become line-string
                            // polygons, and points are copied as they are; rows whose conversion
                            // gives null or whose geometry does not fit the chosen kind are left
                            // out.
                            foreach (IFeatureDataRow row in exportDataProvider.GetFeatures())
                            {
                                if (shapeType == ShapeType.PolyLineZ && row.Geometry is AbstractLineGeometry &&
                                    !(row.Geometry is AbstractRegionGeometry))
                                {
                                    row.Geometry = (row.Geometry as AbstractLineGeometry).ToLineString();

                                    if (row.Geometry != null)
                                    {
                                        exportDataTable.Rows.AddRow(row.Clone(exportDataTable));
                                    }
                                }
                                else if (shapeType == ShapeType.PolygonZ && row.Geometry is AbstractRegionGeometry)
                                {
                                    row.Geometry = (row.Geometry as AbstractRegionGeometry).ToLineStringPolygon();

                                    if (row.Geometry != null)
                                    {
                                        exportDataTable.Rows.AddRow(row.Clone(exportDataTable));
                                    }
                                }
                                else if (shapeType == ShapeType.PointZ && row.Geometry is XPoint)
                                {
                                    exportDataTable.Rows.AddRow(row.Clone(exportDataTable));
                                }
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    finally
                    {
                        if (dlg != null)
                        {
                            dlg.Dispose();
                        }
                    }

                    break;
            }

            // For layers that are not mixed, the full feature table is exported unchanged.
            if (exportDataTable == null)
            {
                exportDataTable = layer.DataProvider.GetFullFeatureDataTable();
            }

            // Pokud chci ulozit do polygonu, tak nesmi obsahovat objekty
            if (shapeType == ShapeType.Polygon || shapeType == ShapeType.PolygonZ)
            {
                // Polygon output is refused if any row still holds a general, circle or ellipse
                // polygon geometry. The first such row ends the scan.
                bool isPolygon = false;
                for (int i = 0; i < exportDataTable.Rows.Count; i++)
                {
                    IFeatureDataRow row = exportDataTable.Rows[i];

                    if (row.Geometry is XPolygonGeneral || row.Geometry is XPolygonCircle ||
                        row.Geometry is XPolygonEllipse)
                    {
                        isPolygon = true;
                        break;
                    }
                }

                if (isPolygon)
                {
                    Tools.Messages.ShowError(this.ParentForm, "Tato vrstva obsahuje objekty, které nelze přímo uložit jako polygony do " +
                                                              "soubory typu Esri Shape. " +
                                                              "Objekty je nutné nejdříve přetransformovat na polygony."); 
                    return false;
                }
            }

            ShapeFileWriter shapeWriter = new ShapeFileWriter();
            shapeWriter.ShapeType = shapeType;

            // Pokud je Ctrl, tak se ptam na kodovani, jinak pouzivam defaultni z nastaveni.
            if ((ModifierKeys & Keys.Control) != 0)
            {
                // Holding Ctrl while saving asks for the DBF encoding. Cancelling that dialog
                // falls back to ASCII, not to the configured default.
                FDbfEncoding dlg = new FDbfEncoding(layer, false);

                try
                {
                    dlg.Init();

                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        shapeWriter.DbWriter.Encoding = dlg.SelectedEncodingObj;
                    }
                    else
                    {
                        shapeWriter.DbWriter.Encoding = System.Text.Encoding.ASCII;
                    }
                }
                finally
                {
                    if (dlg != null)
                    {
                        dlg.Dispose();
                    }
                }
            }
            else
            {
                // Without Ctrl, the encoding setting from the program settings is used as an index
                // into the encodings table.
                shapeWriter.DbWriter.Encoding = AbstractDBase.Encodings[ProgramSettings.This.DbfEncoding];
            }

            shapeWriter.Create(path, exportDataTable, layer.CoordinateSystem);

            return true;
        }

        /// <summary>
        /// Uloží danou vrstvu pod daným názvem ve formátu Evsanex Data File (GDF).
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="path"></param>
        private void SaveGdfFile(ILayer layer, string path)
        {
            DataProviderGdf.GdfFile gdfFile = new DataProviderGdf.GdfFile(m_project.Map);
            gdfFile.Save(layer, path);
        }

        /// <summary>
        /// Zobrazí okno editace vlastností právě vybrané vrstvy.
        /// </summary>
        public void EditLayer()
        {
            ILayer layer = GetSelectedLayer();

            if (layer != null)
            {
                // The note layer has no property dialog. Its format item is also disabled in the
                // context menu.
                if (m_project.IsNoteLayer(layer))
                {
                    return;
                }

                // ok collects the result of the style dialogs only (mixed, line, polygon, point),
                // and those paths share the refresh, redraw, LayerChangedParams event and dirty
                // flag at the end. The WFS, group, raster and WMS branches update the project and
                // the tree themselves and do not raise LayerChangedParams.
                bool ok = false;

                // WFS is tested before the LayerType branches, so a WFS layer gets its service
                // dialog whatever its LayerType is.
                if (layer is LayerWfs)
                {
                    using (FWfsLayer dlg = new FWfsLayer())
                    {
                        dlg.Init(m_project, (LayerWfs)layer);

                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            m_project.Dirty = true;
                            RefreshLayers();
                        }
                    }
                }
                else if (layer.LayerType == LayerType.Mixed)
                {
                    using (FLayerMixedFormat dlg = new FLayerMixedFormat())
                    {
                        dlg.Init(m_project, m_mapCanvas.Map, layer);
                        ok = dlg.ShowDialog(this) == DialogResult.OK;
                    }
                }
                else if (layer.LayerType == LayerType.Line)
                {
                    using (FLayerVectorFormat dlg = new FLayerVectorFormat())
                    {
                        // Each style dialog receives the layer's default and selection styles cast
                        // to its own style class. A style of another class arrives as null.
                        dlg.Init(m_project, m_mapCanvas.Map, layer, layer.DefaultStyle as VectorStyle, layer.DefaultSelectionStyle as VectorStyle);
                        ok = dlg.ShowDialog(this) == DialogResult.OK;
                    }
                }
                else if (layer.LayerType == LayerType.Polygon)
                {
                    using (FLayerPolygonFormat dlg = new FLayerPolygonFormat())
                    {
                        dlg.Init(m_project, m_mapCanvas.Map, layer, layer.DefaultStyle as PolygonStyle, layer.DefaultSelectionStyle as PolygonStyle);
                        ok = dlg.ShowDialog(this) == DialogResult.OK;
                    }
                }
                else if (layer.LayerType == LayerType.Point)
                {
                    using (FLayerPointFormat dlg = new FLayerPointFormat())
                    {
                        dlg.Init(m_project, m_mapCanvas.Map, layer, layer.DefaultStyle as PointStyle, layer.DefaultSelectionStyle as PointStyle);
                        ok = dlg.ShowDialog(this) == DialogResult.OK;
                    }
                }
                else if (layer.LayerType == LayerType.Group || layer.LayerType == LayerType.MultilayeredFile)
                {
                    using (FLayerGroup dlg = new FLayerGroup())
                    {
                        // The path field is shown only for multilayered files, which have a file
                        // on disk.
                        dlg.ShowPath(layer.LayerType == LayerType.MultilayeredFile ? true : false);
                        dlg.Init(layer);

                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            m_project.Dirty = true;
                            RefreshLayers();
                        }
                    }
                }
                else if (layer.LayerType == LayerType.Raster)
                {
                    using (FLayerRasterFormat dlg = new FLayerRasterFormat())
                    {
                        dlg.Init(m_project, layer);

                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            m_project.Dirty = true;

                            // Changing raster parameters on an editable raster also marks the
                            // layer dirty, so the next save writes the raster again.
                            if (layer.Editable)
                            {
								// vyzadovat ulozeni rastru po zadosti o zmenu parametru z digitalizace
                                layer.Dirty = true;
                            }

                            RefreshLayers();
                            m_mapCanvas.RefreshMap();
                        }
                    }
                }
                else if (layer.LayerType == LayerType.Wms)
                {
                    // A WMS sublayer opens the dialog for its topmost WMS ancestor, found by
                    // following Parent while it is still a LayerWms. A sublayer two levels down
                    // therefore edits the whole service tree from its root.
                    LayerWms rootWms = layer as LayerWms;
                    if (rootWms != null)
                    {
                        while (rootWms.Parent is LayerWms)
                        {
                            rootWms = rootWms.Parent as LayerWms;
                        }

                        using (FWmsLayer dlg = new FWmsLayer())
                        {
                            dlg.Init(m_project, rootWms);

                            if (dlg.ShowDialog(this) == DialogResult.OK)
                            {
                                m_project.Dirty = true;
                                RefreshLayers();
                            }
                        }
                    }
                }

                if (ok)
                {
                    RefreshLayers();
                    m_mapCanvas.RefreshMap();

                    if (LayerChangedParams != null)
                    {
                        LayerChangedParams(this, new LayerEventArgs(layer));
                    }

                    m_project.Dirty = true;
                }
            }
        }

        #region Open layer
        private void Map_MissingRasterLayerPositionData(object sender, GisRenderer.Map.LayerEventArgs e)
        {
            // Zavrit wait dlg ! Jinak se dlg otevira znovu a znovu a znovu a 
            DlgWaitWrapper.Close();

            // Only raster layers are handled. The raster format dialog is opened for the layer,
            // and on OK the project is marked dirty, the tree rebuilt and the map redrawn.
            if (e.Layer.LayerType == LayerType.Raster)
            {
                using (FLayerRasterFormat dlg = new FLayerRasterFormat())
                {
                    dlg.Init(m_project, e.Layer);

                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        m_project.Dirty = true;
                        RefreshLayers();
                        m_mapCanvas.RefreshMap();
                    }
                }
            }
        }

        /// <summary>
        /// Nabídne dialog pro výběr vektorových vrstev k otevření.
        /// </summary>
        public void OpenVectorLayer()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // The first filter entry combines every supported extension, and the rest list
                // them by format. This list includes formats such as DWG, E00, CMX, PLT, NAP and
                // VEC that the save dialog does not offer.
                dlg.Multiselect = true;
                dlg.ShowReadOnly = false;
                dlg.Filter += ResourceTexts.layerHolder_open + " |*.dxf;*.dwg;*.dwf;*.dgn;*.shp;*.wmf;*.emf;*.cmx;*.pct;*.plt;*.svg;*.drw;*.nap;*.vec;*.mif;*.e00;*.gdf";
                dlg.Filter += "|ArcInfo Interchange File Format (*.e00)|*.e00";
                dlg.Filter += "|AutoCAD (*.dxf;*.dwg;*.dwf)|*.dxf;*.dwg;*.dwf";
                dlg.Filter += "|Corel Presentation Exchange (*.cmx)|*.cmx";
                dlg.Filter += "|ESRI Shape soubory (*.shp)|*.shp";
                dlg.Filter += "|Evsanex Data File (*.gdf)|*.gdf";
                dlg.Filter += "|HP-GL/HP-GL2 (*.plt)|*.plt";
                dlg.Filter += "|Mac PICT (*.pct)|*.pct";
                dlg.Filter += "|MapInfo Interchange File (*.mif)|*.mif";
                dlg.Filter += "|Micrografx Designer CAD/CAM/CAE (*.drw)|*.drw";
                dlg.Filter += "|MicroStation DGN (*.dgn)|*.dgn";
                dlg.Filter += "|North American Presentation Layer Protocol Syntax (*.nap)|*.nap";
                dlg.Filter += "|Scalable Vector Graphics (*.svg)|*.svg";
                dlg.Filter += "|Windows Metafile (*.wmf;*.emf)|*.wmf;*.emf";

                if (dlg.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    // The parent is captured once before the loop, because each added layer can
                    // move tree focus to itself. Every chosen file therefore goes under the same
                    // parent.
                    ILayer selectedLayer = GetSelectedLayer();

                    foreach (string origPath in dlg.FileNames)
                    {
                        OpenVectorLayer(origPath, selectedLayer);
                    }
                }
            }
        }

        /// <summary>
        /// Otevře danou vektorovou vrstvu.
        /// </summary>
        /// <param name="origPath">Cesta k souboru.</param>
        /// <param name="parentLayer">Rodičovská vrstva.</param>
        private void OpenVectorLayer(string origPath, ILayer parentLayer)
        {
            // Prepare all files (and find all dependent files needed to load layer)
            string[] inputFiles = { origPath };
            // Subscribers of BeforeFileOpen may rewrite the path inside the array or cancel. The
            // path is read back from the array below, and an empty one stops the open.
            if (!PrepareFilesForOpening(inputFiles))
            {
                return;
            }

            string fileName = inputFiles[0];
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            // Pokud se jedna o shp se kterym Libtiff neumi - je treba se zeptat na kodovani dbf
            byte dbfEncoding = 0;
            // The DBF file is looked for next to the shapefile with the same base name: roads.shp
            // pairs with roads.dbf in the same folder.
            string dbfPath = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName) + ".dbf");

            // The encoding dialog appears only for a .shp file that has a matching .dbf while Ctrl
            // is held. Otherwise 0 is passed to the shapefile provider.
            if (Path.GetExtension(fileName).ToUpper() == ".SHP" && File.Exists(dbfPath) && (ModifierKeys & Keys.Control) != 0)
            {
                FDbfEncoding dlg = new FDbfEncoding(null, true);

                try
                {
                    dlg.Init();

                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        dbfEncoding = dlg.SelectedEncoding;
                    }
                }
                finally
                {
                    if (dlg != null) dlg.Dispose();
                }
            }

            ILayer layer;

            try
            {
                // The wait dialog stays open while the file loads. The importer's settings handler
                // and the missing-position handler close it themselves before they show a modal
                // window.
                DlgWaitWrapper.Show(ResourceTexts.layerHolder_wait_1, ResourceTexts.please_wait);

                if (Path.GetExtension(fileName).Equals(".gdf", StringComparison.OrdinalIgnoreCase))
                {
                    // loads layer
                    layer = FactoryLayer.This.LoadGdfFile(fileName, null, m_project.Map);
                    layer.Path = fileName;
                    layer.FileFormat = (int)ESaveFormat.GDF;
                }
                else if (Path.GetExtension(fileName).Equals(".shp", StringComparison.OrdinalIgnoreCase))
                {
                    // Nacti shape file

                    layer = new VectorLayer();
                    // The shapefile is read in full into a memory provider, and the file provider
                    // is closed right after. The layer then works only from the in-memory copy and
                    // the coordinate system read from the file.
                    layer.Map = m_mapCanvas.Map;
                    ShapeFileProvider dataProvider = new ShapeFileProvider(fileName, dbfEncoding);
                    dataProvider.Open();

                    FeatureMemoryProvider allData = new FeatureMemoryProvider();
                    allData.SetFeatureDataTable(dataProvider.GetFullFeatureDataTable());

                    layer.CoordinateSystem = dataProvider.CoordinateSystem;
                    
                    dataProvider.Close();
                    
                    // Nastaveni Layeru
                    layer.Name = Path.GetFileNameWithoutExtension(fileName);
                    layer.Path = fileName;
                    layer.DataProvider = allData;
                    // Recording SHP as the format lets a later plain save write back to the same
                    // shapefile.
                    layer.FileFormat = (int)ESaveFormat.SHP;

                    // Nastaveni polyline,polygon,point
                    if (dataProvider.ShapeType == ShapeType.Point)
                    {
                        // Each shapefile type maps to a point, line or polygon layer, and the Z
                        // types also set Is3D. Any other shape type throws, and the catch below
                        // reports that as a load failure.
                        layer.LayerType = LayerType.Point;
                    }
                    else if (dataProvider.ShapeType == ShapeType.PointZ)
                    {
                        layer.LayerType = LayerType.Point;
                        layer.Is3D = true;
                    }
                    else if (dataProvider.ShapeType == ShapeType.PolyLine)
                    {
                        layer.LayerType = LayerType.Line;
                    }
                    else if (dataProvider.ShapeType == ShapeType.PolyLineZ)
                    {
                        layer.LayerType = LayerType.Line;
                        layer.Is3D = true;
                    }
                    else if (dataProvider.ShapeType == ShapeType.Polygon)
                    {
                        layer.LayerType = LayerType.Polygon;
                    }
                    else if (dataProvider.ShapeType == ShapeType.PolygonZ)
                    {
                        layer.LayerType = LayerType.Polygon;
                        layer.Is3D = true;
                    }
                    else
                    {
                        throw new NotImplementedException("Unknow shape type!");
                    }
                }
                else
                {
                    // Nahrat ostatni vrstvy
                    
                    layer = Importer.Import(fileName, null, null);
                    // A null result ends the open without adding anything. finally still closes
                    // the wait dialog.
                    if (layer == null)
                    {
                        // Mozna zrusil vybrani APOINT dodelku
                        return;
                    }
                }

                // The new layer goes under the parent chosen by the caller, and the view then
                // zooms to the extent of all layers.
                LayerAddToTree(layer, parentLayer);
                m_mapCanvas.Map.Spatial.ZoomToExtents();
                m_mapCanvas.RefreshMap();
            }
            catch (Exception ex)
            {
                // The wait dialog is closed before the error is shown, and finally closes it once
                // more.
                DlgWaitWrapper.Close();
                Tools.Messages.ShowError(this.ParentForm, String.Format(ResourceTexts.layerHolder_err_msg_4, fileName, ex.Message));
                VeldaZa.Logger.Log.Logger.Fatal("Cannot load file: " + fileName, ex);
            }
            finally
            {
                DlgWaitWrapper.Close();
            }
        }

        /// <summary>
        /// Importer
        /// </summary>
        private Importer Importer
        {
            get
            {
                if (m_importer == null)
                {
                    m_importer = new Importer();
                    m_importer.LayerChangedParams += new EventHandler<Importer.ImporterEventArgs>(m_importer_LayerChangedParams);
                    m_importer.LayerInit += new EventHandler<Importer.LayerEventArgs>(m_importer_LayerInit);
                }
                return m_importer;
            }
        }

        /// <summary>
        /// vrstve se nastavi barvy podle nastaveni projektu
        /// </summary>
        private void m_importer_LayerInit(object sender, Importer.LayerEventArgs e)
        {
            FactoryLayer.This.InitCommonStyle(e.Layer);
        }

        private void m_importer_LayerChangedParams(object sender, Importer.ImporterEventArgs e)
        {
            // The wait dialog is closed before the modal settings dialog appears. On OK the chosen
            // join-layers setting and scale are written into e.Setting for the import; cancelling
            // sets e.Cancel instead.
            DlgWaitWrapper.Close();

            // Otevre se dialog pro nastaveni joinLayer a merítka a dalsich veci
            using (FOpenFileSetting dlg = new FOpenFileSetting())
            {
                dlg.Init(e.Layer);

                if (dlg.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    // Nastavil jsem joinLayer
                    e.Setting.LoadLayers = dlg.JoinLayers;
                    e.Setting.Scale = dlg.Scale;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
      
        /// <summary>
        /// Process files for new opening. Finds all dependent files needed to load layer.
        /// </summary>
        /// <param name="files"></param>
        /// <returns>True if caller can continue opening, elso False and canceled.</returns>
        private bool PrepareFilesForOpening(string[] files)
        {
            // With no subscriber, opening goes ahead.
            if (BeforeFileOpen != null)
            {
                FileOpenEventArgs args = new FileOpenEventArgs(files);
                BeforeFileOpen(this, args);

                if (args.Cancel)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Nabídne dialog pro výběr rastrových vrstev k otevření.
        /// </summary>
        public void OpenRasterLayer()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Multiselect = true;
                dlg.ShowReadOnly = false;
                dlg.Filter = ResourceTexts.open_raster_filter;

                if (dlg.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    try
                    {
                        string[] files = dlg.FileNames;

                        // The files are offered to BeforeFileOpen before the wait dialog is shown.
                        // A cancel returns early, and finally still calls Close.
                        if (!PrepareFilesForOpening(files))
                        {
                            return;
                        }
                        
                        DlgWaitWrapper.Show(ResourceTexts.layerHolder_wait_1, ResourceTexts.please_wait);

                        // Dotazovani se na zpusob vytorvani multilayer rasteru (provenienci souboru) jednou pro vsechny soubory
                        int createSmallImgAnswer = -1;

                        foreach (string file in files)
                        {
                            GisRenderer.Layer.ILayer layer;

                            try
                            {
                                // The extension, compared in lower case so ".SID" matches too,
                                // chooses the layer class. .sid and .xod files become
                                // multi-resolution layers and never trigger the question below;
                                // any other file becomes a RasterLayer.
                                if (file.ToLower().EndsWith(".sid"))
                                {
                                    layer = new MultiResRasterLayer(m_project.Map, Path.GetFileNameWithoutExtension(file), file);
                                }
                                else if (file.ToLower().EndsWith(".xod"))
                                {
                                    layer = new XodMultiResRasterLayer(m_project.Map, Path.GetFileNameWithoutExtension(file), file);
                                }
                                else
                                {
                                    // createSmallImgAnswer is -1 until asked, then 1 for Yes and 0 for
                                    // No. The question is asked once per batch, at the first file
                                    // that is neither .sid nor .xod, and the answer applies to all
                                    // such files.
                                    if (createSmallImgAnswer < 0)
                                    {
                                        DialogResult dr = Tools.Messages.ShowQuestion(ParentForm, ResourceTexts.layerHolder_msg_2);
                                        if (dr == DialogResult.Yes)
                                        {
                                            createSmallImgAnswer = 1;
                                        }
                                        else
                                        {
                                            createSmallImgAnswer = 0;
                                        }
                                    }

                                    layer = new RasterLayer(m_project.Map, Path.GetFileNameWithoutExtension(file), file, createSmallImgAnswer > 0);
                                }

                                // Each raster is added under whichever layer has focus at that
                                // moment. LayerAddToTree moves a raster aimed at a multilayered
                                // file back to the root with a message.
                                LayerAddToTree(layer);
                            }
                            catch (ObmenoException openError)
                            {
                                // Only ObmenoException is handled per file; its inner exception's
                                // message is shown and the next file follows. Any other exception
                                // leaves the loop and skips the zoom below.
                                Tools.Messages.ShowError(this.ParentForm, String.Format(ResourceTexts.layerHolder_err_msg_4, file, openError.InnerException.Message));
                            }
                        }

                        // The zoom and redraw run once, after the whole batch.
                        m_mapCanvas.Map.Spatial.ZoomToExtents();
                        m_mapCanvas.RefreshMap();
                    }
                    finally
                    {
                        DlgWaitWrapper.Close();
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Popne právě vybranou vrstvu pro editaci.
        /// </summary>
        public void UnlockLayer()
        {
            // Works on the map's selected layer, not on tree focus. Layers that are already
            // editable are left alone, as are multi-resolution rasters, WMS layers and groups.
            if (m_mapCanvas.Map.SelectedLayer != null && !m_mapCanvas.Map.SelectedLayer.Editable)
            {
                // editace dat neni podporovana
                if (m_mapCanvas.Map.SelectedLayer is XodMultiResRasterLayer)
                {
                    return;
                }

                if (m_mapCanvas.Map.SelectedLayer is MultiResRasterLayer)
                {
                    return;
                }

                if (m_mapCanvas.Map.SelectedLayer is LayerWms)
                {
                    return;
                }

                if (m_mapCanvas.Map.SelectedLayer.LayerType == LayerType.Group)
                {
                    return;
                }

                // A provider that is already editable only needs the flag. Any other provider is
                // replaced by an editable memory copy; then the canvas selection is cleared, the
                // map redrawn and canvas editing started.
                if (m_mapCanvas.Map.SelectedLayer.DataProvider is IDataProviderEditable)
                {
                    // uz je editovatelna
                    m_mapCanvas.Map.SelectedLayer.Editable = true;
                    RefreshLayers();
                }
                else
                {
                    // vytvoreni paralelni kopie
                    UnlockLayerInner(m_mapCanvas.Map.SelectedLayer);

                    m_mapCanvas.ClearSelection();
                    m_mapCanvas.RefreshMap();
                    m_mapCanvas.EditLayerStart();
                    RefreshLayers();
                }
            }
        }

        private void UnlockLayerInner(ILayer layer)
        {
            InitMemoryProvider(layer);

            // Marking the layer dirty as well makes the next save write the copied data back, even
            // if no feature is changed.
            layer.Editable = true;
            layer.Dirty = true;
        }

        private void InitMemoryProvider(ILayer layer)
        {
            // Returns at once for editable providers and for rasters. Groups and multilayered
            // files are walked recursively so each sublayer becomes editable, and any other layer
            // whose provider is not already a FeatureMemoryProvider gets a full in-memory copy.
            if (layer.DataProvider is IDataProviderEditable)
            {
                return;
            }

            if (layer.LayerType == LayerType.Raster)
            {
                // rasterová vrstva je automaticky editovatelná
                return;
            }

            if (layer.LayerType == LayerType.MultilayeredFile || layer.LayerType == LayerType.Group)
            {
                // editovat se musi uplne vsude
                LayerGroup layerGroup = layer as LayerGroup;
                
                foreach (ILayer subLayer in layerGroup.Layers)
                {
                    InitMemoryProvider(subLayer);
                }
            }
            else if (layer.DataProvider != null && !(layer.DataProvider is FeatureMemoryProvider))
            {
                // Kopie dat !
                // Jestli nejsou pracovni data v Memory provideru, tak je tam vsechna editovatelnost - moznost pridat,
                // upravovat a odebirat feature.
                IDataProvider oldDataProvider = layer.DataProvider;

                // Kopie dat !
                if (!(oldDataProvider is IDataProviderEditable))
                {
                    // The full feature table is copied into the new provider before the old one is
                    // closed, and the layer is then marked dirty.
                    FeatureMemoryProvider allData = new FeatureMemoryProvider();
                    allData.SetFeatureDataTable(oldDataProvider.GetFullFeatureDataTable());
                    layer.DataProvider = allData;
                
                    oldDataProvider.Close();

                    layer.Dirty = true;                    
                }
            }
            
        }

        /// <summary>
        /// Nabídne dialog pro výběr nové vrstvy.
        /// </summary>
        public ILayer NewLayer() 
        {
            return NewLayer(null);
        }
        
        /// <summary>
        /// Nabídne dialog pro výběr nové vrstvy.
        /// </summary>
        /// <param name="initLayerType">Vnitřní typ vrstvy, který bude jediný podporován na výběr. <em>Null</em> pro všechny typy vrstev.</param>
        public ILayer NewLayer(LayerType? initLayerType)
        {
            // When a type is given, the dialog offers only that type. The created layer is added
            // under the focused layer and returned, or null is returned on cancel.
            using (FLayer dlg = new FLayer())
            {
                if (initLayerType != null)
                {
                    dlg.InitExclusiveLayerType(initLayerType.Value);
                }

                if (dlg.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    ILayer layer = dlg.Layer;
                    LayerAddToTree(layer);
                    return layer;
                }
            }

            return null;
        }

        /// <summary>
        /// Nabídne dialog pro výběr nové vrstvy skupiny.
        /// </summary>
        public void NewGroupLayer()
        {
            using (FLayerGroup dlg = new FLayerGroup())
            {
                // The path field is hidden for a new group, and Init receives no existing layer.
                dlg.ShowPath(false);
                dlg.Init(null);

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    LayerAddToTree(dlg.Layer);
                }
            }
        }

        /// <summary>
        /// Přidá vrsvu do stromové struktury k právě vybranému uzlu.
        /// </summary>
        /// <param name="layer">Vrstva k přidání.</param>
        private void LayerAddToTree(ILayer layer)
        {
            LayerAddToTree(layer, GetSelectedLayer());
        }

        /// <summary>
        /// Přidá vrsvu do stromové struktury k danému uzlu.
        /// </summary>
        /// <param name="layer">Vrstva k přidání.</param>
        /// <param name="parent">Rodičovská vrstva. V případě, že je <em>Null</em>, nadřadí se korenovému uzlu.</param>
        private void LayerAddToTree(ILayer layer, ILayer parent)
        {
            // The project is marked dirty before anything else, so it stays dirty even when the
            // user cancels below.
            m_project.Dirty = true;

            // v paznamu se nachazi skupina, uzivatel se bud zepta, jestli do ni chce pridat nebo zrusi unlock na paznam a zaradi do skupiny
            // nebo prida vrstvu do koreni
            ILayer parentFile = (parent != null) ? parent.GetFileLayer() : null;

            // Only a multilayered file counts as a file target. The parent's file layer is kept
            // for that type and dropped for any other, so adding under an ordinary group skips the
            // questions below.
            if (parentFile != null && parentFile.LayerType != LayerType.MultilayeredFile)
            {
                parentFile = null;
            }

            // v paznamu se nachazi skupina, uzivatel se bud zepta, jestli do ni chce pridat nebo zrusi unlock na paznam a zaradi do skupiny
            // nebo prida vrstvu do koreni
            if (parentFile != null)
            {
                // Under a multilayered file, WMS layers go to the root, and raster and database
                // layers go there too with an explanatory message.
                if (layer.LayerType == LayerType.Wms)
                {
                    parent = null;
                }
                else if (layer.LayerType == LayerType.Raster)
                {
                    // rastrove vrstvy nelze umistit do vektorove skupiny
                    Tools.Messages.ShowInfo(this.ParentForm, ResourceTexts.layerHolder_err_msg_6);
                    parent = null;
                }
                else if (layer.IsDbLayer)
                {
                    // databazove již mají svojí skupinovou strukturu danou načtenými databázovými daty
                    Tools.Messages.ShowInfo(this.ParentForm, ResourceTexts.layerHolder_err_msg_7);
                    parent = null;
                }
                else if (!parentFile.Editable)
                {
                    // For a read-only file the user chooses. Yes unlocks the file and the new
                    // layer, turns a multilayered new layer into a group and gives it the file's
                    // path; No adds the layer at the root; Cancel returns without adding it.
                    DialogResult dr = Tools.Messages.ShowQuestionCancel(this.ParentForm,
                        string.Format(ResourceTexts.layerHolder_msg_4, parentFile.Name));

                    if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                    else if (dr == DialogResult.Yes)
                    {
                        UnlockLayerInner(parentFile);
                        UnlockLayerInner(layer);

                        // kazda skupina je zaroven editovatelna a slouci se do skupiny souboru (tj. unlock se do skupiny)
                        if (layer.LayerType == LayerType.MultilayeredFile)
                        {
                            layer.LayerType = LayerType.Group;
                        }

                        layer.Path = parentFile.Path;
                    }
                    else if (dr == DialogResult.No)
                    {
                        parent = null;
                    }
                }
                else
                {
                    // An editable file gets the same question, but only the new layer is unlocked.
                    DialogResult dr = Tools.Messages.ShowQuestionCancel(this.ParentForm,
                        string.Format(ResourceTexts.layerHolder_msg_5, parentFile.Name));

                    if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                    else if (dr == DialogResult.Yes)
                    {
                        UnlockLayerInner(layer);

                        // mozne rucni upraveni LayerType na Group - pak ze se z disku ctou skupiny souboru.
                        if (layer.LayerType == LayerType.MultilayeredFile)
                        {
                            layer.LayerType = LayerType.Group;
                        }

                        layer.Path = parentFile.Path;
                    }
                    else if (dr == DialogResult.No)
                    {
                        parent = null;
                    }
                }
            }

            // Placement: nothing is added into a WMS parent; a group parent takes the layer as a
            // child; a plain layer inside a group gets the new layer as a sibling in that group; a
            // top-level plain layer or no parent leaves the new layer at the top level.
            if (parent != null && parent.LayerType == LayerType.Wms)
            {
                parent = null; // do Wms skupiny se nema nic pridavat
            }
            else if (parent != null && parent is LayerGroup)
            {
                ((LayerGroup)parent).AddLayer(layer);
            }
            else if (parent != null && parent.Parent != null)
            {
                ((LayerGroup)parent.Parent).AddLayer(layer);
            }

            // The layer becomes the map's selection before it is added to Map.Layers. The Add call
            // is made for every placement above, including after AddLayer into a group.
            m_mapCanvas.Map.SelectedLayer = layer;
            m_mapCanvas.Map.Layers.Add(layer);
        }

        /// <summary>
        /// Odebere právě vybranou vrstvu.
        /// </summary>
        public void RemoveLayer()
        {
            ILayer layer = GetSelectedLayer();

            if (layer != null)
            {
                // Asks for confirmation using the layer's name. On Yes the layer is removed
                // through the map's layer list, the project is marked dirty, and the tree and map
                // are refreshed.
                if (Tools.Messages.ShowQuestion(this.ParentForm, string.Format(ResourceTexts.layerHolder_msg_1, layer.Name)) == DialogResult.Yes)
                {
                    m_mapCanvas.Map.Layers.RemoveLayer(layer);
                    m_project.Dirty = true;
                    RefreshLayers();
                    m_mapCanvas.RefreshMap();
                }
            }
        }

        /// <summary>
        /// Zobrazí okno editace vlastností projektu.
        /// </summary>
        public void ShowProjectProperties()
        {
            // The coordinate system object is kept by reference before the dialog opens. After OK,
            // any different object, even one describing the same system, triggers a zoom to all
            // extents.
            GeoAPI.CoordinateSystems.ICoordinateSystem csOld = this.Project.Map.Spatial.CoordinateSystem;

            using (FProject dlg = new FProject())
            {
                dlg.Init(this.Project);

                if (dlg.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    RefreshLayers();

                    if (ProjectSettingsChanged != null)
                    {
                        ProjectSettingsChanged(this, new EventArgs());
                    }

                    m_project.Dirty = true;

                    // Projekcni coordinatni system se zmenil. Nutno zoomnout na vsechny objekty.
                    if (!ReferenceEquals(csOld, m_project.Map.Spatial.CoordinateSystem))
                    {
                        m_project.Map.Spatial.ZoomToExtents();
                    }

                    m_mapCanvas.RefreshMap();
                }
            }
        }

        /// <summary>
        /// Přiblížení k aktualní vrstvě.
        /// </summary>
        private void cmZoomToLayer_Click(object sender, EventArgs e)
        {
            if (m_mapCanvas.Map.SelectedLayer != null)
            {
                m_mapCanvas.Map.Spatial.ZoomToLayer(m_mapCanvas.Map.SelectedLayer);
                m_mapCanvas.RefreshMap();
            }
        }

        /// <summary>
        /// Nabídne dialog pro výběr vrstev z databáze k otevření.
        /// </summary>
        public void OpenDatabaseLayer()
        {
            using (FDbExportLayer dlg = new FDbExportLayer())
            {
                // The database dialog is switched to open mode and started without a source layer.
                // A layer it produces is added under the focused layer, and the view zooms to all
                // extents.
                dlg.ModeOpenLayer();
                dlg.Init(null);

                if (dlg.ShowDialog(this) == DialogResult.OK && dlg.NewLayer != null)
                {
                    LayerAddToTree(dlg.NewLayer);

                    m_mapCanvas.Map.Spatial.ZoomToExtents();
                    m_mapCanvas.RefreshMap();
                }
            }
        }

        /// <summary>
        /// Danou vrstvu přidá.
        /// </summary>
        /// <param name="layer">Vrstva k přidání.</param>
        public void AddLayer(ILayer layer)
        {
            // Entry point for layers created outside this control. They follow the same placement
            // rules as layers opened here, and the view then zooms to all extents.
            LayerAddToTree(layer);
            m_mapCanvas.Map.Spatial.ZoomToExtents();
            m_mapCanvas.RefreshMap();
        }

        /// <summary>
        /// Export právě vybrané vrstvy do databáze.
        /// </summary>
        private void cmExportToDb_Click(object sender, EventArgs e)
        {
            if (m_mapCanvas.Map.SelectedLayer != null)
            {
                ExportLayerToDb(m_mapCanvas.Map.SelectedLayer);
            }
        }

        /// <summary>
        /// Export dané vrstvy do databáze.
        /// </summary>
        /// <param name="layer">Vrstva pro export.</param>
        public void ExportLayerToDb(ILayer layer)
        {
            if (layer == null)
            {
                return;
            }

            // WMS and multi-resolution raster layers return without a message, and groups
            // containing rasters are refused with an error. The same dialog in its default mode
            // then exports, and any layer it returns is added to the tree.
            if (layer.LayerType == LayerType.Wms)
            {
                return;
            }

            if (layer is MultiResRasterLayer)
            {
                return;
            }

            if (layer.LayerType == LayerType.Group)
            {
                LayerGroup group = layer as LayerGroup;
                if (group != null && group.ContainsLayer(LayerType.Raster))
                {
                    // Vrstvy smiseneho typu nelze exportovat.
                    Tools.Messages.ShowError(this.ParentForm, ResourceTexts.layerHolder_err_msg_1);
                    return;
                }
            }

            using (FDbExportLayer dlg = new FDbExportLayer())
            {
                dlg.Init(layer);

                if (dlg.ShowDialog(this) == DialogResult.OK && dlg.NewLayer != null)
                {
                    LayerAddToTree(dlg.NewLayer);

                    m_mapCanvas.Map.Spatial.ZoomToExtents();
                    m_mapCanvas.RefreshMap();
                }
            }
        }

        /// <summary>
        /// Export právě zvoleno vrstvy do souboru.
        /// </summary>
        private void cmExportToFile_Click(object sender, EventArgs e)
        {
            if (m_mapCanvas.Map.SelectedLayer != null)
            {
                ExportLayer(m_mapCanvas.Map.SelectedLayer);
            }
        }

        /// <summary>
        /// Otevření databázové vrstvy.
        /// </summary>
        private void rbtnOpenDbLayer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenDatabaseLayer();
        }

        /// <summary>
        /// Výběr druhu otevření vektorové vrstvy.
        /// </summary>
        private void rbtnOpenLayer_Popup(object sender, EventArgs e)
        {
            // Evaluated each time the open submenu drops down, so the database entry follows the
            // current state of the database provider factory.
            this.rbtnOpenDbLayer.Visibility = DbDataProviderFactory.This.Active ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// Události vyvolaná po kliknutí na tlačítko WMS v menu otevření vrstvy.
        /// </summary>
        private void rbtnOpenWmsLayer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenWmsLayer();
        }

        /// <summary>
        /// Otevře dialog pro nabídnutí nové WMS vrstvy.
        /// </summary>
        public void OpenWmsLayer()
        {
            using (FWmsLayer dlg = new FWmsLayer())
            {
                dlg.Init(m_project, null);

                if (dlg.ShowDialog(this.ParentForm) == DialogResult.OK && dlg.Layer != null)
                {
                    LayerAddToTree(dlg.Layer);
                    m_mapCanvas.Map.Spatial.ZoomToExtents();
                    m_mapCanvas.RefreshMap();
                }
            }
        }

        /// <summary>
        /// Události vyvolaná po kliknutí na tlačítko WFS v menu otevření vrstvy.
        /// </summary>
        public void OpenWfsLayer()
        {
            using (FWfsLayer dlg = new FWfsLayer())
            {
                // The dialog can add layers while it is still open through LayerAdd, handled by
                // dlg_LayerAdd. A layer returned on OK is added as well.
                dlg.LayerAdd += new EventHandler<FWfsLayer.LayerEventArgs>(dlg_LayerAdd);
                dlg.Init(m_project, null);

                if (dlg.ShowDialog(this.ParentForm) == DialogResult.OK && dlg.Layer != null)
                {
                    LayerAddToTree(dlg.Layer);
                    m_mapCanvas.Map.Spatial.ZoomToExtents();
                    m_mapCanvas.RefreshMap();
                }
            }
        }

        private void rbtnOpenWfsLayer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenWfsLayer();
        }

        void dlg_LayerAdd(object sender, FWfsLayer.LayerEventArgs e)
        {
            // A null layer from the dialog is ignored.
            if (e.Layer != null)
            {
                LayerAddToTree(e.Layer);
                m_mapCanvas.Map.Spatial.ZoomToExtents();
                m_mapCanvas.RefreshMap();
            }
        }

        private void rbtnLayerNotes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddLayerNotes();
        }

        /// <summary>
        /// Přidá vrstvu poznámek.
        /// </summary>
        public void AddLayerNotes()
        {
            // A note layer is created only when the project has none. It goes straight into
            // Map.Layers without LayerAddToTree, so it lands at the top level and this method does
            // not mark the project dirty.
            if (m_project.NoteLayer == null)
            {
                m_mapCanvas.Map.Layers.Add(m_project.CreateNoteLayer());
            }
        }

        private void rbtnNewLayer_Popup(object sender, EventArgs e)
        {
            // Jen jedna vrstva poznámek v projektu.
            this.rbtnLayerNotes.Enabled = (m_project.NoteLayer == null);
        }

        private void tvLayers_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
        }

        private void tvLayers_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            ILayer layer = GetLayer(e.Node);

            if (layer != null)
            {
                // The layer's label colour is applied only to unselected rows, so selected rows
                // keep the tree's own selection colours. The layer's font style is applied in both
                // cases, using a new Font built from the current one.
                if (!e.Node.Selected)
                {
                    e.Appearance.ForeColor = layer.LabelColor;
                }
                
                e.Appearance.Font = new Font(e.Appearance.Font, layer.LabelFontStyle);
            }
        }

        private void tvLayers_CalcNodeHeight(object sender, CalcNodeHeightEventArgs e)
        {
        }

        /// <summary>
        /// Událost volaná po kliknutí na položku "Zobrazit tabulku atributů" nad právě vybranou vrstvou.
        /// </summary>
		private void cmAttributes_Click(object sender, EventArgs e)
        {
            if (ShowAttributesRequests != null)
            {
                // Raised for whatever layer the map has selected, including a non-vector layer or
                // none. The toolbar button below raises it only for vector layers.
                ShowAttributesRequests(this, new LayerEventArgs(m_mapCanvas.Map.SelectedLayer));
            }
        }

        private void cmTransformCoord_Click(object sender, EventArgs e)
        {
            using (FCoordTransformation dlg = new FCoordTransformation())
            {
                // The context menu enables this item only for editable vector layers, and the
                // dialog receives the map's selected layer.
                dlg.Init(m_mapCanvas.Map.SelectedLayer);

                if (dlg.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    // V projektu to mohlo zmenit kompletne souradnice objektu, takze zrestartovat vsechny
                    this.MapCanvas.Map.Spatial.ZoomToExtents();
                    this.MapCanvas.RefreshMap();
                }
            }
        }

        private void rbtnAttrTable_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_mapCanvas.Map.SelectedLayer is VectorLayer && ShowAttributesRequests != null)
            {
                ShowAttributesRequests(this, new LayerEventArgs(m_mapCanvas.Map.SelectedLayer));
            }
        }

        #endregion
    }
}
