// Replacement for the DXF library (DataLoader) written from the project's callers.
using DataLoader.Tools;

namespace DataLoader.Entities
{
    /// <summary>
    /// A single-line text (TEXT).
    /// </summary>
    public class Text : EntityObject
    {
        public Text(string value, Vector3 basePoint, float height)
        {
            Value = value;
            BasePoint = basePoint;
            Height = height;
            Alignment = TextAlignment.BaselineLeft;
        }

        public string Value { get; private set; }

        /// <summary>The point the text is aligned to.</summary>
        public Vector3 BasePoint { get; private set; }

        public float Height { get; private set; }

        /// <summary>Angle in degrees, counter-clockwise.</summary>
        public float Rotation { get; set; }

        public TextAlignment Alignment { get; set; }
    }
}
