// Replacement for the DXF library (DataLoader) written from the project's callers.
using DataLoader.Tables;
using DataLoader.Tools;

namespace DataLoader.Entities
{
    /// <summary>
    /// What every drawing entity has: handle, position in the ENTITIES section, layer, colour,
    /// line type and thickness (DXF group 39).
    /// </summary>
    public abstract class EntityObject
    {
        protected EntityObject()
        {
            Color = new AciColor(AciColor.ByLayer);
            LineType = LineType.ByLayer;
        }

        /// <summary>Hexadecimal handle (DXF group 5); empty lets the document give one on saving.</summary>
        public string Handle { get; set; }

        /// <summary>Position of the entity in the document's entity order, counting from 0.</summary>
        public int Index { get; internal set; }

        public Layer Layer { get; set; }

        /// <summary>Colour; index 256 (the default) is ByLayer.</summary>
        public AciColor Color { get; internal set; }

        /// <summary>Line type; the default is ByLayer.</summary>
        public LineType LineType { get; set; }

        public float Thickness { get; set; }
    }
}
