using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VectorData.Geometry;
using DataProvider.Features;
using GisRenderer.Style;
using GisRenderer.Layer;
using static global::VectorCanvas.VectorCanvas;

namespace VectorCanvas.ModeWorkers
{
    /// <summary>
    /// Реализует выделение объектов. In selection mode the shape chosen by ModeAddingEx (point,
    /// line, rectangle, square, polygon, circle) is drawn with the creators, as when measuring,
    /// and every feature it touches is selected. In object mode a click selects the feature under
    /// the cursor, unless the press grabbed the frame of the current selection.
    /// Ctrl keeps the current selection and adds to it.
    /// </summary>
    public class SelectionBoxWorker : AbstractCreateObjectWorker
    {
        /// <summary>
        /// Tolerance around a clicked point, in screen pixels, as for picking vertices.
        /// </summary>
        private const int PIXEL_TOLERANCE = 5;

        /// <summary>
        /// Возможные режимы, в которых может работать компонент
        /// </summary>
        protected override IList<Mode> AcceptableModes
        {
            get
            {
                List<Mode> mode = new List<Mode>();
                mode.Add(Mode.ModeSelection);
                mode.Add(Mode.ModeObjects);
                return mode;
            }
        }

        /// <summary>
        /// Проверить текущую ситуацию на допустимы ли режимы использования класса
        /// </summary>
        protected override bool IsAcceptableMode()
        {
            return IsAcceptableModeInner();
        }

        /// <summary>
        /// The shape is drawn in the coordinates of the selected layer, so it can be compared
        /// with that layer's features directly.
        /// </summary>
        protected override ILayer ActiveLayer
        {
            get
            {
                return Canvas.Map.SelectedLayer ?? DrawingLayer;
            }
        }

        /// <summary>
        /// Изменить цвет и толщину объекта рисования
        /// </summary>
        public void SetDrawingColor(Color bgColor, Color outlineColor, float outlineWidth)
        {
            (DrawingLayer.DefaultStyle as PolygonStyle).FillBrushColor = bgColor;
            (DrawingLayer.DefaultStyle as PolygonStyle).ForePenColor = outlineColor;
            (DrawingLayer.DefaultStyle as PolygonStyle).ForePenWidth = outlineWidth;
        }

        protected override void OnMouseDown(object sender, CanvasMouseEventArgs e)
        {
            if (Canvas.SelectionMode != Mode.ModeObjects)
            {
                base.OnMouseDown(sender, e);
                return;
            }
            // ObjectsWorker has already seen this press; when it grabbed the frame of the
            // selection, the press moves, resizes or rotates that selection and selects nothing.
            // The right button is handled there too (context menu).
            if (e.Button == MouseButtons.Left && Canvas.m_objectsWorker.EditionMode == ObjectsWorker.Mode.None)
            {
                SelectFeatures(new XPoint(e.WorldPoint), true);
            }
        }

        protected override void OnMouseMove(object sender, CanvasMouseEventArgs e)
        {
            if (Canvas.SelectionMode != Mode.ModeObjects)
            {
                base.OnMouseMove(sender, e);
            }
        }

        protected override void OnMouseUp(object sender, CanvasMouseEventArgs e)
        {
            if (Canvas.SelectionMode != Mode.ModeObjects)
            {
                base.OnMouseUp(sender, e);
            }
        }

        /// <summary>
        /// The shape is drawn with the selected layer's transformation, as the canvas draws the
        /// selection itself.
        /// </summary>
        protected override void DrawInner(Graphics graphics)
        {
            if (Canvas.SelectionMode == Mode.ModeObjects)
            {
                return;
            }
            if (Canvas.Map.SelectedLayer != null)
            {
                DrawingLayer.CoordinateTransformation = Canvas.Map.SelectedLayer.CoordinateTransformation;
                DrawingLayer.InverseCoordinateTransformation = Canvas.Map.SelectedLayer.InverseCoordinateTransformation;
            }
            base.DrawInner(graphics);
        }

        /// <summary>
        /// Обработчик события, вызываемый в конце построения объекта на карте
        /// </summary>
        protected override void CreationFinished()
        {
            AbstractGeometry shape = ObjectDataHolder.GetMeasureGeometry();
            Reset();
            if (shape != null)
            {
                SelectFeatures(shape, false);
            }
        }

        /// <summary>
        /// A point is widened to a box of PIXEL_TOLERANCE pixels, so a click hits points and
        /// lines near it and the polygons around it. The selected layer is searched first; when
        /// nothing is found there and SelectionFindAllLayers is on, the first other enabled layer
        /// with a hit becomes the selected layer. With onlyOne set (a click) only the first hit is
        /// taken.
        /// </summary>
        private void SelectFeatures(AbstractGeometry shape, bool onlyOne)
        {
            bool add = (Control.ModifierKeys & Keys.Control) != 0;

            XPoint point = shape as XPoint;
            if (point != null)
            {
                XCoordinate p1 = Canvas.GetWorldPoint(0, 0, Canvas.Map.SelectedLayer);
                XCoordinate p2 = Canvas.GetWorldPoint(0, PIXEL_TOLERANCE, Canvas.Map.SelectedLayer);
                shape = new XBox(point.Coordinate, point.Coordinate).Grow(p1.Distance(p2)).ToPolygon();
            }

            ILayer layer = Canvas.Map.SelectedLayer;
            IList<IFeatureDataRow> found = FindFeatures(layer, shape, onlyOne);
            if (found.Count == 0 && Canvas.SelectionFindAllLayers && !add)
            {
                foreach (ILayer other in Canvas.Map.GetAllLayers())
                {
                    if (other == layer || !other.Enabled)
                    {
                        continue;
                    }
                    found = FindFeatures(other, shape, onlyOne);
                    if (found.Count > 0)
                    {
                        Canvas.Map.SetSelectedLayer(Canvas, other);
                        break;
                    }
                }
            }

            if (!add)
            {
                Canvas.Selection.ClearSelection();
            }
            else if (Canvas.Selection.DataProvider != null)
            {
                // Features already in the selection are not added twice.
                foreach (IFeatureDataRow selected in Canvas.Selection.DataProvider.GetFeatures())
                {
                    for (int i = found.Count - 1; i >= 0; i--)
                    {
                        if (found[i].Id == selected.Id)
                        {
                            found.RemoveAt(i);
                        }
                    }
                }
            }
            Canvas.SelectFeatures(found);
            Canvas.Selection.OnSelectionFinished();
            Canvas.RefreshSelectedLayerMap();
        }

        private IList<IFeatureDataRow> FindFeatures(ILayer layer, AbstractGeometry shape, bool onlyOne)
        {
            List<IFeatureDataRow> found = new List<IFeatureDataRow>();
            if (layer == null || layer.DataProvider == null)
            {
                return found;
            }
            IList<IFeatureDataRow> features = layer.GetFeatures(shape.GetBoundingBox());
            if (features == null)
            {
                return found;
            }
            foreach (IFeatureDataRow feature in features)
            {
                if (feature.Geometry != null && shape.Intersect(feature.Geometry))
                {
                    found.Add(feature);
                    if (onlyOne)
                    {
                        break;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Курсор мыши по умолчанию
        /// </summary>
        protected override Cursor DefaultCursor
        {
            get
            {
                return Canvas.SelectionMode == Mode.ModeObjects ? Cursors.Arrow : Cursors.Cross;
            }
        }
    }
}
