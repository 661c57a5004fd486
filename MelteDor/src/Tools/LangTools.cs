/*
 * Maps a geometry to a short display name for its type: translated resource texts for points,
 * lines and polygons, and fixed strings for circles, splines, groups and ellipses.
 */
using VectorData.Geometry;

namespace MelteDor.Tools
{
    public class LangTools
    {
        public static string GetGeometryTypeString(AbstractGeometry geometry)
        {
            if (geometry is XPoint)
            {
                return MelteDor.Properties.ResourceTexts.point;
            }

            if (geometry is XLineString)
            {
                return MelteDor.Properties.ResourceTexts.line;
            }

            if (geometry is XPolygonGeneral || geometry is XPolygon)
            {
                return MelteDor.Properties.ResourceTexts.polygon;
            }

            if (geometry is XPolygonCircle)
            {
                return "Circle";
            }

            if (geometry is XLineSpline)
            {
                return "Spline";
            }

            if (geometry is XGeometryGroup)
            {
                return "Group";
            }

            if (geometry is XPolygonEllipse)
            {
                return "Elipsa";
            }

            // The checks run top to bottom and the first matching type wins. Any other geometry,
            // including null, gets an empty string.
            return "";
        }
    }
}
