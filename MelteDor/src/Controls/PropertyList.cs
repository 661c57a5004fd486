/*
 * Builds the vertical-grid rows that show a feature's geometry: measures such as perimeter, area
 * or length, a type row, polygon exterior and hole subtrees, editable parameters for splines,
 * circles, ellipses and groups, and per-vertex coordinate rows. PropertyCoordinateInitForObject
 * walks the geometry recursively from a parent row. Vertex lists start as collapsed, read-only
 * rows registered with ExpandStorage. BeforeExpandRow fills such a row with point rows the first
 * time it is expanded, driven by the WhatToExpand object in the row's Tag. Editable rows carry a
 * WhatUpdate tag naming the geometry, vertex and field that an edit should change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataProvider.Features;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using MelteDor.Properties;
using VectorData.Geometry;

namespace MelteDor.Controls
{
    /// <summary>
    /// ”правл€ющий элемент, предоставл€ющий функциональность вывода свойств редактируемого объекта (графического и атрибутивного),
    /// а также для его редактировани€.
    /// ”правл€ющий элемент инициализируетс€ из свойств редактируемого объекта
    /// </summary>
    public partial class PropertyList : UserControl
    {
        /// <summary>
        /// Feature whose geometry is on display; CreatePointsInner reads its geometry to work out
        /// which interior ring a vertex list belongs to.
        /// </summary>
        private IFeatureDataRow m_feature = null;
        /// <summary>
        /// Project whose settings supply RealNumberFormat for every coordinate and measure row; it
        /// is dereferenced without a null check, so it must be set before any rows are built.
        /// </summary>
        private Project.Project m_project = null;        

        #region Coordinate lists...
        /// <summary>
        /// Adds rows for parentObject under parentRow and recurses into polygon rings.
        /// subObjectIndex is -1 for a top-level geometry or an exterior ring, and the hole number
        /// for an interior ring.
        /// </summary>
        private void PropertyCoordinateInitForObject(BaseRow parentRow, AbstractGeometry parentObject, int subObjectIndex)
        {
            if (parentObject == null)
                return;

            // The region check comes first, so a region gets perimeter and area rows but never the
            // length row of the else branch.
            if (parentObject is AbstractRegionGeometry)
            {
                CreateEditorRowValuesCoord(parentRow, ResourceTexts.perimeter, (parentObject as AbstractLineGeometry).Perimeter, null, true);
                CreateEditorRowValuesCoord(parentRow, ResourceTexts.area, (parentObject as AbstractLineGeometry).Area, null, true);
            }
            else if (parentObject is AbstractLineGeometry)
            {
                CreateEditorRowValuesCoord(parentRow, ResourceTexts.length, (parentObject as AbstractLineGeometry).Perimeter, null, true);
            }

            // Only top-level geometries and exterior rings get a type row; a hole shows its type
            // as the value of its own hole row instead.
            if (subObjectIndex == -1)
            {
                CreateTypeRow(parentRow, GetGeometryTypeName(parentObject));
            }
            // Polygons produce an expanded exterior subtree plus a holes row whose value is the
            // ring count. Each hole row is registered so it can be expanded later.
            if (parentObject is XPolygonGeneral)
            {
                var theExteriorObject = parentObject as XPolygonGeneral;
                EditorRow exteriorRow = CreateEditorRowValues(parentRow, ResourceTexts.exterior_object, "", FormatType.Numeric, "d", true, null);                
                // The exterior is passed -1 so that it is treated like a top-level object and gets
                // its own type row.
                PropertyCoordinateInitForObject(exteriorRow, theExteriorObject.ExteriorRing, -1);
                exteriorRow.Expanded = true;
                if (theExteriorObject.InteriorRings.Count > 0)
                {
                    EditorRow holesRow = CreateEditorRowValues(parentRow, ResourceTexts.holes, theExteriorObject.InteriorRings.Count, FormatType.Numeric, "d", true, null);                    
                    for (int i = 0; i < theExteriorObject.InteriorRings.Count; i++)
                    {
                        EditorRow holeDescRow = CreateHolesRow(holesRow, i, theExteriorObject.InteriorRing(i));
                        ExpandStorage.RegisterHoleRow(holeDescRow);
                        // Passing i ties the hole's point rows to that hole number when they are
                        // registered with ExpandStorage.
                        PropertyCoordinateInitForObject(holeDescRow, theExteriorObject.InteriorRing(i), i);
                    }
                }
            }
            else if (parentObject is XPolygon)
            {
                var theExteriorObject = parentObject as XPolygon;
                EditorRow exteriorRow = CreateEditorRowValues(parentRow, ResourceTexts.exterior_object, "", FormatType.Numeric, "d", true, null);
                PropertyCoordinateInitForObject(exteriorRow, theExteriorObject.ExteriorRing, -1);
                exteriorRow.Expanded = true;
                if (theExteriorObject.InteriorRings.Count > 0)
                {
                    EditorRow holesRow = CreateEditorRowValues(parentRow, ResourceTexts.holes, theExteriorObject.InteriorRings.Count, FormatType.Numeric, "d", true, null);                    
                    for (int i = 0; i < theExteriorObject.InteriorRings.Count; i++)
                    {
                        EditorRow holeDescRow = CreateHolesRow(holesRow, i, theExteriorObject.InteriorRing(i));
                        ExpandStorage.RegisterHoleRow(holeDescRow);
                        PropertyCoordinateInitForObject(holeDescRow, theExteriorObject.InteriorRing(i), i);
                    }
                }
            }
            else if (parentObject is XLineRing)
            {
                // Lines and rings get one collapsed points row whose value states the vertex
                // count; the individual point rows are added by CreatePoints.
                var coords = CreatePointsRow(parentRow, (parentObject as XLineRing).Vertices.Count, subObjectIndex);
                CreatePoints(coords, (XLineRing)parentObject);
            }
            else if (parentObject is XLineString)
            {
                var coords = CreatePointsRow(parentRow, (parentObject as XLineString).Vertices.Count, subObjectIndex);
                CreatePoints(coords, (XLineString)parentObject);
            }
            else if (parentObject is XLineSpline)
            {
                var splineBase = (XLineSpline)parentObject;
                var coords = CreatePointsRow(parentRow, splineBase.Vertices.Count, subObjectIndex);
                CreatePoints(coords, splineBase);
                // The tense row is editable. Its WhatUpdate tag marks the value as the spline
                // tension of this geometry.
                CreateEditorRowValues(
                    parentRow,
                    ResourceTexts.tense,
                    splineBase.Tense,
                    FormatType.Numeric,
                    "d",
                    false,
                    new WhatUpdate(splineBase, WhatUpdate.UpdateField.SplineTense));
            }
            else if (parentObject is XPoint)
            {
            }
            else if (parentObject is XPolygonCircle)
            {
                var theCircle = (XPolygonCircle)parentObject;
                // Radius and center are editable. Each tag names the circle and the field to
                // update, and the center is shown as a single point row with X/Y child rows.
                CreateEditorRowValues(parentRow, ResourceTexts.radius, theCircle.Radius, FormatType.Numeric, "d", false, new WhatUpdate(theCircle, WhatUpdate.UpdateField.CircleRadius));
                CreatePoint(parentRow, ResourceTexts.center, theCircle.Center, theCircle, 0, -1, WhatUpdate.UpdateField.CircleCenter);
            }
            else if (parentObject is XPolygonEllipse)
            {
                var theEllipse = parentObject as XPolygonEllipse;
                CreatePoint(parentRow, ResourceTexts.center, theEllipse.Center, theEllipse, 0, -1, WhatUpdate.UpdateField.EllipseCenter);
                CreatePoint(parentRow, ResourceTexts.radius_point_a, theEllipse.RadiusPointH, theEllipse, 0, -1, WhatUpdate.UpdateField.EllipseRadiusPointH);
                CreatePoint(parentRow, ResourceTexts.radius_point_b, theEllipse.RadiusPointV, theEllipse, 0, -1, WhatUpdate.UpdateField.EllipseRadiusPointV);
            }
            else if (parentObject is XGeometryGroup)
            {
                var geoGroup = (XGeometryGroup)parentObject;
                CreateEditorRowValues(parentRow, ResourceTexts.rotation, geoGroup.GroupRotation, FormatType.Numeric, "d", false, new WhatUpdate(geoGroup, WhatUpdate.UpdateField.GroupRotation));
                CreatePoint(parentRow, ResourceTexts.center, geoGroup.GroupCenter, geoGroup, 0, -1, WhatUpdate.UpdateField.GroupCenter);
                CreatePoint(parentRow, ResourceTexts.scale, geoGroup.GroupScale, geoGroup, 0, -1, WhatUpdate.UpdateField.GroupScale);
            }
        }

        /// <summary>
        /// Maps a geometry to its localized type caption, testing types in the order shown.
        /// XPolygon and XPolygonGeneral share the polygon caption.
        /// </summary>
        private string GetGeometryTypeName(AbstractGeometry g)
        {
            if (g is XGeometryGroup)
                return ResourceTexts.group;
            else if (g is XPolygonEllipse)
                return ResourceTexts.ellipse;
            else if (g is XPolygonCircle)
                return ResourceTexts.circle;
            else if (g is XLineSpline)
                return ResourceTexts.spline;
            else if (g is XLineString)
                return ResourceTexts.line;
            else if (g is XLineRing)
                return ResourceTexts.line_ring;
            else if (g is XPolygon || g is XPolygonGeneral)
                return ResourceTexts.polygon;
            else if (g is XPoint)
                return ResourceTexts.point;
            // Any other geometry type gets an empty caption.
            return "";
        }

        private EditorRow CreateTypeRow(BaseRow parentRow, string type)
        {
            EditorRow r = new EditorRow();
            r.Properties.Caption = ResourceTexts.properties_column_type;
            r.Properties.Value = type;

            // Inserted at position 0 so the type appears above the measure rows that were already
            // added to the parent.
            parentRow.ChildRows.Insert(r, 0);
            
            return r; 
        }

        /// <summary>
        /// Hole row captioned with its index through propList_node_hole, showing the ring's type
        /// name. It is read-only and starts collapsed.
        /// </summary>
        private EditorRow CreateHolesRow(BaseRow parentRow, int index, AbstractGeometry geometry)
        {
            EditorRow r = new EditorRow();
            r.Properties.Caption = string.Format(ResourceTexts.propList_node_hole, index);
            r.Properties.Value = GetGeometryTypeName(geometry);
            r.Expanded = false;
            r.Properties.ReadOnly = true;
            parentRow.ChildRows.Add(r);
            return r;
        }

        /// <summary>
        /// Read-only, collapsed header for a vertex list. Registering it with ExpandStorage lets
        /// the expand logic recognize and fill it.
        /// </summary>
        private EditorRow CreatePointsRow(BaseRow parentRow, int numberOfPoints, int subObjectIndex)
        {
            EditorRow r = new EditorRow();
            r.Properties.Caption = ResourceTexts.points;
            r.Properties.Value = string.Format(ResourceTexts.propList_node_points, numberOfPoints);
            r.Expanded = false;
            r.Properties.ReadOnly = true;
            parentRow.ChildRows.Add(r);
            ExpandStorage.RegisterPointListRow(r);
            return r;
        }

        /// <summary>
        /// Updates an existing row in place: value, display format and the WhatUpdate/expand tag.
        /// </summary>
        private void SetEditorRowValues(EditorRow row, object value, FormatType format, String formatString, object tag)
        {
            row.Properties.Value = value;
            row.Properties.Format.FormatType = format;
            row.Properties.Format.FormatString = formatString;
            row.Tag = tag;
        }

        /// <summary>
        /// Creates a row that uses the float editor. Callers pass readOnly false with a WhatUpdate
        /// tag for editable values, and true with a null tag for display-only values.
        /// </summary>
        private EditorRow CreateEditorRowValues(BaseRow parentRow, string caption, object value, FormatType format, String formatString, bool readOnly, object tag)
        {
            EditorRow r = new EditorRow();
            r.Properties.Caption = caption;
            r.Properties.Value = value;
            r.Properties.Format.FormatType = format;
            r.Properties.Format.FormatString = formatString;
            r.Tag = tag;
            r.Properties.RowEdit = this.repItemFloatEdit;
            r.Properties.ReadOnly = readOnly;
            parentRow.ChildRows.Add(r);
            return r;
        }

        private void SetEditorRowValuesCoord(EditorRow row, object value, object tag)
        {
            // Coordinates use a Custom format driven by the project's RealNumberFormat rather than
            // a fixed numeric format.
            SetEditorRowValues(row, value, DevExpress.Utils.FormatType.Custom, m_project.Settings.RealNumberFormat, tag);
        }

        /// <summary>
        /// Builds a coordinate-formatted row and appends it to parentRow. The readOnly argument is
        /// not applied to the row.
        /// </summary>
        private EditorRow CreateEditorRowValuesCoord(BaseRow parentRow, string caption, object value, object tag, bool readOnly)
        {
            EditorRow r = CreateEditorRowValuesCoord(caption, value, tag);
            parentRow.ChildRows.Add(r);
            return r;
        }

        private EditorRow CreateEditorRowValuesCoord(string caption, object value, object tag)
        {
            EditorRow r = new EditorRow();
            r.Properties.Caption = caption;
            // Coordinate rows use the coordinate editor rather than the float editor that
            // CreateEditorRowValues assigns.
            r.Properties.RowEdit = this.rspCoordinatesEdit;
            SetEditorRowValuesCoord(r, value, tag);
            return r;
        }

        /// <summary>
        /// Fills a points row with one point row per vertex. Index i in each WhatUpdate tag
        /// identifies the vertex to change when a coordinate is edited.
        /// </summary>
        void CreatePointsInner(EditorRow parentRow, AbstractGeometry geometry, System.Collections.Generic.IList<XCoordinate> points)
        {
            // More than one child means the list was already filled, so it is not rebuilt; zero or
            // one child is cleared and replaced.
            if (parentRow.ChildRows.Count > 1)
                return;

            parentRow.ChildRows.Clear();

            // Stays -1 unless the feature is an XPolygon or XPolygonGeneral, in which case the
            // geometry is looked up among that polygon's interior rings.
            int subObjectIndex = -1;
            if (m_feature.Geometry is XPolygon)
            {
                subObjectIndex = (m_feature.Geometry as XPolygon).InteriorRings.IndexOf(geometry as XLineRing);
            }
            else if (m_feature.Geometry is XPolygonGeneral)
            {
                subObjectIndex = (m_feature.Geometry as XPolygonGeneral).InteriorRings.IndexOf(geometry as AbstractRegionGeometry);
            }

            for (int i = 0; i < points.Count; i++)
            {
                XCoordinate p = points[i];
                CreatePoint(
                    parentRow,
                    string.Format(ResourceTexts.propList_node_point, i),
                    p,
                    geometry,
                    i,
                    subObjectIndex,
                    WhatUpdate.UpdateField.Point);
            }
        }

        /// <summary>
        /// Makes a read-only, collapsed summary row for one coordinate, with editable X and Y
        /// children and a Z child on 3D layers, then registers the row under subObjectIndex.
        /// </summary>
        private EditorRow CreatePoint(
            BaseRow parentRow,
            string caption,
            XCoordinate p,
            AbstractGeometry geometry,
            int index,
            int subObjectIndex,
            WhatUpdate.UpdateField updateField)
        {
            EditorRow r = new EditorRow();
            r.Properties.Caption = caption;
            // The doubled braces yield composite format items. With a RealNumberFormat of "0.00",
            // the 2D format is "{0:0.00};{1:0.00}", so the point (12.5, 3) displays as
            // "12.50;3.00".
            string fmt = Layer.Is3D ? 
                string.Format("{{0:{0}}};{{1:{0}}};{{2:{0}}}", m_project.Settings.RealNumberFormat) :
                string.Format("{{0:{0}}};{{1:{0}}}", m_project.Settings.RealNumberFormat);
            // Z is always passed as an argument, but the 2D format has no {2} item, so Z is
            // ignored there.
            r.Properties.Value = string.Format(fmt, p.X, p.Y, p.Z);

            // Each child's tag records geometry, vertex index, update field and axis, so an edit
            // can be written back to exactly that coordinate.
            EditorRow xRow = CreateEditorRowValuesCoord("X:", p.X, new WhatUpdate(geometry, index, 0, updateField, WhatUpdate.PointCoordinate.X));
            EditorRow yRow = CreateEditorRowValuesCoord("Y:", p.Y, new WhatUpdate(geometry, index, 0, updateField, WhatUpdate.PointCoordinate.Y));
            r.ChildRows.Add(xRow);
            r.ChildRows.Add(yRow);

            if (Layer.Is3D)
            {
                EditorRow zRow = CreateEditorRowValuesCoord("Z:", p.Z, new WhatUpdate(geometry, index, 0, updateField, WhatUpdate.PointCoordinate.Z));
                r.ChildRows.Add(zRow);
            }

            r.Expanded = false;
            r.Properties.ReadOnly = true;
            parentRow.ChildRows.Add(r);
            this.ExpandStorage.RegisterPointRow(subObjectIndex, r);
            return r;
        }
        #endregion



        /// <summary>
        /// Lazily builds point rows when a row tagged with WhatToExpand is expanded; rows with any
        /// other tag are left untouched.
        /// </summary>
        private void BeforeExpandRow(EditorRow row)
        {
            // This return comes before BeginUpdate, so every BeginUpdate below is matched by the
            // EndUpdate at the end.
            if (row == null) return;
            this.vgrdProperties.BeginUpdate();
            WhatToExpand toExpand = row.Tag as WhatToExpand;
            if (toExpand != null)
            {
                // Expanded is set before the rows are built, so each row is populated at most
                // once, even when the ring lookup below finds nothing.
                if (toExpand.Expanded == false)
                {
                    toExpand.Expanded = true;
                    // Lines and rings expose their vertices directly. For polygons,
                    // PolygonRingIndex selects the interior ring whose vertices are listed.
                    if (toExpand.Geometry is IGeometryLinePointsEnumerator)
                        CreatePointsInner(row, toExpand.Geometry, ((IGeometryLinePointsEnumerator)toExpand.Geometry).Vertices);
                    else if (toExpand.Geometry is XPolygon)
                    {
                        XLineRing ring = ((XPolygon)toExpand.Geometry).InteriorRing(toExpand.PolygonRingIndex);
                        if (ring != null)
                        {
                            CreatePointsInner(row, ring, ring.Vertices);
                        }
                    }
                    else if (toExpand.Geometry is XPolygonGeneral)
                    {
                        AbstractRegionGeometry theInterior = ((XPolygonGeneral)toExpand.Geometry).InteriorRing(toExpand.PolygonRingIndex);
                        // A general polygon's hole is listed only if it can enumerate points;
                        // other region types get no point rows.
                        if (theInterior is IGeometryLinePointsEnumerator)
                        {
                            CreatePointsInner(row, theInterior, ((IGeometryLinePointsEnumerator)theInterior).Vertices);
                        }
                    }
                }
            }
            // Closes the batch update opened above, so the grid redraws once after all rows are
            // added.
            this.vgrdProperties.EndUpdate();
        }
    }
}
