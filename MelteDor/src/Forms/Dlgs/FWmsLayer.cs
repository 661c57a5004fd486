/*
 * A dialog that connects to a WMS server, shows the server's layer hierarchy in a tree, and on OK
 * turns that tree into a LayerWms for the project's map. With a layer passed to Init it opens in
 * edit mode: the server stays fixed, Connect stays off, and the tree and coordinate list are
 * filled from the stored capabilities. Without a layer, the user types or picks an address and
 * presses Connect, which fetches capabilities into m_server. Each tree node's Tag holds its
 * WmsLayer, and the Enabled checkbox and Style combo write straight back into those objects.
 * CreateLayer later reads the same objects, and its result replaces m_layer, which the Layer
 * property returns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using MelteDor.ServerList;
using MelteDor.Tools;
using MelteDor.Properties;
using GisRenderer.Layer;
using GeoAPI.CoordinateSystems;
using VectorData.Geometry;
using WmsClient.WMS;
using WmsClient.WMS.Responses;

namespace MelteDor.Forms.Dlgs
{
    /// <summary>
    /// Summary description for FAddWmsLayer.
    /// </summary>
    public class FWmsLayer : ValvaTo.Forms.FDlgOkCancel
    {
        /// <summary>
        /// Supplies the Map for every LayerWms built here; Init must set it before Connect or OK
        /// runs, as both dereference it.
        /// </summary>
        private Project.Project m_project;
        /// <summary>
        /// The layer being edited, or null for a new one; after OK it holds the built layer, or
        /// null if the tree was empty.
        /// </summary>
        private LayerWms m_layer;
        /// <summary>
        /// The server whose capabilities fill the tree; a new instance replaces it on each Connect,
        /// even when that connect fails.
        /// </summary>
        private WmsServer m_server;

        public FWmsLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call before the dialog is shown. A null layer only stores the project and leaves the
        /// form empty until Connect fills it.
        /// </summary>
        public void Init(Project.Project project, LayerWms layer)
        {
            m_project = project;

            if (layer != null)
            {
                m_layer = layer;
                m_server = layer.WmsServer;

                btnConnect.Enabled = false;
                elName.Properties.ReadOnly = true;

                // The address field shows the stored server's URI and is read-only, so edit mode
                // can only rebuild the layer from that same server.
                elName.Text = layer.WmsServer.BaseUri.ToString();
                elLayerName.Text = m_layer.Name;
                chbBackgroundLayer.Checked = m_layer.BackgroundLayer;

                InitServerInfo(layer.WmsServer.Capabilities);
                // The layer's own coordinate system is passed as the preselection, so it is chosen
                // again if the server still lists it.
                InitCoordinateSystems(layer.WmsServer.Capabilities, layer.CoordinateSystem);
            }
        }

        public LayerWms Layer
        {
            get { return m_layer; }
            set { m_layer = value; }
        }

        /// <summary>
        /// The false argument tells CultureInfo to ignore the user's regional overrides, so this
        /// en-US format always uses '.' as the decimal separator.
        /// </summary>
        internal static System.Globalization.NumberFormatInfo numberFormat_EnUS = new System.Globalization.CultureInfo("en-US", false).NumberFormat;

        #region Event handling

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Everything is cleared before the request, so a failed connect leaves an empty tree,
            // empty combo and blank info fields rather than data from the last server.
            tvLayers.ClearNodes();
            cbCoordinates.Properties.Items.Clear();
            cbCoordinates.SelectedIndex = -1;

            elTitle.Text = "";
            elAbstract.Text = "";
            elWms.Text = "";

            LayerWms layer = new LayerWms();
            layer.Map = m_project.Map;
            m_server = new WmsServer();
            //--
            m_server.WebProxy = FactoryInternet.This.GetProxy();
            //--
            layer.WmsServer = m_server;
            // Uses the address exactly as typed; when IsValid is false, only the error text is
            // shown and Add stays as it was.
            WmsCapabilities capabilities = m_server.GetCapabilities(elName.Text);
            if (capabilities.IsValid)
            {
                InitServerInfo(capabilities);
                // For a new layer, the map's current coordinate system is preselected if the
                // server offers it.
                InitCoordinateSystems(capabilities, m_project.Map.Spatial.CoordinateSystem);
                // Add becomes available only after a server has answered, so it saves an address
                // together with a title just read from that server.
                this.btnAdd.Enabled = true;
            }
            else
            {
                Messages.ShowError(this, capabilities.Error);
            }
        }

        private void InitServerInfo(WmsCapabilities capabilities)
        {
            // BeginUpdate/EndUpdate keep the tree from redrawing as each node is appended;
            // ExpandAll then shows the whole hierarchy at once.
            tvLayers.BeginUpdate();
            tvLayers.Nodes.Clear();

            foreach (WmsLayer child in capabilities.Layers)
            {
                AddNodes(null, child);
            }
            tvLayers.ExpandAll();
            tvLayers.EndUpdate();

            elWms.Text = capabilities.Version;
            elTitle.Text = capabilities.Title;
            elAbstract.Text = capabilities.Abstract;
        }

        /// <summary>
        /// Codes come only from the first top-level layer: its Crs list first, then its Srs list. A
        /// code found in both lists is added twice. With no layers, the combo stays empty.
        /// </summary>
        private void InitCoordinateSystems(WmsCapabilities capabilities, ICoordinateSystem predefinedCoord)
        {
            cbCoordinates.Properties.Items.Clear();
            if (capabilities.Layers.Length > 0)
            {
                foreach (string code in capabilities.Layers[0].Crs)
                {
                    ParseCoordinateSystem(code);
                }

                foreach (string code in capabilities.Layers[0].Srs)
                {
                    ParseCoordinateSystem(code);
                }

                // Picks the first entry as a default; the loop below may replace it with the
                // preselected system.
                if (cbCoordinates.Properties.Items.Count > 0 && cbCoordinates.SelectedIndex < 0)
                {
                    cbCoordinates.SelectedIndex = 0;
                }
            }

            // Matching compares authority and code, not names. Example: with a predefined EPSG
            // 4326 and items [EPSG:3857, EPSG:4326], the loop stops at i = 1 and selects it.
            if (predefinedCoord != null)
            {//vyber predefinovaneho systemu, pokud je to mozne
                for (int i = 0; i < cbCoordinates.Properties.Items.Count; i++)
                {
                    CbCoord cs = cbCoordinates.Properties.Items[i] as CbCoord;
                    if (predefinedCoord.AuthorityCode == cs.CoordinateSystem.AuthorityCode &&
                        predefinedCoord.Authority == cs.CoordinateSystem.Authority)
                    {
                        cbCoordinates.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Codes that SridReader cannot resolve (null result) are silently left out of the combo.
        /// </summary>
        private void ParseCoordinateSystem(string code)
        {
            ICoordinateSystem cs = SridReader.This.GetCoordinateSystemById(code);
            if (cs != null)
            {
                cbCoordinates.Properties.Items.Add(new CbCoord(cs));
                return;
            }
        }

        private void AddNodes(TreeListNode parentNode, WmsLayer layer)
        {
            // The comparison is an exact string match on the base URI, so any other spelling of
            // the address skips this block. For that server, the three named layers start
            // unticked.
            if (m_server.BaseUri.ToString() == "http://wms.cuzk.cz/wms.asp")//Kvuli chybe v dokumentaci ceskych WMS
            {
                if (layer.Name == "KN-I" || layer.Name == "PK-I" || layer.Name == "PK")
                {
                    layer.Enabled = false;
                }
            }
            // The values must follow the column order set in InitializeComponent: Layer, Style,
            // queryable, Enabled. Example: title "Roads" with name "roads" shows "Roads (roads)";
            // an empty name shows just "Roads".
            TreeListNode node = tvLayers.AppendNode(
                new object[] { layer.Title + (string.IsNullOrEmpty(layer.Name) ? "" : string.Format(" ({0})", layer.Name)),
                layer.SelectedStyle != null ? layer.SelectedStyle.Title : "",
                layer.Queryable ? ResourceTexts.yes : ResourceTexts.no, layer.Enabled }, parentNode);
            // Every later handler and CreateLayer get the WmsLayer back from this Tag.
            node.Tag = layer;

            foreach (WmsLayer child in layer.Layers)
            {
                AddNodes(node, child);
            }
        }

        /// <summary>
        /// vybrany souradny system
        /// </summary>
        private ICoordinateSystem CoordinateSystem
        {
            // Returns null when the combo is empty or nothing is selected; CreateLayer copies this
            // value to every layer it builds.
            get
            {
                //vybrany coord.system
                if (cbCoordinates.SelectedItem is CbCoord)
                {
                    return (cbCoordinates.SelectedItem as CbCoord).CoordinateSystem;
                }

                return null;
            }
        }

        /// <summary>
        /// wrapper pro presun do jineho souradneho systemu - v ramci WMS neexistuje
        /// </summary>
        private class CbCoord
        {
            #region member

            /// <summary>
            /// The resolved system that backs one combo entry; its authority and code are what
            /// InitCoordinateSystems matches.
            /// </summary>
            public ICoordinateSystem CoordinateSystem;

            #endregion

            public CbCoord(ICoordinateSystem coordinateSystem)
            {
                CoordinateSystem = coordinateSystem;
            }

            #region override

            /// <summary>
            /// Produces the combo text as "Authority:Code - Name", e.g. "EPSG:4326 - WGS 84".
            /// </summary>
            public override string ToString()
            {
                return string.Format("{0}:{1} - {2}", CoordinateSystem.Authority, 
                    CoordinateSystem.AuthorityCode, CoordinateSystem.Name);
            }

            #endregion
        }

        /// <summary>
        /// Returns null when the tree is empty, e.g. OK pressed before any successful Connect. An
        /// existing layer is reused, so callers holding it see the rebuilt content. Its children
        /// and envelope are reset so the rebuild replaces rather than appends.
        /// </summary>
        private LayerWms CreateLayer(LayerWms layer)
        {
            if (tvLayers.Nodes.Count == 0)
            {
                return null;
            }

            if (layer != null)
            {
                layer.Layers.Clear();
                layer.SetEnvelope(null);
            }
            else
            {
                layer = new LayerWms();
            }

            layer.Map = m_project.Map;
            layer.WmsServer = m_server;
            layer.CoordinateSystem = CoordinateSystem;

            // Several top-level nodes yield a group layer that has no WmsLayer of its own, with
            // each top node as a child. A single root becomes the layer itself, and its children
            // become sublayers.
            if (tvLayers.Nodes.Count > 1)
            { //pokud je vybrano vice dat, vytvori se skupina vrstev
                layer.Name = LayerName;
                CreateLayer(tvLayers.Nodes, layer);
            }
            else if (tvLayers.Nodes.Count == 1)
            { //pokud je vybrano pouze jedna vrstva, zobrazi se primo vrstva, bez skupiny nadrazenych
                WmsLayer wmslayer = tvLayers.Nodes[0].Tag as WmsLayer;
                layer.Name = LayerName;
                layer.WmsLayer = wmslayer;
                layer.Enabled = wmslayer.Enabled;
                CreateLayer(tvLayers.Nodes[0].Nodes, layer);
            }

            return layer;
        }

        /// <summary>
        /// Walks every node depth-first, including nodes whose Enabled box is unticked; the
        /// unticked state is copied into the layer, not used to skip it. Children are attached to a
        /// new layer before that layer is added to its parent.
        /// </summary>
        private void CreateLayer(TreeListNodes nodes, LayerWms parentLayer)
        {
            foreach (TreeListNode node in nodes)
            {
                WmsLayer wmslayer = node.Tag as WmsLayer;
                LayerWms layer = new LayerWms();
                layer.Map = m_project.Map;

                if (node.Nodes.Count > 0)
                {
                    CreateLayer(node.Nodes, layer);
                }
                layer.WmsLayer = wmslayer;
                layer.Enabled = wmslayer.Enabled;
                // Sublayers are named by their WMS title; only the outermost layer uses the typed
                // LayerName.
                layer.Name = wmslayer.Title;
                layer.CoordinateSystem = CoordinateSystem;

                parentLayer.AddLayer(layer);
            }
        }

        protected override void BtnOkClicked()
        {
            // Replaces m_layer with the rebuilt result; the background flag is applied only when a
            // layer was actually built.
            m_layer = CreateLayer(m_layer);
            if (m_layer != null)
            {
                m_layer.BackgroundLayer = chbBackgroundLayer.Checked;
            }
        }

        /// <summary>
        /// A blank or whitespace-only name falls back to the server title; otherwise the typed text
        /// is returned untrimmed.
        /// </summary>
        protected string LayerName
        {
            get
            {
                if (string.IsNullOrEmpty(elLayerName.Text.Trim()))
                {
                    return elTitle.Text;
                }
                else
                {
                    return elLayerName.Text;
                }
            }
        }

        private void elName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Picking a server only fills the address and name fields; the user must still press
            // Connect to load its layers.
            using (FServerList dlgServer = new FServerList(ServerList.WmsServerList.This))
            {
                if (dlgServer.ShowDialog(this) == DialogResult.OK &&
                    dlgServer.SelectedServerItem != null)
                {
                    elName.Text = dlgServer.SelectedServerItem.Url;
                    elLayerName.Text = dlgServer.SelectedServerItem.Name;
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Stores the trimmed address with the server's title in the custom list and saves that
            // list immediately.
            ServerList.WmsServerList.This.AddServerItem(ServerList.WmsServerList.This.CustomList, new ServerItem(elName.Text.Trim(), elTitle.Text));
            ServerList.WmsServerList.This.SaveCustomList();
        }

        private void elName_EditValueChanged(object sender, EventArgs e)
        {
            // In edit mode the server is fixed, so the address Init sets does not enable Connect.
            btnConnect.Enabled = m_layer == null && !string.IsNullOrEmpty(elName.Text.Trim());
        }

        private void repItemEnabled_EditValueChanged(object sender, EventArgs e)
        {
            // The edited checkbox is taken to belong to the focused row, so its state goes into
            // that row's WmsLayer, which CreateLayer later copies.
            WmsLayer layer = GetSelectedLayer();
            if (layer != null)
            {
                layer.Enabled = (sender as CheckEdit).Checked;
            }
        }

        /// <summary>
        /// Returns null when no row is focused or its Tag is not a WmsLayer.
        /// </summary>
        private WmsLayer GetSelectedLayer()
        {
            TreeListNode node = tvLayers.FocusedNode;
            if (node != null)
            {
                return node.Tag as WmsLayer;
            }
            return null;
        }

        private void elName_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void elName_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        #endregion

        #region Styles event handling

        /// <summary>
        /// wrapper pro editaci sloupce stylu
        /// </summary>
        private class WmsStyleNode
        {
            #region member

            /// <summary>
            /// Combo items wrap a WmsStyle so the list shows its title and CellValueChanging can
            /// recognise a chosen style by type.
            /// </summary>
            public WmsStyle WmsStyle;

            #endregion

            public WmsStyleNode(WmsStyle style)
            {
                WmsStyle = style;
            }

            #region override

            public override string ToString()
            {
                return WmsStyle.Title;
            }

            #endregion
        }

        /// <summary>
        /// naplneni repozitary stylu kopatickym patricimi k aktualnimu vyberu,
        /// odchyceni udalosti pri editaci treelistu
        /// </summary>
        private void tvLayers_CustomNodeCellEditForEditing(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // repItemStyle is shared by all rows, so its items are refilled with the edited node's
            // styles each time editing starts.
            if (e.Column.FieldName == "Style")
            {
                repItemStyle.Items.Clear();
                WmsLayer layer = e.Node.Tag as WmsLayer;
                if (layer != null)
                {
                    foreach (WmsStyle style in layer.Styles)
                    {
                        repItemStyle.Items.Add(new WmsStyleNode(style));
                    }
                }
            }

        }

        /// <summary>
        /// naplneni editacniho pole sloupce stylu
        /// </summary>
        private void tvLayers_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (e.Column.FieldName == "Style")
            {
                WmsLayer layer = e.Node.Tag as WmsLayer;
                if (layer != null)
                {//pro nelistovane objekty nebudu editovat
                    // Layers with zero or one style get no repository item in the Style cell; only
                    // layers with at least two styles get the combo.
                    if (layer.Styles.Length <= 1)
                    {
                        e.RepositoryItem = null;
                    }
                    else
                    {
                        e.RepositoryItem = repItemStyle;
                    }
                }
            }
        }

        /// <summary>
        /// provedeni zmen v datech
        /// </summary>
        private void tvLayers_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Only style picks are handled here; Enabled checkbox changes arrive through
            // repItemEnabled_EditValueChanged instead.
            WmsLayer layer = e.Node.Tag as WmsLayer;
            if (layer != null && e.Value is WmsStyleNode)
            {
                layer.SelectedStyle = (e.Value as WmsStyleNode).WmsStyle;
            }
        }

        #endregion

        /// <summary>
        /// provedu vyprazdneni vybraneho stylu
        /// </summary>
        private void repItemStyle_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the editor button whose kind is Right clears the choice: it resets both the
            // layer's SelectedStyle and the cell text, so the Style column shows empty.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Right)
            {
                if (tvLayers.FocusedNode.Tag is WmsLayer)
                {
                    (tvLayers.FocusedNode.Tag as WmsLayer).SelectedStyle = null;
                    tvLayers.FocusedNode.SetValue(tvLayers.FocusedColumn, null);
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds designer-created components so Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton btnConnect;
        private DevExpress.XtraTreeList.TreeList tvLayers;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraEditors.TextEdit elWms;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TextEdit elAbstract;
        private DevExpress.XtraEditors.TextEdit elTitle;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.ComboBoxEdit cbCoordinates;
        private DevExpress.XtraEditors.ButtonEdit elName;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repItemEnabled;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repItemStyle;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.TextEdit elLayerName;
        private DevExpress.XtraEditors.CheckEdit chbBackgroundLayer;

        /// <summary>
        /// Designer-generated layout; most texts and sizes come from the resource file. The column
        /// order given in Columns.AddRange must stay in step with the value array built in
        /// AddNodes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FWmsLayer));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.elLayerName = new DevExpress.XtraEditors.TextEdit();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnConnect = new DevExpress.XtraEditors.SimpleButton();
            this.tvLayers = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemStyle = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemEnabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.cbCoordinates = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.elWms = new DevExpress.XtraEditors.TextEdit();
            this.elAbstract = new DevExpress.XtraEditors.TextEdit();
            this.elName = new DevExpress.XtraEditors.ButtonEdit();
            this.elTitle = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.chbBackgroundLayer = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elLayerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvLayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCoordinates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elWms.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elAbstract.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbBackgroundLayer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.elLayerName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnAdd, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnConnect, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.tvLayers, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.cbCoordinates, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.elWms, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.elAbstract, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.elName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.elTitle, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.chbBackgroundLayer, 0, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // elLayerName
            // 
            resources.ApplyResources(this.elLayerName, "elLayerName");
            this.elLayerName.EditValue = ResourceTexts.String2;
            this.elLayerName.Name = "elLayerName";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnConnect
            // 
            resources.ApplyResources(this.btnConnect, "btnConnect");
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // tvLayers
            // 
            this.tvLayers.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.tvLayers.Appearance.FocusedCell.ForeColor = System.Drawing.Color.White;
            this.tvLayers.Appearance.FocusedCell.Options.UseBackColor = true;
            this.tvLayers.Appearance.FocusedCell.Options.UseForeColor = true;
            this.tvLayers.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.tvLayers.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.tvLayers.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tvLayers.Appearance.FocusedRow.Options.UseForeColor = true;
            this.tvLayers.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.tvLayers.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.tvLayers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn4,
            this.treeListColumn2,
            this.treeListColumn3});
            this.tableLayoutPanel1.SetColumnSpan(this.tvLayers, 3);
            resources.ApplyResources(this.tvLayers, "tvLayers");
            this.tvLayers.Name = "tvLayers";
            this.tvLayers.OptionsMenu.EnableColumnMenu = false;
            this.tvLayers.OptionsMenu.EnableFooterMenu = false;
            this.tvLayers.OptionsView.EnableAppearanceEvenRow = true;
            this.tvLayers.OptionsView.EnableAppearanceOddRow = true;
            this.tvLayers.OptionsView.ShowHorzLines = false;
            this.tvLayers.OptionsView.ShowIndentAsRowStyle = true;
            this.tvLayers.OptionsView.ShowIndicator = false;
            this.tvLayers.OptionsView.ShowVertLines = false;
            this.tvLayers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repItemEnabled,
            this.repItemStyle});
            this.tvLayers.CustomNodeCellEditForEditing += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.tvLayers_CustomNodeCellEditForEditing);
            this.tvLayers.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.tvLayers_CustomNodeCellEdit);
            this.tvLayers.CellValueChanging += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.tvLayers_CellValueChanging);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "Layer";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            // 
            // treeListColumn4
            // 
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.ColumnEdit = this.repItemStyle;
            this.treeListColumn4.FieldName = "Style";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.OptionsColumn.AllowMove = false;
            this.treeListColumn4.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn4.OptionsColumn.AllowSort = false;
            // 
            // repItemStyle
            // 
            resources.ApplyResources(this.repItemStyle, "repItemStyle");
            this.repItemStyle.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repItemStyle.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repItemStyle.Buttons1"))), ResourceTexts.String2, ((int)(resources.GetObject("repItemStyle.Buttons2"))), ((bool)(resources.GetObject("repItemStyle.Buttons3"))), ((bool)(resources.GetObject("repItemStyle.Buttons4"))), ((bool)(resources.GetObject("repItemStyle.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repItemStyle.Buttons6"))), ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, ResourceTexts.String2, null, ((DevExpress.Utils.SuperToolTip)(null)), ((bool)(resources.GetObject("repItemStyle.Buttons7"))))});
            this.repItemStyle.Name = "repItemStyle";
            this.repItemStyle.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repItemStyle.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repItemStyle_ButtonClick);
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "Dotazovatelná";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.OptionsColumn.AllowMove = false;
            this.treeListColumn2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn2.OptionsColumn.AllowSort = false;
            // 
            // treeListColumn3
            // 
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.ColumnEdit = this.repItemEnabled;
            this.treeListColumn3.FieldName = "Enabled";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowMove = false;
            this.treeListColumn3.OptionsColumn.AllowSort = false;
            this.treeListColumn3.OptionsColumn.FixedWidth = true;
            this.treeListColumn3.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean;
            // 
            // repItemEnabled
            // 
            resources.ApplyResources(this.repItemEnabled, "repItemEnabled");
            this.repItemEnabled.Name = "repItemEnabled";
            this.repItemEnabled.EditValueChanged += new System.EventHandler(this.repItemEnabled_EditValueChanged);
            // 
            // cbCoordinates
            // 
            resources.ApplyResources(this.cbCoordinates, "cbCoordinates");
            this.tableLayoutPanel1.SetColumnSpan(this.cbCoordinates, 2);
            this.cbCoordinates.Name = "cbCoordinates";
            this.cbCoordinates.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbCoordinates.Properties.Buttons"))))});
            this.cbCoordinates.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // elWms
            // 
            resources.ApplyResources(this.elWms, "elWms");
            this.tableLayoutPanel1.SetColumnSpan(this.elWms, 2);
            this.elWms.EditValue = ResourceTexts.String2;
            this.elWms.Name = "elWms";
            this.elWms.Properties.AllowFocused = false;
            this.elWms.Properties.ReadOnly = true;
            // 
            // elAbstract
            // 
            resources.ApplyResources(this.elAbstract, "elAbstract");
            this.tableLayoutPanel1.SetColumnSpan(this.elAbstract, 2);
            this.elAbstract.EditValue = ResourceTexts.String2;
            this.elAbstract.Name = "elAbstract";
            this.elAbstract.Properties.AllowFocused = false;
            this.elAbstract.Properties.ReadOnly = true;
            // 
            // elName
            // 
            resources.ApplyResources(this.elName, "elName");
            this.elName.Name = "elName";
            this.elName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.elName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.elName_ButtonClick);
            this.elName.EditValueChanged += new System.EventHandler(this.elName_EditValueChanged);
            this.elName.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.elName_PreviewKeyDown);
            this.elName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.elName_KeyDown);
            // 
            // elTitle
            // 
            resources.ApplyResources(this.elTitle, "elTitle");
            this.elTitle.EditValue = ResourceTexts.String2;
            this.elTitle.Name = "elTitle";
            this.elTitle.Properties.AllowFocused = false;
            this.elTitle.Properties.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // chbBackgroundLayer
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.chbBackgroundLayer, 2);
            resources.ApplyResources(this.chbBackgroundLayer, "chbBackgroundLayer");
            this.chbBackgroundLayer.Name = "chbBackgroundLayer";
            this.chbBackgroundLayer.Properties.AutoWidth = true;
            this.chbBackgroundLayer.Properties.Caption = resources.GetString("chbBackgroundLayer.Properties.Caption");
            this.chbBackgroundLayer.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("chbBackgroundLayer.Properties.GlyphAlignment")));
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.tableLayoutPanel1);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            // 
            // FWmsLayer
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "FWmsLayer";
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elLayerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvLayers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCoordinates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elWms.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elAbstract.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbBackgroundLayer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
