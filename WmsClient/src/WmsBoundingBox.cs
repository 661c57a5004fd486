namespace WmsClient.WMS
{
    using System;
    using System.Xml;
    using System.Xml.XPath;

    /// <summary>
    /// Represents a bounding box, in world space.
    /// </summary>
    public class WmsBoundingBox
    {
        /// <summary>
        /// The defaults cover the whole world in CRS:84 degrees, with x from -180 to 180 and y from
        /// -90 to 90.
        /// </summary>
        private double m_Left = -180;
        private double m_Bottom = -90;
        private double m_Right = 180;
        private double m_Top = 90;
        private string m_Crs = "CRS:84";

        /// <summary>
        /// Initializes a new instance of the WmsBoundingBox class.
        /// </summary>
        public WmsBoundingBox() { }

        /// <summary>
        /// Initializes a new instance of the WmsBoundingBox class.
        /// </summary>
        /// <param name="node">The xmlNode, containing a bounding box.</param>
        /// <param name="defCrs">The default CRS, to use if no CRS is specified.</param>
        public WmsBoundingBox(XPathNavigator node, string defCrs)
        {
            // Uses the CRS attribute first, then the older SRS attribute, then defCrs.
            m_Crs = XmlDocumentParser.GetString(node, "./@CRS");
            if (String.IsNullOrEmpty(m_Crs)) m_Crs = XmlDocumentParser.GetString(node, "./@SRS");
            if (String.IsNullOrEmpty(m_Crs)) m_Crs = defCrs;
            try
            {
                // Each XPath union accepts the MinY, minY and miny spellings. If an attribute is
                // missing, parsing the empty string throws.
                string miny = XmlDocumentParser.GetString(node, "./@MinY|./@minY|./@miny");
                // Parsed with the en-US number format, so '.' is always the decimal separator
                // whatever the machine culture is.
                m_Bottom = Double.Parse(XmlDocumentParser.GetString(node, "./@MinY|./@minY|./@miny"), XmlDocumentParser.numberFormat_EnUS);
                m_Top = Double.Parse(XmlDocumentParser.GetString(node, "./@MaxY|./@maxY|./@maxy"), XmlDocumentParser.numberFormat_EnUS);
                m_Left = Double.Parse(XmlDocumentParser.GetString(node, "./@MinX|./@minX|./@minx"), XmlDocumentParser.numberFormat_EnUS);
                m_Right = Double.Parse(XmlDocumentParser.GetString(node, "./@MaxX|./@maxX|./@maxx"), XmlDocumentParser.numberFormat_EnUS);
            }
            catch (Exception ex)
            {
                // Any parse failure is rethrown as a WmsException that carries the original
                // message.
                throw new WmsException(String.Format("Error parsing bounding box: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Initializes a new instance of the WmsBoundingBox class.
        /// </summary>
        /// <param name="crs">The string representing the CRS of this BBox.</param>
        /// <param name="left">The left (W) bounding (x=0).</param>
        /// <param name="bottom">The bottom (S) bounding (y=0).</param>
        /// <param name="top">The top (N) bounding (y=0).</param>
        /// <param name="right">The right (E) bounding (x=0).</param>
        public WmsBoundingBox(string crs, double left, double bottom, double top, double right)
        {
            m_Crs = crs;
            m_Left = left;
            m_Bottom = bottom;
            m_Top = top;
            m_Right = right;
        }

        /// <summary>
        /// Parses the bounding boxes.
        /// </summary>
        /// <param name="node">The xmlNode.</param>
        /// <param name="nsResolver">Binds "pp" to the capabilities namespace.</param>
        /// <returns></returns>
        public static WmsBoundingBox[] ParseBoundingBoxes(XPathNavigator node, IXmlNamespaceResolver nsResolver)
        {
            System.Collections.ArrayList bboxs = new System.Collections.ArrayList();
                                    
            // LatLonBoundingBox carries no CRS attribute, so it defaults to EPSG:4326.
            XPathNodeIterator boundingBoxNodes = node.Select("./pp:LatLonBoundingBox", nsResolver);
            if (boundingBoxNodes.MoveNext())
            {
                bboxs.Add(new WmsBoundingBox(boundingBoxNodes.Current, "EPSG:4326"));                
            }
            // Every BoundingBox element is read, one per declared CRS.
            boundingBoxNodes = node.Select("./pp:BoundingBox", nsResolver);
            // <BoundingBox CRS="EPSG:32632" minx="4376010.625000" miny="5079748.875000" maxx="5422281.500000" maxy="6132213.000000" />
            while (boundingBoxNodes.MoveNext())
            {
                bboxs.Add(new WmsBoundingBox(boundingBoxNodes.Current,""));
            
            }
            return (WmsBoundingBox[])bboxs.ToArray(typeof(WmsBoundingBox));
        }

        /// <summary>
        /// Gets or sets the left (W) bounding (x=0).
        /// </summary>
        /// <value>The left (W) bounding (x=0).</value>
        public double Left
        {
            get { return m_Left; }
            set { m_Left = value; }
        }

        /// <summary>
        /// Gets or sets the right (E) bounding.
        /// </summary>
        /// <value>The right (E) bounding.</value>
        public double Right
        {
            get { return m_Right; }
            set { m_Right = value; }
        }

        /// <summary>
        /// Gets or sets the top (N) bounding.
        /// </summary>
        /// <value>The top (N) bounding.</value>
        public double Top
        {
            get { return m_Top; }
            set { m_Top = value; }
        }

        /// <summary>
        /// Gets or sets the bottom (S) bounding.
        /// </summary>
        /// <value>The bottom (S) bounding.</value>
        public double Bottom
        {
            get { return m_Bottom; }
            set { m_Bottom = value; }
        }

        /// <summary>
        /// Gets or sets the crs.
        /// </summary>
        /// <value>The CRS.</value>
        public string Crs
        {
            get { return m_Crs; }
            set { m_Crs = value; }
        }

        /// <summary>
        /// Gets a wms styled bounding box string, usable as param in wms requests.
        /// Not it does not return the CRS.
        /// </summary>
        /// <value></value>
        public override string ToString()
        {
            // Written in the order left,bottom,right,top with an invariant '.' decimal separator.
            // For example, the default box gives "-180,-90,180,90".
            return String.Format("{0},{1},{2},{3}", m_Left.ToString(XmlDocumentParser.numberFormat_EnUS),
                                                m_Bottom.ToString(XmlDocumentParser.numberFormat_EnUS),
                                                m_Right.ToString(XmlDocumentParser.numberFormat_EnUS),
                                                m_Top.ToString(XmlDocumentParser.numberFormat_EnUS));
        }
    }
}
