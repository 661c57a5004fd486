/*
 * Formats a coordinate system for display, giving an empty string for null.
 */
using GeoAPI.CoordinateSystems;

namespace MelteDor.Tools
{
    class CoordinateSystemsTools
    {
        public static string CoordinateSystemsToString(ICoordinateSystem coord)
        {
            if (coord == null)
                return "";
            if (coord.AuthorityCode>0)
                return string.Format("{0}:{1} - {2}", coord.Authority, coord.AuthorityCode, coord.Name);
            // Reached when the code is zero or negative; the format uses only {2}, so authority
            // and code are dropped.
            return string.Format("Definovaný: {2}", coord.Authority, coord.AuthorityCode, coord.Name);
        }
    }
}
