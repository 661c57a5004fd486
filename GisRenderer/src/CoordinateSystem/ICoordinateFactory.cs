/*
 * Contract for looking up a coordinate system by a numeric id or by a string code.
 */
using GeoAPI.CoordinateSystems;

namespace GisRenderer.CoordinateSystem
{
    public interface ICoordinateFactory
    {

        ICoordinateSystem GetCoordinateSystemById(int id);
        ICoordinateSystem GetCoordinateSystemById(string code);
    }
}
