// Replacement for SharpMap's CoordinateSystemWktReader written from the project's callers;
// hands on to ProjNET's ProjNet.IO.CoordinateSystems.CoordinateSystemWktReader.
using GeoAPI.CoordinateSystems;

namespace SharpMap.Converters.WellKnownText
{
    /// <summary>
    /// Reads a coordinate system from its well-known text (OGC WKT 1, as in .prj files and EPSG tables).
    /// </summary>
    public static class CoordinateSystemWktReader
    {
        /// <summary>
        /// The coordinate system the text describes, or null when the text is valid WKT of
        /// something else (e.g. a lone datum). Invalid text throws.
        /// </summary>
        public static ICoordinateSystem Parse(string wkt)
        {
            global::ProjNet.CoordinateSystems.CoordinateSystem cs =
                global::ProjNet.IO.CoordinateSystems.CoordinateSystemWktReader.Parse(wkt) as global::ProjNet.CoordinateSystems.CoordinateSystem;
            return cs == null ? null : new SharpMap.CoordinateSystems.CoordinateSystem(cs, wkt);
        }
    }
}
