/*
 * Lets the user move, resize and rotate the selected raster layer's extent in raster edit mode. A
 * left press inside the raster's world box sets one of three flags, chosen by zones 5 pixels wide
 * at the Max.X corners: the Min.Y corner resizes, the Max.Y corner rotates, and anywhere else
 * moves. Left drags then change the raster's origin and pixel sizes or the layer's Rotation, mark
 * the layer Dirty and redraw, and a left release clears all three flags. Hover picks the matching
 * cursor from the same zones, and DrawInner outlines the box with two handles at those corners.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using VectorData.Geometry;
using GisRenderer.Layer;
using VectorData;
using DataProvider.Features;
using GisRenderer.Raster;
using GisRenderer;
using static global::VectorCanvas.VectorCanvas;

namespace VectorCanvas.ModeWorkers
{
    /// <summary>
    /// Реализует редактирование растров
    /// </summary>
    public class RasterWorker : AbstractWorker
    {
        /// <summary>
        /// Признак перемещения квадрата растра
        /// </summary>
        private bool m_selectBoxMoving = false;

        /// <summary>
        /// признак изменения квадрата растра
        /// </summary>
        private bool m_rasterBoxResizing = false;

        /// <summary>
        /// Признак поворота квадрата растра
        /// </summary>
        private bool m_rasterBoxRotation = false;

        /// <summary>
        /// Возможные режимы, в которых может работать компонент
        /// </summary>
        protected override IList<Mode> AcceptableModes
        {
            get
            {
                List<Mode> mode = new List<Mode>();
                mode.Add(Mode.ModeEditRaster);
                return mode;
            }
        }

        /// <summary>
        /// Проверить текущую ситуацию на допустимы ли режимы использования класса
        /// </summary>
        /// <returns></returns>
        protected override bool IsAcceptableMode()
        {
            // Every handler casts SelectedLayer to RasterLayer and uses its Data, so a raster
            // layer must be selected.
            return IsAcceptableModeInner() && Canvas.Map.SelectedLayer is RasterLayer;
        }

        /// <summary>
        /// Обработка события нажатия кнопки мышки
        /// </summary>
        protected override void OnMouseDown(object sender, CanvasMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // GetMeterBox gives the raster extent in the same world units as e.WorldPoint.
                XBox rasterMeterBox = (Canvas.Map.SelectedLayer as RasterLayer).Data.GetMeterBox();
                // A press outside the box sets no flag, so the following drag only redraws.
                if (rasterMeterBox.IsPointWithin(e.WorldPoint))
                {
                    // переносим квадрат
                    XBox resizeSenceBox = new XBox(
                        rasterMeterBox.Max.X - 5 * Canvas.Map.Spatial.PixelSize,
                        rasterMeterBox.Min.Y,
                        rasterMeterBox.Max.X,
                        rasterMeterBox.Min.Y + 5 * Canvas.Map.Spatial.PixelSize
                        );

                    XBox rotationSenceBox = new XBox(
                        rasterMeterBox.Max.X - 5 * Canvas.Map.Spatial.PixelSize,
                        rasterMeterBox.Max.Y,
                        rasterMeterBox.Max.X,
                        rasterMeterBox.Max.Y - 5 * Canvas.Map.Spatial.PixelSize
                        );

                    // Resize is tested before rotation and rotation before moving, so exactly one
                    // flag is set for a press inside the box.
                    if (resizeSenceBox.IsPointWithin(e.WorldPoint))
                    {
                        m_rasterBoxResizing = true;
                    }
                    else if (rotationSenceBox.IsPointWithin(e.WorldPoint))
                    {
                        m_rasterBoxRotation = true;
                    }
                    else
                    {
                        m_selectBoxMoving = true;
                    }
                }
            }

            // Handled independently of the left button, so any right press opens the context menu.
            if (e.Button == MouseButtons.Right)
            {
                Canvas.CallbackContextMenu(e);
            }
        }

        /// <summary>
        /// Обработка события отпускания кнопки мышки
        /// </summary>
        protected override void OnMouseUp(object sender, CanvasMouseEventArgs e)
        {
            // Only a left release ends the gesture; all three flags are cleared together.
            if (e.Button == MouseButtons.Left)
            {
                m_selectBoxMoving = false;
                m_rasterBoxResizing = false;
                m_rasterBoxRotation = false;
            }
        }

        /// <summary>
        /// Обработка события перемещения мышки
        /// </summary>
        protected override void OnMouseMove(object sender, CanvasMouseEventArgs e)
        {
            // Hover rebuilds the same zones as OnMouseDown to choose a cursor; at PixelSize 0.5
            // each zone spans 2.5 world units.
            if (e.Button == MouseButtons.None)
            {
                XBox rasterMeterBox = (Canvas.Map.SelectedLayer as RasterLayer).Data.GetMeterBox();
                if (rasterMeterBox.IsPointWithin(e.WorldPoint))
                {
                    XBox resizeSenceBox = new XBox(
                        rasterMeterBox.Max.X - 5 * Canvas.Map.Spatial.PixelSize,
                        rasterMeterBox.Min.Y,
                        rasterMeterBox.Max.X,
                        rasterMeterBox.Min.Y + 5 * Canvas.Map.Spatial.PixelSize
                        );

                    XBox rotationSenceBox = new XBox(
                        rasterMeterBox.Max.X - 5 * Canvas.Map.Spatial.PixelSize,
                        rasterMeterBox.Max.Y,
                        rasterMeterBox.Max.X,
                        rasterMeterBox.Max.Y - 5 * Canvas.Map.Spatial.PixelSize
                        );

                    if (resizeSenceBox.IsPointWithin(e.WorldPoint))
                    {
                        SetCursor(Cursors.SizeNWSE);
                    }
                    else if (rotationSenceBox.IsPointWithin(e.WorldPoint))
                    {
                        SetCursor(CustomCursor.CursorRotate);
                    }
                    else
                    {
                        SetCursor(Cursors.SizeAll);
                    }
                }
                else
                {
                    // Outside the raster box the default arrow is shown.
                    SetCursor(Cursors.Default);
                }
                
            }

            if (e.Button == MouseButtons.Left)
            {
                if (m_rasterBoxRotation)
                {
                    // Rotation is absolute, not incremental: it is the angle from the box centroid
                    // to the cursor minus the angle from the centroid to the Max corner.
                    XBox box = (Canvas.Map.SelectedLayer as RasterLayer).Data.GetMeterBox();
                    XCoordinate center = box.GetCentroid();

                    double dX = center.X - e.WorldPoint.X;
                    double dY = center.Y - e.WorldPoint.Y;
                    double dist = Math.Sqrt(dX * dX + dY * dY);

                    // Atan2 with X first measures from the Y axis, and * 360 / 2π turns radians
                    // into degrees. With the centroid at (0,0) and Max at (1,1) the initial angle
                    // is -135; a cursor at (1,-1) gives -45, so Rotation becomes 90.
                    double initialAngle = (float)(Math.Atan2(center.X - box.Max.X, center.Y - box.Max.Y) * 360.0 / Math.PI / 2.0);
                    double currentAngle = (float)(Math.Atan2(center.X - e.WorldPoint.X, center.Y - e.WorldPoint.Y) * 360.0 / Math.PI / 2.0);
                    (Canvas.Map.SelectedLayer as RasterLayer).Rotation = (float)(currentAngle - initialAngle);
                    Canvas.Map.SelectedLayer.Dirty = true;
                }
                else
                {
                    // The world-unit offset since the last move is computed only for moving or
                    // resizing, and LastMovePoint is advanced only in that case.
                    double deltaX = 0;
                    double deltaY = 0;
                    if (m_rasterBoxResizing || m_selectBoxMoving)
                    {
                        deltaX = (Canvas.MouseState.LastMovePoint.X - e.X) * Canvas.Map.Spatial.PixelSize;
                        deltaY = (Canvas.MouseState.LastMovePoint.Y - e.Y) * Canvas.Map.Spatial.PixelSize;
                        Canvas.MouseState.LastMovePoint = new Point(e.X, e.Y);
                        Canvas.Map.SelectedLayer.Dirty = true;
                    }

                    // Origin shift: deltaX = (last - e.X) * PixelSize, so X -= deltaX moves X with
                    // the cursor; dragging 4 pixels right at PixelSize 0.5 gives deltaX -2 and X
                    // grows by 2.
                    if (m_selectBoxMoving)
                    {
                        (Canvas.Map.SelectedLayer as RasterLayer).Data.Data.X -= deltaX;
                        (Canvas.Map.SelectedLayer as RasterLayer).Data.Data.Y += deltaY;
                    }
                    else if (m_rasterBoxResizing)
                    {
                        // Resizing changes the pixel size, not the pixel count. For Width 100 and
                        // PixelMeterX 1 the span is 100; a drag 4 pixels right at PixelSize 0.5
                        // gives deltaX -2, a span of 102 and PixelMeterX 1.02, while X stays put.
                        RasterLayer r = Canvas.Map.SelectedLayer as RasterLayer;
                        double sizeX = r.Data.Width * r.Data.Data.PixelMeterX;
                        double resizedX = sizeX - deltaX;
                        r.Data.Data.PixelMeterX = resizedX / r.Data.Width;


                        // With positive PixelMeterY, Y + span is kept fixed and Y moves. For
                        // Height 50, PixelMeterY 2 and Y 0 the fixed edge is 100; a drag 4 pixels
                        // down at PixelSize 0.5 gives deltaY -2, a span of 102, PixelMeterY 2.04
                        // and Y -2.
                        if (r.Data.Data.PixelMeterY > 0)
                        {
                            // ориентация растра
                            // \
                            double sizeY = r.Data.Height * r.Data.Data.PixelMeterY;
                            double baseY = r.Data.Data.Y + sizeY;
                            double resizedY = r.Data.Height * r.Data.Data.PixelMeterY - deltaY;
                            r.Data.Data.PixelMeterY = resizedY / r.Data.Height;
                            r.Data.Data.Y = baseY - resizedY;
                        }
                        else
                        {
                            // ориентация растра
                            // /
                            double resizedY = r.Data.Height * r.Data.Data.PixelMeterY + deltaY;
                            // With non-positive PixelMeterY, only the pixel size changes and Y
                            // stays as it is.
                            r.Data.Data.PixelMeterY = resizedY / r.Data.Height;
                        }
                    }
                }

                // Redraws on every left drag, even when no flag is set.
                Canvas.RefreshSelectedLayerMapAndWait();
            }
        }

        /// <summary>
        /// Draws the raster's extent in screen coordinates: a red outline plus two 5x5 squares at
        /// the Max.X corners, matching the resize and rotation zones.
        /// </summary>
        protected override void DrawInner(Graphics graphics)
        {
            XBox rasterMeterBox = (Canvas.Map.SelectedLayer as RasterLayer).Data.GetMeterBox();
            XCoordinate rasterOnMap = Canvas.WorldToMap(rasterMeterBox.Min);
            XCoordinate bottomRight = Canvas.WorldToMap(rasterMeterBox.Max);
            // Any exception thrown by the drawing calls is caught and ignored.
            try
            {
                // нарисовать bounding box
                graphics.DrawRectangle(Pens.Red, (float)rasterOnMap.X, (float)bottomRight.Y,
                    (float)Math.Abs(rasterOnMap.X - bottomRight.X), (float)Math.Abs(rasterOnMap.Y - bottomRight.Y));
                graphics.FillRectangle(Brushes.Red, (int)bottomRight.X - 4, (int)(bottomRight.Y + Math.Abs(rasterOnMap.Y - bottomRight.Y) - 4.0), 5, 5);
                graphics.FillRectangle(Brushes.Red, (int)bottomRight.X - 4, (int)(bottomRight.Y - 0.0), 5, 5);
            }
            catch { }
        }

        /// <summary>
        /// Курсор мыши по умолчанию
        /// </summary>
        protected override Cursor DefaultCursor
        {
            // The cross is the default here; OnMouseMove replaces it with a zone cursor while
            // hovering.
            get { return Cursors.Cross; }
        }
    }
}
