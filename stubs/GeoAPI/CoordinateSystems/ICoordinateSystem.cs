// Replacement for GeoAPI (GeoAPI.CoordinateSystems) written from the project's callers; the
// implementation hands on to the ProjNET package (see SharpMap/CoordinateSystem.cs).
namespace GeoAPI.CoordinateSystems
{
    /// <summary>
    /// A coordinate system as the project uses it: its names, its EPSG code and its WKT text.
    /// </summary>
    public interface ICoordinateSystem
    {
        string Name { get; }
        /// <summary>Authority of the code, e.g. "EPSG".</summary>
        string Authority { get; }
        /// <summary>Code given by the authority; 0 or less for a system defined only by its WKT.</summary>
        long AuthorityCode { get; }
        /// <summary>Well-known text of the whole system.</summary>
        string WKT { get; }
        /// <summary>Units of the given axis (0 = first axis).</summary>
        IUnit GetUnits(int dimension);
    }

    /// <summary>
    /// Unit of an axis, e.g. "metre" or "degree".
    /// </summary>
    public interface IUnit
    {
        string Name { get; }
    }
}
