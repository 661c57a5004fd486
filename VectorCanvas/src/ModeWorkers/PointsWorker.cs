/*
 * Edits the vertices of features on the selected vector layer in points mode. A left press with
 * Ctrl adds a vertex near the click, a press with Shift deletes the nearest vertex, and a plain
 * press selects the nearest vertex for dragging; each action needs the layer to be Editable and to
 * allow that kind of edit. Mouse moves drag the selected point, and mouse up optionally snaps it
 * to a nearby point and commits the feature with UpdateFeature. The m_startMoving flag links a
 * successful press to the first drag move, and SetCursor is called on hover and on key changes so
 * the cursor shows which action a click would take.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using VectorData.Geometry;
using VectorData;
using DataProvider.Features;
using GisRenderer.Style;
using GisRenderer.Layer;
using static global::VectorCanvas.VectorCanvas;

namespace VectorCanvas.ModeWorkers
{
    /// <summary>
    /// Реализует перемещение и вставку точек
    /// </summary>
    public class PointsWorker : AbstractWorker
    {
        /// <summary>
        /// Контроллирует навание Move курсора. False - Move открыт и можно двигать точками.
        /// True - копимся сдвиносить точки и меняем курсор
        /// </summary>
        private bool m_startMoving = false;

        /// <summary>
        /// Возможные режимы, в которых может работать компонент
        /// </summary>
        protected override IList<Mode> AcceptableModes
        {
            get
            {
                List<Mode> mode = new List<Mode>();
                mode.Add(Mode.ModePoints);
                return mode;
            }
        }

        /// <summary>
        /// Проверить текущую ситуацию на допустимы ли режимы использования класса
        /// </summary>
        protected override bool IsAcceptableMode()
        {
            // The handlers read Editable and the IsAllowPoint flags from SelectedLayer, so a
            // vector layer must be selected.
            return IsAcceptableModeInner() && Canvas.Map.SelectedLayer is VectorLayer;
        }

        /// <summary>
        /// Обработка события изменения активного режима
        /// </summary>
        protected override void ActiveModeChanged(ActiveModeEventArgs data)
        {
            base.ActiveModeChanged(data);
            // Redraws when points mode is entered or left, using the mode names as they stand in
            // ActiveModeEventArgs.
            if (data.NewMode == Mode.ModePoints 
                || data.PreviewsMode == Mode.ModePoints)
            {
                Canvas.RefreshSelectedLayerMap();
            }
        }

        /// <summary>
        /// Обработка события нажатия кнопки мышки
        /// </summary>
        protected override void OnMouseDown(object sender, CanvasMouseEventArgs e)
        {
            // Cleared on every press so a flag left over from an earlier press cannot change the
            // cursor on this drag.
            m_startMoving = false;

            if (e.Button == MouseButtons.Left)
            {
                // ModifierKeys is compared by equality, so Ctrl+Shift matches neither this branch
                // nor the Shift branch and falls through to the plain selection branch.
                if (Control.ModifierKeys == Keys.Control && Canvas.Map.SelectedLayer.Editable && Canvas.Map.SelectedLayer.IsAllowPointAdding )
                {
                    AddExtraPoint(e.WorldPoint);
                    Canvas.RefreshSelectedLayerMap();
                }
                else if (Control.ModifierKeys == Keys.Shift && Canvas.Map.SelectedLayer.Editable && Canvas.Map.SelectedLayer.IsAllowPointRemoving)
                {
                    // Selecting first makes the vertex about to be deleted the selected one,
                    // because both calls query GetNearestPoint with the same arguments;
                    // DeleteExtraPoint then sees it as selected and clears the selection.
                    InitPointSelection(e.WorldPoint);
                    DeleteExtraPoint(e.WorldPoint);
                    Canvas.RefreshSelectedLayerMap();
                }
                else if (Canvas.Map.SelectedLayer.Editable && Canvas.Map.SelectedLayer.IsAllowPointMoving)
                {
                    // True only when a vertex was found near the click; OnMouseMove uses it to
                    // switch the cursor once at the start of the drag.
                    m_startMoving = InitPointSelection(e.WorldPoint);
                    Canvas.RefreshSelectedLayerMap();
                }
            }

            // A separate if rather than else, so right presses skip all the left-button editing
            // above.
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
            // Если активна точка. На редактриуему точку можно схватиться без нажатия Ctrl
            if (Canvas.Selection.IsSelectedPointActive() && Canvas.MouseState.IsDragging
                    && Canvas.Map.SelectedLayer.Editable)
            {
                /////////////если мы двигаем точку
                //Меняем координату у Feature
                if (Canvas.MouseState.MouseDownPoint.X != e.X
                    || Canvas.MouseState.MouseDownPoint.Y != e.Y)
                {
                    // надо опредлить, есть ли другие точки в пределах SnapTolerance
                    if (SnapToPoint)
                    {
                        // Out values for GetNearestPoint; only the returned coordinate is used
                        // here.
                        IFeatureDataRow nearestFeature;
                        AbstractGeometry nearestPart;
                        ILayer nearestLayer;
                        XCoordinate snapPoint = null;
                        AbstractGeometry geom = Canvas.Selection.Feature.Geometry;
                        int nearestPointIndexInFeature;
                        int nearestPointIndexInPart;
                        
                        // Same query as InitPointSelection except that the eighth argument is
                        // false instead of true; the all-layers flag comes from the snapping
                        // settings.
                        snapPoint = Canvas.GetNearestPoint(e.WorldPoint, null, null, null, out nearestFeature,
                                                                out nearestPart, out nearestLayer, false, 
                                                                Canvas.Snapping.SnapToPointMode == SnappingData.SnapMode.AllLayers,
                                                                out nearestPointIndexInFeature, out nearestPointIndexInPart);
                        // When nothing is found, the point keeps the location OnMouseMove last
                        // gave it.
                        if (snapPoint != null)
                        {
                            Canvas.Selection.SetSelectedPointLocation(snapPoint.X, snapPoint.Y, snapPoint.Z);
                            Canvas.CallbackPointSelect(Canvas.Selection.Feature);
                            Canvas.RefreshSelectedLayerMap();
                        }                      
                    }          
                    // Commits the feature whether or not it was snapped, but only when the release
                    // position differs from the press position; a click without movement commits
                    // nothing.
                    Canvas.UpdateFeature(Canvas.Selection.Feature);
                }
            }
        }

        /// <summary>
        /// Обработка события перемещения мышки
        /// </summary>
        protected override void OnMouseMove(object sender, CanvasMouseEventArgs e)
        {
            // Hover with no button pressed only refreshes the cursor.
            if (e.Button == MouseButtons.None)
            {
                SetCursor(null, true);
            }

            if (e.Button == MouseButtons.Left && Canvas.MouseState.IsActive)
            {
                // The first move after picking a vertex swaps to the plain cross cursor and clears
                // the flag, so this happens once per drag.
                if (m_startMoving)
                {
                    SetCursor(Cursors.Cross);
                    m_startMoving = false;
                }
                // Если активна точка. 
                Canvas.MouseState.IsDragging = true;
                if (Canvas.Selection.IsSelectedPointActive() && Canvas.Map.SelectedLayer.Editable)
                {
                    // The vertex follows the cursor's world position including Z; the feature
                    // itself is committed only on mouse up.
                    Canvas.Selection.SetSelectedPointLocation(e.WorldPoint.X, e.WorldPoint.Y, e.WorldPoint.Z);
                    Canvas.CallbackPointSelect(Canvas.Selection.Feature);
                    if (SnapToPoint)  // Если привязка к точкам
                    {
                        // Passes the dragged feature's geometry as skipGeometry, and onlySelection
                        // false sends SetCursor to its snapping branch.
                        SetCursor(Canvas.Selection.Feature.Geometry, false);
                    }
                }

                // Stored after each move, so the mouse state holds the latest screen position.
                Canvas.MouseState.LastMovePoint = new Point(e.X, e.Y);
                // Redraws the selected layer after every drag step, including steps where no point
                // is selected.
                Canvas.RefreshSelectedLayerMapAndWait();
            }
        }

        /// <summary>
        /// Курсор мыши по умолчанию
        /// </summary>
        protected override Cursor DefaultCursor
        {
            get { return Cursors.Cross; }
        }

        /// <summary>
        /// Обработка события нажатия клавиши
        /// </summary>
        protected override void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Re-evaluating on key down lets pressing Ctrl or Shift change the cursor without
            // moving the mouse.
            SetCursor(null, true);
        }

        /// <summary>
        /// Обработка события отпускания клавиши
        /// </summary>
        protected override void OnKeyUp(object sender, KeyEventArgs e)
        {
            // Releasing a modifier key restores the cursor for a plain click in the same way.
            SetCursor(null, true);
        }

        /// <summary>
        /// Установить курсор мыши
        /// </summary>
        private void SetCursor(AbstractGeometry skipGeometry, bool onlySelection)
        {
            // Wraps a single geometry in a one-element array for CheckPointSelection; null means
            // no list is passed.
            AbstractGeometry[] skipGeometryList = skipGeometry != null ? new AbstractGeometry[1] { skipGeometry } : null;

            // Ищем будем ли мы выбирать точку при текущих кнопках мыши
            System.Drawing.Point mousePoint = Canvas.PointToClient(Cursor.Position);
            // Reads the live cursor position instead of event data because the key handlers call
            // this with no mouse coordinates.
            XCoordinate pnt = Canvas.GetWorldPoint(mousePoint.X, mousePoint.Y, ActiveLayer);

            // Если onlySelection, то этот метод вызывается не из события OnMouseMove
            if (onlySelection && !Canvas.MouseState.IsDragging)
            {
                // Counts as over a vertex only when the layer allows moving points and
                // CheckPointSelection finds one at the cursor.
                bool isInside = Canvas.Map.SelectedLayer.IsAllowPointMoving && Canvas.CheckPointSelection(pnt, onlySelection, null, skipGeometryList);

                // Cursor choice follows the same modifier order as OnMouseDown: Ctrl adding shows
                // a plus, Shift removing shows a minus (highlighted when over a vertex), otherwise
                // a point cursor when over a vertex and a plain cross elsewhere.
                if (Control.ModifierKeys == Keys.Control && Canvas.Map.SelectedLayer.Editable && Canvas.Map.SelectedLayer.IsAllowPointAdding)
                {
                    SetCursor(CustomCursor.CursorCrossPlus);
                }
                else if (Control.ModifierKeys == Keys.Shift && Canvas.Map.SelectedLayer.Editable && Canvas.Map.SelectedLayer.IsAllowPointRemoving)
                {
                    SetCursor(isInside ? CustomCursor.CursorCrossMinusSelected : CustomCursor.CursorCrossMinus);
                }
                else
                {
                    SetCursor(isInside ? CustomCursor.CursorCrossPoint : Cursors.Cross);
                }
            }
            else
            {
                // Reached while dragging or when called from OnMouseMove with onlySelection false;
                // only with snapping on does the cursor mark a nearby target point.
                if (SnapToPoint)
                {
                    bool isInside = Canvas.Map.SelectedLayer.IsAllowPointMoving && Canvas.CheckPointSelection(pnt, onlySelection, null, skipGeometryList);
                    SetCursor(isInside ? CustomCursor.CursorCrossPoint : Cursors.Cross);
                }
                else
                {
                    SetCursor(Cursors.Cross);
                }
            }
        }

        /// <summary>
        /// Точка выбрана по условиям
        /// Если выбрали точку, то возвращаем true
        /// </summary>
        private bool InitPointSelection(XCoordinate point)
        {
            /// Выбираем точку, если она в пределах TOLLERANCE
            Canvas.Selection.ResetSelectedPoint();

            // Out values filled by GetNearestPoint; the two indices locate the vertex in the
            // feature and in its part.
            IFeatureDataRow nearestFeature;
            AbstractGeometry nearestPart;
            ILayer nearestLayer;
            int nearestPointIndexInFeature;
            int nearestPointIndexInPart;
            // Runs after ResetSelectedPoint, so a miss leaves no point selected at all.
            XCoordinate nearestPoint = Canvas.GetNearestPoint(point, null, null, null, out nearestFeature,
                                                    out nearestPart, out nearestLayer, true, 
                                                    Canvas.Snapping.SnapToPointMode == SnappingData.SnapMode.AllLayers,
                                                    out nearestPointIndexInFeature, out nearestPointIndexInPart);
            // On a hit, the feature and the vertex indices become the current selection and
            // listeners are told through CallbackPointSelect.
            if (nearestPoint != null)
            {
                Canvas.Selection.Feature = nearestFeature;
                Canvas.Selection.SetSelectedPoint(nearestFeature, nearestPointIndexInFeature, nearestPointIndexInPart);
                Canvas.CallbackPointSelect(nearestFeature);
                return true;
            }
            // False tells OnMouseDown not to start a move.
            return false;
        }

        /// <summary>
        /// Удаляем точку
        /// </summary>
        private bool DeleteExtraPoint(XCoordinate point)
        {
            // Out values for the nearest vertex, with the part it belongs to.
            IFeatureDataRow nearestFeature;
            AbstractGeometry nearestPart;
            ILayer nearestLayer;
            int nearestPointIndexInFeature;
            int nearestPointIndexInPart;
            // Uses the same query arguments as InitPointSelection, so both find the same vertex
            // for the same click.
            XCoordinate nearestPoint = Canvas.GetNearestPoint(point, null, null, null,
                                                    out nearestFeature, out nearestPart, out nearestLayer, 
                                                    true,
                                                    Canvas.Snapping.SnapToPointMode == SnappingData.SnapMode.AllLayers, 
                                                    out nearestPointIndexInFeature, out nearestPointIndexInPart);
            // Short-circuit order matters: ExtraPointDelete runs only when a vertex and its
            // feature were found, and it gets the part so the geometry can remove the vertex from
            // it.
            if (nearestPoint != null && nearestFeature != null
                && nearestFeature.Geometry.ExtraPointDelete(nearestPoint, nearestPart))
            {
                // The selection is cleared only when the deleted vertex was the selected one; any
                // other selection is kept.
                if (Canvas.Selection.IsSelectedPoint(nearestFeature, nearestPointIndexInFeature, nearestPointIndexInPart))
                {
                    Canvas.Selection.ResetSelectedPoint();

                    Canvas.CallbackPointSelect(nearestFeature);
                }

                // Committed only after a successful delete; a false return leaves the feature
                // untouched.
                Canvas.UpdateFeature(nearestFeature);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Добавляем точку
        /// </summary>
        private void AddExtraPoint(XCoordinate point)
        {
            // A 5-pixel screen tolerance is turned into world units by measuring the world
            // distance between screen points (0,0) and (0,5); at 2 world units per pixel that
            // gives a tolerance of 10.
            int toleranceOnScreenPx = 5; // в пикселях - на экране
            XCoordinate p1 = Canvas.GetWorldPoint(0, 0, Canvas.Map.SelectedLayer);
            XCoordinate p2 = Canvas.GetWorldPoint(0, toleranceOnScreenPx, Canvas.Map.SelectedLayer);
            double tolerance = p1.Distance(p2);

            int indexPart;
            int indexPoint;

            // опередлить ближайший сегмент в списке объектов выбранного слоя
            foreach (IFeatureDataRow f in Canvas.Selection.DataProvider.GetFeatures())
            {
                AbstractGeometry geometry = f.Geometry;  // selected single geometry
                // Every feature of the selection's data provider is tried, and each one whose
                // geometry accepts the point is committed and selected in turn, so after several
                // hits the last one stays selected.
                if (f.Geometry.ExtraPointAdd(point, tolerance, out indexPart, out indexPoint)) 
                {
                    Canvas.UpdateFeature(f);
                    Canvas.Selection.SetSelectedPoint(f, indexPart, indexPoint);
                    Canvas.CallbackPointSelect(f);
                }
            }
        }
    }
}
