/*
 * Creates a point with a rotation angle, driven by mouse events. The first press records the point
 * and starts adding. Each following move sets the rotation from the direction between the point
 * and the cursor and records the cursor position for the preview line. The next press finishes the
 * object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VectorCanvas.ModeWorkers;
using VectorData.Geometry;
using static global::VectorCanvas.VectorCanvas;

namespace VectorCanvas.ModeWorkers.ObjectCreator
{
    class PointRotationCreator : AbstractCreator
    {
        protected override ModeAdding AcceptableModes
        {
            get
            {
                return ModeAdding.PointWithRotation;
            }
        }

        protected override void OnMouseDown(object sender, CreatorMouseEventArgs e)
        {
            // A press while adding is under way completes the object rather than placing a new
            // point.
            if (ObjectDataHolder.Adding)
            {
                ObjectCreationFinished();
                return;
            }
            // Both the point and the rotation handle start at the clicked position, so the preview
            // line begins with zero length.
            ObjectDataHolder.Point = new XPoint(e.WorldPoint);
            ObjectDataHolder.PointRotation = new XPoint(e.WorldPoint);
            ObjectDataHolder.Adding = true;
        }

        protected override void OnMouseMove(object sender, CreatorMouseEventArgs e)
        {
            if (ObjectDataHolder.Adding)
            {
                // When the cursor sits exactly on the point, the angle is set to 0 directly.
                if (ObjectDataHolder.Point.X == e.WorldPoint.X && ObjectDataHolder.Point.Y == e.WorldPoint.Y)
                {
                    ObjectDataHolder.Rotation = 0;
                }
                else
                {
                    // Atan2 of the X and Y differences is turned into degrees, then 180 is added,
                    // giving values above 0 up to 360. A cursor to the right of the point gives
                    // -90 + 180 = 90. A cursor directly above it, at larger Y, gives 180 + 180 =
                    // 360.
                    ObjectDataHolder.Rotation = 180 + (float)(Math.Atan2(ObjectDataHolder.Point.X - e.WorldPoint.X, ObjectDataHolder.Point.Y - e.WorldPoint.Y) * 360 / (2 * 3.14159265358979323846));
                }
                ObjectDataHolder.PointRotation = new XPoint(e.WorldPoint);
            }
           
        }
    }
}
