// Replacement for the DXF library (DataLoader) written from the project's callers.
namespace DataLoader.Tools
{
    /// <summary>
    /// A point in the drawing plane.
    /// </summary>
    public class Vector2
    {
        public Vector2(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; private set; }

        public double Y { get; private set; }
    }

    /// <summary>
    /// A point in space.
    /// </summary>
    public class Vector3
    {
        public Vector3(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; private set; }

        public double Y { get; private set; }

        public double Z { get; private set; }
    }
}
