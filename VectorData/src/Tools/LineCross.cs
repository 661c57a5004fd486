/*
 * Intersects two line segments through their parametric forms. One overload only reports whether
 * they cross; the other returns the crossing point.
 */
using VectorData.Geometry;

namespace VectorData.Tools
{
    public class LineCross
    {
        public static bool LinesCross(double aX, double aY, double bX, double bY, double cX, double cY, double dX, double dY)
        {

                double rat, sat;
                // denominator
                double den = (bX - aX) * (dY - cY) - (bY - aY) * (dX - cX);
                // A zero denominator means the directions are parallel, so parallel and collinear
                // segments, even overlapping ones, report no crossing.
                if (den == 0)
                {
                    //  no crossing
                    return false;
                }
                // first ratio
                double num = (aY - cY) * (dX - cX) - (aX - cX) * (dY - cY);
                rat = num / den;

                // second ratio
                num = (aY - cY) * (bX - aX) - (aX - cX) * (bY - aY);
                sat = num / den;

                // rat is the position along a-b and sat the position along c-d. Both ranges
                // include 0 and 1, so segments touching at an endpoint count as crossing.
                if (rat < 0 || rat > 1 || sat < 0 || sat > 1)
                {
                    // no crossing
                    return false;
                }
                return true;
            }
        

        public static XCoordinate LinesCross(XCoordinate a, XCoordinate b, XCoordinate c, XCoordinate d)
        {
            // For example, a (0,0), b (2,2), c (0,2) and d (2,0) give den -8, rat 0.5 and sat 0.5,
            // so the point is (1,1).
            double den = (b.X - a.X) * (d.Y - c.Y) - (b.Y - a.Y) * (d.X - c.X);
            if (den == 0)
            {
                return null;
            }
            double num = (a.Y - c.Y) * (d.X - c.X) - (a.X - c.X) * (d.Y - c.Y);
            double rat = num / den;

            num = (a.Y - c.Y) * (b.X - a.X) - (a.X - c.X) * (b.Y - a.Y);
            double sat = num / den;

            if (rat < 0 || rat > 1 || sat < 0 || sat > 1)
            {
                return null;
            }
            XCoordinate toRet = new XCoordinate();
            // The intersection keeps full double precision.
            toRet.X = a.X + rat * (b.X - a.X);
            toRet.Y = a.Y + rat * (b.Y - a.Y);

            return toRet;
        }
    }
}
