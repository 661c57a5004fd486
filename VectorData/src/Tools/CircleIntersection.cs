/*
 * Finds the two points where two circles cross, by locating the chord shared by both circles.
 */
using System;
using VectorData.Geometry;

namespace VectorData.Tools
{
    public class CircleIntersection
    {
        public static bool CircleCircleIntersection(XCoordinate c0, double r0, XCoordinate c1, double r1, ref XCoordinate i1, ref XCoordinate i2)
        {
            double x0 = c0.X;
            double y0 = c0.Y;
            double r0x = r0;

            double x1 = c1.X;
            double y1 = c1.Y;
            double r1x = r1;

            double x1x0 = x1 - x0;
            double y1y0 = y1 - y0;

            double d = Math.Sqrt(y1y0 * y1y0 + x1x0 * x1x0);

            // Returns false, leaving i1 and i2 untouched, when the circles are too far apart, when
            // one lies inside the other, or when they share a centre.
            if (d > r0x + r1x)
            {
                return false;
            }

            if (d == 0 || d < Math.Abs(r0x - r1x))
            {
                return false;
            }

            // a is the distance from c0 to the chord's midpoint along the centre line, and h is
            // half the chord length. For example, c0 (0,0) r0 5 with c1 (8,0) r1 5 gives d 8, a 4
            // and h 3, so the points are (4,3) and (4,-3). Tangent circles give h 0 and two equal
            // points.
            double a = (r0x * r0x - r1x * r1x + d * d) / (2 * d);
            double x2 = x0 + x1x0 * a / d;
            double y2 = y0 + y1y0 * a / d;
            double h = Math.Sqrt(r0x * r0x - a * a);
            double rx = -y1y0 * (h / d);
            double ry = x1x0 * (h / d);

            i1 = new XCoordinate(x2 + rx, y2 + ry);
            i2 = new XCoordinate(x2 - rx, y2 - ry);

            return true;
        }
    }
}
