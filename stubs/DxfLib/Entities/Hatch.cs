// Replacement for the DXF library (DataLoader) written from the project's callers.
using System.Collections.Generic;

namespace DataLoader.Entities
{
    /// <summary>
    /// A solid filled area (HATCH) bounded by polyline paths.
    /// </summary>
    public class Hatch : EntityObject
    {
        public Hatch()
        {
            Boundaries = new List<Boundary>();
        }

        /// <summary>Boundary paths: the first is the outline, the others holes.</summary>
        public List<Boundary> Boundaries { get; private set; }

        /// <summary>The boundary paths are closed (DXF group 73 of each path).</summary>
        public bool IsClosed { get; set; }

        /// <summary>
        /// A boundary path of a hatch.
        /// </summary>
        public class Boundary
        {
            public Boundary()
            {
                Vertexes = new List<PolylineVertex>();
            }

            /// <summary>Vertexes of a polyline path (empty for a path made of edges).</summary>
            public List<PolylineVertex> Vertexes { get; private set; }

            /// <summary>Handle of the entity the path was made from (DXF group 330), or null.</summary>
            public string Parent { get; internal set; }
        }
    }
}
