/*
 * Samples evenly spaced points along an axis-aligned elliptical arc in the same way as Circle, but
 * with separate X and Y radii.
 */
using System;
using System.Collections.Generic;
using VectorData.Geometry;

namespace VectorData.Tools
{
    public class Ellipse
    {
        public static IList<XCoordinate> EllipsePoints(XCoordinate center, double radiusX, double radiusY,
            double startAngle, double sweepAngle, int numberOfPoints)
        {
            IList<XCoordinate> retPoints = new List<XCoordinate>();
            double curAngle = startAngle / 360 * 2 * Math.PI;// start position in radians
            double sweep = sweepAngle / 360 * 2 * Math.PI;// sweep in radians
            for (int i = 0; i < numberOfPoints; i++)
            {
                // delta is the parametric angle, not the point's polar direction from the centre.
                // The two match only when radiusX equals radiusY or on the axes. As in Circle, the
                // first and last points land at the two ends of the sweep.
                double delta = curAngle + sweep / (numberOfPoints - 1) * i;
                double px = (radiusX) * Math.Cos(delta) + center.X;
                double py = (radiusY) * Math.Sin(delta) + center.Y;
                retPoints.Add(new XCoordinate(px, py));
            }
            return retPoints;
        }

        public static IList<XCoordinate> EllipsePoints(XCoordinate center, double radiusX, double radiusY, int numberOfPoints)
        {
            return EllipsePoints(center, radiusX, radiusY, 0, 360, numberOfPoints);
        }
    }
}
