/*
 * Wraps a DevExpress grid and a toolbar of add, edit, delete, move-up and move-down buttons into
 * one list editor that never changes the data itself. Each button, and a double-click on the grid
 * for edit, only raises an event, and every event but add carries the first selected row object;
 * subscribers do the actual work. After changing the list, a caller passes it to
 * RefreshDataSource, which rebinds the grid and selects the previously selected object again by
 * reference. The move buttons start hidden and show only after SetMoveButtonsVisibility(true).
 */
namespace ValvaTo.Forms.Controls
{
  using System;
  using System.Drawing;
  using System.Collections;
  using System.ComponentModel;
  using System.Windows.Forms;

  public class GridEditable : System.Windows.Forms.UserControl
  {
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    internal DevExpress.XtraBars.BarButtonItem rbtnAdd;
    internal DevExpress.XtraBars.BarButtonItem rbtnEdit;
    internal DevExpress.XtraBars.BarButtonItem rbtnDelete;
    private DevExpress.Utils.ImageCollection imageCollection1;
    internal DevExpress.XtraBars.Bar bar1;
    public DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit rpPicture;
    public DevExpress.XtraGrid.GridControl grdList;
    public DevExpress.XtraGrid.Views.Grid.GridView grdView;
    /// <summary>
    /// Backing delegates for the public events below; each click handler checks its delegate for
    /// null, so a click with no subscriber does nothing.
    /// </summary>
    private System.EventHandler<System.EventArgs> _AddObject;
    private System.EventHandler<GridEditable.DataEventArgs> _EditObject;
    private System.EventHandler<GridEditable.DataEventArgs> _DeleteObject;
    private System.EventHandler<GridEditable.DataEventArgs> _MoveUpObject;
    private System.EventHandler<GridEditable.DataEventArgs> _MoveDownObject;
    private DevExpress.XtraBars.BarButtonItem rbtnUp;
    private DevExpress.XtraBars.BarButtonItem rbtnDown;
    public DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit rpMemo;

    public event EventHandler<EventArgs> AddObject 
    { 
      add {_AddObject += value;} 
      remove {_AddObject -= value;} 
    }
    public event EventHandler<DataEventArgs> EditObject
    {
      add {_EditObject += value;} 
      remove {_EditObject -= value;} 
    }
    public event EventHandler<DataEventArgs> DeleteObject
    {
      add { _DeleteObject += value;}
      remove { _DeleteObject -= value;} 
    }
    public event EventHandler<DataEventArgs> MoveUpObject
    {
      add { _MoveUpObject += value; }
      remove { _MoveUpObject -= value; } 
    }
    public event EventHandler<DataEventArgs> MoveDownObject
    {
      add { _MoveDownObject += value; }
      remove { _MoveDownObject -= value; } 
    }

    public GridEditable()
    {
      InitializeComponent();
      // Reordering is opt-in: hosts that support it must call SetMoveButtonsVisibility(true) after
      // construction.
      SetMoveButtonsVisibility(false);
    }

    public void SetMoveButtonsVisibility(bool visible)
    {
      rbtnDown.Visibility = visible ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never ;
      rbtnUp.Visibility = visible ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
    }

    /// <summary>
    /// Appends every image of il after the toolbar's own images and returns the index of the first
    /// appended one. For example, with 5 images already held and 2 in il, they land at 5 and 6 and
    /// 5 is returned, so a caller computes ImageIndex values as base plus offset.
    /// </summary>
    public int AddAdditionalImages(DevExpress.Utils.ImageCollection il)
    {
      int baseIndex = imageCollection1.Images.Count;
      foreach (Image image in il.Images)
      {
        imageCollection1.AddImage(image);
      }
      return baseIndex;
    }

    public DevExpress.XtraGrid.Columns.GridColumn AddColumn(string text, string field, bool editable, int width)
    {
      return AddColumn(text, field, editable, width, null);
    }

    /// <summary>
    /// The column is appended after existing ones and shown at once; a null editItem keeps the
    /// grid's default editor for that field.
    /// </summary>
    public DevExpress.XtraGrid.Columns.GridColumn AddColumn(string text, string field, bool editable, int width, DevExpress.XtraEditors.Repository.RepositoryItem editItem)
    {
      DevExpress.XtraGrid.Columns.GridColumn gc = grdView.Columns.Add();
      gc.Caption = text;
      gc.FieldName = field;
      gc.Width = width;
      gc.Visible = true;
      gc.OptionsColumn.AllowEdit = editable;
      gc.ColumnEdit = editItem;
      return gc;
    }

    /// <summary>
    /// Returns only the first entry of the selected rows, or null when none is selected; edit,
    /// delete and move all act on this one object.
    /// </summary>
    public object GetSelectedRow()
    {
      int[] rows = grdView.GetSelectedRows();
      if (rows.Length > 0)
      {
        return grdView.GetRow(rows[0]);
      }
      return null;
    }

    private void rbtnAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (_AddObject != null)
      {
        _AddObject(this, new EventArgs());
      }
    }


    private void rbtnEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      ProcessEdit();
    }

    /// <summary>
    /// Shared by the edit button and grid double-click, so both paths behave the same, including
    /// doing nothing when no row is selected.
    /// </summary>
    private void ProcessEdit()
    {
      object desc = GetSelectedRow();
      if (desc != null)
      {
        if (_EditObject != null)
        {
          _EditObject(this, new DataEventArgs(desc));
        }
      }
    }

    private void rbtnDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      object obj = GetSelectedRow();
      if (obj != null)
      {
        if (_DeleteObject != null)
        {
          _DeleteObject(this, new DataEventArgs(obj));
        }
      }
    }

    /// <summary>
    /// The selection is read before rebinding because assigning DataSource can change the selected
    /// rows. It is restored only if the same instance is still in the new list; a list of freshly
    /// created copies leaves it unrestored.
    /// </summary>
    public void RefreshDataSource(IList list)
    {
      object current = GetSelectedRow();
      grdList.DataSource = list;
      grdView.RefreshData();
      SelectRow(current);
    }

    public void SelectRow(object obj)
    {
      SelectRow(grdView, grdList, obj);
    }

    /// <summary>
    /// Static so other grid and view pairs can reuse it. Scans rows 0 to RowCount-1 and compares
    /// with ==, which on object is reference equality; the first match gets focus, selection and
    /// scrolling, and a null obj or no match leaves the view unchanged.
    /// </summary>
    public static void SelectRow(DevExpress.XtraGrid.Views.Grid.GridView grdView, DevExpress.XtraGrid.GridControl grdList, object obj)
    {
      if (obj != null)
      {
        for (int row = 0; row < grdView.RowCount; row++)
        {
          object row_obj = grdView.GetRow(row);
          if (obj == row_obj)
          {
            grdView.FocusedRowHandle = row;
            grdView.SelectRow(row);
            grdList.ForceInitialize();
            grdView.MakeRowVisible(row, true);
            break;
          }
        }        
      }      
    }

    private void grdList_DoubleClick(object sender, System.EventArgs e)
    {
      ProcessEdit();
    }

    /// <summary>
    /// Up and down only report the selected object; the subscriber reorders the list and can call
    /// RefreshDataSource, which reselects the moved object.
    /// </summary>
    private void rbtnUp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      object obj = GetSelectedRow();
      if (obj != null)
      {
        if (_MoveUpObject != null)
        {
          _MoveUpObject(this, new DataEventArgs(obj));
        }
      }
    }

    private void rbtnDown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      object obj = GetSelectedRow();
      if (obj != null)
      {
        if (_MoveDownObject != null)
        {
          _MoveDownObject(this, new DataEventArgs(obj));
        }
      }
    }

    #region Component Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // barManager1 and imageCollection1 were created with components as their container, so
      // disposing it releases them.
      if ( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Required method for Designer support 
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridEditable));
      this.grdList = new DevExpress.XtraGrid.GridControl();
      this.grdView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.rpPicture = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
      this.rpMemo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
      this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
      this.bar1 = new DevExpress.XtraBars.Bar();
      this.rbtnAdd = new DevExpress.XtraBars.BarButtonItem();
      this.rbtnEdit = new DevExpress.XtraBars.BarButtonItem();
      this.rbtnDelete = new DevExpress.XtraBars.BarButtonItem();
      this.rbtnDown = new DevExpress.XtraBars.BarButtonItem();
      this.rbtnUp = new DevExpress.XtraBars.BarButtonItem();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rpPicture)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rpMemo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
      this.SuspendLayout();
      // 
      // grdList
      // 
      resources.ApplyResources(this.grdList, "grdList");
      this.grdList.MainView = this.grdView;
      this.grdList.Name = "grdList";
      this.grdList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpPicture,
            this.rpMemo});
      this.grdList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdView});
      this.grdList.DoubleClick += new System.EventHandler(this.grdList_DoubleClick);
      // 
      // grdView
      // 
      this.grdView.GridControl = this.grdList;
      this.grdView.Name = "grdView";
      this.grdView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.grdView.OptionsView.ShowGroupPanel = false;
      this.grdView.OptionsView.ShowIndicator = false;
      // 
      // rpPicture
      // 
      this.rpPicture.Name = "rpPicture";
      // 
      // rpMemo
      // 
      this.rpMemo.Appearance.Options.UseTextOptions = true;
      this.rpMemo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.rpMemo.Name = "rpMemo";
      // 
      // barManager1
      // 
      this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
      this.barManager1.DockControls.Add(this.barDockControlTop);
      this.barManager1.DockControls.Add(this.barDockControlBottom);
      this.barManager1.DockControls.Add(this.barDockControlLeft);
      this.barManager1.DockControls.Add(this.barDockControlRight);
      this.barManager1.Form = this;
      this.barManager1.Images = this.imageCollection1;
      this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.rbtnAdd,
            this.rbtnEdit,
            this.rbtnDelete,
            this.rbtnUp,
            this.rbtnDown});
      this.barManager1.MaxItemId = 5;
      // 
      // bar1
      // 
      this.bar1.BarName = "Tools";
      this.bar1.DockCol = 0;
      this.bar1.DockRow = 0;
      this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnDelete, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnDown, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnUp)});
      this.bar1.OptionsBar.AllowQuickCustomization = false;
      this.bar1.OptionsBar.DisableClose = true;
      this.bar1.OptionsBar.DisableCustomization = true;
      this.bar1.OptionsBar.DrawDragBorder = false;
      this.bar1.OptionsBar.Hidden = true;
      this.bar1.OptionsBar.UseWholeRow = true;
      resources.ApplyResources(this.bar1, "bar1");
      // 
      // rbtnAdd
      // 
      resources.ApplyResources(this.rbtnAdd, "rbtnAdd");
      this.rbtnAdd.Id = 0;
      this.rbtnAdd.ImageIndex = 1;
      this.rbtnAdd.Name = "rbtnAdd";
      this.rbtnAdd.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      this.rbtnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnAdd_ItemClick);
      // 
      // rbtnEdit
      // 
      resources.ApplyResources(this.rbtnEdit, "rbtnEdit");
      this.rbtnEdit.Id = 1;
      this.rbtnEdit.ImageIndex = 2;
      this.rbtnEdit.Name = "rbtnEdit";
      this.rbtnEdit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      this.rbtnEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEdit_ItemClick);
      // 
      // rbtnDelete
      // 
      resources.ApplyResources(this.rbtnDelete, "rbtnDelete");
      this.rbtnDelete.Id = 2;
      this.rbtnDelete.ImageIndex = 0;
      this.rbtnDelete.Name = "rbtnDelete";
      this.rbtnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      this.rbtnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnDelete_ItemClick);
      // 
      // rbtnDown
      // 
      resources.ApplyResources(this.rbtnDown, "rbtnDown");
      this.rbtnDown.Id = 4;
      this.rbtnDown.ImageIndex = 3;
      this.rbtnDown.Name = "rbtnDown";
      this.rbtnDown.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      this.rbtnDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnDown_ItemClick);
      // 
      // rbtnUp
      // 
      resources.ApplyResources(this.rbtnUp, "rbtnUp");
      this.rbtnUp.Id = 3;
      this.rbtnUp.ImageIndex = 4;
      this.rbtnUp.Name = "rbtnUp";
      this.rbtnUp.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      this.rbtnUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnUp_ItemClick);
      // 
      // imageCollection1
      // 
      this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
      this.imageCollection1.Images.SetKeyName(3, "GoToNextMessage.png");
      this.imageCollection1.Images.SetKeyName(4, "GoToPreviousMessage.png");
      // 
      // GridEditable
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.grdList);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "GridEditable";
      ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rpPicture)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rpMemo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Payload for the edit, delete and move events: the row object as returned by the view's
    /// GetRow.
    /// </summary>
    public class DataEventArgs : System.EventArgs
    {
      public object Data;

      public DataEventArgs(object Data)
      {
        this.Data = Data;
      }
    }
  }
}
