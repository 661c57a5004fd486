using System;

using VectorData.Geometry;

namespace MelteDor.Project
{
    /// <summary>
    /// Kaart afbeelding.
    /// </summary>
    public class ViewPort
    {
        private String m_text;

        private bool m_default;

        /// <summary>
        /// Middelpunt van het beeld in wereld coördinaten.
        /// </summary>
        private XCoordinate m_center;

        /// <summary>
        /// Zero until set. The setter stores any value, including zero or negative, without
        /// checking.
        /// </summary>
        private double m_pixelSize;
       
        public String Text
        {
            get { return m_text; }
            set { m_text = value; }
        }

        /// <summary>
        /// Only this instance's flag changes, so several viewports can be marked default at once.
        /// </summary>
        public bool IsDefault
        {
            get { return m_default; }
            set { m_default = value; }
        }

        /// <summary>
        /// Middelpunt van het beeld in wereld coördinaten.
        /// </summary>
        public XCoordinate Center
        {
            get { return m_center; }
            set { m_center = value; }
        }

        public double PixelSize
        {
            get { return m_pixelSize; }
            set { m_pixelSize = value; }
        }
    }
}
