// Replacement for SharpMap's coordinate system classes written from the project's callers;
// hands on to ProjNET's ProjNet.CoordinateSystems.CoordinateSystem.
using GeoAPI.CoordinateSystems;

namespace SharpMap.CoordinateSystems
{
    /// <summary>
    /// ICoordinateSystem over a ProjNET coordinate system.
    /// </summary>
    internal class CoordinateSystem : ICoordinateSystem
    {
        internal readonly global::ProjNet.CoordinateSystems.CoordinateSystem m_cs;
        private readonly string m_wkt;

        /// <param name="wkt">The text cs was read from; ProjNET writes a PROJCS's UNIT before its
        /// PROJECTION and shortens numbers, which its own reader can't read back.</param>
        internal CoordinateSystem(global::ProjNet.CoordinateSystems.CoordinateSystem cs, string wkt)
        {
            m_cs = cs;
            m_wkt = wkt;
        }

        public string Name
        {
            get { return m_cs.Name; }
        }

        public string Authority
        {
            get { return m_cs.Authority; }
        }

        public long AuthorityCode
        {
            get { return m_cs.AuthorityCode; }
        }

        /// <summary>The well-known text the system was read from, which Parse reads back to the same system.</summary>
        public string WKT
        {
            get { return m_wkt; }
        }

        public IUnit GetUnits(int dimension)
        {
            return new Unit(m_cs.GetUnits(dimension));
        }
    }

    /// <summary>
    /// IUnit over a ProjNET unit.
    /// </summary>
    internal class Unit : IUnit
    {
        private readonly global::ProjNet.CoordinateSystems.IUnit m_unit;

        internal Unit(global::ProjNet.CoordinateSystems.IUnit unit)
        {
            m_unit = unit;
        }

        public string Name
        {
            get { return m_unit.Name; }
        }
    }
}
