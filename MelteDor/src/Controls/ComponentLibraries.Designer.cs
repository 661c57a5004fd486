namespace MelteDor.Controls
{
    partial class ComponentLibraries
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComponentLibraries));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.grdLibraries = new DevExpress.XtraGrid.GridControl();
            this.cMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmenuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.grvLibraries = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.rbtnNew = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnOpen = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnFormat = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnLibraryRemove = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnSaveMenu = new DevExpress.XtraBars.BarSubItem();
            this.rbtnSaveSelected2 = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnSaveSelectedAs = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnSave = new DevExpress.XtraBars.BarButtonItem();
            this.barItems = new DevExpress.XtraBars.Bar();
            this.rbtnItemAdd = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnItemNewGroup = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnItemUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.ilToolbar = new DevExpress.Utils.ImageCollection(this.components);
            this.rbtnNewLayer2 = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnOpenLayer = new DevExpress.XtraBars.BarButtonItem();
            this.tvComponents = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.cMenuItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuItemNewGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ilImages = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLibraries)).BeginInit();
            this.cMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grvLibraries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvComponents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            this.cMenuItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ilImages)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.AccessibleDescription = null;
            this.splitContainerControl1.AccessibleName = null;
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Name = "splitContainerControl1";
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            this.splitContainerControl1.Panel1.Controls.Add(this.grdLibraries);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.Panel2.Controls.Add(this.tvComponents);
            this.splitContainerControl1.Panel2.Controls.Add(this.standaloneBarDockControl1);
            this.splitContainerControl1.SplitterPosition = 140;
            // 
            // grdLibraries
            // 
            this.grdLibraries.AccessibleDescription = null;
            this.grdLibraries.AccessibleName = null;
            resources.ApplyResources(this.grdLibraries, "grdLibraries");
            this.grdLibraries.BackgroundImage = null;
            this.grdLibraries.ContextMenuStrip = this.cMenu;
            this.grdLibraries.EmbeddedNavigator.AccessibleDescription = null;
            this.grdLibraries.EmbeddedNavigator.AccessibleName = null;
            this.grdLibraries.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdLibraries.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grdLibraries.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdLibraries.EmbeddedNavigator.Anchor")));
            this.grdLibraries.EmbeddedNavigator.BackgroundImage = null;
            this.grdLibraries.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdLibraries.EmbeddedNavigator.BackgroundImageLayout")));
            this.grdLibraries.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdLibraries.EmbeddedNavigator.ImeMode")));
            this.grdLibraries.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdLibraries.EmbeddedNavigator.TextLocation")));
            this.grdLibraries.EmbeddedNavigator.ToolTip = resources.GetString("grdLibraries.EmbeddedNavigator.ToolTip");
            this.grdLibraries.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdLibraries.EmbeddedNavigator.ToolTipIconType")));
            this.grdLibraries.EmbeddedNavigator.ToolTipTitle = resources.GetString("grdLibraries.EmbeddedNavigator.ToolTipTitle");
            this.grdLibraries.Font = null;
            this.grdLibraries.MainView = this.grvLibraries;
            this.grdLibraries.MenuManager = this.barManager1;
            this.grdLibraries.Name = "grdLibraries";
            this.grdLibraries.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvLibraries});
            // 
            // cMenu
            // 
            this.cMenu.AccessibleDescription = null;
            this.cMenu.AccessibleName = null;
            resources.ApplyResources(this.cMenu, "cMenu");
            this.cMenu.BackgroundImage = null;
            this.cMenu.Font = null;
            this.cMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmenuNew,
            this.cmenuOpen,
            this.cmenuEdit,
            this.cmenuSave,
            this.toolStripSeparator1,
            this.cMenuDelete});
            this.cMenu.Name = "cMenu";
            this.cMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cMenu_Opening);
            // 
            // cmenuNew
            // 
            this.cmenuNew.AccessibleDescription = null;
            this.cmenuNew.AccessibleName = null;
            resources.ApplyResources(this.cmenuNew, "cmenuNew");
            this.cmenuNew.BackgroundImage = null;
            this.cmenuNew.Image = global::MelteDor.Properties.Resources.New;
            this.cmenuNew.Name = "cmenuNew";
            this.cmenuNew.ShortcutKeyDisplayString = null;
            this.cmenuNew.Click += new System.EventHandler(this.cmenuNew_Click);
            // 
            // cmenuOpen
            // 
            this.cmenuOpen.AccessibleDescription = null;
            this.cmenuOpen.AccessibleName = null;
            resources.ApplyResources(this.cmenuOpen, "cmenuOpen");
            this.cmenuOpen.BackgroundImage = null;
            this.cmenuOpen.Image = global::MelteDor.Properties.Resources.open_small;
            this.cmenuOpen.Name = "cmenuOpen";
            this.cmenuOpen.ShortcutKeyDisplayString = null;
            this.cmenuOpen.Click += new System.EventHandler(this.cmenuOpen_Click);
            // 
            // cmenuEdit
            // 
            this.cmenuEdit.AccessibleDescription = null;
            this.cmenuEdit.AccessibleName = null;
            resources.ApplyResources(this.cmenuEdit, "cmenuEdit");
            this.cmenuEdit.BackgroundImage = null;
            this.cmenuEdit.Image = global::MelteDor.Properties.Resources.Edit;
            this.cmenuEdit.Name = "cmenuEdit";
            this.cmenuEdit.ShortcutKeyDisplayString = null;
            this.cmenuEdit.Click += new System.EventHandler(this.cmenuEdit_Click);
            // 
            // cmenuSave
            // 
            this.cmenuSave.AccessibleDescription = null;
            this.cmenuSave.AccessibleName = null;
            resources.ApplyResources(this.cmenuSave, "cmenuSave");
            this.cmenuSave.BackgroundImage = null;
            this.cmenuSave.Image = global::MelteDor.Properties.Resources.saveHS;
            this.cmenuSave.Name = "cmenuSave";
            this.cmenuSave.ShortcutKeyDisplayString = null;
            this.cmenuSave.Click += new System.EventHandler(this.cmenuSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // cMenuDelete
            // 
            this.cMenuDelete.AccessibleDescription = null;
            this.cMenuDelete.AccessibleName = null;
            resources.ApplyResources(this.cMenuDelete, "cMenuDelete");
            this.cMenuDelete.BackgroundImage = null;
            this.cMenuDelete.Image = global::MelteDor.Properties.Resources.Delete;
            this.cMenuDelete.Name = "cMenuDelete";
            this.cMenuDelete.ShortcutKeyDisplayString = null;
            this.cMenuDelete.Click += new System.EventHandler(this.cMenuDelete_Click);
            // 
            // grvLibraries
            // 
            resources.ApplyResources(this.grvLibraries, "grvLibraries");
            this.grvLibraries.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1});
            this.grvLibraries.GridControl = this.grdLibraries;
            this.grvLibraries.Name = "grvLibraries";
            this.grvLibraries.OptionsBehavior.Editable = false;
            this.grvLibraries.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvLibraries.OptionsSelection.EnableAppearanceHideSelection = false;
            this.grvLibraries.OptionsView.EnableAppearanceEvenRow = true;
            this.grvLibraries.OptionsView.EnableAppearanceOddRow = true;
            this.grvLibraries.OptionsView.ShowGroupPanel = false;
            this.grvLibraries.OptionsView.ShowIndicator = false;
            this.grvLibraries.PreviewFieldName = "Description";
            this.grvLibraries.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvLibraries_FocusedRowChanged);
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "Name";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.barItems});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.Form = this;
            this.barManager1.Images = this.ilToolbar;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.rbtnSave,
            this.rbtnFormat,
            this.rbtnNewLayer2,
            this.rbtnOpenLayer,
            this.rbtnItemDelete,
            this.rbtnNew,
            this.rbtnOpen,
            this.rbtnItemAdd,
            this.rbtnItemUpdate,
            this.rbtnLibraryRemove,
            this.rbtnSaveMenu,
            this.rbtnSaveSelected2,
            this.rbtnSaveSelectedAs,
            this.rbtnItemNewGroup});
            this.barManager1.MaxItemId = 28;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.FloatLocation = new System.Drawing.Point(234, 162);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnFormat),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnLibraryRemove, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSaveMenu, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSave)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // rbtnNew
            // 
            this.rbtnNew.AccessibleDescription = null;
            this.rbtnNew.AccessibleName = null;
            resources.ApplyResources(this.rbtnNew, "rbtnNew");
            this.rbtnNew.Id = 19;
            this.rbtnNew.ImageIndex = 6;
            this.rbtnNew.Name = "rbtnNew";
            this.rbtnNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnNew_ItemClick);
            // 
            // rbtnOpen
            // 
            this.rbtnOpen.AccessibleDescription = null;
            this.rbtnOpen.AccessibleName = null;
            resources.ApplyResources(this.rbtnOpen, "rbtnOpen");
            this.rbtnOpen.Id = 20;
            this.rbtnOpen.ImageIndex = 5;
            this.rbtnOpen.Name = "rbtnOpen";
            this.rbtnOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnOpen_ItemClick);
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
            // rbtnLibraryRemove
            // 
            this.rbtnLibraryRemove.AccessibleDescription = null;
            this.rbtnLibraryRemove.AccessibleName = null;
            resources.ApplyResources(this.rbtnLibraryRemove, "rbtnLibraryRemove");
            this.rbtnLibraryRemove.Id = 23;
            this.rbtnLibraryRemove.ImageIndex = 4;
            this.rbtnLibraryRemove.Name = "rbtnLibraryRemove";
            this.rbtnLibraryRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLibraryRemove_ItemClick);
            // 
            // rbtnSaveMenu
            // 
            this.rbtnSaveMenu.AccessibleDescription = null;
            this.rbtnSaveMenu.AccessibleName = null;
            resources.ApplyResources(this.rbtnSaveMenu, "rbtnSaveMenu");
            this.rbtnSaveMenu.Id = 24;
            this.rbtnSaveMenu.ImageIndex = 2;
            this.rbtnSaveMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSaveSelected2),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnSaveSelectedAs)});
            this.rbtnSaveMenu.Name = "rbtnSaveMenu";
            this.rbtnSaveMenu.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // rbtnSaveSelected2
            // 
            this.rbtnSaveSelected2.AccessibleDescription = null;
            this.rbtnSaveSelected2.AccessibleName = null;
            resources.ApplyResources(this.rbtnSaveSelected2, "rbtnSaveSelected2");
            this.rbtnSaveSelected2.Id = 25;
            this.rbtnSaveSelected2.Name = "rbtnSaveSelected2";
            this.rbtnSaveSelected2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSaveSelected2_ItemClick);
            // 
            // rbtnSaveSelectedAs
            // 
            this.rbtnSaveSelectedAs.AccessibleDescription = null;
            this.rbtnSaveSelectedAs.AccessibleName = null;
            resources.ApplyResources(this.rbtnSaveSelectedAs, "rbtnSaveSelectedAs");
            this.rbtnSaveSelectedAs.Id = 26;
            this.rbtnSaveSelectedAs.Name = "rbtnSaveSelectedAs";
            this.rbtnSaveSelectedAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSaveSelectedAs_ItemClick);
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
            // barItems
            // 
            this.barItems.BarName = "Custom 2";
            this.barItems.DockCol = 0;
            this.barItems.DockRow = 0;
            this.barItems.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barItems.FloatLocation = new System.Drawing.Point(325, 354);
            this.barItems.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnItemAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnItemNewGroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnItemUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnItemDelete, true)});
            this.barItems.OptionsBar.AllowQuickCustomization = false;
            this.barItems.OptionsBar.DisableClose = true;
            this.barItems.OptionsBar.DisableCustomization = true;
            this.barItems.OptionsBar.DrawDragBorder = false;
            this.barItems.OptionsBar.UseWholeRow = true;
            this.barItems.StandaloneBarDockControl = this.standaloneBarDockControl1;
            resources.ApplyResources(this.barItems, "barItems");
            // 
            // rbtnItemAdd
            // 
            this.rbtnItemAdd.AccessibleDescription = null;
            this.rbtnItemAdd.AccessibleName = null;
            resources.ApplyResources(this.rbtnItemAdd, "rbtnItemAdd");
            this.rbtnItemAdd.Id = 21;
            this.rbtnItemAdd.ImageIndex = 6;
            this.rbtnItemAdd.Name = "rbtnItemAdd";
            this.rbtnItemAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnItemAdd_ItemClick);
            // 
            // rbtnItemNewGroup
            // 
            this.rbtnItemNewGroup.AccessibleDescription = null;
            this.rbtnItemNewGroup.AccessibleName = null;
            resources.ApplyResources(this.rbtnItemNewGroup, "rbtnItemNewGroup");
            this.rbtnItemNewGroup.Id = 27;
            this.rbtnItemNewGroup.ImageIndex = 8;
            this.rbtnItemNewGroup.Name = "rbtnItemNewGroup";
            this.rbtnItemNewGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnItemNewGroup_ItemClick);
            // 
            // rbtnItemUpdate
            // 
            this.rbtnItemUpdate.AccessibleDescription = null;
            this.rbtnItemUpdate.AccessibleName = null;
            resources.ApplyResources(this.rbtnItemUpdate, "rbtnItemUpdate");
            this.rbtnItemUpdate.Id = 22;
            this.rbtnItemUpdate.ImageIndex = 0;
            this.rbtnItemUpdate.Name = "rbtnItemUpdate";
            this.rbtnItemUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnItemUpdate_ItemClick);
            // 
            // rbtnItemDelete
            // 
            this.rbtnItemDelete.AccessibleDescription = null;
            this.rbtnItemDelete.AccessibleName = null;
            resources.ApplyResources(this.rbtnItemDelete, "rbtnItemDelete");
            this.rbtnItemDelete.Id = 17;
            this.rbtnItemDelete.ImageIndex = 4;
            this.rbtnItemDelete.Name = "rbtnItemDelete";
            this.rbtnItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnItemDelete_ItemClick);
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.AccessibleDescription = null;
            this.standaloneBarDockControl1.AccessibleName = null;
            resources.ApplyResources(this.standaloneBarDockControl1, "standaloneBarDockControl1");
            this.standaloneBarDockControl1.Font = null;
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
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
            this.ilToolbar.Images.SetKeyName(6, "New.png");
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
            // rbtnOpenLayer
            // 
            this.rbtnOpenLayer.AccessibleDescription = null;
            this.rbtnOpenLayer.AccessibleName = null;
            resources.ApplyResources(this.rbtnOpenLayer, "rbtnOpenLayer");
            this.rbtnOpenLayer.Id = 5;
            this.rbtnOpenLayer.ImageIndex = 5;
            this.rbtnOpenLayer.Name = "rbtnOpenLayer";
            // 
            // tvComponents
            // 
            this.tvComponents.AccessibleDescription = null;
            this.tvComponents.AccessibleName = null;
            resources.ApplyResources(this.tvComponents, "tvComponents");
            this.tvComponents.BackgroundImage = null;
            this.tvComponents.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2});
            this.tvComponents.ContextMenuStrip = this.cMenuItem;
            this.tvComponents.Font = null;
            this.tvComponents.Name = "tvComponents";
            this.tvComponents.OptionsBehavior.AutoNodeHeight = false;
            this.tvComponents.OptionsBehavior.Editable = false;
            this.tvComponents.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tvComponents.OptionsView.EnableAppearanceEvenRow = true;
            this.tvComponents.OptionsView.EnableAppearanceOddRow = true;
            this.tvComponents.OptionsView.ShowIndicator = false;
            this.tvComponents.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.tvComponents.SelectImageList = this.ilImages;
            this.tvComponents.TreeLevelWidth = 12;
            this.tvComponents.CalcNodeHeight += new DevExpress.XtraTreeList.CalcNodeHeightEventHandler(this.tvComponents_CalcNodeHeight);
            this.tvComponents.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvComponents_MouseDown);
            this.tvComponents.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tvComponents_FocusedNodeChanged);
            this.tvComponents.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.tvComponents_GetSelectImage);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "Název";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.ColumnEdit = this.repositoryItemPictureEdit1;
            this.treeListColumn2.FieldName = "Náhled";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowSize = false;
            this.treeListColumn2.OptionsColumn.FixedWidth = true;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.AccessibleDescription = null;
            this.repositoryItemPictureEdit1.AccessibleName = null;
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            resources.ApplyResources(this.repositoryItemPictureEdit1, "repositoryItemPictureEdit1");
            // 
            // cMenuItem
            // 
            this.cMenuItem.AccessibleDescription = null;
            this.cMenuItem.AccessibleName = null;
            resources.ApplyResources(this.cMenuItem, "cMenuItem");
            this.cMenuItem.BackgroundImage = null;
            this.cMenuItem.Font = null;
            this.cMenuItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmenuItemNew,
            this.cmenuItemNewGroup,
            this.cmenuItemEdit,
            this.toolStripSeparator2,
            this.cmenuItemDelete});
            this.cMenuItem.Name = "cMenu";
            this.cMenuItem.Opening += new System.ComponentModel.CancelEventHandler(this.cMenuItem_Opening);
            // 
            // cmenuItemNew
            // 
            this.cmenuItemNew.AccessibleDescription = null;
            this.cmenuItemNew.AccessibleName = null;
            resources.ApplyResources(this.cmenuItemNew, "cmenuItemNew");
            this.cmenuItemNew.BackgroundImage = null;
            this.cmenuItemNew.Image = global::MelteDor.Properties.Resources.New;
            this.cmenuItemNew.Name = "cmenuItemNew";
            this.cmenuItemNew.ShortcutKeyDisplayString = null;
            this.cmenuItemNew.Click += new System.EventHandler(this.cmenuItemNew_Click);
            // 
            // cmenuItemNewGroup
            // 
            this.cmenuItemNewGroup.AccessibleDescription = null;
            this.cmenuItemNewGroup.AccessibleName = null;
            resources.ApplyResources(this.cmenuItemNewGroup, "cmenuItemNewGroup");
            this.cmenuItemNewGroup.BackgroundImage = null;
            this.cmenuItemNewGroup.Image = global::MelteDor.Properties.Resources.NewFolderHS;
            this.cmenuItemNewGroup.Name = "cmenuItemNewGroup";
            this.cmenuItemNewGroup.ShortcutKeyDisplayString = null;
            this.cmenuItemNewGroup.Click += new System.EventHandler(this.cmenuItemNewGroup_Click);
            // 
            // cmenuItemEdit
            // 
            this.cmenuItemEdit.AccessibleDescription = null;
            this.cmenuItemEdit.AccessibleName = null;
            resources.ApplyResources(this.cmenuItemEdit, "cmenuItemEdit");
            this.cmenuItemEdit.BackgroundImage = null;
            this.cmenuItemEdit.Image = global::MelteDor.Properties.Resources.Edit;
            this.cmenuItemEdit.Name = "cmenuItemEdit";
            this.cmenuItemEdit.ShortcutKeyDisplayString = null;
            this.cmenuItemEdit.Click += new System.EventHandler(this.cmenuItemEdit_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AccessibleDescription = null;
            this.toolStripSeparator2.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // cmenuItemDelete
            // 
            this.cmenuItemDelete.AccessibleDescription = null;
            this.cmenuItemDelete.AccessibleName = null;
            resources.ApplyResources(this.cmenuItemDelete, "cmenuItemDelete");
            this.cmenuItemDelete.BackgroundImage = null;
            this.cmenuItemDelete.Image = global::MelteDor.Properties.Resources.Delete;
            this.cmenuItemDelete.Name = "cmenuItemDelete";
            this.cmenuItemDelete.ShortcutKeyDisplayString = null;
            this.cmenuItemDelete.Click += new System.EventHandler(this.cmenuItemDelete_Click);
            // 
            // ilImages
            // 
            this.ilImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilImages.ImageStream")));
            this.ilImages.Images.SetKeyName(2, "new_obj_32.png");
            // 
            // ComponentLibraries
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Font = null;
            this.Name = "ComponentLibraries";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLibraries)).EndInit();
            this.cMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grvLibraries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvComponents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            this.cMenuItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ilImages)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem rbtnSave;
        private DevExpress.XtraBars.BarButtonItem rbtnFormat;
        private DevExpress.Utils.ImageCollection ilToolbar;
        private DevExpress.XtraBars.BarButtonItem rbtnNewLayer2;
        private DevExpress.XtraBars.BarButtonItem rbtnOpenLayer;
        private DevExpress.Utils.ImageCollection ilImages;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl grdLibraries;
        private DevExpress.XtraGrid.Views.Grid.GridView grvLibraries;
        private DevExpress.XtraBars.Bar barItems;
        private DevExpress.XtraBars.BarButtonItem rbtnItemDelete;
        private DevExpress.XtraBars.BarButtonItem rbtnNew;
        private DevExpress.XtraBars.BarButtonItem rbtnOpen;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraBars.BarButtonItem rbtnItemAdd;
        private DevExpress.XtraBars.BarButtonItem rbtnItemUpdate;
        private DevExpress.XtraBars.BarButtonItem rbtnLibraryRemove;
        private DevExpress.XtraBars.BarSubItem rbtnSaveMenu;
        private DevExpress.XtraBars.BarButtonItem rbtnSaveSelected2;
        private DevExpress.XtraBars.BarButtonItem rbtnSaveSelectedAs;
        private DevExpress.XtraTreeList.TreeList tvComponents;
        private DevExpress.XtraBars.BarButtonItem rbtnItemNewGroup;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private System.Windows.Forms.ContextMenuStrip cMenu;
        private System.Windows.Forms.ToolStripMenuItem cmenuNew;
        private System.Windows.Forms.ToolStripMenuItem cmenuEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem cMenuDelete;
        private System.Windows.Forms.ToolStripMenuItem cmenuOpen;
        private System.Windows.Forms.ToolStripMenuItem cmenuSave;
        private System.Windows.Forms.ContextMenuStrip cMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cmenuItemNew;
        private System.Windows.Forms.ToolStripMenuItem cmenuItemNewGroup;
        private System.Windows.Forms.ToolStripMenuItem cmenuItemEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem cmenuItemDelete;
    }
}
