namespace MelteDor.Controls
{
    partial class LayerHolder
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayerHolder));
            this.tvLayers = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.cmLayers = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmLayerEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmLayerEditSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmLayerFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmLayerMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.cmLayerMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmLayerRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmZoomToLayer = new System.Windows.Forms.ToolStripMenuItem();
            this.cmExportToDbSep = new System.Windows.Forms.ToolStripSeparator();
            this.cmExportToFile = new System.Windows.Forms.ToolStripMenuItem();
            this.cmExportToDb = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.cmTransformCoord = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.cmAttributes = new System.Windows.Forms.ToolStripMenuItem();
            this.repItemVisibleCheckbox = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ilImages = new DevExpress.Utils.ImageCollection(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.rbtnProject = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnNewLayer = new DevExpress.XtraBars.BarSubItem();
            this.rbtnLayerNew = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnLayerGroupNew = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnLayerNotes = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnOpenLayer = new DevExpress.XtraBars.BarSubItem();
            this.rbtnOpenVectorLayer = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnOpenRasterLayer = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnOpenDbLayer = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnOpenWmsLayer = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnOpenWfsLayer = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnFormat = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnAttrTable = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnUnlock = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnSave = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnRemoveLayer = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.ilToolbar = new DevExpress.Utils.ImageCollection(this.components);
            this.rbtnNewLayer2 = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnOpenLayerě = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.tvLayers)).BeginInit();
            this.cmLayers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repItemVisibleCheckbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilToolbar)).BeginInit();
            this.SuspendLayout();
            // 
            // tvLayers
            // 
            this.tvLayers.AccessibleDescription = null;
            this.tvLayers.AccessibleName = null;
            resources.ApplyResources(this.tvLayers, "tvLayers");
            this.tvLayers.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.tvLayers.Appearance.FocusedCell.ForeColor = System.Drawing.Color.White;
            this.tvLayers.Appearance.FocusedCell.Options.UseBackColor = true;
            this.tvLayers.Appearance.FocusedCell.Options.UseForeColor = true;
            this.tvLayers.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.tvLayers.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tvLayers.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.tvLayers.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.tvLayers.BackgroundImage = null;
            this.tvLayers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn3,
            this.treeListColumn2});
            this.tvLayers.ContextMenuStrip = this.cmLayers;
            this.tvLayers.Font = null;
            this.tvLayers.Name = "tvLayers";
            this.tvLayers.OptionsBehavior.DragNodes = true;
            this.tvLayers.OptionsView.EnableAppearanceEvenRow = true;
            this.tvLayers.OptionsView.EnableAppearanceOddRow = true;
            this.tvLayers.OptionsView.ShowIndicator = false;
            this.tvLayers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repItemVisibleCheckbox,
            this.repositoryItemTextEdit});
            this.tvLayers.SelectImageList = this.ilImages;
            this.tvLayers.TreeLevelWidth = 12;
            this.tvLayers.AfterDragNode += new DevExpress.XtraTreeList.NodeEventHandler(this.tvLayers_AfterDragNode);
            this.tvLayers.CalcNodeHeight += new DevExpress.XtraTreeList.CalcNodeHeightEventHandler(this.tvLayers_CalcNodeHeight);
            this.tvLayers.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.tvLayers_NodeCellStyle);
            this.tvLayers.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvLayers_MouseDown);
            this.tvLayers.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.tvLayers_CustomDrawNodeCell);
            this.tvLayers.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.tvLayers_CustomNodeCellEdit);
            this.tvLayers.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tvLayers_FocusedNodeChanged);
            this.tvLayers.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.tvLayers_GetNodeDisplayValue);
            this.tvLayers.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.tvLayers_ShowingEditor);
            this.tvLayers.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.tvLayers_GetSelectImage);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "Name";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            this.treeListColumn1.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // treeListColumn3
            // 
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "Enabled";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowSize = false;
            this.treeListColumn3.OptionsColumn.AllowSort = false;
            this.treeListColumn3.OptionsColumn.FixedWidth = true;
            this.treeListColumn3.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean;
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "LayerType";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.OptionsColumn.AllowSize = false;
            this.treeListColumn2.OptionsColumn.AllowSort = false;
            this.treeListColumn2.OptionsColumn.FixedWidth = true;
            // 
            // cmLayers
            // 
            this.cmLayers.AccessibleDescription = null;
            this.cmLayers.AccessibleName = null;
            resources.ApplyResources(this.cmLayers, "cmLayers");
            this.cmLayers.BackgroundImage = null;
            this.cmLayers.Font = null;
            this.cmLayers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmLayerEdit,
            this.cmLayerEditSep1,
            this.cmLayerFormat,
            this.toolStripMenuItem1,
            this.cmLayerMoveUp,
            this.cmLayerMoveDown,
            this.toolStripMenuItem3,
            this.cmLayerRemove,
            this.toolStripMenuItem2,
            this.cmZoomToLayer,
            this.cmExportToDbSep,
            this.cmExportToFile,
            this.cmExportToDb,
            this.toolStripMenuItem5,
            this.cmTransformCoord,
            this.toolStripMenuItem4,
            this.cmAttributes});
            this.cmLayers.Name = "contextMenuStrip1";
            this.cmLayers.Opening += new System.ComponentModel.CancelEventHandler(this.cmLayers_Opening);
            // 
            // cmLayerEdit
            // 
            this.cmLayerEdit.AccessibleDescription = null;
            this.cmLayerEdit.AccessibleName = null;
            resources.ApplyResources(this.cmLayerEdit, "cmLayerEdit");
            this.cmLayerEdit.BackgroundImage = null;
            this.cmLayerEdit.Image = global::MelteDor.Properties.Resources.ProtectFormHS;
            this.cmLayerEdit.Name = "cmLayerEdit";
            this.cmLayerEdit.ShortcutKeyDisplayString = null;
            this.cmLayerEdit.Click += new System.EventHandler(this.cmLayerEdit_Click);
            // 
            // cmLayerEditSep1
            // 
            this.cmLayerEditSep1.AccessibleDescription = null;
            this.cmLayerEditSep1.AccessibleName = null;
            resources.ApplyResources(this.cmLayerEditSep1, "cmLayerEditSep1");
            this.cmLayerEditSep1.Name = "cmLayerEditSep1";
            // 
            // cmLayerFormat
            // 
            this.cmLayerFormat.AccessibleDescription = null;
            this.cmLayerFormat.AccessibleName = null;
            resources.ApplyResources(this.cmLayerFormat, "cmLayerFormat");
            this.cmLayerFormat.BackgroundImage = null;
            this.cmLayerFormat.Image = global::MelteDor.Properties.Resources.Edit;
            this.cmLayerFormat.Name = "cmLayerFormat";
            this.cmLayerFormat.ShortcutKeyDisplayString = null;
            this.cmLayerFormat.Click += new System.EventHandler(this.cmLayerFormat_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.AccessibleDescription = null;
            this.toolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // cmLayerMoveUp
            // 
            this.cmLayerMoveUp.AccessibleDescription = null;
            this.cmLayerMoveUp.AccessibleName = null;
            resources.ApplyResources(this.cmLayerMoveUp, "cmLayerMoveUp");
            this.cmLayerMoveUp.BackgroundImage = null;
            this.cmLayerMoveUp.Image = global::MelteDor.Properties.Resources.GoToPreviousMessage;
            this.cmLayerMoveUp.Name = "cmLayerMoveUp";
            this.cmLayerMoveUp.ShortcutKeyDisplayString = null;
            this.cmLayerMoveUp.Click += new System.EventHandler(this.cmLayerMoveUp_Click);
            // 
            // cmLayerMoveDown
            // 
            this.cmLayerMoveDown.AccessibleDescription = null;
            this.cmLayerMoveDown.AccessibleName = null;
            resources.ApplyResources(this.cmLayerMoveDown, "cmLayerMoveDown");
            this.cmLayerMoveDown.BackgroundImage = null;
            this.cmLayerMoveDown.Image = global::MelteDor.Properties.Resources.GoToNextMessage;
            this.cmLayerMoveDown.Name = "cmLayerMoveDown";
            this.cmLayerMoveDown.ShortcutKeyDisplayString = null;
            this.cmLayerMoveDown.Click += new System.EventHandler(this.cmLayerMoveDown_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.AccessibleDescription = null;
            this.toolStripMenuItem3.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // cmLayerRemove
            // 
            this.cmLayerRemove.AccessibleDescription = null;
            this.cmLayerRemove.AccessibleName = null;
            resources.ApplyResources(this.cmLayerRemove, "cmLayerRemove");
            this.cmLayerRemove.BackgroundImage = null;
            this.cmLayerRemove.Name = "cmLayerRemove";
            this.cmLayerRemove.ShortcutKeyDisplayString = null;
            this.cmLayerRemove.Click += new System.EventHandler(this.cmLayerRemove_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.AccessibleDescription = null;
            this.toolStripMenuItem2.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // cmZoomToLayer
            // 
            this.cmZoomToLayer.AccessibleDescription = null;
            this.cmZoomToLayer.AccessibleName = null;
            resources.ApplyResources(this.cmZoomToLayer, "cmZoomToLayer");
            this.cmZoomToLayer.BackgroundImage = null;
            this.cmZoomToLayer.Image = global::MelteDor.Properties.Resources.ZoomBox;
            this.cmZoomToLayer.Name = "cmZoomToLayer";
            this.cmZoomToLayer.ShortcutKeyDisplayString = null;
            this.cmZoomToLayer.Click += new System.EventHandler(this.cmZoomToLayer_Click);
            // 
            // cmExportToDbSep
            // 
            this.cmExportToDbSep.AccessibleDescription = null;
            this.cmExportToDbSep.AccessibleName = null;
            resources.ApplyResources(this.cmExportToDbSep, "cmExportToDbSep");
            this.cmExportToDbSep.Name = "cmExportToDbSep";
            // 
            // cmExportToFile
            // 
            this.cmExportToFile.AccessibleDescription = null;
            this.cmExportToFile.AccessibleName = null;
            resources.ApplyResources(this.cmExportToFile, "cmExportToFile");
            this.cmExportToFile.BackgroundImage = null;
            this.cmExportToFile.Name = "cmExportToFile";
            this.cmExportToFile.ShortcutKeyDisplayString = null;
            this.cmExportToFile.Click += new System.EventHandler(this.cmExportToFile_Click);
            // 
            // cmExportToDb
            // 
            this.cmExportToDb.AccessibleDescription = null;
            this.cmExportToDb.AccessibleName = null;
            resources.ApplyResources(this.cmExportToDb, "cmExportToDb");
            this.cmExportToDb.BackgroundImage = null;
            this.cmExportToDb.Name = "cmExportToDb";
            this.cmExportToDb.ShortcutKeyDisplayString = null;
            this.cmExportToDb.Click += new System.EventHandler(this.cmExportToDb_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.AccessibleDescription = null;
            this.toolStripMenuItem5.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            // 
            // cmTransformCoord
            // 
            this.cmTransformCoord.AccessibleDescription = null;
            this.cmTransformCoord.AccessibleName = null;
            resources.ApplyResources(this.cmTransformCoord, "cmTransformCoord");
            this.cmTransformCoord.BackgroundImage = null;
            this.cmTransformCoord.Name = "cmTransformCoord";
            this.cmTransformCoord.ShortcutKeyDisplayString = null;
            this.cmTransformCoord.Click += new System.EventHandler(this.cmTransformCoord_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.AccessibleDescription = null;
            this.toolStripMenuItem4.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            // 
            // cmAttributes
            // 
            this.cmAttributes.AccessibleDescription = null;
            this.cmAttributes.AccessibleName = null;
            resources.ApplyResources(this.cmAttributes, "cmAttributes");
            this.cmAttributes.BackgroundImage = null;
            this.cmAttributes.Image = global::MelteDor.Properties.Resources.attr_table;
            this.cmAttributes.Name = "cmAttributes";
            this.cmAttributes.ShortcutKeyDisplayString = null;
            this.cmAttributes.Click += new System.EventHandler(this.cmAttributes_Click);
            // 
            // repItemVisibleCheckbox
            // 
            this.repItemVisibleCheckbox.AccessibleDescription = null;
            this.repItemVisibleCheckbox.AccessibleName = null;
            resources.ApplyResources(this.repItemVisibleCheckbox, "repItemVisibleCheckbox");
            this.repItemVisibleCheckbox.Name = "repItemVisibleCheckbox";
            this.repItemVisibleCheckbox.EditValueChanged += new System.EventHandler(this.repItemVisibleCheckbox_EditValueChanged);
            // 
            // repositoryItemTextEdit
            // 
            this.repositoryItemTextEdit.AccessibleDescription = null;
            this.repositoryItemTextEdit.AccessibleName = null;
            resources.ApplyResources(this.repositoryItemTextEdit, "repositoryItemTextEdit");
            this.repositoryItemTextEdit.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemTextEdit.Mask.AutoComplete")));
            this.repositoryItemTextEdit.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemTextEdit.Mask.BeepOnError")));
            this.repositoryItemTextEdit.Mask.EditMask = resources.GetString("repositoryItemTextEdit.Mask.EditMask");
            this.repositoryItemTextEdit.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemTextEdit.Mask.IgnoreMaskBlank")));
            this.repositoryItemTextEdit.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit.Mask.MaskType")));
            this.repositoryItemTextEdit.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemTextEdit.Mask.PlaceHolder")));
            this.repositoryItemTextEdit.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTextEdit.Mask.SaveLiteral")));
            this.repositoryItemTextEdit.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTextEdit.Mask.ShowPlaceHolders")));
            this.repositoryItemTextEdit.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemTextEdit.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemTextEdit.Name = "repositoryItemTextEdit";
            // 
            // ilImages
            // 
            this.ilImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilImages.ImageStream")));
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.ilToolbar;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.rbtnUnlock,
            this.rbtnProject,
            this.rbtnSave,
            this.rbtnFormat,
            this.rbtnNewLayer2,
            this.rbtnOpenLayerě,
            this.rbtnRemoveLayer,
            this.rbtnNewLayer,
            this.rbtnLayerNew,
            this.rbtnLayerGroupNew,
            this.rbtnOpenLayer,
            this.rbtnOpenVectorLayer,
            this.rbtnOpenRasterLayer,
            this.rbtnOpenDbLayer,
            this.rbtnOpenWmsLayer,
            this.rbtnOpenWfsLayer,
            this.rbtnLayerNotes,
            this.rbtnAttrTable});
            this.barManager1.MaxItemId = 18;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnProject),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnNewLayer, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnOpenLayer),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnFormat),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnAttrTable),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnUnlock, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnRemoveLayer, true)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // rbtnProject
            // 
            this.rbtnProject.AccessibleDescription = null;
            this.rbtnProject.AccessibleName = null;
            resources.ApplyResources(this.rbtnProject, "rbtnProject");
            this.rbtnProject.Id = 1;
            this.rbtnProject.ImageIndex = 3;
            this.rbtnProject.Name = "rbtnProject";
            this.rbtnProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnProject_ItemClick);
            // 
            // rbtnNewLayer
            // 
            this.rbtnNewLayer.AccessibleDescription = null;
            this.rbtnNewLayer.AccessibleName = null;
            resources.ApplyResources(this.rbtnNewLayer, "rbtnNewLayer");
            this.rbtnNewLayer.Id = 7;
            this.rbtnNewLayer.ImageIndex = 6;
            this.rbtnNewLayer.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnLayerNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnLayerGroupNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnLayerNotes, true)});
            this.rbtnNewLayer.Name = "rbtnNewLayer";
            this.rbtnNewLayer.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.rbtnNewLayer.Popup += new System.EventHandler(this.rbtnNewLayer_Popup);
            // 
            // rbtnLayerNew
            // 
            this.rbtnLayerNew.AccessibleDescription = null;
            this.rbtnLayerNew.AccessibleName = null;
            resources.ApplyResources(this.rbtnLayerNew, "rbtnLayerNew");
            this.rbtnLayerNew.Id = 8;
            this.rbtnLayerNew.Name = "rbtnLayerNew";
            this.rbtnLayerNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLayerNew_ItemClick);
            // 
            // rbtnLayerGroupNew
            // 
            this.rbtnLayerGroupNew.AccessibleDescription = null;
            this.rbtnLayerGroupNew.AccessibleName = null;
            resources.ApplyResources(this.rbtnLayerGroupNew, "rbtnLayerGroupNew");
            this.rbtnLayerGroupNew.Id = 9;
            this.rbtnLayerGroupNew.Name = "rbtnLayerGroupNew";
            this.rbtnLayerGroupNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLayerGroupNew_ItemClick);
            // 
            // rbtnLayerNotes
            // 
            this.rbtnLayerNotes.AccessibleDescription = null;
            this.rbtnLayerNotes.AccessibleName = null;
            resources.ApplyResources(this.rbtnLayerNotes, "rbtnLayerNotes");
            this.rbtnLayerNotes.Id = 16;
            this.rbtnLayerNotes.Name = "rbtnLayerNotes";
            this.rbtnLayerNotes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLayerNotes_ItemClick);
            // 
            // rbtnOpenLayer
            // 
            this.rbtnOpenLayer.AccessibleDescription = null;
            this.rbtnOpenLayer.AccessibleName = null;
            resources.ApplyResources(this.rbtnOpenLayer, "rbtnOpenLayer");
            this.rbtnOpenLayer.Id = 10;
            this.rbtnOpenLayer.ImageIndex = 5;
            this.rbtnOpenLayer.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnOpenVectorLayer),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnOpenRasterLayer),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnOpenDbLayer, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnOpenWmsLayer),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnOpenWfsLayer)});
            this.rbtnOpenLayer.Name = "rbtnOpenLayer";
            this.rbtnOpenLayer.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.rbtnOpenLayer.Popup += new System.EventHandler(this.rbtnOpenLayer_Popup);
            // 
            // rbtnOpenVectorLayer
            // 
            this.rbtnOpenVectorLayer.AccessibleDescription = null;
            this.rbtnOpenVectorLayer.AccessibleName = null;
            resources.ApplyResources(this.rbtnOpenVectorLayer, "rbtnOpenVectorLayer");
            this.rbtnOpenVectorLayer.Id = 11;
            this.rbtnOpenVectorLayer.Name = "rbtnOpenVectorLayer";
            this.rbtnOpenVectorLayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnOpenVectorLayer_ItemClick);
            // 
            // rbtnOpenRasterLayer
            // 
            this.rbtnOpenRasterLayer.AccessibleDescription = null;
            this.rbtnOpenRasterLayer.AccessibleName = null;
            resources.ApplyResources(this.rbtnOpenRasterLayer, "rbtnOpenRasterLayer");
            this.rbtnOpenRasterLayer.Id = 12;
            this.rbtnOpenRasterLayer.Name = "rbtnOpenRasterLayer";
            this.rbtnOpenRasterLayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnOpenRasterLayer_ItemClick);
            // 
            // rbtnOpenDbLayer
            // 
            this.rbtnOpenDbLayer.AccessibleDescription = null;
            this.rbtnOpenDbLayer.AccessibleName = null;
            resources.ApplyResources(this.rbtnOpenDbLayer, "rbtnOpenDbLayer");
            this.rbtnOpenDbLayer.Id = 13;
            this.rbtnOpenDbLayer.Name = "rbtnOpenDbLayer";
            this.rbtnOpenDbLayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnOpenDbLayer_ItemClick);
            // 
            // rbtnOpenWmsLayer
            // 
            this.rbtnOpenWmsLayer.AccessibleDescription = null;
            this.rbtnOpenWmsLayer.AccessibleName = null;
            resources.ApplyResources(this.rbtnOpenWmsLayer, "rbtnOpenWmsLayer");
            this.rbtnOpenWmsLayer.Id = 14;
            this.rbtnOpenWmsLayer.Name = "rbtnOpenWmsLayer";
            this.rbtnOpenWmsLayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnOpenWmsLayer_ItemClick);
            // 
            // rbtnOpenWfsLayer
            // 
            this.rbtnOpenWfsLayer.AccessibleDescription = null;
            this.rbtnOpenWfsLayer.AccessibleName = null;
            resources.ApplyResources(this.rbtnOpenWfsLayer, "rbtnOpenWfsLayer");
            this.rbtnOpenWfsLayer.Id = 15;
            this.rbtnOpenWfsLayer.Name = "rbtnOpenWfsLayer";
            this.rbtnOpenWfsLayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnOpenWfsLayer_ItemClick);
            // 
            // rbtnFormat
            // 
            this.rbtnFormat.AccessibleDescription = null;
            this.rbtnFormat.AccessibleName = null;
            resources.ApplyResources(this.rbtnFormat, "rbtnFormat");
            this.rbtnFormat.Id = 3;
            this.rbtnFormat.ImageIndex = 0;
            this.rbtnFormat.Name = "rbtnFormat";
            this.rbtnFormat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnFormat_ItemClick);
            // 
            // rbtnAttrTable
            // 
            this.rbtnAttrTable.AccessibleDescription = null;
            this.rbtnAttrTable.AccessibleName = null;
            resources.ApplyResources(this.rbtnAttrTable, "rbtnAttrTable");
            this.rbtnAttrTable.Id = 17;
            this.rbtnAttrTable.ImageIndex = 8;
            this.rbtnAttrTable.Name = "rbtnAttrTable";
            this.rbtnAttrTable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnAttrTable_ItemClick);
            // 
            // rbtnUnlock
            // 
            this.rbtnUnlock.AccessibleDescription = null;
            this.rbtnUnlock.AccessibleName = null;
            resources.ApplyResources(this.rbtnUnlock, "rbtnUnlock");
            this.rbtnUnlock.Id = 0;
            this.rbtnUnlock.ImageIndex = 1;
            this.rbtnUnlock.Name = "rbtnUnlock";
            this.rbtnUnlock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnUnlock_ItemClick);
            // 
            // rbtnSave
            // 
            this.rbtnSave.AccessibleDescription = null;
            this.rbtnSave.AccessibleName = null;
            resources.ApplyResources(this.rbtnSave, "rbtnSave");
            this.rbtnSave.Id = 2;
            this.rbtnSave.ImageIndex = 7;
            this.rbtnSave.Name = "rbtnSave";
            this.rbtnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSave_ItemClick);
            // 
            // rbtnRemoveLayer
            // 
            this.rbtnRemoveLayer.AccessibleDescription = null;
            this.rbtnRemoveLayer.AccessibleName = null;
            resources.ApplyResources(this.rbtnRemoveLayer, "rbtnRemoveLayer");
            this.rbtnRemoveLayer.Id = 6;
            this.rbtnRemoveLayer.ImageIndex = 4;
            this.rbtnRemoveLayer.Name = "rbtnRemoveLayer";
            this.rbtnRemoveLayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnRemoveLayer_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.AccessibleDescription = null;
            this.barDockControlTop.AccessibleName = null;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Font = null;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.AccessibleDescription = null;
            this.barDockControlBottom.AccessibleName = null;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Font = null;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.AccessibleDescription = null;
            this.barDockControlLeft.AccessibleName = null;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Font = null;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.AccessibleDescription = null;
            this.barDockControlRight.AccessibleName = null;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Font = null;
            // 
            // ilToolbar
            // 
            this.ilToolbar.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilToolbar.ImageStream")));
            this.ilToolbar.Images.SetKeyName(8, "attr_table.png");
            // 
            // rbtnNewLayer2
            // 
            this.rbtnNewLayer2.AccessibleDescription = null;
            this.rbtnNewLayer2.AccessibleName = null;
            resources.ApplyResources(this.rbtnNewLayer2, "rbtnNewLayer2");
            this.rbtnNewLayer2.Id = 4;
            this.rbtnNewLayer2.ImageIndex = 6;
            this.rbtnNewLayer2.Name = "rbtnNewLayer2";
            // 
            // rbtnOpenLayerě
            // 
            this.rbtnOpenLayerě.AccessibleDescription = null;
            this.rbtnOpenLayerě.AccessibleName = null;
            resources.ApplyResources(this.rbtnOpenLayerě, "rbtnOpenLayerě");
            this.rbtnOpenLayerě.Id = 5;
            this.rbtnOpenLayerě.ImageIndex = 5;
            this.rbtnOpenLayerě.Name = "rbtnOpenLayerě";
            // 
            // LayerHolder
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tvLayers);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Font = null;
            this.Name = "LayerHolder";
            ((System.ComponentModel.ISupportInitialize)(this.tvLayers)).EndInit();
            this.cmLayers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repItemVisibleCheckbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilToolbar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList tvLayers;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private System.Windows.Forms.ContextMenuStrip cmLayers;
        private System.Windows.Forms.ToolStripMenuItem cmLayerFormat;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cmLayerMoveUp;
        private System.Windows.Forms.ToolStripMenuItem cmLayerMoveDown;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private System.Windows.Forms.ToolStripMenuItem cmLayerEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repItemVisibleCheckbox;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem cmLayerRemove;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem rbtnUnlock;
        private DevExpress.XtraBars.BarButtonItem rbtnProject;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem rbtnSave;
        private DevExpress.XtraBars.BarButtonItem rbtnFormat;
        private DevExpress.Utils.ImageCollection ilToolbar;
        private DevExpress.XtraBars.BarButtonItem rbtnNewLayer2;
        private DevExpress.XtraBars.BarButtonItem rbtnOpenLayerě;
        private DevExpress.XtraBars.BarButtonItem rbtnRemoveLayer;
        private DevExpress.XtraBars.BarSubItem rbtnNewLayer;
        private DevExpress.XtraBars.BarButtonItem rbtnLayerNew;
        private DevExpress.XtraBars.BarButtonItem rbtnLayerGroupNew;
        private DevExpress.XtraBars.BarSubItem rbtnOpenLayer;
        private DevExpress.XtraBars.BarButtonItem rbtnOpenVectorLayer;
        private DevExpress.XtraBars.BarButtonItem rbtnOpenRasterLayer;
        private System.Windows.Forms.ToolStripSeparator cmLayerEditSep1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem cmZoomToLayer;
        private System.Windows.Forms.ToolStripMenuItem cmExportToDb;
        private DevExpress.XtraBars.BarButtonItem rbtnOpenDbLayer;
        private System.Windows.Forms.ToolStripSeparator cmExportToDbSep;
        private System.Windows.Forms.ToolStripMenuItem cmExportToFile;
        private DevExpress.Utils.ImageCollection ilImages;
        private DevExpress.XtraBars.BarButtonItem rbtnOpenWmsLayer;
        private DevExpress.XtraBars.BarButtonItem rbtnOpenWfsLayer;
        private DevExpress.XtraBars.BarButtonItem rbtnLayerNotes;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem cmAttributes;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem cmTransformCoord;
        private DevExpress.XtraBars.BarButtonItem rbtnAttrTable;
    }
}
