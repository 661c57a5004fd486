// Replacement for the DXF library (DataLoader) written from the project's callers.
using System.Collections.Generic;
using DataLoader.Tools;

namespace DataLoader.Entities
{
    /// <summary>
    /// A 2D polyline (LWPOLYLINE; POLYLINE with VERTEXes is read as one too).
    /// </summary>
    public class Polyline : EntityObject
    {
        public Polyline(IEnumerable<PolylineVertex> vertexes, bool isClosed)
        {
            Vertexes = new List<PolylineVertex>(vertexes);
            IsClosed = isClosed;
        }

        public List<PolylineVertex> Vertexes { get; private set; }

        /// <summary>A closed polyline joins its last vertex to its first.</summary>
        public bool IsClosed { get; private set; }
    }

    /// <summary>
    /// A vertex of a polyline.
    /// </summary>
    public class PolylineVertex
    {
        public PolylineVertex(Vector2 location)
        {
            Location = location;
        }

        public PolylineVertex(double x, double y)
            : this(new Vector2(x, y))
        {
        }

        public Vector2 Location { get; private set; }

        /// <summary>
        /// Tangent of a quarter of the arc angle to the next vertex; 0 is a straight segment,
        /// positive runs counter-clockwise.
        /// </summary>
        public double Bulge { get; internal set; }
    }
}
