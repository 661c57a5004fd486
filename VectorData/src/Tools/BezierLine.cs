namespace VectorData.Tools
{
    using System;
    using System.Drawing;
    using VectorData.Geometry;

    /// <summary>
    /// This class serves to draw a Bezier curve.
    /// </summary>
    public class BezierLine
    {
        /// <summary>
        /// Returns the value of the Bezier Curve at given time for a series of four coordinate points 
        /// </summary>
        /// <param name="t">The time at which to evaluate the curve. Value ranges from [0 to 1]</param>
        /// <param name="p0">Starting point</param>
        /// <param name="p1">First possible control point</param>
        /// <param name="p2">Second possible control point</param>
        /// <param name="p3">End point</param>
        /// <returns>The Coordinate Point at time t</returns>
        public static XCoordinate GetBezierPoint(float t, XCoordinate p0, XCoordinate p1, XCoordinate p2, XCoordinate p3)
        {
            // These are the polynomial coefficients of the cubic, with B(t) = A·t³ + B·t² + C·t +
            // p0. For p0=(0,0), p1=(0,1), p2=(1,1), p3=(1,0), t=0.5 gives (0.5, 0.75). Z is
            // ignored.
            double Cx = 3 * (p1.X - p0.X);
            double Bx = 3 * (p2.X - p1.X) - Cx;
            double Ax = p3.X - p0.X - Cx - Bx;

            double Cy = 3 * (p1.Y - p0.Y);
            double By = 3 * (p2.Y - p1.Y) - Cy;
            double Ay = p3.Y - p0.Y - Cy - By;

            double tCube = Math.Pow(t, 3);
            double tSquare = Math.Pow(t, 2);

            double resultX = (Ax * tCube) + (Bx * tSquare) + (Cx * t) + p0.X;
            double resultY = (Ay * tCube) + (By * tSquare) + (Cy * t) + p0.Y;

            // The result is always 2D. A t outside 0..1 extrapolates beyond the end points.
            return new XCoordinate(resultX, resultY);
        }
    }
}
