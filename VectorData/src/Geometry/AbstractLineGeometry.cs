using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using VectorData.Enums;

namespace VectorData.Geometry
{
    /// <summary>
    /// Geometry drawn with a pen. Regions derive from it too, their pen draws the outline.
    /// </summary>
    [Serializable]
    public abstract class AbstractLineGeometry : AbstractGeometry
    {
        #region Fields
        private PenWrapperData m_PenWrapper = new PenWrapperData();
        #endregion Fields

        /// <summary>
        /// Per-feature pen; used instead of the layer style when UsePen is set.
        /// </summary>
        public PenWrapperData PenWrapper { get { return this.m_PenWrapper; } }

        /// <summary>
        /// The geometry as a plain polyline (interpolated for curves).
        /// </summary>
        public abstract XLineString ToLineString();

        [Serializable]
        public class PenWrapperData
        {
            public PenWrapperData()
            {
                // The defaults are a solid black line one pixel wide.
                this.Color = Color.Black;
                this.Width = 1;
                this.LineWidthType = (int)WidthTypes.Pixel;
                this.StartCap = LineCap.Flat;
                this.EndCap = LineCap.Flat;
                this.LineJoin = LineJoin.Miter;
            }

            public bool UsePen { get; set; }
            public Color Color { get; set; }
            public float Width { get; set; }
            /// <summary>
            /// A WidthTypes value stored as an int.
            /// </summary>
            public int LineWidthType { get; set; }
            /// <summary>
            /// Line style number (see the line style tables of the style dialogs).
            /// </summary>
            public int DashType { get; set; }
            public LineCap StartCap { get; set; }
            public LineCap EndCap { get; set; }
            public LineJoin LineJoin { get; set; }
            /// <summary>
            /// Line symbol drawn along the line, and the file it came from.
            /// </summary>
            public Bitmap Bitmap { get; set; }
            public string BitmapFromFile { get; set; }
            public float BitmapWidth { get; set; }

            /// <summary>
            /// Copies field by field. The bitmap is shared by reference.
            /// </summary>
            public void LoadFrom(PenWrapperData data)
            {
                this.UsePen = data.UsePen;
                this.Color = data.Color;
                this.Width = data.Width;
                this.LineWidthType = data.LineWidthType;
                this.DashType = data.DashType;
                this.StartCap = data.StartCap;
                this.EndCap = data.EndCap;
                this.LineJoin = data.LineJoin;
                this.Bitmap = data.Bitmap;
                this.BitmapFromFile = data.BitmapFromFile;
                this.BitmapWidth = data.BitmapWidth;
            }
        }
    }
}
