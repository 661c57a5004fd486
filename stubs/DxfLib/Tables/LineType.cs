// Replacement for the DXF library (DataLoader) written from the project's callers.
namespace DataLoader.Tables
{
    /// <summary>
    /// A line type (LTYPE table entry) with its dash pattern.
    /// </summary>
    public class LineType
    {
        /// <summary>Solid line.</summary>
        public static readonly LineType Continuous = new LineType("Continuous", "Solid line");
        public static readonly LineType Dot = new LineType("DOT", "Dot . . . .", 0.0, -0.25);
        public static readonly LineType Dashed = new LineType("DASHED", "Dashed __ __ __", 0.5, -0.25);
        public static readonly LineType DashDot = new LineType("DASHDOT", "Dash dot __ . __ .", 0.5, -0.25, 0.0, -0.25);

        /// <summary>The entity takes the line type of its layer.</summary>
        internal static readonly LineType ByLayer = new LineType("ByLayer", "");
        internal static readonly LineType ByBlock = new LineType("ByBlock", "");

        internal LineType(string name, string description, params double[] segments)
        {
            Name = name;
            Description = description;
            Segments = segments;
        }

        public string Name { get; private set; }

        internal string Description { get; private set; }

        /// <summary>Dash lengths: positive draws, negative is a gap, 0 is a dot.</summary>
        internal double[] Segments { get; private set; }

        /// <summary>
        /// The predefined line type of that name (any case), else a line type without pattern.
        /// </summary>
        internal static LineType FromName(string name)
        {
            foreach (LineType lineType in new[] { Continuous, Dot, Dashed, DashDot, ByLayer, ByBlock })
            {
                if (string.Equals(lineType.Name, name, System.StringComparison.OrdinalIgnoreCase))
                {
                    return lineType;
                }
            }
            return new LineType(name, "");
        }
    }
}
