namespace VectorData.Tools
{
    using System.Collections.Generic;
    using VectorData.Geometry;

    /// <summary>
    /// Gets a static class that defines the attributes for a line as a cardinal spline. 
    /// Note: This is a  modified implementation of CodeProject.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "splitTo", Justification = "Current implementation matches that of the open-source Code Project. Refer to http://www.codeproject.com/KB/graphics/drawcurvefast")]
    public class CardinalSpline
    {
        /// <summary>
        /// Creates a smooth universal-cardinal spline with a given tension
        /// </summary>
        /// <param name="points">All the points through which to draw a spline</param>
        /// <param name="tension">Spline tension. A value between 0 and 1</param>
        /// <param name="splitToSegments">Number of segments in which each section is split to when drawing the spline. Min number of segments is 2</param>
        /// <returns>The list of XCoordinate points that represent the curve</returns>
        public static IList<XCoordinate> InterpolateCardinalSpline(IList<XCoordinate> points, double tension, int splitToSegments)
        {
            // At least 2 segments are enforced so the divisor splitToSegments - 1 is never zero.
            if (splitToSegments <= 1)
            {
                splitToSegments = 2;
            }

            // From here on 1 - tension equals the caller's tension / 3, which is the scale used
            // for tangent handles. For example, 0.6 scales each tangent by 0.2.
            tension = 1 - tension / 3;

            IList<XCoordinate> controlPoints = new List<XCoordinate>();

            // Two points or fewer return the caller's own list, not a new one.
            if (points.Count <= 2)
            {
                return points;
            }

            XCoordinate p = points[0];
            XCoordinate p1 = points[1];

            // The first tangent uses coordinates rounded to integers. Later tangents are unrounded
            // differences between the points two apart.
            XCoordinate m = new XCoordinate(
                ((int)System.Math.Round(p1.X) - (int)System.Math.Round(p.X)),
                ((int)System.Math.Round(p1.Y) - (int)System.Math.Round(p.Y)));

            // Each pass draws the arc between the previous two points, using the tangent carried
            // over from the pass before and the tangent just computed.
            for (int i = 2; i < points.Count; i++)
            {
                XCoordinate Pi = p;
                XCoordinate Mi = m;

                p = p1;
                p1 = points[i];

                m = new XCoordinate(p1.X - Pi.X, p1.Y - Pi.Y);

                XCoordinate P = Pi;
                XCoordinate Q = new XCoordinate(Pi.X + Mi.X * (1 - tension), Pi.Y + Mi.Y * (1 - tension));
                XCoordinate R = new XCoordinate(p.X - m.X * (1 - tension), p.Y - m.Y * (1 - tension));
                XCoordinate S = p;

                // Arcs are split until the end points are no farther apart than chord / (segments
                // - 1). For example, a 90-unit chord with 4 segments stops at 30.
                DrawBezierArch(P, Q, R, S, P.Distance(S) / (splitToSegments - 1), controlPoints);
            }

            // The last arc ends at the final point. Its second handle is pulled back toward the
            // previous point instead of using a tangent.
            XCoordinate P1 = p;
            XCoordinate Q1 = new XCoordinate(p.X + m.X * (1 - tension), p.Y + m.Y * (1 - tension));
            XCoordinate R1 = new XCoordinate((p.X - p1.X) * (1 - tension) + p1.X, (p.Y - p1.Y) * (1 - tension) + p1.Y);
            XCoordinate S1 = p1;

            DrawBezierArch(P1, Q1, R1, S1, P1.Distance(S1) / (splitToSegments - 1), controlPoints);
            return controlPoints;
        }

        /// <summary>
        /// Draws an arced Bezier to be used in the splining of a boundary
        /// </summary>
        /// <param name="P">First control point for the Bezier</param>
        /// <param name="Q">Second control point for the Bezier</param>
        /// <param name="R">Third control point for the Bezier</param>
        /// <param name="S">Fourth control point for the Bezier</param>
        /// <param name="minLength">The minimum length for the arc of the Bezier</param>
        /// <param name="controlPoints">All the control points for which to draw the arc</param>
        private static void DrawBezierArch(XCoordinate P, XCoordinate Q, XCoordinate R, XCoordinate S, double minLength, IList<XCoordinate> controlPoints)
        {
            // The arc is measured by its chord only. An arc whose ends coincide is never split,
            // whatever Q and R are.
            double size = ArchSize(P, Q, R, S);

            if (size <= minLength)
            {
                AddControlPoint(new XCoordinate(P.X, P.Y), controlPoints);
                AddControlPoint(new XCoordinate(S.X, S.Y), controlPoints);
                return;
            }

            // Splits the curve at its midpoint (de Casteljau). Both halves together trace the same
            // Bezier.
            XCoordinate PQ = XCoordinate.GetCenter(P, Q);
            XCoordinate QR = XCoordinate.GetCenter(Q, R);
            XCoordinate RS = XCoordinate.GetCenter(R, S);
            
            XCoordinate PQR = XCoordinate.GetCenter(PQ, QR);
            XCoordinate QRS = XCoordinate.GetCenter(QR, RS);

            XCoordinate Z = XCoordinate.GetCenter(PQR, QRS);

            DrawBezierArch(P, PQ, PQR, Z, minLength, controlPoints);
            DrawBezierArch(Z, QRS, RS, S, minLength, controlPoints);
        }

        /// <summary>
        /// A variable to set the arch size. In this case, it uses the distance between the first and last points
        /// </summary>
        /// <param name="P">First path to measure distance from</param>
        /// <param name="Q">Not used</param>
        /// <param name="R">Not used</param>
        /// <param name="S">End point to measure distance to</param>
        /// <returns>Distance between points P and S</returns>
        /// Note: Function might have unused parameters
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        private static double ArchSize(XCoordinate P, XCoordinate Q, XCoordinate R, XCoordinate S)
        {
            double result = P.Distance(S);
            return result;
        }

        private static void AddControlPoint(XCoordinate p, IList<XCoordinate> controlPoints)
        {
            // Skips a point equal in X and Y to the last one, so the end point two adjacent arcs
            // share is kept once.
            if (controlPoints.Count == 0)
            {
                controlPoints.Add(p);
            }
            else
            {
                XCoordinate lastPoint = controlPoints[controlPoints.Count - 1];
                if (lastPoint.X != p.X || lastPoint.Y != p.Y)
                {
                    controlPoints.Add(p);
                }
            }
        }
    }
}
