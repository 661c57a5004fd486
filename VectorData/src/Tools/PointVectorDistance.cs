/*
 * Measures the distance from a point to a segment or an infinite line using small vector helpers.
 * A projection routine also returns the nearest point on a segment.
 */
using System;
using VectorData.Geometry;

namespace VectorData.Tools
{
    public class PointVectorDistance
    {
        /// <summary>
        /// Dot product of (b - a) and (c - b). It is positive when c lies beyond b in the direction
        /// from a to b.
        /// </summary>
        private static double dot(XCoordinate a, XCoordinate b, XCoordinate c)
        {
            XCoordinate ab = new XCoordinate();//v
            XCoordinate bc = new XCoordinate();//w
            ab.X = b.X - a.X;
            ab.Y = b.Y - a.Y;

            bc.X = c.X - b.X;
            bc.Y = c.Y - b.Y;

            return ab.X * bc.X + ab.Y * bc.Y;
        }

        /// <summary>
        /// Cross product of (b - a) and (c - a), which is twice the signed area of triangle a, b,
        /// c.
        /// </summary>
        private static double cross(XCoordinate a, XCoordinate b, XCoordinate c)
        {
            XCoordinate ab = new XCoordinate();//v
            XCoordinate ac = new XCoordinate();//w
            ab.X = b.X - a.X;
            ab.Y = b.Y - a.Y;

            ac.X = c.X - a.X;
            ac.Y = c.Y - a.Y;

            return ab.X * ac.Y - ab.Y * ac.X;
        }

        private static double distance(XCoordinate a, XCoordinate b)
        {
            double deltaX = a.X - b.X;
            double deltaY = a.Y - b.Y;

            return Math.Sqrt(deltaX * deltaX + deltaY * deltaY);
        }

        public static double linePointDist(XCoordinate a, XCoordinate b, XCoordinate c)
        {
            return linePointDist(a, b, c, true);
        }

        public static double linePointDist(XCoordinate a, XCoordinate b, XCoordinate c, bool isSegment)
        {
            // The cross product over the base length gives the distance to the infinite line. For
            // a segment, points past b or before a are measured to that endpoint instead. For
            // example, with a (0,0) and b (4,0), c (6,3) gives the distance to b, the square root
            // of 13, and c (2,3) gives 3.
            double dist = cross(a, b, c) / distance(a, b);
            if (isSegment)
            {
                double dot1 = dot(a, b, c);
                if (dot1 > 0)
                {
                    return distance(b, c);
                }

                double dot2 = dot(b, a, c);
                if (dot2 > 0)
                {
                    return distance(a, c);
                }
            }

            return Math.Abs(dist);

        }

        public static double DistanceToSegment(XCoordinate startLinePoint, XCoordinate endLinePoint, XCoordinate point, ref XCoordinate intersection, ref bool isRightAngle)
        {
            isRightAngle = false;
            double u = (endLinePoint.X - startLinePoint.X);
            double v = (endLinePoint.Y- startLinePoint.Y);

            if (u == 0 && v == 0)
            {
                intersection = null;
                return 0; // отрезок равен нулю
            }

            // t is the point's projection in units of the segment's length. Values outside 0 to 1
            // are clamped to the nearer end, and that endpoint object itself is returned rather
            // than a copy.
            double t = ((point.X - startLinePoint.X)*u + (point.Y - startLinePoint.Y)*v) / (Math.Pow(u, 2) + Math.Pow(v, 2));

            if (t < 0) //точка лежит за пределами отрезка 
            {
                intersection = startLinePoint;
            } 
            else if (t > 1) //точка лежит за пределами отрезка 
            {
                intersection = endLinePoint;
            }
            else
            {
                intersection = new XCoordinate(startLinePoint.X + t * u, startLinePoint.Y + t * v);
                // isRightAngle is set only when the perpendicular foot falls on the segment
                // itself.
                isRightAngle = true;
            }
            return intersection.Distance(point);
        }
    }
}
