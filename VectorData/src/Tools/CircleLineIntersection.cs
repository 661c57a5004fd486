/*
 * Tests a circle against a line. One method returns the crossing points on the infinite line
 * through two points; the other only answers whether a segment can reach the circle.
 */
using System;
using VectorData.Geometry;

namespace VectorData.Tools
{
    public class CircleLineIntersection
    {
        /// <param name="center">центр круга</param>
        /// <param name="r">радиус</param>
        /// <param name="a">начало пр€мой</param>
        /// <param name="b">конец пр€мой</param>
        /// <param name="inter1">точка пересечени€</param>
        /// <param name="inter2">точка пересечени€</param>
        public static bool Intersections(XCoordinate center, double r, XCoordinate a, XCoordinate b, out XCoordinate inter1, out XCoordinate inter2)
        {
            inter1 = null;
            inter2 = null;
            double baX = b.X - a.X;
            double baY = b.Y - a.Y;
            if (baX == 0 && baY == 0) { return false; }
            double A = baX * baX + baY * baY;
            // t is the parameter of the perpendicular foot from the centre, measured along a to b.
            // It is not clamped, so the line extends past both points.
            double t = ((center.X - a.X) * baX + (center.Y - a.Y) * baY) / A;


            double xp = a.X + t * baX;
            double yp = a.Y + t * baY;

            double curR = center.Distance(new XCoordinate(xp, yp));
            // Exact equality marks a tangent line, and only inter1 is filled.
            if (curR == r)
            {
                inter1 = new XCoordinate(xp, yp);
                return true;
            }
            if (curR < r)
            {
                // dt turns the half-chord length into parameter units. For example, centre (0,0),
                // r 5, a (-10,3) and b (10,3) give t 0.5, foot (0,3), curR 3 and dt 0.2, so the
                // points are (-4,3) and (4,3).
                double dt = Math.Sqrt(r * r - curR * curR) / Math.Sqrt(A);
                inter1 = new XCoordinate(a.X + (t - dt) * baX, a.Y + (t - dt) * baY);
                inter2 = new XCoordinate(a.X + (t + dt) * baX, a.Y + (t + dt) * baY);
                return true;
            }
            return false;
        }


        /// <param name="circleCenter">центр круга</param>
        /// <param name="r">радиус</param>
        /// <param name="p1">начало пр€мой</param>
        /// <param name="p2">конец пр€мой</param>
        public static bool Intersections(XCoordinate circleCenter, double r, XCoordinate p1, XCoordinate p2)
        {
            double x0 = circleCenter.X;
            double y0 = circleCenter.Y;
            double x1 = p1.X;
            double y1 = p1.Y;
            double x2 = p2.X;
            double y2 = p2.Y;

            double S = Math.Abs((x2 - x1) * (y1 - y0) - (x1 - x0) * (y2 - y1)); // удвоенна€ площаь треугольника 
            double L = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
            // h is the distance from the centre to the infinite line: twice the triangle's area
            // divided by its base L.
            double h = S / L;

            if (h > r)
            {
                return false;
            }

            double Lp1 = Math.Sqrt((x0 - x1) * (x0 - x1) + (y0 - y1) * (y0 - y1));
            // Every point of the segment lies within L of p1, so a centre more than r + L from p1
            // cannot reach it; the same holds from p2. Passing all three rejections returns true.
            if (Lp1 - r > L)
            {
                return false;
            }

            double Lp2 = Math.Sqrt((x0 - x2) * (x0 - x2) + (y0 - y2) * (y0 - y2));
            if (Lp2 - r > L)
            {
                return false;
            }

            return true;

        }



    }

}
