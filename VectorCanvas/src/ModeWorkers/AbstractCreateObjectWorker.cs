/*
 * Serves as the base for workers that let the user draw a new geometry interactively on the
 * canvas. Register creates an ObjectCreationHolder and a fixed list of creators. Every mouse and
 * key event is then handed to each creator in list order, and each creator decides for itself
 * whether to react. Mouse-down and hover positions first pass through CreateMouseEventArgs, which
 * can move the world point onto a nearby snap target and remember that record so DrawInner can
 * paint a guide. Finishing calls the subclass's CreationFinished only when the holder's geometry
 * is valid; otherwise the worker resets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataProvider;
using DataProvider.Features;
using VectorData.Geometry;
using GisRenderer.Layer;
using VectorCanvas.ModeWorkers.ObjectCreator;
using GisRenderer.Renderer;
using static global::VectorCanvas.VectorCanvas;

namespace VectorCanvas.ModeWorkers
{
    public abstract class AbstractCreateObjectWorker : AbstractWorker
    {
        /// <summary>
        /// Created only in Register, so ObjectDataHolder is null until the worker is registered.
        /// </summary>
        private ObjectCreationHolder m_objectDataHolder;
        
        public ObjectCreationHolder ObjectDataHolder
        {
            get { return m_objectDataHolder; }
        }

        

        /// <summary>
        /// List order is the order in which every event is dispatched to the creators.
        /// </summary>
        private IList<ICreator> m_creators = new List<ICreator>();
        public AbstractCreateObjectWorker()
            : base()
        {

            // Each worker gets its own vector layer, named after its concrete type. DrawingLayer
            // returns it unless a subclass overrides that property.
            m_layer = new GisRenderer.Layer.VectorLayer();
            m_layer.Name = GetType().Name;
            (m_layer.DefaultStyle as GisRenderer.Style.PolygonStyle).FillBrushColor = Color.FromArgb(150, Color.Red);
            (m_layer.DefaultStyle as GisRenderer.Style.PolygonStyle).ForePenColor = Color.FromArgb(150, Color.Blue);

        }
        private Font m_font = new Font(FontFamily.GenericSerif, 10, FontStyle.Bold);

        /// <summary>
        /// Runs from Register after the holder exists, because each creator's Register receives
        /// this worker. Creators are registered only after all of them have been added.
        /// </summary>
        private void RegisterCreators()
        {
            m_creators.Add(new PolygonEllipseCreator());
            m_creators.Add(new PolygonCircleCreator());
            m_creators.Add(new PolygonSquareCreator());
            m_creators.Add(new PolygonRectangleCreator());
            m_creators.Add(new PolygonCreator());

            m_creators.Add(new PointCreator());
            m_creators.Add(new PointRotationCreator());
            m_creators.Add(new LineStringCreator());
            m_creators.Add(new SplineCreator());
            
            m_creators.Add(new GroupCreator());
            foreach (ICreator creator in m_creators)
                creator.Register(this);
        }
        protected abstract void CreationFinished();
        private GisRenderer.Layer.ILayer m_layer;

        protected virtual GisRenderer.Layer.ILayer DrawingLayer
        {
            get
            {
                return m_layer;
            }
        }
       
        /// <summary>
        /// Routing ActiveLayer to DrawingLayer makes the base mouse handlers convert screen points
        /// relative to the drawing layer.
        /// </summary>
        protected override GisRenderer.Layer.ILayer ActiveLayer
        {
            get
            {
                return DrawingLayer;
            }
        }

        public override void Register(VectorCanvas canvas)
        {
            // base.Register must run first because it sets Canvas, which the holder constructor
            // reads.
            base.Register(canvas);
            m_objectDataHolder = new ObjectCreationHolder(this.Canvas);
            RegisterCreators();
        }

        public virtual bool Editable
        {
            get 
            {
                return true;
            }
        }
        protected override void OnMouseDown(object sender, CanvasMouseEventArgs e)
        {
            if (!Editable)
                return;
            if (e.Button == MouseButtons.Right)
            {
                if (ObjectDataHolder.Adding)
                {
                    // Multi-vertex modes (line, polygon, spline) treat a right click as "finish".
                    // Any other mode discards the partial object instead.
                    if (Canvas.ModeAddingEx == ModeAdding.Line ||
                        Canvas.ModeAddingEx == ModeAdding.Polygon ||
                        Canvas.ModeAddingEx == ModeAdding.Spline)
                    {
                        CreationFinishedInner();
                    }
                    else
                    {
                        Reset();
                        Canvas.Refresh();
                    }
                }
                else
                {
                    // A right click when nothing is being added opens the canvas context menu.
                    Canvas.CallbackContextMenu(e);
                }
            }
            if (e.Button == MouseButtons.Left)
            {
                // When no object is in progress, the holder is cleared so that a new object does
                // not inherit leftover vertices.
                if (!ObjectDataHolder.Adding)
                {
                    ObjectDataHolder.Reset();
                }

                // Snapping is resolved once, and every creator receives the same adjusted point.
                CreatorMouseEventArgs myE = CreateMouseEventArgs(e);
                
                foreach (ICreator creator in m_creators)
                {
                    creator.OnMouseDownHandler(sender, myE);
                }

                Canvas.Refresh();
            }
        }

        /// <summary>
        /// Builds creator event args from canvas args, optionally snapping the world point and
        /// recording the snap used.
        /// </summary>
        internal CreatorMouseEventArgs CreateMouseEventArgs(CanvasMouseEventArgs e)
        {
            CreatorMouseEventArgs myE = new CreatorMouseEventArgs(e);

            XCoordinate inputCoord = e.WorldPoint;
            myE.WorldPoint = e.WorldPoint;

            // Cleared on every call so that a stale guide is not drawn when snapping is off or
            // nothing is near.
            LastSnappingRecord = null;
            
            // Snapping applies only when SnapToPoint is true and one more condition holds: no
            // layer is selected, the selected layer is editable, or the canvas is not in
            // ModeAddObject. SnapToPoint is false in this class unless a subclass overrides it.
            if (SnapToPoint && (Canvas.Map.SelectedLayer == null || Canvas.Map.SelectedLayer.Editable || Canvas.SelectionMode != Mode.ModeAddObject))
            {
                SnapPointList.SnapPointRecord snapPointRec = SnapPointList.This.GetNearestPoint(inputCoord, ObjectDataHolder);
                if (snapPointRec != null)
                {
                    // A VerticalLine snap replaces only X, and a HorizontalLine snap replaces only
                    // Y. BothLine applies ExtObj1 and then ExtObj2, so a vertical snap at X=5 and
                    // a horizontal one at Y=7 give (5,7). If both are vertical, ExtObj2's X wins.
                    if (snapPointRec.SnapType == SnapPointList.SnapPointRecord.ESnapType.VerticalLine)
                    {
                        myE.WorldPoint.X = snapPointRec.Coordinate.X;
                    }
                    else if (snapPointRec.SnapType == SnapPointList.SnapPointRecord.ESnapType.HorizontalLine)
                    {
                        myE.WorldPoint.Y = snapPointRec.Coordinate.Y;
                    }
                    else if (snapPointRec.SnapType == SnapPointList.SnapPointRecord.ESnapType.BothLine)
                    {
                        if (snapPointRec.ExtObj1 != null)
                        {
                            if (snapPointRec.ExtObj1.SnapType == SnapPointList.SnapPointRecord.ESnapType.VerticalLine)
                                myE.WorldPoint.X = snapPointRec.ExtObj1.Coordinate.X;
                            else if (snapPointRec.ExtObj1.SnapType == SnapPointList.SnapPointRecord.ESnapType.HorizontalLine)
                                myE.WorldPoint.Y = snapPointRec.ExtObj1.Coordinate.Y;
                        }

                        if (snapPointRec.ExtObj2 != null)
                        {
                            if (snapPointRec.ExtObj2.SnapType == SnapPointList.SnapPointRecord.ESnapType.VerticalLine)
                                myE.WorldPoint.X = snapPointRec.ExtObj2.Coordinate.X;
                            else if(snapPointRec.ExtObj2.SnapType == SnapPointList.SnapPointRecord.ESnapType.HorizontalLine)
                                myE.WorldPoint.Y = snapPointRec.ExtObj2.Coordinate.Y;
                        }
                    }
                    else
                    {
                        // All other snap types replace the whole point with a new coordinate built
                        // from the snap target.
                        myE.WorldPoint = new XCoordinate(snapPointRec.Coordinate);
                    }
                    // The source layer and feature are recorded for every snap type.
                    myE.SnappedFromLayer = snapPointRec.ParentLayer;
                    myE.SnappedFromFeature = snapPointRec.ParentFeature;
                }

                // Stored even when null, so DrawInner shows a guide only while a target is
                // actually near.
                LastSnappingRecord = snapPointRec;
            }
       
            return myE;
        }

        /// <summary>
        /// Mouse-up events reach the creators without snapping, carrying the raw canvas world
        /// point.
        /// </summary>
        protected override void OnMouseUp(object sender, CanvasMouseEventArgs e)
        {
            foreach (ICreator creator in m_creators)
            {
                creator.OnMouseUpHandler(sender, e);
            }
        }

        internal SnapPointList.SnapPointRecord LastSnappingRecord
        {
            get;
            private set;
        }
        /// <summary>
        /// When true, hover moves reach the creators only while an object is being added. The
        /// default false forwards them always.
        /// </summary>
        protected virtual bool PropageMouseMoveOnlyInAddingMode
        {
            get
            {
                return false;
            }
        }

        protected override void OnMouseMove(object sender, CanvasMouseEventArgs e)
        {
            // Only moves with no button pressed are handled, so drags are ignored here.
            if (e.Button == MouseButtons.None)
            {
                if (!PropageMouseMoveOnlyInAddingMode ||
                    ObjectDataHolder.Adding)
                {
                    CreatorMouseEventArgs myE = CreateMouseEventArgs(e);

                    foreach (ICreator creator in m_creators)
                    {
                        creator.OnMouseMoveHandler(sender, myE);
                    }

                    Canvas.Refresh();
                }
                // The cursor is updated on every buttonless move, even when the creators were not
                // notified.
                SetCursor();
            }
        }
        protected override bool SnapToPoint
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Runs the snap lookup again at the live cursor position and shows the crosshair-point
        /// cursor while a snap target is near.
        /// </summary>
        protected virtual void SetCursor()
        {
            if (SnapToPoint && Editable)
            {
                Point p = Canvas.PointToClient(Cursor.Position);
                XCoordinate wp = Canvas.GetWorldPoint(p.X, p.Y, this.ActiveLayer);
                SnapPointList.SnapPointRecord snapPointRec = SnapPointList.This.GetNearestPoint(wp, ObjectDataHolder);
                bool snapTo = snapPointRec != null;
                
                SetCursor(snapTo? CustomCursor.CursorCrossPoint : Cursors.Cross);
            }
            else
            {
                SetCursor(Cursors.Cross);
            }
        }
        /// <summary>
        /// Creators finish first so that the holder contains the final geometry before it is
        /// checked. A null or invalid geometry resets instead of calling CreationFinished, and the
        /// snap record is cleared in both cases.
        /// </summary>
        protected internal void CreationFinishedInner()
        {
            foreach (ICreator creator in m_creators)
                creator.FinishCreationHandler();
            ObjectDataHolder.Adding = false;
            VectorData.Geometry.AbstractGeometry tmpGeom = ObjectDataHolder.GetMeasureGeometry();
            if (tmpGeom != null && tmpGeom.IsValid())
                CreationFinished();
            else
                Reset();
            this.LastSnappingRecord = null;
        }

        /// <summary>
        /// Return finishes only multi-vertex modes and only while adding. Escape always resets.
        /// Return and Escape are never forwarded to the creators, while every other key is.
        /// </summary>
        protected override void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!ObjectDataHolder.Adding)
                    return;
                if (Canvas.ModeAddingEx == ModeAdding.Line
                || Canvas.ModeAddingEx == ModeAdding.Polygon
                    || Canvas.ModeAddingEx == ModeAdding.Spline)
                    CreationFinishedInner();
                
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Reset();
                Canvas.Refresh();
            }
            else
            {
                foreach (ICreator creator in m_creators)
                {
                    creator.OnKeyDownHandler(sender, e);
                }
            }
        }

        /// <summary>
        /// The in-progress object is drawn in the drawing layer first, so the snap guide is painted
        /// over it.
        /// </summary>
        protected override void DrawInner(Graphics graphics)
        {
            ObjectDataHolder.Draw(graphics, this.DrawingLayer, ObjectDataHolder.ModeAdding);
            if(LastSnappingRecord != null)
            {
                this.DrawSnappingLine(graphics, LastSnappingRecord);
            }
        }

        /// <summary>
        /// BothLine recurses into its two sub-records, and a null record returns at once. Vertical
        /// and horizontal snaps draw a two-point line across the current map envelope at the
        /// snapped X or Y, transformed through the snapping layer. RightAngle and MiddleOfLine draw
        /// a text label at the snapped screen position.
        /// </summary>
        protected void DrawSnappingLine(Graphics graphics, SnapPointList.SnapPointRecord rec)
        {
            if (rec == null)
                return;
            if (rec.SnapType == SnapPointList.SnapPointRecord.ESnapType.BothLine)
            {
                DrawSnappingLine(graphics, rec.ExtObj1);
                DrawSnappingLine(graphics, rec.ExtObj2);
            }
            else if (rec.SnapType == SnapPointList.SnapPointRecord.ESnapType.VerticalLine)
            {
                XBox bb = Canvas.Map.Spatial.Envelope;
                XLineString ls = new XLineString();
                ls.Vertices.Add(new XCoordinate(rec.Coordinate.X, bb.Min.Y));
                ls.Vertices.Add(new XCoordinate(rec.Coordinate.X, bb.Max.Y));

                XLineString lsLayer = CoordinatesTransformer.TransformGeneric<XLineString>(SnapPointList.This.SnappingDrawingData.DrawingLayer.CoordinateTransformation, 
                    SnapPointList.This.SnappingDrawingData.DrawingLayer.InverseCoordinateTransformation, ls, false);
                GeometryRenderer.This.Draw(Canvas.Map, null, lsLayer, graphics, Canvas.Map.Spatial, SnapPointList.This.SnappingDrawingData.DrawingLayer);
            }
            else if (rec.SnapType == SnapPointList.SnapPointRecord.ESnapType.HorizontalLine)
            {
                XBox bb = Canvas.Map.Spatial.Envelope;
                XLineString ls = new XLineString();
                ls.Vertices.Add(new XCoordinate(bb.Min.X, rec.Coordinate.Y));
                ls.Vertices.Add(new XCoordinate(bb.Max.X, rec.Coordinate.Y));

                XLineString lsLayer = CoordinatesTransformer.TransformGeneric<XLineString>(SnapPointList.This.SnappingDrawingData.DrawingLayer.CoordinateTransformation,
                    SnapPointList.This.SnappingDrawingData.DrawingLayer.InverseCoordinateTransformation, ls, false);
                GeometryRenderer.This.Draw(Canvas.Map, null, lsLayer, graphics, Canvas.Map.Spatial, SnapPointList.This.SnappingDrawingData.DrawingLayer);
            }
            else if (rec.SnapType == SnapPointList.SnapPointRecord.ESnapType.RightAngle)
            {
                XCoordinate xx = Canvas.Map.Spatial.WorldToMap(rec.Coordinate);
                graphics.DrawString("90°", m_font, SnapPointList.This.SnappingDrawingData.TextDrawingBrush, Convert.ToSingle(xx.X), Convert.ToSingle(xx.Y));
            }
            else if (rec.SnapType == SnapPointList.SnapPointRecord.ESnapType.MiddleOfLine)
            {
                XCoordinate xx = Canvas.Map.Spatial.WorldToMap(rec.Coordinate);
                graphics.DrawString("1/2", m_font, SnapPointList.This.SnappingDrawingData.TextDrawingBrush, Convert.ToSingle(xx.X), Convert.ToSingle(xx.Y));
            }
            // This runs after whichever branch applied, so every record with a coordinate also
            // gets a point marker, including BothLine records.
            if (rec.Coordinate != null)
            {
                GeometryRenderer.This.Draw(Canvas.Map, null, new XPoint(rec.Coordinate), graphics, Canvas.Map.Spatial, SnapPointList.This.SnappingDrawingData.DrawingLayer);
            }
        }

        protected override System.Windows.Forms.Cursor DefaultCursor
        {
            get
            {
                return Cursors.Cross;
            }
        }

        /// <summary>
        /// Clears the holder first, then each creator in list order.
        /// </summary>
        protected override void Reset()
        {
            ObjectDataHolder.Reset();
            foreach (ICreator creator in m_creators)
            {
                creator.Reset();
            }
        }
    }
}
