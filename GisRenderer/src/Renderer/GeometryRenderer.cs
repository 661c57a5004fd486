/*
 * Draws map features onto a GDI+ Graphics surface. Draw picks a drawer by geometry type: point,
 * line, spline, polygon, circle, ellipse, box or group. Outlines take their style from the layer's
 * theme or the layer. The line symbol comes from rule evaluation, the geometry's pen data or the
 * style. A one-pixel-wide mirror-symmetric symbol is stroked as stacked solid pens; any other
 * symbol is tiled along each segment. Labels are only queued by Draw, then drawn by DrawTextInfos
 * in queue order, skipping any whose box hits an already drawn label; ResetTextInfos disposes
 * their fonts and empties the queue. One shared instance comes from This, and a single lock
 * serializes Draw, DrawTextInfos and ResetTextInfos.
 */
using System;
using System.Collections.Generic;
using VectorData.Geometry;
using System.Drawing;
using GisRenderer.Layer;
using VectorData.Enums;
using GisRenderer.Rules;
using System.Windows.Forms;
using GisRenderer.Style;
using System.Drawing.Drawing2D;
using GisRenderer.Theme;
using DataProvider.Features;


namespace GisRenderer.Renderer
{
  public class GeometryRenderer
  {
    /// <summary>
    /// Created on the first read of This and kept from then on; the constructor is private, so This
    /// is the only way code outside the class obtains a renderer.
    /// </summary>
    private static GeometryRenderer m_this = null;

    public static GeometryRenderer This
    {
      get
      {
        if (m_this == null)
        {
          m_this = new GeometryRenderer();
        }

        return m_this;
      }
    }

    /// <summary>
    /// Sources of pens and brushes for the drawing methods. Pens and brushes taken from these
    /// stores are used without being disposed here, unlike the pens built by CreateLinePen, which
    /// are disposed after each stroke.
    /// </summary>
    public PenStore PenStore { get; private set; }
    public BrushStore BrushStore { get; private set; }

    /// <summary>
    /// Guards Draw, ResetTextInfos and DrawTextInfos, so queueing labels, drawing them and clearing
    /// the queue don't interleave across threads.
    /// </summary>
    private object m_thisLocker = new object();
    private Font m_font = null;

    /// <summary>
    /// Label queue filled by the private DrawText overload in draw order. The order matters because
    /// DrawTextInfos gives earlier entries priority when boxes overlap. The fonts in the queue are
    /// created per label and disposed by ResetTextInfos.
    /// </summary>
    private IList<DrawTextInfo> m_textInfoPosition = new List<DrawTextInfo>();

    /// <summary>
    /// One pending label: its text and look (font, brush, rotation, alignment, border, background,
    /// shadow), its anchor in image coordinates and the box used for collision tests in
    /// DrawTextInfos.
    /// </summary>
    private class DrawTextInfo
    {
      public string Text;
      public Font Font;
      public Brush Brush;
      public float Angle;
      public XCoordinate Position;
      /// <summary>
      /// Image-space rectangle starting at Position and extending the measured size right and down;
      /// it is built without regard to Alignment or Angle.
      /// </summary>
      public XBox Box;
      /// <summary>
      /// Set by DrawTextInfos once the label has been drawn; only drawn labels block later ones.
      /// </summary>
      public bool Drawn;
      /// <summary>
      /// Raw alignment code, decoded by TextAlign.Parse in DrawTextInner.
      /// </summary>
      public int Alignment;
      public Pen Border;
      public Brush Background;
      public Brush ShadowBrush;
      public bool DrawBorder;

      public DrawTextInfo(string text, Font font, Brush brush, float angle, XCoordinate position,
        SizeF size, int alignment, bool drawBorder, Pen border, Brush background, Brush shadowBrush)
      {
        this.Alignment = alignment;
        this.Text = text;
        this.Font = font;
        this.Brush = brush;
        this.Angle = angle;
        this.Position = position;
        // For a label anchored at (100, 50) and measuring 40×12 px, the box spans (100, 50) to
        // (140, 62).
        this.Box = new XBox(position.X, position.Y, position.X + size.Width, position.Y + size.Height);
        this.DrawBorder = drawBorder;
        this.Border = border;
        this.Background = background;
        this.ShadowBrush = shadowBrush;
      }
    }

    /// <summary>
    /// Vytvoří instanci třídy.
    /// </summary>
    private GeometryRenderer()
    {
      // Both stores exist from construction on, so the drawing methods use them without null
      // checks.
      PenStore = new PenStore();
      BrushStore = new BrushStore();
    }

    /// <summary>
    /// Nakreslí zadaný geometrický objekt
    /// </summary>
    public void Draw(Map map, IFeatureDataRow feature, AbstractGeometry geometry, Graphics g, MapSpatial spatial,
      ILayer layer)
    {
      // The lock is held for the whole call, including the recursive calls for group members; a C#
      // lock is re-entrant for the thread that holds it, so the recursion doesn't block itself.
      lock (m_thisLocker)
      {
        // An exception from any drawer is caught and dropped, ending only this feature's drawing.
        // Because DrawText runs after the shape, a failure while drawing the shape also means no
        // label is queued for this feature.
        try
        {
          // A null geometry draws nothing, neither shape nor label.
          if (geometry == null) return;

          // Combine draws both shape and label, Geometry only the shape, and Text (below) only the
          // label.
          if (layer.LayerMode == LayerMode.Combine ||
            layer.LayerMode == LayerMode.Geometry)
          {
            // The shape is skipped only when the geometry's own text data is switched on and set
            // to show only text; on a selection layer the shape is drawn regardless.
            if (geometry.TextData.UseTextData == false || geometry.TextData.ShowOnlyText == false ||
              layer.SelectionLayer == true)
            {
              // The first matching type test wins, so reordering these branches changes which
              // drawer handles a geometry that passes more than one test.
              if (geometry is XPoint)
              {
                // layer.DrawDetails is passed as the selected flag, which puts the red selection
                // marker on the point.
                DrawPointObject(g, map, spatial, geometry as XPoint, layer.DrawDetails, layer, feature);
              }
              else if (geometry is XLineString)
              {
                // Lines and splines are given map.Spatial, while the other drawers receive the
                // spatial argument.
                DrawLine(g, map, map.Spatial, layer, geometry as XLineString, feature);
              }
              else if (geometry is XLineSpline)
              {
                DrawSpline(g, map, map.Spatial, layer, geometry as XLineSpline, feature);
              }
              else if (geometry is XPolygonGeneral)
              {
                DrawPolygonGeneral(g, map, spatial, layer, feature, geometry as XPolygonGeneral,
                  layer.GetStyleForObject(geometry.GeometryType) as PolygonStyle);
              }
              else if (geometry is XPolygon)
              {
                DrawPolygon(g, map, spatial, layer, feature, geometry as XPolygon,
                  layer.GetStyleForObject(geometry.GeometryType) as PolygonStyle);
              }
              else if (geometry is XPolygonCircle)
              {
                DrawCircle(g, layer, spatial, feature, geometry as XPolygonCircle,
                  layer.GetStyleForObject(geometry.GeometryType) as PolygonStyle);
              }
              else if (geometry is XPolygonEllipse)
              {
                DrawEllipse(g, layer, spatial, feature, geometry as XPolygonEllipse,
                  layer.GetStyleForObject(geometry.GeometryType) as PolygonStyle);
              }
              else if (geometry is XBox)
              {
                // Boxes resolve their pen and brush here, because DrawBox only draws with what it
                // is handed.
                PolygonStyle pstyle = layer.GetStyleForObject(geometry.GeometryType) as PolygonStyle;
                Pen pen = PenStore.GetPen(layer, pstyle, feature, geometry, spatial);
                Brush brush = BrushStore.GetBrush(layer, pstyle, feature, geometry);
                
                DrawBox(g, spatial, geometry as XBox, brush, pen);
              }
              else if (geometry is XGeometryGroup)
              {
                XGeometryGroup container = geometry as XGeometryGroup;
                // A group without a definition draws only its center geometry; otherwise each
                // positioned member goes back through Draw with the same feature and layer, so
                // nested groups recurse.
                if (container.GroupDefinition == null)
                {
                  Draw(map, feature, container.GroupCenter, g, spatial, layer);
                }
                else
                {
                  foreach (AbstractGeometry item in container.PositionedGeometries())
                  {
                    Draw(map, feature, item, g, spatial, layer);
                  }
                }
              }

              // workaround, aby se vykreslovaly vrcholy.
              if (layer.DrawDetails)
              {
                // With DrawDetails set, each visual control point gets a 4×4 black square from
                // DrawCoordinate, drawn after the shape; a null sequence adds no squares.
                IEnumerable<XCoordinate> coords = geometry.GetListOfVisualControlPoints();
                if (coords != null)
                {
                  foreach (XCoordinate controlPoint in coords)
                  {
                    DrawCoordinate(g, spatial, controlPoint, false, layer, feature);
                  }
                }
              }
            }
          }

          if (layer.LayerMode == LayerMode.Combine ||
            layer.LayerMode == LayerMode.Text)
          {
            // The label is only queued here; it becomes visible when DrawTextInfos runs.
            DrawText(g, spatial, geometry, feature, layer);
          }
        }
        catch (Exception exc)
        {
          // nic neděláme
        }
        finally
        {
        }
      }
    }

    /// <summary>
    /// Kontroluje, jestli symbolika patternu je symetrická. Pokud ano, 
    /// lze poněkud ušetřit při kreslení linie.
    /// </summary>
    bool IsSymmetricPattern(Bitmap bmp)
    {
      // A bitmap counts as symmetric only when it is exactly one pixel wide and its column reads
      // the same from top and bottom, e.g. a 1×5 column with colors A B C B A. Such a column can
      // be drawn as nested solid pens, while any wider bitmap is tiled. A null bitmap returns
      // false; a 1×1 bitmap has no pairs to compare and returns true.
      int cnt = 0;
      if (bmp == null) return false;

      if (bmp.Width > 1) return false;

      for (int x = 0; x < bmp.Height / 2; x++)
      {
        // Compares row x from the top with its mirror row from the bottom; for an odd height the
        // middle row has no partner and is never compared.
        if (bmp.GetPixel(0, x) != bmp.GetPixel(0, bmp.Height - x - 1)) return false;
        if (bmp.GetPixel(0, 1).A != 0) cnt++;
      }

      return true;
    }

    private void DrawLine(Graphics g, Map map, MapSpatial spatial, ILayer layer, XLineString line, IFeatureDataRow feature)
    {
      // A line with fewer than two vertices draws nothing, since DrawLines needs at least two
      // points.
      if (line.Vertices.Count > 1)
      {
        VectorStyle style = null;

        // A theme that claims the feature through CallbackDrawing does all the drawing in
        // CallbackDraw and the rest is skipped; otherwise the theme may still supply the style.
        if (layer.Theme != null)
        {
          if (layer.Theme.CallbackDrawing(layer, feature))
          {
            layer.Theme.CallbackDraw(g, map, layer, feature);
            return; // vše je již vykresleno v callbacku tématu.
          }

          style = layer.Theme.GetStyle(map, layer, feature) as VectorStyle;
        }

        // The fallback is the layer's style for the line's geometry type. The code below reads the
        // style's bitmap, width, joins and caps from it, so it is expected to be set.
        if (style == null)
        {
          style = layer.GetStyleForObject(line.GeometryType) as VectorStyle;
        }

        PointF[] points = TransformToImage(spatial, line);

        // Symbol priority: a rule-selected symbol first, then the line's own pen bitmap when
        // UsePen is set, then the style's LineBitmap. A rule symbol keeps symbolWidth 0, so
        // PrepareLineSymbol leaves it at its native size.
        Bitmap symbolImg = RuleEvaluator.GetSymbol(layer, feature, style);

        float symbolWidth = 0f;

        // symbol z geometrie linie má přednost
        if (symbolImg == null && line.PenWrapper.UsePen && line.PenWrapper.Bitmap != null)
        {
          symbolImg = line.PenWrapper.Bitmap;
          symbolWidth = line.PenWrapper.BitmapWidth;
        }

        if (symbolImg == null)
        {
          symbolImg = style.LineBitmap;
          symbolWidth = style.LineSymbolWidth;
        }

        if (symbolImg != null)
        {
          bool needToDispose = false;
          // Symmetry is judged on the unscaled bitmap, before PrepareLineSymbol may replace it
          // with a resized copy.
          bool symmetric = IsSymmetricPattern(symbolImg);

          // needToDispose comes back true only when PrepareLineSymbol made a scaled copy; the
          // original belongs to the rule, the geometry or the style and is left alive.
          symbolImg = PrepareLineSymbol(spatial, symbolImg, symbolWidth, out needToDispose);

          // A null result means scaling rounded a side to zero, and then no outline is drawn at
          // all.
          if (symbolImg != null)
          {
            // Each pass strokes the whole line with a solid pen whose color is row x and whose
            // width is Height − 2x, going from the widest band (outer rows) to the narrowest, so
            // inner rows paint over outer ones. Example: a 1×5 column gives widths 5 and 3, plus
            // width 1 for the odd middle row.
            if (symmetric)
            {
              // Symetrická pattern se dá renderovat násobně rychleji.
              for (int x = 0; x < symbolImg.Height / 2; x++)
              {
                // The geometry's pen data supplies joins and caps only when it carries its own
                // bitmap; otherwise CreateLinePen takes them from the style.
                using (Pen pen = CreateLinePen(symbolImg, x, line.PenWrapper.UsePen && line.PenWrapper.Bitmap != null ?
                  line.PenWrapper : null, style))
                {
                  g.DrawLines(pen, points);
                }
              }

              // An odd height needs one more pass for the middle row, whose width works out to
              // Height − 2·(Height/2) = 1.
              if (symbolImg.Height % 2 != 0)
              {
                using (Pen pen = CreateLinePen(symbolImg, symbolImg.Height / 2, line.PenWrapper.UsePen && line.PenWrapper.Bitmap != null ?
                  line.PenWrapper : null, style))
                {
                  g.DrawLines(pen, points);
                }
              }
            }
            else
            {
              // Non-symmetric bitmaps are tiled along each segment in image coordinates.
              DrawLineWithSymbol(g, symbolImg, points);
            }

            if (needToDispose) symbolImg.Dispose();
          }
        }
        else
        {
          // Without any symbol, a PenStore pen is used. It is given the feature's full geometry
          // when a feature is present, otherwise the line itself.
          Pen pen = PenStore.GetPen(layer, style, feature, feature == null ? (AbstractGeometry)line : feature.Geometry, spatial);
          g.DrawLines(pen, points);
        }

      }
    }

    private void DrawLineWithSymbol(Graphics g, Bitmap bmp, PointF[] points)
    {
      // The caller's transform is saved and restored only after all segments. Each segment
      // replaces the transform with a fresh rotation about its start point, so any other transform
      // the caller had set doesn't apply while tiling.
      Matrix m = g.Transform;
      // The column inside the bitmap at which the next tile starts. It is carried from one segment
      // to the next, so the pattern continues across vertices instead of restarting.
      int symbolDX = 0;
      for (int i = 0; i < points.Length - 1; i++)
      {
        PointF p1 = points[i];
        PointF p2 = points[i + 1];

        // Segment length in pixels and its direction in degrees. After rotating about p1, the
        // segment lies along the positive x axis starting at p1. Example: p1 (0, 0), p2 (30, 40)
        // gives length 50 and an angle of about 53.13°.
        double length = Math.Sqrt(Math.Pow(p1.X - p2.X, 2) + Math.Pow(p1.Y - p2.Y, 2));
        double angle = Math.Atan2(p2.Y - p1.Y, p2.X - p1.X) * 180 / Math.PI;

        using (Matrix m2 = new Matrix())
        {
          m2.RotateAt((float)angle, new PointF(p1.X, p1.Y));
          g.Transform = m2;

          int dx = 0;
          int destWidth = 0;
          // Tiles until the rounded length is covered; each tile advances dx by the width it
          // actually drew.
          while (dx < Convert.ToInt32(length))
          {
            // Before every tile after the first, steps back one pixel so neighbouring tiles
            // overlap and rounding leaves no gap, unless only one column of the bitmap remains
            // from the current phase.
            if (dx > 0 && bmp.Width - symbolDX > 1) dx--;

            // A nonzero phase draws only the rest of the bitmap from column symbolDX, cropped to
            // what is left of the segment. When that rest fits, the phase resets to 0 so later
            // tiles start at column 0. Example: width 10, phase 6 and 20 px left draw columns 6–9
            // (4 px), then reset.
            if (symbolDX > 0)
            {
              bool reset = false;
              if (bmp.Width - symbolDX < (length - dx))
              {
                destWidth = Convert.ToInt32(bmp.Width - symbolDX);
                reset = true;
              }
              else
                destWidth = Convert.ToInt32(length - dx);

              Rectangle destRect = new Rectangle(Convert.ToInt32(p1.X + dx),
                Convert.ToInt32(p1.Y - bmp.Height / 2), destWidth, bmp.Height);
              Rectangle srcRect = new Rectangle(symbolDX, 0, destWidth, bmp.Height);

              g.DrawImage(bmp, destRect, srcRect, GraphicsUnit.Pixel);

              if (reset)
                symbolDX = 0;
            }
            else
            {
              // At phase 0 the whole bitmap is drawn unscaled, clipped to the remaining length;
              // e.g. width 10 with 7 px left draws only the first 7 columns.
              destWidth = Convert.ToInt32(Math.Min(bmp.Width, length - dx));
              // Tiles are centered on the segment by shifting them up by half the bitmap height.
              Rectangle r = new Rectangle(Convert.ToInt32(p1.X + dx),
                Convert.ToInt32(p1.Y - bmp.Height / 2), destWidth, bmp.Height);

              g.DrawImageUnscaledAndClipped(bmp, r);
            }

            dx += destWidth;
          }
          // When the last tile was cut short, the phase advances by its width modulo the bitmap
          // width, so the next segment resumes mid-pattern. Example: width 10, phase 0 and a last
          // tile 7 px wide make the next segment start at column 7.
          if (destWidth < bmp.Width)
          {
            symbolDX = (symbolDX + destWidth) % bmp.Width;
          }
        }
      }
      // Puts back the transform saved on entry.
      g.Transform = m;
    }

    private Bitmap PrepareLineSymbol(MapSpatial spatial, Bitmap img, float symbolWidth, out bool needToDispose)
    {
      // Returns the bitmap itself when symbolWidth is 0 or less. Otherwise it returns a scaled
      // copy whose height in map units equals symbolWidth and sets needToDispose, leaving that
      // copy for the caller to dispose.
      Bitmap ret = img;
      needToDispose = false;

      bool symmetric = IsSymmetricPattern(ret);

      if (symbolWidth > 0)
      {
        // h is the bitmap height in map units at the current pixel size, and factor rescales it to
        // symbolWidth. Example: 4 px tall at pixel size 0.5 gives h = 2; symbolWidth 6 gives
        // factor 3 and a copy 12 px tall.
        double h = ret.Height * spatial.PixelSize;
        double factor = symbolWidth / h;

        // A one-pixel-wide bitmap keeps width 1, so a symmetric column stays one column for
        // CreateLinePen; other widths scale with the same factor as the height.
        int w = ret.Width == 1 ? 1 :
          Convert.ToInt32(Math.Round(ret.Width * factor));
        int h2 = Convert.ToInt32(Math.Round(ret.Height * factor));

        // If either side rounds to 0, the symbol is too small to show; the caller receives null
        // and draws no outline.
        if (w == 0 || h2 == 0) return null;

        Bitmap scaled = new Bitmap(w, h2, ret.PixelFormat);
        using (Graphics gg = Graphics.FromImage(scaled))
        {
          // Nearest-neighbour interpolation with no smoothing keeps the pattern's exact colors,
          // which CreateLinePen later reads pixel by pixel.
          gg.InterpolationMode = InterpolationMode.NearestNeighbor;
          gg.SmoothingMode = SmoothingMode.None;
          gg.PixelOffsetMode = PixelOffsetMode.HighQuality;

          gg.DrawImage(ret, new Rectangle(0, 0, scaled.Width, scaled.Height), 0, 0,
            ret.Width, ret.Height, GraphicsUnit.Pixel);
        }
        ret = scaled;
        needToDispose = true;
      }

      return ret;
    }

    private Pen CreateLinePen(Bitmap symbolImg, int heightIndex, AbstractLineGeometry.PenWrapperData penData, VectorStyle style)
    {
      // Builds a solid pen for one row of a one-pixel-wide symbol: its color is the pixel at (0,
      // heightIndex) and its width is Height − 2·heightIndex, the span from that row to its
      // mirror. Joins and caps come from penData when it is given with UsePen set, otherwise from
      // the style. The caller owns and disposes the pen.
      Color c = symbolImg.GetPixel(0, heightIndex);
      Pen p = new Pen(c, symbolImg.Height - heightIndex * 2);
      p.LineJoin = penData != null && penData.UsePen ? penData.LineJoin : style.LineJoin;
      p.StartCap = penData != null && penData.UsePen ? penData.StartCap : style.LineCapStart;
      p.EndCap = penData != null && penData.UsePen ? penData.EndCap : style.LineCapEnd;

      return p;
    }

    private void DrawSpline(Graphics g, Map map, MapSpatial spatial, ILayer layer, XLineSpline line, IFeatureDataRow feature)
    {
      // Follows DrawLine step by step, but strokes with DrawCurve using the spline's Tense as the
      // tension, so the bands bend through the vertices instead of joining them straight.
      if (line.Vertices.Count > 1)
      {
        VectorStyle style = null;

        if (layer.Theme != null)
        {
          if (layer.Theme.CallbackDrawing(layer, feature))
          {
            layer.Theme.CallbackDraw(g, map, layer, feature);
            return; // vše je již vykresleno v callbacku tématu.
          }

          style = layer.Theme.GetStyle(map, layer, feature) as VectorStyle;
        }

        if (style == null)
        {
          style = layer.GetStyleForObject(line.GeometryType) as VectorStyle;
        }

        PointF[] points = TransformToImage(spatial, line);

        float symbolWidth = 0f;
        Bitmap symbolImg = RuleEvaluator.GetSymbol(layer, feature, style);

        // symbol z geometrie linie má přednost
        if (symbolImg == null && line.PenWrapper.UsePen && line.PenWrapper.Bitmap != null)
        {
          symbolImg = line.PenWrapper.Bitmap;
          symbolWidth = line.PenWrapper.BitmapWidth;
        }

        if (symbolImg == null)
        {
          symbolImg = style.LineBitmap;
          symbolWidth = style.LineSymbolWidth;
        }

        if (symbolImg != null)
        {
          bool needToDispose = false;
          bool symmetric = IsSymmetricPattern(symbolImg);

          symbolImg = PrepareLineSymbol(spatial, symbolImg, symbolWidth, out needToDispose);

          if (symbolImg != null)
          {
            if (symmetric)
            {
              // Symetrická pattern se dá renderovat násobně rychleji.
              for (int x = 0; x < symbolImg.Height / 2; x++)
              {
                using (Pen pen = CreateLinePen(symbolImg, x, line.PenWrapper.UsePen && line.PenWrapper.Bitmap != null ?
                  line.PenWrapper : null, style))
                {
                  // Each band is a cardinal curve through the transformed vertices; all bands
                  // share the same points and tension, so they stay concentric.
                  g.DrawCurve(pen, points, line.Tense);
                }
              }

              if (symbolImg.Height % 2 != 0)
              {
                using (Pen pen = CreateLinePen(symbolImg, symbolImg.Height / 2, line.PenWrapper.UsePen && line.PenWrapper.Bitmap != null ?
                  line.PenWrapper : null, style))
                {
                  g.DrawCurve(pen, points, line.Tense);
                }
              }
            }
            else
            {
              double length = line.Perimeter / spatial.PixelSize;
              // Tiling needs straight segments, so the spline is first converted by ToLineString
              // and those points are tiled.
              XLineString l = line.ToLineString();
              PointF[] points2 = TransformToImage(spatial, l);
              DrawLineWithSymbol(g, symbolImg, points2);
            }

            if (needToDispose) symbolImg.Dispose();
          }
        }
        else
        {
          Pen pen = PenStore.GetPen(layer, style, feature, feature == null ? (AbstractGeometry)line : feature.Geometry, spatial);
          g.DrawCurve(pen, points, line.Tense);
        }
      }
    }

    private void DrawPointObject(Graphics g, Map map, MapSpatial spatial, XPoint point, bool selected, 
      ILayer layer, IFeatureDataRow feature)
    {
      // The point is moved into image coordinates first; every marker and symbol below is placed
      // around newp.
      XPoint newp = spatial.WorldToMap(point);

      ITheme theme = layer.Theme;

      PointStyle style = layer.GetStyleForObject(point.GeometryType) as PointStyle;

      // The layer style is read before any theme is consulted, and a set simple-point color
      // overrides everything else, including theme callbacks and the selection marker. Only a
      // square of SimplePointPxSize pixels centered on the point is drawn, filled first when a
      // fill color is set. Example: size 6 at (100, 100) covers (97, 97) to (103, 103).
      if (!style.SimplePointColor.IsEmpty)
      {
        if (style.SimplePointFillColor.IsEmpty == false)
        {
          g.FillRectangle(BrushStore.GetBrush(style.SimplePointFillColor), (float)newp.X - style.SimplePointPxSize / 2,
            (float)newp.Y - style.SimplePointPxSize / 2, (float)style.SimplePointPxSize, (float)style.SimplePointPxSize);
        }
        g.DrawRectangle(PenStore.GetPen(style.SimplePointColor, 1f), (float)newp.X - style.SimplePointPxSize / 2,
          (float)newp.Y - style.SimplePointPxSize / 2, (float)style.SimplePointPxSize, (float)style.SimplePointPxSize);
        return;
      }

      // A theme that claims the feature draws it completely; only the selection marker may still
      // follow.
      if (theme != null && theme.CallbackDrawing(layer, feature))
      {
        theme.CallbackDraw(g, map, layer, feature); // vše je již vykresleno v callbacku tématu.
      }
      else
      {
        // The theme style replaces the layer style. If it isn't a PointStyle, the style becomes
        // null, which leads to the default marker unless the point carries its own symbol.
        if (theme != null)
          style = theme.GetStyle(map, layer, feature) as PointStyle;

        Bitmap symbolImg = null;

        // A symbol stored on the point wins over rule and style symbols and is drawn with the
        // point's own rotation, size type and scales, with no offset.
        if (point.SymbolWrapper.UsePointData && point.SymbolWrapper.PointSymbol != null)
        {
          symbolImg = point.SymbolWrapper.PointSymbol;
          DrawPointSymbol(g, spatial, newp, point.SymbolWrapper.PointSymbol, point.SymbolWrapper.PointSymbolRotation,
            point.SymbolWrapper.SymbolSizeType, point.SymbolWrapper.PointSymbolScale, point.SymbolWrapper.PointSymbolPxMScale, new Point(0, 0));
        }
        else if (style != null)
        {
          // hledání symbolu a drawing
          symbolImg = RuleEvaluator.GetSymbol(layer, feature, style);
          // The rule-selected symbol is tried first, then the style's PointSymbol.
          if (symbolImg == null)
          {
            symbolImg = style.PointSymbol;
          }
          if (symbolImg != null)
          {
            float rotation = style.PointSymbolRotation;

            // A rotation column overrides the style rotation, with the style value passed as the
            // default for the column lookup.
            if (string.IsNullOrEmpty(style.UseSymbolRotationFromColumn) == false)
            {
              rotation = layer.GetColumnValueFloat(feature,
                style.UseSymbolRotationFromColumn, rotation);
            }

            DrawPointSymbol(g, spatial, newp, symbolImg, rotation, style.SymbolSizeType, style.PointSymbolScale,
              style.PointSymbolPxMScale, style.PointSymbolOffset);
          }
        }

        // Without a style or symbol, a 4×4 black outline marks the point; it is filled blue when
        // not selected, and red by the selection step below when selected.
        if (style == null || symbolImg == null)
        {
          g.DrawRectangle(Pens.Black, (float)newp.X - 2, (float)newp.Y - 2, 4, 4);
        }

        if (selected == false)
        {
          if (style == null || symbolImg == null)
          {
            g.FillRectangle(Brushes.Blue, (float)newp.X - 2, (float)newp.Y - 2, 4, 4);
          }
        }
      }

      // Selection puts a red 4×4 square on top, even after a theme callback has drawn the feature.
      if (selected)
      {
        g.FillRectangle(Brushes.Red, (float)newp.X - 2, (float)newp.Y - 2, 4, 4);
      }
    }

    private void DrawPointSymbol(Graphics g, MapSpatial spatial, XPoint p, Bitmap symbolImg, float rotation,
      WidthTypes symbolSizeType, float pointSymbolScale, float pointSymbolPxMScale, Point pointSymbolOffset)
    {
      // The transform is saved first. With a nonzero rotation it is replaced by a rotation about
      // the point, and it is put back at the end.
      Matrix m = g.Transform;

      if (rotation != 0)
      {
        Matrix rotated = new Matrix();
        rotated.RotateAt(rotation, new PointF((float)p.X, (float)p.Y));
        g.Transform = rotated;
      }

      float width;
      float height;

      // Pixel mode uses the native size times pointSymbolScale. Meter mode treats
      // pointSymbolPxMScale as map units per symbol pixel and truncates the result. Any other mode
      // makes the height pointSymbolPxMScale map units and derives the width from the aspect
      // ratio.
      if (symbolSizeType == WidthTypes.Pixel)
      {
        width = symbolImg.Width * pointSymbolScale;
        height = symbolImg.Height * pointSymbolScale;
      }
      else if (symbolSizeType == WidthTypes.Meter)
      {
        width = (int)(symbolImg.Width * pointSymbolPxMScale / spatial.PixelSize);
        height = (int)(symbolImg.Height * pointSymbolPxMScale / spatial.PixelSize);

        // Meter sizing only shrinks: if the width would exceed the native width, both sides return
        // to native size. Example: 32 px wide, scale 0.5 and pixel size 0.25 give 64, capped to
        // 32; at pixel size 1 the result is 16.
        if (width > symbolImg.Width)
        {
          width = symbolImg.Width;
          height = symbolImg.Height;
        }
      }
      else
      {
        // Example: scale 10, pixel size 0.5 and a 32×16 symbol give a height of 20 and a width of
        // 40.
        width = (int)(pointSymbolPxMScale / spatial.PixelSize * ((double)symbolImg.Width / (double)symbolImg.Height));
        height = (int)(pointSymbolPxMScale / spatial.PixelSize);
      }


      // Centers the image on the point, then shifts it by the offset scaled with pointSymbolScale,
      // whatever the size mode. Example: a 20×20 symbol at (100, 100) with offset (2, 0) and scale
      // 1.5 has its top-left corner at (93, 90).
      float xPosition = (float)p.X - (width / 2) + pointSymbolOffset.X * pointSymbolScale;
      float yPosition = (float)p.Y - (height / 2) + pointSymbolOffset.Y * pointSymbolScale;

      // When the width equals the native width (Pixel scale 1, or the capped Meter case), the
      // image is drawn unscaled; otherwise it is stretched to width × height.
      if (width == symbolImg.Width)
        g.DrawImageUnscaled(symbolImg, (int)xPosition, (int)yPosition);
      else
        g.DrawImage(symbolImg, xPosition, yPosition, width, height);

      if (rotation != 0)
      {
        g.Transform = m;
      }
    }

    private void DrawPoint(Graphics g, MapSpatial spatial, XPoint point, bool selected, ILayer layer, IFeatureDataRow feature)
    {
      // A 4×4 black square centered on the transformed point, filled red when selected.
      XPoint newp = spatial.WorldToMap(point);
      g.DrawRectangle(Pens.Black, (float)newp.X - 2, (float)newp.Y - 2, 4, 4);

      if (selected)
      {
        g.FillRectangle(Brushes.Red, (float)newp.X - 2, (float)newp.Y - 2, 4, 4);
      }
    }

    private void DrawCoordinate(Graphics g, MapSpatial spatial, XCoordinate point, bool selected, ILayer layer, IFeatureDataRow feature)
    {
      // The same marker for a bare coordinate. Draw calls it with selected false for control
      // points, so only the black outline appears there.
      XCoordinate newp = spatial.WorldToMap(point);
      g.DrawRectangle(Pens.Black, (float)newp.X - 2, (float)newp.Y - 2, 4, 4);

      if (selected)
      {
        g.FillRectangle(Brushes.Red, (float)newp.X - 2, (float)newp.Y - 2, 4, 4);
      }
    }

    public float GetTextAngle(ILayer layer, IStyle style, IFeatureDataRow feature)
    {
      // The angle comes only from the style's angle column; without a style, a feature or a column
      // name it is 0.
      if (style == null || feature == null || string.IsNullOrEmpty(style.UseTextAngleFromColumn))
      {
        return 0f;
      }

      return layer.GetColumnValueFloat(feature,
        style.UseTextAngleFromColumn, 0f);
    }

    public int GetTextAlignment(ILayer layer, IStyle style, IFeatureDataRow feature)
    {
      // Priority: the alignment in the geometry's own text data, then the style's alignment column
      // with style.TextAlignment as the default, then style.TextAlignment itself; with no style or
      // feature the result is 0.
      if (style == null || feature == null)
        return 0;

      if (feature.Geometry.TextData.UseTextData == true)
        return feature.Geometry.TextData.TextAlignment;

      if (string.IsNullOrEmpty(style.UseTextAlignmentFromColumn))
        return style.TextAlignment;

      return layer.GetColumnValueInt(feature,
        style.UseTextAlignmentFromColumn, style.TextAlignment);
    }

    public Brush GetTextBrush(ILayer layer, IStyle style, IFeatureDataRow feature)
    {
      // Without a feature, the style brush is returned. Otherwise the text-data color wins;
      // failing that, the color column is read with the style color as the default, and an
      // unchanged color reuses the style's own brush. The style's TextBrush is cast to SolidBrush,
      // so any other brush type makes the cast throw.
      if (feature == null) return style.TextBrush;

      if (feature.Geometry.TextData.UseTextData == true)
      {
        return BrushStore.GetBrush(feature.Geometry.TextData.TextColor);
      }

      Color c = Tools.GetColorFromFeature(layer, style.UseTextColorFromColumn,
        feature, ((SolidBrush)style.TextBrush).Color);

      if (c == ((SolidBrush)style.TextBrush).Color)
        return style.TextBrush;

      return BrushStore.GetBrush(c);
    }

    public Pen GetTextBorderPen(ILayer layer, IStyle style, IFeatureDataRow feature)
    {
      // Gives a 1-px pen in the text-data border color when text data is on and has a border, or
      // in the style border color when text data is off and the style has a border. Without a
      // feature, or with no border enabled, it returns null.
      if (feature != null)
      {
        if (feature.Geometry.TextData.UseTextData == true &&
          feature.Geometry.TextData.Border == true)
        {
          return PenStore.GetPen(feature.Geometry.TextData.BorderColor, 1);
        }
      }

      if (feature != null)
      {
        if (feature.Geometry.TextData.UseTextData == false && style.TextBorder == true)
        {
          return PenStore.GetPen(style.TextBorderColor, 1f);
        }
      }

      return null;
    }

    public Brush GetTextBackgroundBrush(ILayer layer, IStyle style, IFeatureDataRow feature)
    {
      // Mirrors GetTextBorderPen: the text-data background when text data is on and has a border,
      // or the style background when text data is off and the style has a border; otherwise null.
      if (feature != null)
      {
        if (feature.Geometry.TextData.Border == true &&
          feature.Geometry.TextData.UseTextData == true)
        {
          return BrushStore.GetBrush(feature.Geometry.TextData.BackgroundColor);
        }
      }

      if (feature != null)
      {
        if (feature.Geometry.TextData.UseTextData == false && style.TextBorder == true)
        {
          return BrushStore.GetBrush(style.TextBackgroundColor);
        }
      }

      return null;
    }

    /// <summary>
    /// Vrací stínový brush nebo null, když stín nemá být zobrazen
    /// </summary>
    public Brush GetTextBackgroundShadowBrush(ILayer layer, IStyle style, IFeatureDataRow feature)
    {
      // The shadow needs the shadow flag in the text data, or, with text data off, both a style
      // border and the style's shadow flag.
      if (feature != null)
      {
        if (feature.Geometry.TextData.UseTextData == true &&
          feature.Geometry.TextData.BorderShadow == true)
        {
          Color c = feature.Geometry.TextData.BackgroundColor;
          // The shadow is dark gray with the background's alpha, so a half-transparent background
          // gets an equally transparent shadow; e.g. alpha 128 gives Color.FromArgb(128,
          // DarkGray).
          Color overlayColor = Color.FromArgb(c.A, Color.DarkGray);
          return BrushStore.GetBrush(overlayColor);
        }
      }

      if (feature != null)
      {
        if (feature.Geometry.TextData.UseTextData == false && style != null &&
          style.TextBorder == true && style.TextBackgroundShadow == true)
        {
          Color c = style.TextBackgroundColor;
          Color overlayColor = Color.FromArgb(c.A, Color.DarkGray);
          return BrushStore.GetBrush(overlayColor);
        }
      }

      return null;
    }

    public string GetText(ILayer layer, IStyle style, IFeatureDataRow feature)
    {
      // Text priority: literal text in the geometry's text data, then the column named in that
      // text data, then the style's text column. If text data is on but both of its sources are
      // empty, the style column is still tried. A null result means no label.
      if (feature != null && feature.Geometry != null && feature.Geometry.TextData.UseTextData == true)
      {
        if (string.IsNullOrEmpty(feature.Geometry.TextData.Text) == false)
        {
          return feature.Geometry.TextData.Text;
        }
        else if (string.IsNullOrEmpty(feature.Geometry.TextData.UseTextFromColumn) == false)
        {
          return layer.GetColumnValueString(feature,
            feature.Geometry.TextData.UseTextFromColumn, string.Empty);
        }
      }

      if (string.IsNullOrEmpty(style.UseTextFromColumn) == false && feature != null)
      {
        return layer.GetColumnValueString(feature,
          style.UseTextFromColumn, string.Empty);
      }

      return null;
    }

    private void DrawText(Graphics g, MapSpatial spatial, AbstractGeometry geometry, IFeatureDataRow feature, ILayer layer)
    {
      // Resolves the label for one geometry and hands it to the overload below for queueing;
      // nothing is drawn here.
      IStyle style = layer.GetStyleForObject(geometry.GeometryType);

      string text = GetText(layer, style, feature);

      if (string.IsNullOrEmpty(text) == false)
      {
        double offsetX = 0;
        double offsetY = 0;

        // The text-data offset is in map units and is added before the position is moved to image
        // coordinates.
        if (geometry.TextData.UseTextData == true && geometry.TextData.Offset != null)
        {
          offsetX = geometry.TextData.Offset.X;
          offsetY = geometry.TextData.Offset.Y;
        }

        // This measurement uses the unscaled style or text-data font and only decides whether the
        // label fits the geometry; the font actually drawn is built later in GetFont.
        SizeF size = g.MeasureString(text, geometry.TextData.UseTextData &&
          geometry.TextData.TextFont != null ? geometry.TextData.TextFont : style.TextFont);

        // For non-point geometries, a label is dropped only when it is both wider and taller than
        // the bounding box, compared in map units through the pixel size. Example: an 80×12 px
        // label at pixel size 1 over a 50×20 box is too wide but not too tall, so it is kept.
        if (!(geometry is XPoint))
        {
          XBox box = geometry.GetBoundingBox();

          if (size.Width * spatial.PixelSize > box.Width &&
            size.Height * spatial.PixelSize > box.Height)
          {
            return;
          }
        }

        float angle = 0;
        int alignment = 0; // nastaveným stylem
        XCoordinate p = null;

        // computing angle and position of text
        if (geometry is XLineString)
        {
          // Lines put the label on their middle segment and take the angle from that segment.
          GetTextOnLinePosition(spatial, geometry as XLineString, new XCoordinate(offsetX, offsetY), out angle, out p);
        }
        else
        {
          // Other geometries take the text-data angle, or the style's angle column with 0 as the
          // default, and anchor the label at the centroid plus the offset.
          angle = geometry.TextData.UseTextData == true ? geometry.TextData.TextAngle : layer.GetColumnValueFloat(feature,
            style.UseTextAngleFromColumn, 0);
          
          XCoordinate pp = geometry.GetCentroid();
          p = spatial.WorldToMap(new XCoordinate(pp.X + offsetX, pp.Y + offsetY));
        }

        alignment = GetTextAlignment(layer, style, feature);

        // The overload below builds the final font, measures the text with it and queues the
        // label.
        DrawText(g, spatial, feature, style, layer, p, text, angle, alignment);
      }
    }

    public float GetFontSizeM(ILayer layer, IStyle style, IFeatureDataRow feature)
    {
      // Returns a height in map units only when the text data or the style's size column is of
      // Meter type, and 0 otherwise.
      if (feature.Geometry.TextData.UseTextData == true &&
        feature.Geometry.TextData.TextHeightType == WidthTypes.Meter)
      {
        return feature.Geometry.TextData.TextHeight;
      }
      else if (string.IsNullOrEmpty(style.UseTextFontSizeFromColumn) == false
        && style.UseTextFontSizeFromColumnType == WidthTypes.Meter)
      {
        return layer.GetColumnValueFloat(feature, style.UseTextFontSizeFromColumn, 0);
      }

      return 0;
    }

    public float GetFontSizePxFromM(float sizeM, MapSpatial spatial)
    {
      // Divides by the pixel size; e.g. 5 map units at 0.25 per pixel give 20 px.
      return (float)(sizeM / spatial.PixelSize);
    }

    public Font GetFont(ILayer layer, MapSpatial spatial, IStyle style, IFeatureDataRow feature)
    {
      // The font style comes from the text-data font when text data is on and has a font,
      // otherwise from the style font; the family always comes from the style font.
      FontStyle fst = feature.Geometry.TextData.UseTextData == true ? 
        (feature.Geometry.TextData.TextFont == null) ? style.TextFont.Style : feature.Geometry.TextData.TextFont.Style
        : style.TextFont.Style;

      // The size type and the height follow the same priority: text data first, then the style's
      // size column, then the style itself.
      WidthTypes wt = style.TextHeightType;
      if (feature.Geometry.TextData.UseTextData == true)
        wt = feature.Geometry.TextData.TextHeightType;
      else if (string.IsNullOrEmpty(style.UseTextFontSizeFromColumn) == false)
      {
        wt = style.UseTextFontSizeFromColumnType;
      }

      float h = style.TextHeight;
      if (feature != null)
      {
        if (feature.Geometry.TextData.UseTextData == true)
          h = feature.Geometry.TextData.TextHeight;
        else if (string.IsNullOrEmpty(style.UseTextFontSizeFromColumn) == false)
        {
          h = layer.GetColumnValueFloat(feature, style.UseTextFontSizeFromColumn, 0);
        }
      }

      // Meter heights are converted to pixels. A height of 1 px or less returns null and the label
      // is skipped, and anything above 1000 px is clamped. Example: 10 map units at 0.02 per pixel
      // give 500 px; at 0.005 they would give 2000 and become 1000.
      float height = wt == WidthTypes.Pixel ? h : (float)(h / spatial.PixelSize);
      if (height <= 1) return null;
      if (height > 1000) height = 1000;

      return new Font(style.TextFont.FontFamily, height, fst);
    }

    private void DrawText(Graphics g, MapSpatial spatial, IFeatureDataRow feature, IStyle style, ILayer layer, XCoordinate point, string text, float angle, int alignment)
    {
      // A new font is built for every label and stored in the queue, where ResetTextInfos disposes
      // it; a null font (text too small) queues nothing.
      Font f = GetFont(layer, spatial, style, feature);
      if (f != null)
      {
        // Measured with the final font, so the collision box matches the drawn text size.
        SizeF size = g.MeasureString(text, f);

        bool drawBorder = false;
        // The border flag comes from the text data when it is on, otherwise from the style's
        // TextBorder.
        if (feature.Geometry.TextData.UseTextData == true)
        {
          drawBorder = feature.Geometry.TextData.Border;
        }
        else if (style.TextBorder == true)
        {
          drawBorder = true;
        }

        // Queued with its image position and collision box; DrawTextInfos decides later whether
        // the label appears.
        m_textInfoPosition.Add(new DrawTextInfo(text, f, GetTextBrush(layer, style, feature), angle, point, size,
            alignment, drawBorder, GetTextBorderPen(layer, style, feature), GetTextBackgroundBrush(layer, style, feature),
            GetTextBackgroundShadowBrush(layer, style, feature)));
      }
    }

    private void DrawTextInner(Graphics g, DrawTextInfo info)
    {
      // A null font draws nothing. The size is measured again here, on the Graphics that actually
      // draws.
      if (info.Font == null) return;
      SizeF size = g.MeasureString(info.Text, info.Font);


      float x = 0;
      float yy = 0;


      // x and yy offset the text from its anchor: right alignment shifts it left by the full width
      // and center by half; bottom shifts it up by the full height and middle by half. Example: a
      // 40×12 label, centered and middle-aligned at (100, 50), is drawn from (80, 44).
      TextAlign.ETextAlign alignment = TextAlign.Parse(info.Alignment);

      if (TextAlign.IsRight(alignment))
        x = x - size.Width;
      else if (TextAlign.IsCenter(alignment))
        x = x - size.Width / 2;

      if (TextAlign.IsBottom(alignment))
        yy = yy - size.Height;
      else if (TextAlign.IsMiddle(alignment))
        yy = yy - size.Height / 2;



      // Rotated labels move the origin to the anchor and rotate by −Angle, so the text turns
      // opposite to GDI+'s clockwise rotation; the box and text are drawn at the local offsets and
      // the saved transform is restored.
      if (info.Angle != 0)
      {
        Matrix m = g.Transform;

        g.TranslateTransform((float)info.Position.X, (float)info.Position.Y);

        g.RotateTransform(-info.Angle);

        if (info.DrawBorder)
        {
          // The border box starts 2 px left of and above the text and is 1 px larger than it. The
          // shadow is drawn first, offset down and right by a tenth of the text height, then the
          // background and finally the outline; e.g. 12 px tall text gives a 1 px shadow offset.
          Rectangle br = new Rectangle(Convert.ToInt32(x - 2), Convert.ToInt32(yy - 2), Convert.ToInt32(size.Width + 1), Convert.ToInt32(size.Height + 1));

          if (info.ShadowBrush != null)
          {
            int shadowOffset = Convert.ToInt32(size.Height / 10f);
            g.FillRectangle(info.ShadowBrush, br.Left + shadowOffset, br.Top + shadowOffset, br.Width, br.Height);
          }

          g.FillRectangle(info.Background, br);
          g.DrawRectangle(info.Border, br);
        }

        g.DrawString(info.Text, info.Font, info.Brush, x, yy);
        g.Transform = m;
        return;
      }

      // Unrotated labels draw the same box at the anchor plus the offsets, without touching the
      // transform.
      if (info.DrawBorder)
      {
        Rectangle br = new Rectangle(Convert.ToInt32(info.Position.X + x - 2), Convert.ToInt32(info.Position.Y + yy - 2), Convert.ToInt32(size.Width + 1), Convert.ToInt32(size.Height + 1));

        if (info.ShadowBrush != null)
        {
          int shadowOffset = Convert.ToInt32(size.Height / 10f);
          g.FillRectangle(info.ShadowBrush, br.Left + shadowOffset, br.Top + shadowOffset, br.Width, br.Height);
        }
        g.FillRectangle(info.Background, br);
        g.DrawRectangle(info.Border, br);
      }

      g.DrawString(info.Text, info.Font, info.Brush, (float)info.Position.X + x, (float)info.Position.Y + yy);
    }

    public void ResetTextInfos()
    {
      // Meant to run between renders: it disposes every queued font and empties the queue, so old
      // labels aren't drawn again and collision testing starts fresh.
      lock (m_thisLocker)
      {
        foreach (DrawTextInfo info in m_textInfoPosition)
        {
          if (info.Font != null) info.Font.Dispose();
        }
        m_textInfoPosition.Clear();
        m_font = null;
      }
    }

    public void DrawTextInfos(Graphics g)
    {
      lock (m_thisLocker)
      {
          // Greedy placement in queue order: a label is drawn only if its box misses every earlier
          // label that was drawn, so earlier labels win. Example: if B overlaps A and C overlaps
          // only B, A is drawn, B is skipped and C is drawn, since B never was. The queue is left
          // intact for ResetTextInfos.
          for (int i = 0; i < m_textInfoPosition.Count; i++)
          {
            DrawTextInfo item = m_textInfoPosition[i];

            bool intersects = false;
            for (int j = 0; j < i; j++)
            {
              if (j >= i) break;

              if (m_textInfoPosition[j] != null && m_textInfoPosition[j].Box != null && item.Box != null &&
                m_textInfoPosition[j].Drawn == true && m_textInfoPosition[j].Box.Intersects(item.Box))
              {
                intersects = true;
                break;
              }
            }

            if (!intersects)
            {
              DrawTextInner(g, item);
              item.Drawn = true;
            }
          }
      }
    }


    private void GetTextOnLinePosition(MapSpatial spatial, XLineString line, XCoordinate offset, out float angle,
      out XCoordinate mapPoint)
    {
      // The anchor is the midpoint of the middle segment: the segment starting at index (n − 1)/2
      // when there are more than two vertices, otherwise the only segment. Example: 5 vertices use
      // segment 2–3.
      angle = 0;

      int index = (line.Vertices.Count - 1) / 2;

      double A1X, A1Y;
      double dx, dy;

      if (line.Vertices.Count > 2)
      {
        dx = line.Vertices[index + 1].X - line.Vertices[index].X;
        dy = line.Vertices[index + 1].Y - line.Vertices[index].Y;
      }
      else
      {
        index = 0;
        dx = line.Vertices[1].X - line.Vertices[0].X;
        dy = line.Vertices[1].Y - line.Vertices[0].Y;
      }


      // Horizontal segments give 0 and vertical ones 90. Otherwise the formula reduces to
      // atan(dy/dx) in degrees, which stays between −90 and 90 whatever the segment's direction;
      // e.g. dx 10, dy 10 gives 45.
      if (dy == 0 && dx <= 0)
      {
        angle = 0;
      }
      else if (dx == 0)
      {
        angle = 90;
      }
      else
      {
        double angleRad = -Math.Atan(dy / dx) + Math.PI / 2;
        double angleDeg = angleRad * 180.0 / Math.PI;
        angle = -((float)angleDeg - 90);
      }

      // The offset in map units is added to the midpoint before the move to image coordinates; a
      // null offset adds nothing.
      A1X = line.Vertices[index].X + (dx * 0.5) + (offset == null ? 0 : offset.X);
      A1Y = line.Vertices[index].Y + (dy * 0.5) + (offset == null ? 0 : offset.Y);

      mapPoint = spatial.WorldToMap(A1X, A1Y).Coordinate;
    }


    #region Metody transformující souřadnice na obrazovku bez reprojekce
    /// <summary>
    /// Převede vrcholy uzavřené linie do souřadnic obrazu.
    /// </summary>
    public static PointF[] TransformToImage(MapSpatial spatial, XLineRing line)
    {
      // One extra slot is allocated when the ring isn't closed, and the first vertex is repeated
      // there to close it.
      PointF[] ret = new PointF[line.PointCount + (line.IsClosed ? 0 : 1)];

      for (int i = 0; i < line.Vertices.Count; i++)
      {
        spatial.WorldToMap(line.Vertices[i], ref ret[i]);
      }
      if (!line.IsClosed)
      {
        //convert it to closed geometry
        spatial.WorldToMap(line.Vertices[0], ref ret[line.Vertices.Count]);
      }

      //remove duplicated points
      List<PointF> retMap = new List<PointF>();
      // Drops each point that rounds to the same pixel as its predecessor in the unfiltered array,
      // so GDI+ gets no zero-length edges. Example: (10.2, 5.4) followed by (10.4, 5.1) keeps only
      // the first, since both round to (10, 5).
      for (int j = 0; j < ret.Length; j++)
      {
        PointF thisPoint = ret[j];
        if (j == 0)
        {
          retMap.Add(thisPoint);
        }
        else
        {
          PointF prewPoint = ret[j - 1];
          if ((Math.Round(prewPoint.X) != Math.Round(thisPoint.X)) || (Math.Round(prewPoint.Y) != Math.Round(thisPoint.Y)))
          {
            retMap.Add(thisPoint);
          }
        }
      }
      return retMap.ToArray();
    }

    /// <summary>
    /// Převede vrcholy linie do souřadnic obrazu.
    /// </summary>
    public static PointF[] TransformToImage(MapSpatial spatial, XLineString line)
    {
      // One image point per vertex, in order, with no closing and no deduplication.
      PointF[] ret = new PointF[line.PointCount];

      for (int i = 0; i < line.Vertices.Count; i++)
      {
        spatial.WorldToMap(line.Vertices[i], ref ret[i]);
      }

      return ret;
    }

    /// <summary>
    /// Převede vrcholy spline do souřadnic obrazu.
    /// </summary>
    public static PointF[] TransformToImage(MapSpatial spatial, XLineSpline line)
    {
      // Converts the spline's vertices, not points along the curve; DrawCurve interpolates between
      // them.
      PointF[] ret = new PointF[line.PointCount];

      for (int i = 0; i < line.Vertices.Count; i++)
      {
        spatial.WorldToMap(line.Vertices[i], ref ret[i]);
      }

      return ret;
    }

    #endregion


    #region Metody pro vykreslení grafikových objektů (polygon, circle, ellipse)
    private void AddCircleToGraphicsPath(GraphicsPath gp, MapSpatial spatial, XPolygonCircle circle)
    {
      // The radius is measured in image space between the transformed center and radius point, and
      // the circle is added as an ellipse inside its bounding square.
      XCoordinate p = spatial.WorldToMap(circle.Center);
      XCoordinate p2 = spatial.WorldToMap(circle.RadiusPoint);
      double r = p.Distance(p2);
      gp.AddEllipse((float)(p.X - r), (float)(p.Y - r), (float)(2 * r), (float)(2 * r));
    }
    private void AddEllipseToGraphicsPath(GraphicsPath gp, MapSpatial spatial, XPolygonEllipse ellipse)
    {
      // The radii are image-space distances from the center, so the radius points needn't lie on
      // the axes.
      XCoordinate p = spatial.WorldToMap(ellipse.Center);
      XCoordinate ph = spatial.WorldToMap(ellipse.RadiusPointH);
      XCoordinate pv = spatial.WorldToMap(ellipse.RadiusPointV);
      double radiusH = p.Distance(ph);
      double radiusV = p.Distance(pv);
      // The whole path is rotated by −RotationAxe about the center, the axis-aligned ellipse is
      // added, and the path is rotated back by +RotationAxe. The net effect turns only the new
      // ellipse by RotationAxe, while figures already in the path end up where they were.
      if (ellipse.RotationAxe != 0)
      {
        Matrix m = new Matrix();
        m.RotateAt(-System.Convert.ToSingle(ellipse.RotationAxe), new PointF((float)p.X, (float)p.Y));
        gp.Transform(m);
      }
      gp.AddEllipse((float)(p.X - radiusH), (float)(p.Y - radiusV), (float)(2 * radiusH), (float)(2 * radiusV));
      if (ellipse.RotationAxe != 0)
      {
        Matrix m = new Matrix();
        m.RotateAt(System.Convert.ToSingle(ellipse.RotationAxe), new PointF((float)p.X, (float)p.Y));
        gp.Transform(m);
      }
    }

    private void DrawPolygonGeneral(Graphics g, Map map, MapSpatial spatial, ILayer layer, IFeatureDataRow feature, XPolygonGeneral pol,
      PolygonStyle style)
    {
      // Only a present, valid exterior ring is drawn. A theme style that is a PolygonStyle
      // replaces the passed style; the theme's drawing callback isn't used here.
      if (pol.ExteriorRing != null && pol.ExteriorRing.IsValid())
      {
        // v polygonu místo stylu možnost použít styl z tématu
        if (layer.Theme != null)
        {
          PolygonStyle tempStyle = layer.Theme.GetStyle(map, layer, feature) as PolygonStyle;
          if (tempStyle != null) style = tempStyle;
        }

        Brush brush = BrushStore.GetBrush(layer, style, feature, pol);
        Pen pen;
        using (GraphicsPath gp = new GraphicsPath())
        {
          // The exterior may be a ring, circle or ellipse. It goes into one GraphicsPath together
          // with the holes, and the path's default alternate fill mode leaves the holes unfilled.
          if (pol.ExteriorRing is XLineRing)
          {
            gp.AddPolygon(TransformToImage(spatial, pol.ExteriorRing as XLineRing));
          }
          else if (pol.ExteriorRing is XPolygonCircle)
          {
            AddCircleToGraphicsPath(gp, spatial, pol.ExteriorRing as XPolygonCircle);
          }
          else if (pol.ExteriorRing is XPolygonEllipse)
          {
            AddEllipseToGraphicsPath(gp, spatial, pol.ExteriorRing as XPolygonEllipse);
          }

          // Each interior ring is added inside its own try, so a bad hole is logged and skipped
          // without losing the polygon; ring holes with fewer than three vertices are ignored.
          for (int x = 0; x < pol.InteriorRings.Count; x++)
          {
            try
            {
              if (pol.InteriorRings[x] is XLineRing)
              {
                XLineRing ring = pol.InteriorRings[x] as XLineRing;
                if (ring.Vertices.Count > 2) gp.AddPolygon(TransformToImage(spatial, ring));
              }
              else if (pol.InteriorRings[x] is XPolygonCircle)
              {
                AddCircleToGraphicsPath(gp, spatial, pol.InteriorRings[x] as XPolygonCircle);
              }
              else if (pol.InteriorRings[x] is XPolygonEllipse)
              {
                AddEllipseToGraphicsPath(gp, spatial, pol.InteriorRings[x] as XPolygonEllipse);
              }
            }
            catch (Exception exc)
            {
              VeldaZa.Logger.Log.Logger.Warn("Cannot draw interior ring", exc);
            }
          }


          // The fill comes before the outline so the outline lies on top; a null or transparent
          // brush leaves the interior unfilled.
          if (brush != null && brush != Brushes.Transparent)
            g.FillPath(brush, gp);

          // Same symbol priority as lines. The polygon's pen data is always passed to
          // CreateLinePen, which takes its joins and caps only when UsePen is set.
          float symbolWidth = 0f;
          Bitmap symbolImg = RuleEvaluator.GetSymbol(layer, feature, style);



          // symbol z geometrie linie má přednost
          if (symbolImg == null && pol.PenWrapper.UsePen && pol.PenWrapper.Bitmap != null)
          {
            symbolImg = pol.PenWrapper.Bitmap;
            symbolWidth = pol.PenWrapper.BitmapWidth;
          }

          if (symbolImg == null)
          {
            symbolImg = style.LineBitmap;
            symbolWidth = style.LineSymbolWidth;
          }

          if (symbolImg != null)
          {
            bool symmetric = IsSymmetricPattern(symbolImg);
            bool needToDispose = false;
            symbolImg = PrepareLineSymbol(spatial, symbolImg, symbolWidth, out needToDispose);

            if (symbolImg != null)
            {
              // Symmetric symbols stroke the whole path, holes included, as stacked bands.
              if (symmetric)
              {
                for (int i = 0; i < symbolImg.Height / 2; i++)
                {
                  using (Pen p = CreateLinePen(symbolImg, i, pol.PenWrapper, style))
                  {
                    g.DrawPath(p, gp);
                  }
                }

                if (symbolImg.Height % 2 != 0)
                {
                  using (Pen p = CreateLinePen(symbolImg, symbolImg.Height / 2, pol.PenWrapper, style))
                  {
                    g.DrawPath(p, gp);
                  }
                }
              }
              else
              {
                // Tiling needs straight segments, so the region is converted to a line-string
                // polygon, and its exterior and each hole are tiled as separate point lists.
                XPolygon lp = (pol as AbstractRegionGeometry).ToLineStringPolygon();
                DrawLineWithSymbol(g, symbolImg, TransformToImage(spatial, lp.ExteriorRing));

                foreach (XLineRing ring in lp.InteriorRings)
                {
                  PointF[] points = TransformToImage(spatial, ring);
                  DrawLineWithSymbol(g, symbolImg, points);

                }
              }

              if (needToDispose) symbolImg.Dispose();
            }
          }
          else
          {
            // Without a symbol, a PenStore pen outlines the path; a null pen means no outline.
            pen = PenStore.GetPen(layer, style, feature, pol, spatial);
            if (pen != null)
              g.DrawPath(pen, gp);
          }
        }
      }
    }

    private void DrawPolygon(Graphics g, Map map, MapSpatial spatial, ILayer layer, IFeatureDataRow feature, XPolygon pol,
      PolygonStyle style)
    {
      // Needs a non-null exterior ring. Three or more vertices build a filled path, exactly two
      // draw a plain line, and fewer draw nothing.
      if (pol.ExteriorRing != null)
      {
        // v polygonu místo stylu možnost použít styl z tématu
        if (layer.Theme != null)
        {
          PolygonStyle tempStyle = layer.Theme.GetStyle(map, layer, feature) as PolygonStyle;
          if (tempStyle != null) style = tempStyle;
        }

        Brush brush = BrushStore.GetBrush(layer, style, feature, pol);
        if (pol.ExteriorRing.Vertices.Count > 2)
        {
          PointF[] points = TransformToImage(spatial, pol.ExteriorRing);

          // Deduplication in TransformToImage can shrink the ring, so the path is built only when
          // more than one point remains.
          if (points.Length > 1)
          {
            using (GraphicsPath gp = new GraphicsPath())
            {
              gp.AddPolygon(points);

              for (int x = 0; x < pol.InteriorRings.Count; x++)
              {
                try
                {
                  // Holes with fewer than three vertices are skipped, and a failing hole is logged
                  // without stopping the polygon.
                  if (pol.InteriorRings[x].Vertices.Count > 2)
                    gp.AddPolygon(TransformToImage(spatial, pol.InteriorRings[x]));
                }
                catch (Exception exc)
                {
                  VeldaZa.Logger.Log.Logger.Warn("Cannot draw interior ring", exc);
                }
              }

              if (brush != null && brush != Brushes.Transparent)
                g.FillPath(brush, gp);

              float symbolWidth = 0f;
              // symbol z geometrie linie má přednost
              Bitmap symbolImg = RuleEvaluator.GetSymbol(layer, feature, style);

              if (symbolImg == null && pol.PenWrapper.UsePen && pol.PenWrapper.Bitmap != null)
              {
                symbolImg = pol.PenWrapper.Bitmap;
                symbolWidth = pol.PenWrapper.BitmapWidth;
              }

              if (symbolImg == null)
              {
                symbolImg = style.LineBitmap;
                symbolWidth = style.LineSymbolWidth;
              }

              if (symbolImg != null)
              {
                bool symmetric = IsSymmetricPattern(symbolImg);
                bool needToDispose = false;
                symbolImg = PrepareLineSymbol(spatial, symbolImg, symbolWidth, out needToDispose);

                if (symbolImg != null)
                {
                  if (symmetric)
                  {
                    for (int i = 0; i < symbolImg.Height / 2; i++)
                    {
                      using (Pen p = CreateLinePen(symbolImg, i, pol.PenWrapper, style))
                      {
                        g.DrawPath(p, gp);
                      }
                    }

                    if (symbolImg.Height % 2 != 0)
                    {
                      using (Pen p = CreateLinePen(symbolImg, symbolImg.Height / 2, pol.PenWrapper, style))
                      {
                        g.DrawPath(p, gp);
                      }
                    }
                  }
                  else
                  {
                    // Tiling reuses the exterior's closed, deduplicated points and transforms each
                    // hole on its own.
                    DrawLineWithSymbol(g, symbolImg, points);
                    foreach (XLineRing ring in pol.InteriorRings)
                    {
                      PointF[] points2 = TransformToImage(spatial, ring);
                      DrawLineWithSymbol(g, symbolImg, points2);
                    }
                  }
                  if (needToDispose) symbolImg.Dispose();
                }
              }
              else
              {
                Pen pen = PenStore.GetPen(layer, style, feature, pol, spatial);
                if (pen != null)
                  g.DrawPath(pen, gp);
              }
            }
          }
        }
        else if (pol.ExteriorRing.Vertices.Count == 2)
        {
          // A two-vertex exterior draws only an outline. If the ring isn't closed,
          // TransformToImage appends the start point, so the segment is drawn out and back.
          PointF[] points = TransformToImage(spatial, pol.ExteriorRing);
          Pen pen = PenStore.GetPen(layer, style, feature, pol, spatial);
          g.DrawLines(pen, points);
        }
      }
    }

    private void DrawCircle(Graphics g, ILayer layer, MapSpatial spatial, IFeatureDataRow feature, XPolygonCircle pol,
      PolygonStyle style)
    {
      // Invalid circles draw nothing. The image-space bounding square is shared by the fill, every
      // symbol band and the plain outline; no theme style is applied here.
      if (pol.IsValid())
      {
        Brush brush = BrushStore.GetBrush(layer, style, feature, pol);

        XCoordinate p = spatial.WorldToMap(pol.Center);
        XCoordinate p2 = spatial.WorldToMap(pol.RadiusPoint);
        double r = p.Distance(p2);
        RectangleF rect = new RectangleF((float)(p.X - r), (float)(p.Y - r), (float)(2 * r), (float)(2 * r));

        // Only a null brush skips the fill; a transparent brush still goes through FillEllipse.
        if (brush != null)
        {
          g.FillEllipse(brush, rect);
        }

        float symbolWidth = 0f;
        // symbol z geometrie linie má přednost
        Bitmap symbolImg = RuleEvaluator.GetSymbol(layer, feature, style);

        if (symbolImg == null && pol.PenWrapper.UsePen && pol.PenWrapper.Bitmap != null)
        {
          symbolImg = pol.PenWrapper.Bitmap;
          symbolWidth = pol.PenWrapper.BitmapWidth;
        }

        if (symbolImg == null)
        {
          symbolImg = style.LineBitmap;
          symbolWidth = style.LineSymbolWidth;
        }

        if(symbolImg != null)
        {
          bool needToDispose = false;
          bool symmetric = IsSymmetricPattern(symbolImg);

          symbolImg = PrepareLineSymbol(spatial, symbolImg, symbolWidth, out needToDispose);

          if (symbolImg != null)
          {
            if (symmetric)
            {
              // Symetrická pattern se dá renderovat násobně rychleji.
              for (int i = 0; i < symbolImg.Height / 2; i++)
              {
                using (Pen linePen = CreateLinePen(symbolImg, i, pol.PenWrapper, style))
                {
                  g.DrawEllipse(linePen, rect);
                }
              }

              if (symbolImg.Height % 2 != 0)
              {
                using (Pen linePen = CreateLinePen(symbolImg, symbolImg.Height / 2, pol.PenWrapper, style))
                {
                  g.DrawEllipse(linePen, rect);
                }
              }
            }
            else
            {
              // Tiled symbols follow the circle converted to a line string, because the pattern
              // needs straight segments.
              double length = pol.Perimeter / spatial.PixelSize;
              XLineString l = pol.ToLineString();
              PointF[] points = TransformToImage(spatial, l);              
              DrawLineWithSymbol(g, symbolImg, points);
            }

            if (needToDispose) symbolImg.Dispose();
          }
        }
        else
        {
          Pen pen = PenStore.GetPen(layer, style, feature, pol, spatial);
          if (pen != null)
          {
            g.DrawEllipse(pen, rect);
          }
        }
      }
    }

    private void DrawEllipse(Graphics g, ILayer layer, MapSpatial spatial, IFeatureDataRow feature, XPolygonEllipse pol,
      PolygonStyle style)
    {
      // Like DrawCircle, but with separate horizontal and vertical radii measured in image space.
      if (pol.IsValid())
      {
        Brush brush = BrushStore.GetBrush(layer, style, feature, pol);

        XCoordinate p = spatial.WorldToMap(pol.Center);
        XCoordinate ph = spatial.WorldToMap(pol.RadiusPointH);
        XCoordinate pv = spatial.WorldToMap(pol.RadiusPointV);
        double radiusH = p.Distance(ph);
        double radiusV = p.Distance(pv);

        // A nonzero RotationAxe replaces the transform with a rotation about the center for the
        // fill, the bands and the plain outline, and the saved transform is restored at the end.
        Matrix m = g.Transform;
        if (pol.RotationAxe != 0)
        {
          Matrix rotated = new Matrix();
          rotated.RotateAt(System.Convert.ToSingle(pol.RotationAxe), new PointF((float)p.X, (float)p.Y));
          g.Transform = rotated;
        }

        RectangleF rect = new RectangleF((float)(p.X - radiusH), (float)(p.Y - radiusV), (float)(2 * radiusH), (float)(2 * radiusV));
        if (brush != null)
        {
          g.FillEllipse(brush, rect);
        }

        float symbolWidth = 0f;
        // symbol z geometrie linie má přednost
        Bitmap symbolImg = RuleEvaluator.GetSymbol(layer, feature, style);
        if (symbolImg == null && pol.PenWrapper.UsePen && pol.PenWrapper.Bitmap != null)
        {
          symbolImg = pol.PenWrapper.Bitmap;
          symbolWidth = pol.PenWrapper.BitmapWidth;
        }

        if (symbolImg == null)
        {
          symbolImg = style.LineBitmap;
          symbolWidth = style.LineSymbolWidth;
        }

        if (symbolImg != null)
        {
          bool needToDispose = false;
          bool symmetric = IsSymmetricPattern(symbolImg);

          symbolImg = PrepareLineSymbol(spatial, symbolImg, symbolWidth, out needToDispose);

          if (symbolImg != null)
          {
            if (symmetric)
            {
              // Symetrická pattern se dá renderovat násobně rychleji.
              for (int i = 0; i < symbolImg.Height / 2; i++)
              {
                using (Pen linePen = CreateLinePen(symbolImg, i, pol.PenWrapper, style))
                {
                  g.DrawEllipse(linePen, rect);
                }
              }

              if (symbolImg.Height % 2 != 0)
              {
                using (Pen linePen = CreateLinePen(symbolImg, symbolImg.Height / 2, pol.PenWrapper, style))
                {
                  g.DrawEllipse(linePen, rect);
                }
              }
            }
            else
            {
              // DrawLineWithSymbol sets its own per-segment transforms, so the tiled outline
              // follows the ToLineString points and not the rotation set above.
              double length = pol.Perimeter / spatial.PixelSize;
              XLineString l = pol.ToLineString();
              PointF[] points = TransformToImage(spatial, l);
              DrawLineWithSymbol(g, symbolImg, points);
            }

            if (needToDispose) symbolImg.Dispose();
          }
        }
        else
        {
          Pen pen = PenStore.GetPen(layer, style, feature, pol, spatial);
          if (pen != null)
          {
            g.DrawEllipse(pen, rect);
          }
        }

        if (pol.RotationAxe != 0)
        {
          g.Transform = m;
        }
      }
    }

    private void DrawBox(Graphics g, MapSpatial spatial, XBox pol,
      Brush brush, Pen pen)
    {
      // Both corners are moved to image space and swapped where needed so the width and height
      // come out positive, e.g. when the map flips the y axis. Example: Min at (10, 80) and Max at
      // (60, 20) swap their y values, giving a 50×60 rectangle at (10, 20).
      if (pol.IsValid())
      {
        XCoordinate p = spatial.WorldToMap(pol.Min);
        XCoordinate p2 = spatial.WorldToMap(pol.Max);

        double dX = p2.X - p.X;
        double dY = p2.Y - p.Y;

        if (dX < 0)
        {
          double xTemp = p.X;
          p.X = p2.X;
          p2.X = xTemp;
        }

        if (dY < 0)
        {
          double yTemp = p.Y;
          p.Y = p2.Y;
          p2.Y = yTemp;
        }

        // Fill first, then the outline; each is skipped when its brush or pen is null.
        if (brush != null)
        {
          g.FillRectangle(brush, (float)p.X, (float)p.Y, (float)(p2.X - p.X), (float)(p2.Y - p.Y));
        }

        if (pen != null)
        {
          g.DrawRectangle(pen, (float)p.X, (float)p.Y, (float)(p2.X - p.X), (float)(p2.Y - p.Y));
        }

      }
    }
    #endregion
  }
}
