namespace WfsClient.WFS
{
    using System;
    using System.Xml;
    using System.Xml.XPath;

    /// <summary>
    /// A geographical bounding box class.
    /// </summary>
    public class WfsBoundingBox
    {
        /// <summary>
        /// The default box covers the whole world in degrees, matching the EPSG:4326 default.
        /// </summary>
        private double m_Left = -180;
        private double m_Bottom = -90;
        private double m_Right = 180;
        private double m_Top = 90;

        /// <summary>
        /// Sets up an empty bounding box.
        /// </summary>
        public WfsBoundingBox()
        {
        }

        /// <summary>
        /// Parse bouncing boxes.
        /// </summary>
        /// <param name="node">Node to parse</param>
        public WfsBoundingBox(XPathNavigator node)
        {
            // Attribute names are matched in three letter cases, and numbers are parsed with en-US
            // rules so a decimal comma is never expected.
            try
            {
                // A null node leaves the whole-world defaults in place.
                if (node != null)
                {
                    m_Bottom = Double.Parse(
                        XmlDocumentParser.GetString(node, "./@MinY|./@minY|./@miny", null),
                        XmlDocumentParser.numberFormat_EnUS);
                    m_Top = Double.Parse(
                        XmlDocumentParser.GetString(node, "./@MaxY|./@maxY|./@maxy", null),
                        XmlDocumentParser.numberFormat_EnUS);
                    m_Left = Double.Parse(
                        XmlDocumentParser.GetString(node, "./@MinX|./@minX|./@minx", null),
                        XmlDocumentParser.numberFormat_EnUS);
                    m_Right = Double.Parse(
                        XmlDocumentParser.GetString(node, "./@MaxX|./@maxX|./@maxx", null),
                        XmlDocumentParser.numberFormat_EnUS);
                }
            }
            catch (Exception e)
            {
                // Any missing attribute or unparsable number is rethrown as a WfsException with
                // the inner message. Fields set before the failure are lost along with the object.
                throw new WfsException(string.Format("Error parsing bounding box: {0}", e.Message));
            }
        }

        /// <summary>
        /// Parameterized constructor
        /// </summary>
        /// <param name="left">Left</param>
        /// <param name="bottom">Bottom</param>
        /// <param name="top">Top</param>
        /// <param name="right">Right</param>
        public WfsBoundingBox(double left, double bottom, double top, double right)
        {
            m_Left = left;
            m_Bottom = bottom;
            m_Top = top;
            m_Right = right;
        }

        /// <summary>
        /// Parse bouncing boxes.
        /// </summary>
        /// <param name="node">Node to parse</param>
        /// <param name="nsResolver">XmlNamespaceManager to handle namespaces</param>
        /// <returns>New instance of <see cref="WfsBoundingBox"/></returns>
        public static WfsBoundingBox ParseBoundingBoxes(XPathNavigator node, IXmlNamespaceResolver nsResolver)
        {
            // The "dd" prefix must be bound in nsResolver. If no LatLongBoundingBox element is
            // found, the node is null and the world default is used.
            return new WfsBoundingBox(node.SelectSingleNode("dd:LatLongBoundingBox", nsResolver));
        }

        #region Properties

        /// <summary>
        /// The left edge of the bounding box.
        /// </summary>
        public double Left
        {
            get { return m_Left; }
            set { m_Left = value; }
        }

        /// <summary>
        /// The right edge of the bounding box.
        /// </summary>
        public double Right
        {
            get { return m_Right; }
            set { m_Right = value; }
        }

        /// <summary>
        /// The top edge of the bounding box.
        /// </summary>
        public double Top
        {
            get { return m_Top; }
            set { m_Top = value; }
        }

        /// <summary>
        /// The bottom edge of the bounding box.
        /// </summary>
        public double Bottom
        {
            get { return m_Bottom; }
            set { m_Bottom = value; }
        }
        #endregion

        /// <summary>
        /// Returns a string representation of the bounding box.
        /// The format is suitable of WMS queries.
        /// </summary>
        /// <returns>String representation of bounding box</returns>
        public override string ToString()
        {
            // Gives minx,miny,maxx,maxy with invariant decimals. For example, the default gives
            // "-180,-90,180,90".
            return string.Format(
                "{0},{1},{2},{3}",
                m_Left.ToString(XmlDocumentParser.numberFormat_EnUS),
                m_Bottom.ToString(XmlDocumentParser.numberFormat_EnUS),
                m_Right.ToString(XmlDocumentParser.numberFormat_EnUS),
                m_Top.ToString(XmlDocumentParser.numberFormat_EnUS)
            );
        }
    }
}
