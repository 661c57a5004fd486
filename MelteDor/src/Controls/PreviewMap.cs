/*
 * Shows the project's layers in a separate small map and draws a translucent blue box over the
 * area the main project map currently shows. Init must run before anything else: it subscribes to
 * the project's viewport, coordinate-system and viewport-list events, shares the layers, starts
 * canvas redrawing and zooms the preview to the default viewport. Dragging a box on the preview
 * zooms the main map and cancels the preview's own zoom. A toolbar submenu lists the saved
 * viewports, default first; picking one zooms the preview to it, and the whole-extent buttons zoom
 * it to all data.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GisRenderer;
using MelteDor.Project;
using DevExpress.XtraBars;


namespace MelteDor.Controls
{
  public partial class PreviewMap : UserControl
  {
    private Project.Project m_project;
    private Map m_map;
    /// <summary>
    /// Alpha 70 of 255 keeps the fill translucent so the preview data stays visible under the box.
    /// </summary>
    private Brush m_brush = new SolidBrush(Color.FromArgb(70, Color.Blue));
    /// <summary>
    /// Viewport the preview was last zoomed to; null means full extents.
    /// </summary>
    ViewPort m_lastVP = null;

    public PreviewMap()
    {
      InitializeComponent();
      this.vectorCanvas1.SetVisibilityMoveButtons(false);
      this.vectorCanvas1.SetEnableMouseWheel(false);
      this.vectorCanvas1.SetEnableMousePan(false);
      this.vectorCanvas1.IgnoreSelection = true;
      this.vectorCanvas1.CustomPaint += new EventHandler<PaintEventArgs>(vectorCanvas1_CustomPaint);
      this.vectorCanvas1.ZoomToBoxAction += new EventHandler<VectorCanvas.ZoomToBoxEventArgs>(vectorCanvas1_ZoomToBoxAction);
      // A map of its own, so zooming the preview never moves the project map; the layers are
      // shared in Init.
      this.m_map = new Map();
    }

    void vectorCanvas1_ZoomToBoxAction(object sender, VectorCanvas.ZoomToBoxEventArgs e)
    {
      this.m_project.Map.Spatial.ZoomToBox(e.Data);
      this.m_project.Canvas.RefreshMap();
      // Cancel leaves the preview extent unchanged; the dragged box is applied only to the project
      // map.
      e.Cancel = true;
    }

    void vectorCanvas1_CustomPaint(object sender, PaintEventArgs e)
    {
      // Painting can happen before Init has set the project.
      if (m_project == null)
        return;
      VectorData.Geometry.XCoordinate center = m_project.Map.Spatial.Center;
      VectorData.Geometry.XCoordinate newCenter = m_map.Spatial.WorldToMap(center);
      if (double.IsNaN(newCenter.X) || double.IsNaN(newCenter.Y))
        return;

      // Half the main map's world extent is PixelSize times its pixel size over two; pixel size 2
      // and width 800 give 800 world units either side of the center. p1 is the lower-left and p2
      // the upper-right corner, converted to preview pixels.
      VectorData.Geometry.XPoint p1 = m_map.Spatial.WorldToMap(center.X - (m_project.Map.Spatial.PixelSize * (double)m_project.Map.Size.Width) / 2.0, center.Y - (m_project.Map.Spatial.PixelSize * (double)m_project.Map.Size.Height) / 2.0);
      VectorData.Geometry.XPoint p2 = m_map.Spatial.WorldToMap(center.X + (m_project.Map.Spatial.PixelSize * (double)m_project.Map.Size.Width) / 2.0, center.Y + (m_project.Map.Spatial.PixelSize * (double)m_project.Map.Size.Height) / 2.0);
      try
      {
        // Screen Y grows downward, so p2, the upper world corner, gives the top edge; Abs keeps
        // width and height positive.
        e.Graphics.FillRectangle(m_brush, (float)p1.X, (float)p2.Y, (float)Math.Abs(p2.X - p1.X), (float)Math.Abs(p1.Y - p2.Y));
        e.Graphics.DrawRectangle(Pens.Blue, (float)p1.X, (float)p2.Y, (float)Math.Abs(p2.X - p1.X), (float)Math.Abs(p1.Y - p2.Y));
      }
      catch { }
    }

    public void Init(Form parentForm, Project.Project project)
    {
      this.m_project = project;
      this.m_project.Map.Spatial.ViewPortChanged += new EventHandler<EventArgs>(Spatial_ViewPortChanged);
      this.m_project.Map.Spatial.CoordinateSystemChanged += new EventHandler<EventArgs>(Spatial_CoordinateSystemChanged);
      this.m_project.ViewPortsChanged += new EventHandler<EventArgs>(m_project_ViewPortsChanged);
      // Set before zooming so the preview converts coordinates in the same system as the project
      // map.
      this.m_map.Spatial.CoordinateSystem = m_project.Map.Spatial.CoordinateSystem;
      this.m_map.SetLayers(m_project.Map.Layers);

      InitToolBarMenu();
      this.vectorCanvas1.SetMap(m_map);
      this.vectorCanvas1.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeZoomToBox;
      this.vectorCanvas1.StartRedrawing();
      // May be null, in which case RefreshPreview zooms to full extents.
      m_lastVP = m_project.GetDefaultViewPort();
      RefreshPreview(m_lastVP);
      // Redrawing stops when the hosting form closes.
      parentForm.FormClosed += new FormClosedEventHandler(ParentForm_FormClosed);
    }

    void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      this.vectorCanvas1.StopRedrawing();
    }

    void m_project_ViewPortsChanged(object sender, EventArgs e)
    {
      InitToolBarMenu();
    }

    private void InitToolBarMenu()
    {

      // With no saved viewports only btnShow is offered; otherwise only the submenu.
      this.btnShow.Visibility = m_project.ViewPorts.Count > 0 ? BarItemVisibility.Never : BarItemVisibility.Always;
      this.btnShow2.Visibility = m_project.ViewPorts.Count > 0 ? BarItemVisibility.Always : BarItemVisibility.Never;
      if (m_project.ViewPorts.Count > 0)
      {
        int index = 0;
        // Removes every link except btnWhole, restarting at index 0 after each removal because the
        // list shifts.
        while (this.btnShow2.ItemLinks.Count > 1)
        {
          if (index >= this.btnShow2.ItemLinks.Count)
            break;
          if (this.btnShow2.ItemLinks[index].Item != this.btnWhole)
          {
            this.btnShow2.RemoveLink(this.btnShow2.ItemLinks[index]);
            index = 0;
          }
          else
            index++;
        }

        ViewPort defaultViewPort = m_project.GetDefaultViewPort();
        if (defaultViewPort != null)
          AddViewPortMenuItem(defaultViewPort, true);

        // The default viewport was added with a separator of its own; the first other viewport
        // starts a second group.
        bool beginGroup = true;
        for (int i = 0; i < m_project.ViewPorts.Count; i++)
        {
          ViewPort vp = m_project.ViewPorts[i];
          if (!vp.IsDefault)
          {
            AddViewPortMenuItem(vp, beginGroup);
            beginGroup = false;
          }
        }
      }
    }

    private void AddViewPortMenuItem(ViewPort vp, bool beginGroup)
    {
      BarButtonItem itemZoomToVP = new DevExpress.XtraBars.BarButtonItem();
      itemZoomToVP.Caption = vp.Text;
      itemZoomToVP.Tag = vp;
      itemZoomToVP.ItemClick +=new ItemClickEventHandler(item_ItemClick);
      BarItemLink link = this.btnShow2.AddItem(itemZoomToVP);
      link.BeginGroup = beginGroup;
    }

    void item_ItemClick(object sender, ItemClickEventArgs e)
    {
      // Tag holds the viewport stored in AddViewPortMenuItem.
      ViewPort selectedVP = e.Item.Tag as ViewPort;
      RefreshPreview(selectedVP);
    }

    void Spatial_CoordinateSystemChanged(object sender, EventArgs e)
    {
      m_map.Spatial.CoordinateSystem = m_project.Map.Spatial.CoordinateSystem;
      // Re-zooms to the same viewport so the extent is recomputed in the new system.
      RefreshPreview(m_lastVP);
    }

    void Spatial_ViewPortChanged(object sender, EventArgs e)
    {
      // Only the overlay box changes, so the preview's own extent is left alone. The box is drawn
      // when the canvas composes its image, which a plain Refresh does not do.
      this.vectorCanvas1.RefreshSelectedLayerMap();
    }

    private void RefreshPreview(ViewPort vp)
    {
      if(vp != null)
      {
        // With PixelSize 0.5 and a 1000 by 600 main map, the point box grows by 250 in X and 150
        // in Y around vp.Center.
        VectorData.Geometry.XBox box = new VectorData.Geometry.XBox(vp.Center, vp.Center);
        box = box.GrowX(vp.PixelSize * m_project.Map.Size.Width / 2.0);
        box = box.GrowY(vp.PixelSize * m_project.Map.Size.Height / 2.0);
        m_map.Spatial.ZoomToBox(box);
      }
      else
        m_map.Spatial.ZoomToExtents();
      
      // Kept so a coordinate-system change can restore this extent.
      m_lastVP = vp;
      this.vectorCanvas1.RefreshMap();
    }

    private void btnShow_ItemClick(object sender, ItemClickEventArgs e)
    {
      RefreshPreview(null);
    }

    private void btnWhole_ItemClick(object sender, ItemClickEventArgs e)
    {
      RefreshPreview(null);
    }
  }
}
