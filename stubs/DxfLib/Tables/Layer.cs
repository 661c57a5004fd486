// Replacement for the DXF library (DataLoader) written from the project's callers.
using DataLoader.Tools;

namespace DataLoader.Tables
{
    /// <summary>
    /// A layer (LAYER table entry).
    /// </summary>
    public class Layer
    {
        public Layer(string name)
        {
            Name = name;
            Color = new AciColor((short)7);
            LineType = LineType.Continuous;
        }

        public string Name { get; private set; }

        /// <summary>Hexadecimal handle; empty lets the document give one on saving.</summary>
        public string Handle { get; set; }

        public AciColor Color { get; internal set; }

        public LineType LineType { get; set; }
    }
}
