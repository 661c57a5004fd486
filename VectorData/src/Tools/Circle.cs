/*
 * Samples evenly spaced points along a circular arc whose start and sweep are given in degrees.
 */
using System;
using System.Collections.Generic;
using VectorData.Geometry;

namespace VectorData.Tools
{
    public class Circle
    {
        public static IList<XCoordinate> CirclePoints(XCoordinate center, double radius, double startAngle, double sweepAngle, int numberOfPoints)
        {
            IList<XCoordinate> retPoints = new List<XCoordinate>();
            double curAngle = startAngle / 360 * 2 * Math.PI;// start position in radians
            double sweep = sweepAngle / 360 * 2 * Math.PI;// sweep in radians
            for (int i = 0; i < numberOfPoints; i++)
            {
                // The step is sweep / (numberOfPoints - 1), so the first point lies at startAngle
                // and the last at startAngle + sweepAngle. For a full circle with 5 points the
                // angles are 0, 90, 180, 270 and 360, and the last point repeats the first.
                double delta = curAngle + sweep / (numberOfPoints - 1) * i;
                double px = (radius) * Math.Cos(delta) + center.X;
                double py = (radius) * Math.Sin(delta) + center.Y;
                retPoints.Add(new XCoordinate(px, py));
            }
            return retPoints;
        }

        public static IList<XCoordinate> CirclePoints(XCoordinate center, double radius, int numberOfPoints)
        {
            return CirclePoints(center, radius, 0, 360, numberOfPoints);
        }
    }
}
