// Replacement for the DXF library (DataLoader) written from the project's callers: the entities
// the project only reads (LINE, ARC, CIRCLE, ELLIPSE).
using DataLoader.Tools;

namespace DataLoader.Entities
{
    /// <summary>
    /// A straight segment (LINE).
    /// </summary>
    public class Line : EntityObject
    {
        public Vector3 StartPoint { get; internal set; }

        public Vector3 EndPoint { get; internal set; }
    }

    /// <summary>
    /// A circular arc (ARC), counter-clockwise from StartAngle to EndAngle.
    /// </summary>
    public class Arc : EntityObject
    {
        public Vector3 Center { get; internal set; }

        public double Radius { get; internal set; }

        /// <summary>Degrees from the X axis.</summary>
        public double StartAngle { get; internal set; }

        /// <summary>Degrees from the X axis.</summary>
        public double EndAngle { get; internal set; }
    }

    /// <summary>
    /// A circle (CIRCLE).
    /// </summary>
    public class Circle : EntityObject
    {
        public Vector3 Center { get; internal set; }

        public double Radius { get; internal set; }
    }

    /// <summary>
    /// An ellipse or elliptical arc (ELLIPSE).
    /// </summary>
    public class Ellipse : EntityObject
    {
        public Vector3 Center { get; internal set; }

        /// <summary>Length of the semi-major axis.</summary>
        public double MajorAxis { get; internal set; }

        /// <summary>Length of the semi-minor axis.</summary>
        public double MinorAxis { get; internal set; }

        /// <summary>Parametric start angle in degrees (0 for a whole ellipse).</summary>
        public double StartAngle { get; internal set; }

        /// <summary>Parametric end angle in degrees (360 for a whole ellipse).</summary>
        public double EndAngle { get; internal set; }
    }
}
