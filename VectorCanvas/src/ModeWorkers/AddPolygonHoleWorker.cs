/*
 * Lets the user draw a hole inside a polygon of the selected polygon layer. A left click inside a
 * selected feature's region picks that feature, converting its geometry to XPolygonGeneral if
 * needed. After that, clicks reach the creators only when they fall inside the exterior ring. On
 * every mouse move, the previous preview ring in the polygon's interior rings is replaced with the
 * current holder geometry, and the layer is redrawn so the hole shows live. Finishing updates the
 * feature and clears the selection, while Reset removes any uncommitted ring.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataProvider;
using DataProvider.Features;
using VectorData.Geometry;
using GisRenderer.Layer;
using static global::VectorCanvas.VectorCanvas;

namespace VectorCanvas.ModeWorkers
{
    public class AddPolygonHoleWorker : AbstractCreateObjectWorker
    {
        /// <summary>
        /// A new single-item list is built on each access.
        /// </summary>
        protected override IList<Mode> AcceptableModes
        {
            get
            {
                List<Mode> lst = new List<Mode>();
                lst.Add(Mode.ModeAddPolygonHole);
                return lst;
            }
        }
        protected override bool IsAcceptableMode()
        {
            // The selected layer must also be a polygon VectorLayer.
            return this.IsAcceptableModeInner() && Canvas.Map.SelectedLayer is VectorLayer && Canvas.Map.SelectedLayer.LayerType == LayerType.Polygon;
        }

        protected IFeatureDataRow ActiveFeature { get; set; }
        protected XPolygonGeneral ActivePolygon { get; set;}
        protected AbstractRegionGeometry ActiveRing { get; set; }

        /// <summary>
        /// The ring is refreshed one last time before the feature is saved. ActiveRing is nulled
        /// before Reset so that Reset does not remove the committed hole.
        /// </summary>
        protected override void CreationFinished()
        {
            UpdateActivePolygon();
            this.Canvas.UpdateFeature(this.ActiveFeature);
            this.ActiveRing = null;
            this.Reset();
            this.Canvas.Selection.Reset();
            Canvas.RefreshSelectedLayerMap();
        }

        protected override void OnMouseDown(object sender, CanvasMouseEventArgs e)
        {
            
            // The search runs only while no polygon is active, and the first feature in provider
            // order containing the click wins.
            if (this.ActivePolygon == null && Canvas.Selection.DataProvider != null)
            {
                IList<IFeatureDataRow> view = Canvas.Selection.DataProvider.GetFeatures();
                foreach(IFeatureDataRow row in view)
                {
                    if (row.Geometry is AbstractRegionGeometry && (row.Geometry as AbstractRegionGeometry).IsPointWithin(e.WorldPoint))
                    {
                        // An XPolygon is rebuilt from its exterior ring alone, and other region
                        // types are wrapped. The new geometry is written back to the row so later
                        // ring edits land on the feature.
                        if (row.Geometry is XPolygon)
                            row.Geometry = new XPolygonGeneral((row.Geometry as XPolygon).ExteriorRing);
                        else if(!(row.Geometry is XPolygonGeneral))
                            row.Geometry = new XPolygonGeneral(row.Geometry as AbstractRegionGeometry);
                        this.ActivePolygon = row.Geometry as XPolygonGeneral;
                        this.ActiveFeature = row;
                        break;
                    }
                }
            }

            // Clicks outside the exterior ring are ignored, including the first click when no
            // feature matched.
            if (this.ActivePolygon != null && this.ActivePolygon.ExteriorRing.IsPointWithin(e.WorldPoint))
                base.OnMouseDown(sender, e);
        }

        protected override void OnMouseMove(object sender, CanvasMouseEventArgs e)
        {
            base.OnMouseMove(sender, e);
            // Runs after the creators have processed the move, so the preview reflects the latest
            // point.
            UpdateActivePolygon();
        }

        /// <summary>
        /// Null whenever the holder's measure geometry is not a region geometry.
        /// </summary>
        protected AbstractRegionGeometry HolderPolygon
        {
            get
            {
                AbstractGeometry polygon = this.ObjectDataHolder.GetMeasureGeometry();
                return polygon as AbstractRegionGeometry;
            }
        }
        /// <summary>
        /// Removing the old ring before adding the new one keeps at most one preview ring in the
        /// polygon.
        /// </summary>
        private void UpdateActivePolygon()
        {
            if (this.ActiveRing != null)
            {
                this.ActivePolygon.InteriorRings.Remove(this.ActiveRing);
            }
            AbstractRegionGeometry input = this.HolderPolygon;
            if (input != null)
            {
                AbstractRegionGeometry ring = CoordinatesTransformer.TransformGeneric<AbstractRegionGeometry>(this.DrawingLayer.CoordinateTransformation, this.DrawingLayer.InverseCoordinateTransformation, input, false);
                // When the transformed geometry is an XPolygon, only its exterior ring becomes the
                // hole.
                this.ActiveRing = ring is XPolygon ? (ring as XPolygon).ExteriorRing : ring;
                this.ActivePolygon.InteriorRings.Add(this.ActiveRing);
                Canvas.RefreshSelectedLayerMapAndWait();
            }
        }

        /// <summary>
        /// The preview ring is removed and redrawn away before the base reset. The polygon is then
        /// cleared so that the next click picks a feature again.
        /// </summary>
        protected override void Reset()
        {
            if (this.ActiveRing != null)
            {
                this.ActivePolygon.InteriorRings.Remove(this.ActiveRing);
                Canvas.RefreshSelectedLayerMapAndWait();
            }
            base.Reset();
            this.ActivePolygon = null;
            this.ActiveRing = null;
        }

        public override bool Editable
        {
            get
            {
                return Canvas.Map.SelectedLayer != null && Canvas.Map.SelectedLayer.Editable;
            }
        }
        protected override bool SnapToPoint
        {
            get
            {
                return Canvas.Snapping.SnapToPoint;
            }
        }

        protected override Cursor DefaultCursor
        {
            get { return Cursors.Cross; }
        }

        /// <summary>
        /// The drawing layer is the selection's layer, which through the base ActiveLayer also sets
        /// the layer used for mouse world points.
        /// </summary>
        protected override GisRenderer.Layer.ILayer DrawingLayer
        {
            get
            {
                return Canvas.Selection.Layer;
            }
        }

        /// <summary>
        /// The holder preview is not drawn here, because the hole appears through the layer
        /// refresh; only snap guides are painted.
        /// </summary>
        protected override void DrawInner(Graphics graphics)
        {
            if (LastSnappingRecord != null)
            {
                this.DrawSnappingLine(graphics, LastSnappingRecord);
            }
        }
    }
}
