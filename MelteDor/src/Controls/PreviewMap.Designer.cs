namespace MelteDor.Controls
{
  partial class PreviewMap
  {
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewMap));
      VectorCanvas.Grid grid1 = new VectorCanvas.Grid();
      VectorCanvas.VectorCanvas.SnappingData snappingData1 = new VectorCanvas.VectorCanvas.SnappingData();
      this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
      this.bar1 = new DevExpress.XtraBars.Bar();
      this.btnShow = new DevExpress.XtraBars.BarButtonItem();
      this.btnShow2 = new DevExpress.XtraBars.BarSubItem();
      this.btnWhole = new DevExpress.XtraBars.BarButtonItem();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.ilList = new DevExpress.Utils.ImageCollection(this.components);

      this.vectorCanvas1 = new VectorCanvas.VectorCanvas();
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ilList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.vectorCanvas1)).BeginInit();
      this.SuspendLayout();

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
      this.barManager1.Images = this.ilList;
      this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnShow,
            this.btnShow2,
            this.btnWhole});
      this.barManager1.MaxItemId = 15;

      // bar1
      // 
      this.bar1.BarName = "Tools";
      this.bar1.DockCol = 0;
      this.bar1.DockRow = 0;
      this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnShow, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnShow2)});
      this.bar1.OptionsBar.AllowQuickCustomization = false;
      this.bar1.OptionsBar.DisableClose = true;
      this.bar1.OptionsBar.DisableCustomization = true;
      this.bar1.OptionsBar.DrawDragBorder = false;
      this.bar1.OptionsBar.UseWholeRow = true;
      resources.ApplyResources(this.bar1, "bar1");

      // btnShow
      // 
      resources.ApplyResources(this.btnShow, "btnShow");
      this.btnShow.Id = 3;
      this.btnShow.ImageIndex = 0;
      this.btnShow.Name = "btnShow";
      this.btnShow.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      this.btnShow.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      this.btnShow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnShow_ItemClick);

      // btnShow2
      //       
      resources.ApplyResources(this.btnShow2, "btnShow2");
      this.btnShow2.Id = 12;
      this.btnShow2.ImageIndex = 0;
      this.btnShow2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWhole)});
      this.btnShow2.Name = "btnShow2";
      this.btnShow2.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;

      // btnWhole
      // 
      resources.ApplyResources(this.btnWhole, "btnWhole");
      this.btnWhole.Id = 13;
      this.btnWhole.ImageIndex = 1;
      this.btnWhole.Name = "btnWhole";
      this.btnWhole.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWhole_ItemClick);

      // ilList
      // 
      this.ilList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilList.ImageStream")));

      // 
      // vectorCanvas1
      // 
      this.vectorCanvas1.ActiveGroup = null;
      this.vectorCanvas1.Color = true;
      this.vectorCanvas1.Cursor = System.Windows.Forms.Cursors.Cross;
      resources.ApplyResources(this.vectorCanvas1, "vectorCanvas1");
      grid1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
      grid1.Enabled = false;
      grid1.InPixels = true;
      grid1.LineWidth = 1F;
      grid1.OriginX = 0;
      grid1.OriginY = 0;
      grid1.RepeatXBy = 40;
      grid1.RepeatYBy = 40;
      this.vectorCanvas1.Grid = grid1;
      this.vectorCanvas1.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.None;
      this.vectorCanvas1.Name = "vectorCanvas1";
      this.vectorCanvas1.SelectionFindAllLayers = false;
      this.vectorCanvas1.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModePan;
      snappingData1.SnappingTolerancePx = 5;
      snappingData1.SnapToControlPoints = true;
      snappingData1.SnapToHorizontalLines = true;
      snappingData1.SnapToObjects = true;
      snappingData1.SnapToPoint = false;
      snappingData1.SnapToPointMode = VectorCanvas.VectorCanvas.SnappingData.SnapMode.CurrentLayer;
      snappingData1.SnapToRightAngle = true;
      snappingData1.SnapToVerticalLines = true;
      this.vectorCanvas1.Snapping = snappingData1;
      this.vectorCanvas1.TabStop = false;

      // 
      // PreviewMap
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.vectorCanvas1);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "PreviewMap";
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ilList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.vectorCanvas1)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarButtonItem btnShow;
    private DevExpress.Utils.ImageCollection ilList;
    private VectorCanvas.VectorCanvas vectorCanvas1;
    private DevExpress.XtraBars.BarSubItem btnShow2;
    private DevExpress.XtraBars.BarButtonItem btnWhole;
  }
}
