/*
 * Handles the map window's ribbon buttons and popup menus by setting the vector canvas vCnv's
 * interaction mode (SelectionMode), its drawing shape (ModeAddingEx) and its snapping flags. The
 * BeforePopup handlers read those values back into the buttons' Down or Checked states, so each
 * menu reflects the canvas as it is when it opens. The conversion handlers share one loop: they
 * take the selected features, add new geometry with the same ItemArray values through
 * vCnv.AddGeometry, remove the original from the map and the selection, and refresh the map once
 * at the end. Orthophoto generation pauses redrawing and saves the viewport before its dialog,
 * then restores size, viewport and redrawing afterwards.
 */
namespace MelteDor.Forms.MDIChildren {
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Windows.Forms;
  using VectorData.Geometry;
  using VectorCanvas;
  using VectorCanvas = global::VectorCanvas;
  using MelteDor.Controls;
  using log4net;
  using DevExpress.XtraBars;
  using System.ComponentModel;
  using DataProvider.Features;
  using GisRenderer.Style;
  using GisRenderer.Layer;
  using MelteDor.Forms.Dlgs;
  using DevExpress.XtraBars.Docking;
  using ValvaTo.Modules;

  /// <summary>
  /// Формы для отображения карты
  /// </summary>
  public partial class FMDIMap : FMDIBase {

    #region Selection

    /// <summary>
    /// Marks only the shape button whose value equals vCnv.ModeAddingEx, and SelectionMode is not
    /// checked. When the shape is one with no button here, such as PolygonEllipse or Spline, every
    /// button is left up.
    /// </summary>
    private void pmSelection_BeforePopup(object sender, CancelEventArgs e) {
      rbtnSelectionRectangle.Down = this.vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonRectangle;
      rbtnSelectionSquare.Down = this.vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonSquare;
      rbtnSelectionCircle.Down = this.vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonCircle;
      rbtnSelectionPolygon.Down = this.vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.Polygon;
      rbtnSelectionPoint.Down = this.vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.Point;
      rbtnSelectionLine.Down = this.vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.Line;
    }
    #endregion

    #region EditPolygonsMain

    /// <summary>
    /// Sets both mode and shape without any condition, unlike the Down-guarded shape handlers
    /// below.
    /// </summary>
    private void rbtnEditAddPolygonMain2_ItemClick(object sender, ItemClickEventArgs e) {
      vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddObject;
      vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Polygon;
    }

    /// <summary>
    /// Acts only when the click leaves the button pressed, so releasing it changes nothing.
    /// ModeAddPolygonHole is kept, so a hole can be drawn as a square. Any other mode, such as
    /// ModeMeasurement, is replaced by ModeAddObject before the shape is set.
    /// </summary>
    private void rbtnEditAddPolygonSquare_ItemClick(object sender, ItemClickEventArgs e) {
      if (rbtnEditAddPolygonSquare.Down) {
        if (vCnv.SelectionMode != VectorCanvas.VectorCanvas.Mode.ModeAddObject && vCnv.SelectionMode != VectorCanvas.VectorCanvas.Mode.ModeAddPolygonHole)
          vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddObject;
        vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.PolygonSquare;
      }
    }

    /// <summary>
    /// Follows the same Down guard and hole-keeping rule as the square handler, with
    /// PolygonRectangle as the shape.
    /// </summary>
    private void rbtnEditAddPolygonRectangle_ItemClick(object sender, ItemClickEventArgs e) {
      if (rbtnEditAddPolygonRectangle.Down) {
        if (vCnv.SelectionMode != VectorCanvas.VectorCanvas.Mode.ModeAddObject && vCnv.SelectionMode != VectorCanvas.VectorCanvas.Mode.ModeAddPolygonHole)
          vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddObject;
        vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.PolygonRectangle;
      }
    }

    /// <summary>
    /// Follows the same guard and mode rule, with PolygonCircle as the shape.
    /// </summary>
    private void rbtnEditAddPolygonCircle_ItemClick(object sender, ItemClickEventArgs e) {
      if (rbtnEditAddPolygonCircle.Down) {
        if (vCnv.SelectionMode != VectorCanvas.VectorCanvas.Mode.ModeAddObject && vCnv.SelectionMode != VectorCanvas.VectorCanvas.Mode.ModeAddPolygonHole)
          vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddObject;
        vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.PolygonCircle;
      }
    }

    /// <summary>
    /// Follows the same guard and mode rule, with PolygonEllipse as the shape. The selection and
    /// measurement menus have no button for this shape.
    /// </summary>
    private void rbtnEditAddPolygonEllipse_ItemClick(object sender, ItemClickEventArgs e) {
      if (rbtnEditAddPolygonEllipse.Down) {
        if (vCnv.SelectionMode != VectorCanvas.VectorCanvas.Mode.ModeAddObject && vCnv.SelectionMode != VectorCanvas.VectorCanvas.Mode.ModeAddPolygonHole)
          vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddObject;
        vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.PolygonEllipse;
      }
    }

    /// <summary>
    /// Follows the same guard and mode rule, with a free-form Polygon as the shape.
    /// </summary>
    private void rbtnEditAddPolygonPolygon_CheckedChanged(object sender, ItemClickEventArgs e) {
      if (rbtnEditAddPolygonPolygon.Down) {
        if (vCnv.SelectionMode != VectorCanvas.VectorCanvas.Mode.ModeAddObject && vCnv.SelectionMode != VectorCanvas.VectorCanvas.Mode.ModeAddPolygonHole)
          vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddObject;
        vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Polygon;
      }
    }

    /// <summary>
    /// Only the mode changes, so the hole is drawn with whichever shape ModeAddingEx already holds.
    /// </summary>
    private void rbtnEditAddPolygonHole_ItemClick(object sender, ItemClickEventArgs e) {
      vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddPolygonHole;
    }

    /// <summary>
    /// Leaves ModeAddingEx as it is, so the last chosen shape is used again.
    /// </summary>
    private void rbtnEditAddPolygon_ItemClick(object sender, ItemClickEventArgs e) {
      vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddObject;
    }

    /// <summary>
    /// The five shape buttons depend only on ModeAddingEx, so a shape stays marked even while the
    /// canvas is in another mode. The last two buttons reflect the mode, and at most one of them is
    /// down.
    /// </summary>
    private void pmPolygonAdd_BeforePopup(object sender, CancelEventArgs e) {
      rbtnEditAddPolygonPolygon.Down = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.Polygon;
      rbtnEditAddPolygonCircle.Down = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonCircle;
      rbtnEditAddPolygonEllipse.Down = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonEllipse;
      rbtnEditAddPolygonSquare.Down = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonSquare;
      rbtnEditAddPolygonRectangle.Down = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonRectangle;
      rbtnEditAddPolygon.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddObject;
      rbtnEditAddPolygonHole.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddPolygonHole;
    }

    #endregion EditPolygonsMain

    #region Measurement

    /// <summary>
    /// The general measurement button always starts with the Line shape, whatever shape was chosen
    /// before.
    /// </summary>
    private void rbtnMeasurement_ItemClick(object sender, ItemClickEventArgs e) {
      vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeMeasurement;
      vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Line;
    }

    private void rbtnMeasureLine_ItemClick(object sender, ItemClickEventArgs e) {
      vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeMeasurement;
      vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Line;
    }

    /// <summary>
    /// Each measurement handler sets the mode together with its shape, so no guard is needed,
    /// unlike the polygon-adding handlers.
    /// </summary>
    private void rbtnMeasurePolygon_ItemClick(object sender, ItemClickEventArgs e) {
      vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeMeasurement;
      vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Polygon;
    }

    private void rbtnMeasureRectangle_ItemClick(object sender, ItemClickEventArgs e) {
      vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeMeasurement;
      vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.PolygonRectangle;
    }

    private void rbtnMeasureSquare_ItemClick(object sender, ItemClickEventArgs e) {
      vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeMeasurement;
      vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.PolygonSquare;
    }

    private void rbtnMeasureCircle_ItemClick(object sender, ItemClickEventArgs e) {
      vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeMeasurement;
      vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.PolygonCircle;
    }

    /// <summary>
    /// Has no ellipse or spline button, so after those shapes no measurement button is shown as
    /// down.
    /// </summary>
    private void pmMeasure_BeforePopup(object sender, CancelEventArgs e) {
      rbtnMeasureCircle.Down = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonCircle;
      rbtnMeasureSquare.Down = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonSquare;
      rbtnMeasureRectangle.Down = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonRectangle;
      rbtnMeasurePolygon.Down = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.Polygon;
      rbtnMeasureLine.Down = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.Line;
    }

    #endregion

    /// <summary>
    /// Changes only the mode. The shape is not touched.
    /// </summary>
    private void rbtnPointTracking_ItemClick(object sender, ItemClickEventArgs e) {
      vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModePkTracking;
    }


    /// <summary>
    /// Uses the same add mode as polygons and leaves ModeAddingEx unchanged.
    /// </summary>
    private void rbtnEditAddPointItem_ItemClick(object sender, ItemClickEventArgs e) {
      vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddObject;
    }

    /// <summary>
    /// Works on the first selected feature only, even when several are selected. The Count check is
    /// what keeps the [0] index below from failing on an empty selection.
    /// </summary>
    private void rbtnEditAttributes_ItemClick(object sender, ItemClickEventArgs e) {
      if (vCnv.Selection.Count > 0 && vCnv.Map.SelectedLayer != null) {
        using (var fAtt = new FAttributes()) {

          IFeatureDataRow r = vCnv.Selection.DataProvider.GetFeatures()[0];

          // The last argument passes the layer's Editable flag, which governs whether the dialog
          // may edit the attributes.
          fAtt.Init(this.m_project, vCnv.Map.SelectedLayer, r, false, vCnv.Map.SelectedLayer.Editable);
          if (fAtt.ShowDialog(this) == DialogResult.OK) {
            // Editable is checked again after OK, so a dialog closed with OK on a read-only layer
            // changes nothing on the map.
            if (vCnv.Map.SelectedLayer.Editable) {
              vCnv.Map.UpdateFeature(this, r); // выполняется обновление данных
              this.vCnv.UpdateSelection(r);  // ПЕРЕРИСОВКА как есть в случае если изменилось имя, но не изменилось местоположение

              // Redraws once, after both the data update and the selection update.
              this.vCnv.RefreshMap();
            }
          }
        }
      }
    }

    private void rbtnSelectionAllLayers_ItemClick(object sender, ItemClickEventArgs e) {
      // Copies the button's state; the canvas flag is what the selection search reads.
      this.vCnv.SelectionFindAllLayers = this.rbtnSelectionAllLayers.Down;
    }

    private void rbtnEditInterpolation_ItemClick(object sender, ItemClickEventArgs e) {
      mapWrapper.Interpolation();
    }

    private void rbtnSnapPointsCore_CheckedChanged(object sender, ItemClickEventArgs e) {
      // Takes the button's Checked state instead of flipping the canvas flag, unlike the later
      // snap toggles.
      this.vCnv.Snapping.SnapToPoint = this.rbtnSnapPointsCore.Checked;
    }

    private void rbtnSnapPointsAllLayers_CheckedChanged(object sender, ItemClickEventArgs e) {
      // An unchecked button means CurrentLayer; there is no third choice.
      this.vCnv.Snapping.SnapToPointMode = this.rbtnSnapPointsAllLayers.Checked ?  VectorCanvas.VectorCanvas.SnappingData.SnapMode.AllLayers : VectorCanvas.VectorCanvas.SnappingData.SnapMode.CurrentLayer;
    }

    /// <summary>
    /// Refreshes every snapping control from vCnv.Snapping before the menu shows, so the buttons
    /// match flags that other handlers may have flipped.
    /// </summary>
    private void pmSnapPoints_BeforePopup(object sender, CancelEventArgs e) {
      rbtnSnapPointsCore.Checked = vCnv.Snapping.SnapToPoint;
      rbtnSnapPointsAllLayers.Checked = vCnv.Snapping.SnapToPointMode == VectorCanvas.VectorCanvas.SnappingData.SnapMode.AllLayers;
      rbtnSnapTolerance.EditValue = vCnv.Snapping.SnappingTolerancePx;
      rbtnSnapToIntersections.Checked = vCnv.Snapping.SnapToObjectsIntersection;
      rbtnSnapToObjects.Checked = vCnv.Snapping.SnapToObjects;
      rbtnSnapToRightAngle.Checked = vCnv.Snapping.SnapToRightAngle;
      rbtnSnapToX.Checked = vCnv.Snapping.SnapToVerticalLines;
      rbtnSnapToY.Checked = vCnv.Snapping.SnapToHorizontalLines;
      rbtnSnapToControlPoints.Checked = vCnv.Snapping.SnapToControlPoints;
      rbtnSnapToMiddleOfLine.Checked = vCnv.Snapping.SnapToMiddleOfLine;
    }

    private void rbtnSnapToMiddleOfLine_ItemClick(object sender, ItemClickEventArgs e) {
      // This and the following snap toggles flip the canvas flag from its own current value, not
      // from the button's Checked state. The buttons are brought back in line by
      // pmSnapPoints_BeforePopup.
      vCnv.Snapping.SnapToMiddleOfLine = !vCnv.Snapping.SnapToMiddleOfLine;
    }

    private void rbtnSnapTolerance_EditValueChanged(object sender, EventArgs e) {
      // Convert.ToInt32 turns a null EditValue into 0, rounds a fractional value to the nearest
      // even integer (4.5 becomes 4, 5.5 becomes 6) and throws FormatException on non-numeric
      // text.
      vCnv.Snapping.SnappingTolerancePx = Convert.ToInt32(rbtnSnapTolerance.EditValue);
    }

    private void rbtnSnapToControlPoints_ItemClick(object sender, ItemClickEventArgs e) {
      vCnv.Snapping.SnapToControlPoints = !vCnv.Snapping.SnapToControlPoints;
    }

    private void rbtnSnapToRightAngle_ItemClick(object sender, ItemClickEventArgs e) {
      vCnv.Snapping.SnapToRightAngle = !vCnv.Snapping.SnapToRightAngle;
    }

    private void rbtnSnapToIntersections_ItemClick(object sender, ItemClickEventArgs e) {
      vCnv.Snapping.SnapToObjectsIntersection = !vCnv.Snapping.SnapToObjectsIntersection;
    }

    private void rbtnSnapToX_ItemClick(object sender, ItemClickEventArgs e) {
      vCnv.Snapping.SnapToVerticalLines = !vCnv.Snapping.SnapToVerticalLines;
    }

    private void rbtnSnapToY_ItemClick(object sender, ItemClickEventArgs e) {
      vCnv.Snapping.SnapToHorizontalLines = !vCnv.Snapping.SnapToHorizontalLines;
    }

    private void rbtnSnapToObjects_ItemClick(object sender, ItemClickEventArgs e) {
      vCnv.Snapping.SnapToObjects = !vCnv.Snapping.SnapToObjects;
    }

    private void rbtnEditSnapPoints2_ItemClick(object sender, ItemClickEventArgs e) {
      vCnv.Snapping.SnapToPoint = !vCnv.Snapping.SnapToPoint;
    }


    private void rbtnUpdateRotation_ItemClick(object sender, ItemClickEventArgs e) {
      // Requires an editable point layer, exactly one selected feature and ModeObjects. If any of
      // these fails, the click does nothing.
      if (Map.SelectedLayer != null && Map.SelectedLayer.Editable && Map.SelectedLayer.LayerType == LayerType.Point && this.vCnv.Selection.Count == 1 && vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeObjects) {
        //возможность указания поворотов для точек
        var pointStyle = Map.SelectedLayer.GetStyleForObject(VectorData.Geometry.AbstractGeometry.EGeometryType.Point) as PointStyle;

        // The style's column name comes first, and the layer theme's PointRotationColumn is used
        // only when the style gives none.
        string rotationColName = pointStyle.UseSymbolRotationFromColumn;
        if (String.IsNullOrEmpty(rotationColName) && Map.SelectedLayer.Theme != null)
          rotationColName = Map.SelectedLayer.Theme.PointRotationColumn;

        // With no rotation column from either source, no edit starts.
        if (!String.IsNullOrEmpty(rotationColName)) {
          var feature = this.vCnv.Selection.DataProvider.GetFeatures()[0];
          AbstractGeometry geom = feature.Geometry;

          // The geometry type is checked again because the layer type alone does not fix the
          // selected geometry's class.
          if (geom is XPoint) {
            // The current SelectionMode is passed along with the feature, the point and the column
            // name.
            vCnv.InitPointRotationEditOnce(feature, geom as XPoint, rotationColName, vCnv.SelectionMode);
          }
        }
      }
    }

    private void rbtnEditMoveByLine_ItemClick(object sender, ItemClickEventArgs e) {
      // Changes only the mode, and the shape is not touched.
      this.vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeMoveByLine;
    }

    private void rbtnEditRotateByLine_ItemClick(object sender, ItemClickEventArgs e) {
      this.vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeRotateByLine;
    }

    /// <summary>
    /// Sets the add mode and the Line shape together, so no guard is needed.
    /// </summary>
    private void rbtnLineAddLine_ItemClick(object sender, ItemClickEventArgs e) {
        vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddObject;
        vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Line;
    }

    private void rbtnLineAddSpline_ItemClick(object sender, ItemClickEventArgs e) {
        vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddObject;
        vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Spline;
    }






    private void rbtnMenuToolbars_GetItemData(object sender, EventArgs e) {
      // The list of toolbars is built only the first time, while it has no links. It gets one
      // BarCheckItem per bar, except the main menu and the status bar, with the Bar kept in Tag
      // for item_CheckedChanged.
      if (rbtnMenuToolbars.ItemLinks.Count == 0) {
        foreach (Bar b in mapWrapper.barManager1.Bars) {
          if (b != mapWrapper.barManager1.MainMenu && b!= mapWrapper.barManager1.StatusBar) {
            var bar = new BarCheckItem();
            // Each item is registered with rbCtrl before it is linked into the menu.
            this.rbCtrl.Items.Add(bar);

            bar.Caption = b.Text;
            bar.Tag = b;
            bar.CheckedChanged += new ItemClickEventHandler(item_CheckedChanged);
            this.rbtnMenuToolbars.ItemLinks.Add(bar);
          }
        }
      }
      
      // Runs on every opening, so the check marks follow toolbars that were shown or hidden
      // elsewhere.
      foreach (BarCheckItemLink item in this.rbtnMenuToolbars.ItemLinks) {
        var bci = item.Item as BarCheckItem;
        var bar  = bci.Tag as Bar;
        bci.Checked = bar.Visible;
      }
    }

    void item_CheckedChanged(object sender, ItemClickEventArgs e)
    {
      // Tag holds the Bar stored when the item was created in rbtnMenuToolbars_GetItemData.
      var bar = e.Item.Tag as Bar;
      bar.Visible = (e.Item as BarCheckItem).Checked;
    }

    private ILayer SelectedLayer { get { return vCnv.Map.SelectedLayer; } }

    /// <summary>
    /// Runs only on an editable layer of Mixed or Polygon type. Only features whose geometry is an
    /// AbstractLineGeometry are converted; all others stay as they are and stay selected.
    /// </summary>
    private void rbtnEditConvToPolygon_ItemClick(object sender, ItemClickEventArgs e) {
      if (SelectedLayer != null && SelectedLayer.Editable) {
        if (SelectedLayer.LayerType == LayerType.Mixed || SelectedLayer.LayerType == LayerType.Polygon) {
            IList<IFeatureDataRow> features = this.vCnv.Selection.DataProvider.GetFeatures();
            foreach (IFeatureDataRow f in features) {
              if (f.Geometry is AbstractLineGeometry) {
                XLineString l = (f.Geometry as AbstractLineGeometry).ToLineString();
                if (l != null) {
                  // The line's vertices are copied in their order into a new ring, which becomes
                  // the polygon's outer boundary.
                  XLineRing lr = new XLineRing();
                  lr.Vertices.AddRange(l.Vertices);

                  XPolygon p = new XPolygon(lr);
                  // f.ItemArray hands the original feature's attribute values to the new polygon.
                  vCnv.AddGeometry(p, f.ItemArray);
                }
                // The original is removed from both the map and the selection, so the converted
                // feature leaves the selection.
                vCnv.Map.RemoveFeature(this, f);
                vCnv.RemoveFromSelection(f);
             }
            }
            // Redraws once after the whole loop, not for each feature.
            vCnv.RefreshMap();
        }
      }
    }

    /// <summary>
    /// Allowed only on Mixed layers, since a spline is added beside other geometry kinds. It uses
    /// the same replace-and-remove loop as the polygon conversion.
    /// </summary>
    private void rbtnEditConvToSpline_ItemClick(object sender, ItemClickEventArgs e) {
      if (SelectedLayer != null && SelectedLayer.Editable) {
        if (SelectedLayer.LayerType == LayerType.Mixed) {
          IList<IFeatureDataRow> features = this.vCnv.Selection.DataProvider.GetFeatures();
          foreach (IFeatureDataRow f in features) {
            if (f.Geometry is AbstractLineGeometry) {
              XLineString l = (f.Geometry as AbstractLineGeometry).ToLineString();
              if (l != null) {
                XLineSpline lr = new XLineSpline();
                lr.Vertices.AddRange(l.Vertices);
                vCnv.AddGeometry(lr, f.ItemArray);
              }
              vCnv.Map.RemoveFeature(this, f);
              vCnv.RemoveFromSelection(f);
            }
          }
          vCnv.RefreshMap();
        }
      }
    }

    /// <summary>
    /// Runs on Mixed or Line layers. The line string from ToLineString is added directly with the
    /// original attribute values.
    /// </summary>
    private void rbtnEditConvToLines_ItemClick(object sender, ItemClickEventArgs e) {
      if (SelectedLayer != null  && SelectedLayer.Editable) {
        if (SelectedLayer.LayerType == LayerType.Mixed || SelectedLayer.LayerType == LayerType.Line) {
          IList<IFeatureDataRow> features = this.vCnv.Selection.DataProvider.GetFeatures();
          foreach (IFeatureDataRow f in features) {
            if (f.Geometry is AbstractLineGeometry) {
              XLineString l = (f.Geometry as AbstractLineGeometry).ToLineString();
              if (l != null) {
                vCnv.AddGeometry(l, f.ItemArray);
              }
              vCnv.Map.RemoveFeature(this, f);
              vCnv.RemoveFromSelection(f);
            }
          }
          vCnv.RefreshMap();
        }
      }
    }

    /// <summary>
    /// Every selected feature is replaced, whatever its geometry. Each of its visual control points
    /// becomes a separate point feature with the same attribute values, so a feature with five
    /// control points yields five points.
    /// </summary>
    private void rbtnEditConvToPoints_ItemClick(object sender, ItemClickEventArgs e) {
      if (SelectedLayer != null && SelectedLayer.Editable) {
        if (SelectedLayer.LayerType == LayerType.Mixed || SelectedLayer.LayerType == LayerType.Point) {
          IList<IFeatureDataRow> features = this.vCnv.Selection.DataProvider.GetFeatures();
          foreach (IFeatureDataRow f in features) {
              foreach (XCoordinate c in f.Geometry.GetListOfVisualControlPoints())
                vCnv.AddGeometry(new XPoint(c.X, c.Y, c.Z), f.ItemArray);
            vCnv.Map.RemoveFeature(this, f);
            vCnv.RemoveFromSelection(f);
          }
          vCnv.RefreshMap();
        }
      }
    }

    /// <summary>
    /// Splits each XGeometryGroup into its positioned member geometries, each added with the
    /// group's attribute values. Other selected features are left as they are, and the layer must
    /// be Mixed or Line.
    /// </summary>
    private void rbtnEditConvFromGroup_ItemClick(object sender, ItemClickEventArgs e) {
      if (SelectedLayer != null && SelectedLayer.Editable) {
        if (SelectedLayer.LayerType == LayerType.Mixed || SelectedLayer.LayerType == LayerType.Line) {
          IList<IFeatureDataRow> features = this.vCnv.Selection.DataProvider.GetFeatures();
          foreach (IFeatureDataRow f in features) {
            if (f.Geometry is XGeometryGroup) {
              foreach (AbstractGeometry g in (f.Geometry as XGeometryGroup).PositionedGeometries()) {
                vCnv.AddGeometry(g, f.ItemArray);
              }
              vCnv.Map.RemoveFeature(this, f);
              vCnv.RemoveFromSelection(f);
            }
          }
          vCnv.RefreshMap();
        }
      }
    }

    /// <summary>
    /// This event handler has an empty body.
    /// </summary>
    private void FMDIMap_Shown(object sender, EventArgs e) {
    }

    private void dockManager1_Load(object sender, EventArgs e) {
      // The timer is started once the dock manager has loaded its layout.
      tmrStart.Start();
    }

    private void rbtnEditGenerateOrtofotomap_ItemClick(object sender, ItemClickEventArgs e) {
      // Redrawing is paused first, because the generation dialog works with the same map.
      vCnv.StopRedrawing();

      // Pixel size and center are saved so the original view can be put back after the dialog.
      double ps = vCnv.Map.Spatial.PixelSize;
      XCoordinate c = new XCoordinate(vCnv.Map.Spatial.Center);

      using (var f = new MelteDor.Forms.Dlgs.FGenerateOrto()) {
        f.Init(this.m_project);
        f.ShowDialog(this);

        // The XOD module runs only when the dialog's data asks for it, and it gets the output
        // folder.
        if (f.Data.RunXod) {
          //запустим модуль XOD и передадим ему путь к выгружаемым данным
          this.RunModuleXod(f.Data.OutputFolder);
        }
      }
      // The tiles were drawn at their own size; the map takes the canvas size back.
      vCnv.Map.Size = vCnv.ClientSize;
      // The viewport is restored after the size is reset, so the saved center and pixel size apply
      // to the canvas's own size.
      vCnv.Map.Spatial.SetViewPort(c, ps);
      // Redrawing resumes only after size and viewport are back.
      vCnv.StartRedrawing();
    }

    private void RunModuleXod(string folder) {
      // Looks up the module factory by the key "XOD". If no factory is registered, the method does
      // nothing and shows no message.
      IModuleFactory factory = ModuleProviderFactory.This.GetModuleFactory("XOD");

      if (factory != null) {

        // The ref flag is required by the call signature. Its value is not used here.
        bool refreshMenu = false;
        // The folder is passed as the only element of the extra-arguments array.
        factory.RunWizard(this, null, null, null, MainForm.SkinName, ref refreshMenu, new object[] { folder });
      }
    }

    #region Dispose

    protected override void Dispose(bool disposing) {
      // Redrawing is stopped before the components are disposed. The null check covers a canvas
      // that was never created.
      if (this.vCnv != null)
        this.vCnv.StopRedrawing();

      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion


  }
}
