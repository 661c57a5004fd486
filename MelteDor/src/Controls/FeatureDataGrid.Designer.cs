namespace MelteDor.Controls
{
    partial class FeatureDataGrid
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeatureDataGrid));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.btnUnlocked = new DevExpress.XtraBars.BarCheckItem();
            this.btnSelect = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelectSelected = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelectTouched = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnFind = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnFindStop = new DevExpress.XtraBars.BarButtonItem();
            this.btnZoom = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnInfo = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnHotLink = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnHotLinkMultiple = new DevExpress.XtraBars.BarSubItem();
            this.btnEdit = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnShowSummary = new DevExpress.XtraBars.BarCheckItem();
            this.btnFilter = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.ilList = new DevExpress.Utils.ImageCollection(this.components);
            this.grdList = new DevExpress.XtraGrid.GridControl();
            this.cMenuData = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cMenuDataSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuDataZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuDeleteSep = new System.Windows.Forms.ToolStripSeparator();
            this.cMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.cMenuCopyToSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuCopyToAllVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.grdView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repColor = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.repSpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            this.cMenuData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repButtonEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.ilList;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnUnlocked,
            this.btnSelect,
            this.btnSelectSelected,
            this.btnZoom,
            this.btnShowSummary,
            this.btnRefresh,
            this.btnFilter,
            this.rbtnPrint,
            this.btnEdit,
            this.btnDelete,
            this.rbtnInfo,
            this.rbtnHotLink,
            this.btnSelectTouched,
            this.rbtnHotLinkMultiple,
            this.rbtnFind,
            this.rbtnFindStop});
            this.barManager1.MaxItemId = 19;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUnlocked),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelect, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectSelected),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectTouched),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnFind, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnFindStop),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnZoom, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnInfo, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnHotLink, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnHotLinkMultiple),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEdit, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnShowSummary, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFilter),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnPrint, true)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Id = 5;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRefresh_ItemClick);
            // 
            // btnUnlocked
            // 
            resources.ApplyResources(this.btnUnlocked, "btnUnlocked");
            this.btnUnlocked.Id = 1;
            this.btnUnlocked.ImageIndex = 4;
            this.btnUnlocked.Name = "btnUnlocked";
            this.btnUnlocked.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnUnlocked.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUnlocked_CheckedChanged);
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Id = 2;
            this.btnSelect.ImageIndex = 3;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnSelect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelect_ItemClick);
            // 
            // btnSelectSelected
            // 
            resources.ApplyResources(this.btnSelectSelected, "btnSelectSelected");
            this.btnSelectSelected.Id = 11;
            this.btnSelectSelected.ImageIndex = 0;
            this.btnSelectSelected.Name = "btnSelectSelected";
            this.btnSelectSelected.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnSelectSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectSelected_ItemClick);
            // 
            // btnSelectTouched
            // 
            resources.ApplyResources(this.btnSelectTouched, "btnSelectTouched");
            this.btnSelectTouched.Id = 13;
            this.btnSelectTouched.ImageIndex = 0;
            this.btnSelectTouched.Name = "btnSelectTouched";
            this.btnSelectTouched.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnSelectTouched.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnSelectTouched.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectTouched_ItemClick);
            // 
            // rbtnFind
            // 
            resources.ApplyResources(this.rbtnFind, "rbtnFind");
            this.rbtnFind.Id = 17;
            this.rbtnFind.ImageIndex = 11;
            this.rbtnFind.Name = "rbtnFind";
            this.rbtnFind.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.rbtnFind.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnFind_ItemClick);
            // 
            // rbtnFindStop
            // 
            resources.ApplyResources(this.rbtnFindStop, "rbtnFindStop");
            this.rbtnFindStop.Id = 18;
            this.rbtnFindStop.ImageIndex = 10;
            this.rbtnFindStop.Name = "rbtnFindStop";
            this.rbtnFindStop.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.rbtnFindStop.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.rbtnFindStop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnFindStop_ItemClick);
            // 
            // btnZoom
            // 
            resources.ApplyResources(this.btnZoom, "btnZoom");
            this.btnZoom.Id = 3;
            this.btnZoom.ImageIndex = 2;
            this.btnZoom.Name = "btnZoom";
            this.btnZoom.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnZoom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnZoom_ItemClick);
            // 
            // rbtnInfo
            // 
            resources.ApplyResources(this.rbtnInfo, "rbtnInfo");
            this.rbtnInfo.Id = 10;
            this.rbtnInfo.ImageIndex = 8;
            this.rbtnInfo.Name = "rbtnInfo";
            this.rbtnInfo.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.rbtnInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnInfo_ItemClick);
            // 
            // rbtnHotLink
            // 
            resources.ApplyResources(this.rbtnHotLink, "rbtnHotLink");
            this.rbtnHotLink.Id = 12;
            this.rbtnHotLink.ImageIndex = 9;
            this.rbtnHotLink.Name = "rbtnHotLink";
            this.rbtnHotLink.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.rbtnHotLink.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.rbtnHotLink.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnHotLink_ItemClick);
            // 
            // rbtnHotLinkMultiple
            // 
            resources.ApplyResources(this.rbtnHotLinkMultiple, "rbtnHotLinkMultiple");
            this.rbtnHotLinkMultiple.Id = 14;
            this.rbtnHotLinkMultiple.ImageIndex = 9;
            this.rbtnHotLinkMultiple.Name = "rbtnHotLinkMultiple";
            this.rbtnHotLinkMultiple.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.rbtnHotLinkMultiple.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Id = 8;
            this.btnEdit.ImageIndex = 6;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEdit_ItemClick);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Id = 9;
            this.btnDelete.ImageIndex = 7;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelete_ItemClick);
            // 
            // btnShowSummary
            // 
            resources.ApplyResources(this.btnShowSummary, "btnShowSummary");
            this.btnShowSummary.Id = 4;
            this.btnShowSummary.ImageIndex = 1;
            this.btnShowSummary.Name = "btnShowSummary";
            this.btnShowSummary.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnShowSummary.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnShowSummary_CheckedChanged);
            // 
            // btnFilter
            // 
            resources.ApplyResources(this.btnFilter, "btnFilter");
            this.btnFilter.Id = 6;
            this.btnFilter.ImageIndex = 0;
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnFilter.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFilter_CheckedChanged);
            // 
            // rbtnPrint
            // 
            resources.ApplyResources(this.rbtnPrint, "rbtnPrint");
            this.rbtnPrint.Id = 7;
            this.rbtnPrint.ImageIndex = 5;
            this.rbtnPrint.Name = "rbtnPrint";
            this.rbtnPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.rbtnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnPrint_ItemClick);
            // 
            // ilList
            // 
            this.ilList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilList.ImageStream")));
            // 
            // grdList
            // 
            this.grdList.ContextMenuStrip = this.cMenuData;
            resources.ApplyResources(this.grdList, "grdList");
            // 
            // grdList.EmbeddedNavigator
            // 
            this.grdList.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.grdList.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.grdList.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.grdList.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.grdList.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.grdList.MainView = this.grdView;
            this.grdList.Name = "grdList";
            this.grdList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repText,
            this.repColor,
            this.repSpEdit,
            this.repComboBox,
            this.repButtonEdit});
            this.grdList.UseEmbeddedNavigator = true;
            this.grdList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdView});
            // 
            // cMenuData
            // 
            this.cMenuData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cMenuDataSelect,
            this.cMenuDataZoom,
            this.cMenuEdit,
            this.cMenuDeleteSep,
            this.cMenuDelete,
            this.toolStripMenuItem1,
            this.cMenuCopyToSelected,
            this.cMenuCopyToAllVisible});
            this.cMenuData.Name = "cMenuData";
            resources.ApplyResources(this.cMenuData, "cMenuData");
            this.cMenuData.Opening += new System.ComponentModel.CancelEventHandler(this.cMenuData_Opening);
            // 
            // cMenuDataSelect
            // 
            resources.ApplyResources(this.cMenuDataSelect, "cMenuDataSelect");
            this.cMenuDataSelect.Name = "cMenuDataSelect";
            this.cMenuDataSelect.Click += new System.EventHandler(this.cMenuDataSelect_Click);
            // 
            // cMenuDataZoom
            // 
            this.cMenuDataZoom.Image = MelteDor.Properties.Resources.ZoomPlus;
            this.cMenuDataZoom.Name = "cMenuDataZoom";
            resources.ApplyResources(this.cMenuDataZoom, "cMenuDataZoom");
            this.cMenuDataZoom.Click += new System.EventHandler(this.cMenuDataZoom_Click);
            // 
            // cMenuEdit
            // 
            this.cMenuEdit.Image = MelteDor.Properties.Resources.Edit;
            this.cMenuEdit.Name = "cMenuEdit";
            resources.ApplyResources(this.cMenuEdit, "cMenuEdit");
            this.cMenuEdit.Click += new System.EventHandler(this.cMenuEdit_Click);
            // 
            // cMenuDeleteSep
            // 
            this.cMenuDeleteSep.Name = "cMenuDeleteSep";
            resources.ApplyResources(this.cMenuDeleteSep, "cMenuDeleteSep");
            // 
            // cMenuDelete
            // 
            this.cMenuDelete.Image = MelteDor.Properties.Resources.Delete;
            this.cMenuDelete.Name = "cMenuDelete";
            resources.ApplyResources(this.cMenuDelete, "cMenuDelete");
            this.cMenuDelete.Click += new System.EventHandler(this.cMenuDelete_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // cMenuCopyToSelected
            // 
            this.cMenuCopyToSelected.Name = "cMenuCopyToSelected";
            resources.ApplyResources(this.cMenuCopyToSelected, "cMenuCopyToSelected");
            this.cMenuCopyToSelected.Click += new System.EventHandler(this.cMenuCopyToSelected_Click);
            // 
            // cMenuCopyToAllVisible
            // 
            this.cMenuCopyToAllVisible.Name = "cMenuCopyToAllVisible";
            resources.ApplyResources(this.cMenuCopyToAllVisible, "cMenuCopyToAllVisible");
            this.cMenuCopyToAllVisible.Click += new System.EventHandler(this.cMenuCopyToAllVisible_Click);
            // 
            // grdView
            // 
            this.grdView.GridControl = this.grdList;
            this.grdView.Name = "grdView";
            this.grdView.OptionsSelection.MultiSelect = true;
            this.grdView.OptionsView.ColumnAutoWidth = false;
            this.grdView.OptionsView.EnableAppearanceEvenRow = true;
            this.grdView.OptionsView.EnableAppearanceOddRow = true;
            this.grdView.OptionsView.ShowGroupPanel = false;
            this.grdView.OptionsView.ShowIndicator = false;
            this.grdView.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.grdView_ShowGridMenu);
            // 
            // repText
            // 
            resources.ApplyResources(this.repText, "repText");
            this.repText.Name = "repText";
            // 
            // repColor
            // 
            this.repColor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repColor.Buttons"))))});
            this.repColor.Name = "repColor";
            // 
            // repSpEdit
            // 
            this.repSpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repSpEdit.Name = "repSpEdit";
            // 
            // repComboBox
            // 
            this.repComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repComboBox.Buttons"))))});
            this.repComboBox.Name = "repComboBox";
            // 
            // repButtonEdit
            // 
            this.repButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repButtonEdit.Name = "repButtonEdit";
            this.repButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repButtonEdit_ButtonClick);
            // 
            // FeatureDataGrid
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdList);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FeatureDataGrid";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            this.cMenuData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repButtonEdit)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraGrid.GridControl grdList;
        private DevExpress.XtraGrid.Views.Grid.GridView grdView;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repText;
        private System.Windows.Forms.ContextMenuStrip cMenuData;
        private System.Windows.Forms.ToolStripMenuItem cMenuDataSelect;
        private System.Windows.Forms.ToolStripMenuItem cMenuDataZoom;
        private DevExpress.XtraBars.BarCheckItem btnUnlocked;
        private DevExpress.XtraBars.BarButtonItem btnSelect;
        private DevExpress.XtraBars.BarButtonItem btnZoom;
        private DevExpress.XtraBars.BarCheckItem btnShowSummary;
        private DevExpress.XtraBars.BarButtonItem btnRefresh;
        private DevExpress.XtraBars.BarCheckItem btnFilter;
        private DevExpress.Utils.ImageCollection ilList;
        private DevExpress.XtraBars.BarButtonItem rbtnPrint;
        private DevExpress.XtraBars.BarButtonItem btnEdit;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private System.Windows.Forms.ToolStripMenuItem cMenuEdit;
        private System.Windows.Forms.ToolStripSeparator cMenuDeleteSep;
        private System.Windows.Forms.ToolStripMenuItem cMenuDelete;
        private DevExpress.XtraBars.BarButtonItem rbtnInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cMenuCopyToSelected;
        private DevExpress.XtraBars.BarButtonItem btnSelectSelected;
        private System.Windows.Forms.ToolStripMenuItem cMenuCopyToAllVisible;
        private DevExpress.XtraBars.BarButtonItem rbtnHotLink;
        private DevExpress.XtraBars.BarButtonItem btnSelectTouched;
        private DevExpress.XtraBars.BarSubItem rbtnHotLinkMultiple;
        private DevExpress.XtraBars.BarButtonItem rbtnFind;
        private DevExpress.XtraBars.BarButtonItem rbtnFindStop;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repColor;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repSpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repButtonEdit;
    }
}
