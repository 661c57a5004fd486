using System;
using System.Drawing;

namespace VectorData.Geometry
{
    /// <summary>
    /// Closed geometry with an inside. Every region converts to a simple XPolygon of line rings.
    /// </summary>
    [Serializable]
    public abstract class AbstractRegionGeometry : AbstractLineGeometry, IRegionGeometry
    {
        #region Fields
        private BrushWrapperData m_BrushWrapper = new BrushWrapperData();
        #endregion Fields

        /// <summary>
        /// Per-feature fill; used instead of the layer style when UseBrush is set.
        /// </summary>
        public BrushWrapperData BrushWrapper { get { return this.m_BrushWrapper; } }

        public abstract bool IsPointWithin(XCoordinate p);

        /// <summary>
        /// The region as a polygon of line rings (curves are split into segments).
        /// </summary>
        public abstract XPolygon ToLineStringPolygon();

        /// <summary>
        /// The exterior boundary as a closed polyline.
        /// </summary>
        public override XLineString ToLineString()
        {
            return ToLineStringPolygon().ExteriorRing.ToClosedLineString();
        }

        [Serializable]
        public class BrushWrapperData
        {
            public BrushWrapperData()
            {
                this.FillBrushColor = Color.White;
                this.BackgroundBrushColor = Color.Transparent;
            }

            public bool UseBrush { get; set; }
            /// <summary>
            /// Brush style number (see the brush style tables of the style dialogs).
            /// </summary>
            public int FillBrushStyle { get; set; }
            public Color FillBrushColor { get; set; }
            public Color BackgroundBrushColor { get; set; }
            /// <summary>
            /// Fill pattern bitmap, and the file it came from.
            /// </summary>
            public Bitmap Bitmap { get; set; }
            public string BitmapFromFile { get; set; }

            /// <summary>
            /// Copies field by field. The bitmap is shared by reference.
            /// </summary>
            public void LoadFrom(BrushWrapperData data)
            {
                this.UseBrush = data.UseBrush;
                this.FillBrushStyle = data.FillBrushStyle;
                this.FillBrushColor = data.FillBrushColor;
                this.BackgroundBrushColor = data.BackgroundBrushColor;
                this.Bitmap = data.Bitmap;
                this.BitmapFromFile = data.BitmapFromFile;
            }
        }
    }
}
