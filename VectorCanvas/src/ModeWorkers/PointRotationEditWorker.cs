/*
 * Sets the rotation value of a single point feature from the direction between the point and the
 * mouse. Init has to run first: it stores the feature, the column to write and the mode to return
 * to, and it creates an ObjectCreationHolder that is already adding. Mouse moves update the
 * rotation and its preview. A click while adding writes the rotation into the feature and restores
 * the previous selection mode, while Escape restores that mode without writing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataProvider.Features;
using GisRenderer.Layer;
using GisRenderer.Renderer;
using GisRenderer.Style;
using VectorData.Geometry;
using static global::VectorCanvas.VectorCanvas;

namespace VectorCanvas.ModeWorkers
{
   
    public class PointRotationEditWorker : AbstractWorker
    {
        string m_rotationColumnName;
        Mode m_previousMode;

        IFeatureDataRow m_feature;
        private ILayer m_layer;

        public PointRotationEditWorker()
        {
            m_layer = new VectorLayer();               
        }

        protected override IList<Mode> AcceptableModes
        {
            get
            {
                var result = new List<Mode>();
                result.Add(Mode.ModeEditPointRotationOnce);
                return result;
            }
        }

        protected override bool IsAcceptableMode()
        {            
            // Accepts only an editable point VectorLayer with exactly one selected feature.
            return base.IsAcceptableModeInner() && Canvas.Map.SelectedLayer is VectorLayer && (Canvas.Map.SelectedLayer as VectorLayer).Editable &&
                (Canvas.Map.SelectedLayer as VectorLayer).LayerType == LayerType.Point && Canvas.Selection.Count == 1;
        }

        public ObjectCreationHolder ObjectDataHolder { get; set;}

        public void Init(IFeatureDataRow feature, XPoint point,string rotationColumnName, Mode previousMode)
        {
            m_feature = feature;
            m_rotationColumnName = rotationColumnName;
            m_previousMode = previousMode;

            ObjectDataHolder = new ObjectCreationHolder(Canvas);
            ObjectDataHolder.Point = point;            
            ObjectDataHolder.Adding = true;
        }

        #region Events

        protected override void OnMouseDown(object sender, CanvasMouseEventArgs e)
        {
            // While adding, a click commits the current rotation. Otherwise the click places both
            // the point and the rotation marker and starts adding again.
            if (ObjectDataHolder.Adding)
            {
                ObjectCreationFinished();
            }
            else
            {
                ObjectDataHolder.Point = new XPoint(e.WorldPoint);
                ObjectDataHolder.PointRotation = new XPoint(e.WorldPoint);
                ObjectDataHolder.Adding = true;
            }
        }                

        #endregion

        #region ObjectCreationFinished
        protected void ObjectCreationFinished()
        {
            m_feature.SetColumnValue(m_rotationColumnName, ObjectDataHolder.Rotation);
            Canvas.Map.UpdateFeature(null,m_feature);
            Cancel();
        }

        protected void Cancel()
        {
            // Clearing the holder stops later mouse moves and paints from using it once the
            // previous mode is back.
            ObjectDataHolder = null;
            Canvas.SelectionMode = m_previousMode;
        }
        #endregion
        #region OnMouseMove

        protected override void OnMouseMove(object sender, CanvasMouseEventArgs e)
        {            
            if (ObjectDataHolder != null)
            {
                // The rotation is measured in degrees clockwise from the +Y direction towards the
                // cursor, in roughly 0 to 360. Examples: a cursor on the +X side gives 180 + (-90)
                // = 90, and one on the -Y side gives 180. A cursor exactly on the point gets 0
                // instead of the 180 that Atan2(0, 0) would produce.
                if (ObjectDataHolder.Point.X == e.WorldPoint.X && ObjectDataHolder.Point.Y == e.WorldPoint.Y)
                    ObjectDataHolder.Rotation = 0;
                else
                    ObjectDataHolder.Rotation = 180F + (float) (Math.Atan2(ObjectDataHolder.Point.X - e.WorldPoint.X,
                                                                    ObjectDataHolder.Point.Y - e.WorldPoint.Y)*360/
                                                            (2*Math.PI));

                ObjectDataHolder.PointRotation = new XPoint(e.WorldPoint);   
             
                Canvas.Refresh();
            }
        }

        protected override void OnKeyDown(object sender, KeyEventArgs e)
        {
            base.OnKeyDown(sender, e);
            if (e.KeyCode == Keys.Escape)
            {
                Cancel();
            }
        }
        #endregion
        #region Draw

        protected override Cursor DefaultCursor
        {
            get
            {
                return Cursors.Cross;
            }
        }
        
        protected override void DrawInner(Graphics graphics)
        {
            base.DrawInner(graphics);
            if (ObjectDataHolder != null)
            {  
                ObjectDataHolder.Draw(graphics, m_layer,ObjectDataHolder.ModeAdding);
            }
        }
        #endregion
    }
}
