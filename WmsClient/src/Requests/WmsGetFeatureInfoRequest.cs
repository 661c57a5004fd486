namespace WmsClient.WMS.Requests
{
    using System;
    using System.Drawing;
    using System.Collections;

    /// <summary>
    /// Request the server for feature information for a given spatial point
    /// </summary>
    public class WmsGetFeatureInfoRequest : AbstractWmsRequest
    {
        /// <summary>
        /// Layers are kept in insertion order, and the same list is sent as both LAYERS and
        /// QUERY_LAYERS.
        /// </summary>
        private ArrayList m_Layers = new ArrayList();
        /// <summary>
        /// The point X/Y is read relative to this pixel size and the BoundingBox, so all three have
        /// to describe the same map image.
        /// </summary>
        private Size m_ImageSize = new Size(100, 100);
        private WmsBoundingBox m_BoundingBox = new WmsBoundingBox();
        private string m_Crs = "EPSG:4326";
        
        /// <summary>
        /// init the format for the querry
        /// </summary>
        /// <param name="values">Supported querry structures</param>
        public void InitQueryFormat(string[] values)
        {
            // Chooses the INFO_FORMAT in priority order: an exact "text/plain" match, then the
            // last value containing "text", then the first value. An empty array leaves the format
            // null.
            m_queryFormat = null;
            // #1 Plain
            foreach (string val in values)
            {
                if (val == "text/plain")
                    m_queryFormat = val;
            }
            // #2 Contains "text"
            if (String.IsNullOrEmpty(m_queryFormat))
            {
                foreach (string val in values)
                {
                    // The loop has no break, so when several values contain "text", the last one
                    // wins.
                    if (val.Contains("text"))
                        m_queryFormat = val;
                }
            }
            // #3 First
            if (String.IsNullOrEmpty(m_queryFormat) && values.Length > 0)
                m_queryFormat = values[0];
                        
        }
        /// <summary>
        /// Gets the query format.
        /// </summary>
        /// <value>The format.</value>
        public string QueryFormat
        {
            get { return m_queryFormat; }
            set { m_queryFormat = value; }
        }
        /// <summary>
        /// Pixel column within ImageSize, counted from the left edge.
        /// </summary>
        private int m_x;

        /// <summary>
        /// Positive x value, range = 0...width
        /// </summary>
        /// <value>The X.</value>
        public int X
        {
            get { return m_x; }
            set { m_x = value; }
        }

        /// <summary>
        /// Pixel row within ImageSize, counted from the top edge downwards.
        /// </summary>
        private int m_y;

        /// <summary>
        /// Positive y value, range = from 0 at the top..height
        /// </summary>
        /// <value>The Y.</value>
        public int Y
        {
            get { return m_y; }
            set { m_y = value; }
        }


        /// <summary>
        /// This value is used only until InitQueryFormat or the QueryFormat setter replaces it.
        /// </summary>
        private string m_queryFormat = "text/plain";
        /// <summary>
        /// Initializes a new instance of the GetFeatureInfoRequest class.
        /// </summary>
        public WmsGetFeatureInfoRequest() { }

        /// <summary>
        /// Gets the Uri used to request the server for feature information.
        /// </summary>
        /// <param name="baseUri">The server base uri, from the server info tag</param>
        /// <returns>The requesting uri</returns>
        public override Uri GetUri(Uri baseUri)
        {
            Hashtable queryParams = new Hashtable();
            if (this.Version.CompareTo("1.3.0") >= 0)
            {
                queryParams["I"] = X;
                queryParams["J"] = Y;
            }
            else
            {
                queryParams["X"] = X;
                queryParams["Y"] = Y;
            }

            // Override default
            queryParams["VERSION"] = Version;

            // Asks the server to report errors as XML, which CheckError in the responses can then
            // parse.
            queryParams["EXCEPTIONS"] = this.Exceptions;

            queryParams["REQUEST"] = "GetFeatureInfo";
            queryParams["QUERY_LAYERS"] = GetListString(this.Layers);
            queryParams["LAYERS"] = GetListString(this.Layers);

            // Querry format text; html; gml; application/vnd.ogc.gml    
            queryParams["INFO_FORMAT"] = this.QueryFormat;

            //Depend of version of WMS, parameter, which specifies CRS or SRS of BBOX
            if (this.Version.CompareTo("1.3.0") >= 0)
            {
                queryParams["CRS"] = this.Crs;
            }
            else
            {
                queryParams["SRS"] = this.Crs;
            }
            // The bounding box is written as left,bottom,right,top. Its own Crs is not sent; the
            // request's Crs is sent instead.
            queryParams["BBOX"] = this.BoundingBox.ToString();
            queryParams["WIDTH"] = this.ImageSize.Width.ToString();
            queryParams["HEIGHT"] = this.ImageSize.Height.ToString();

            return AbstractWmsRequest.CombineUriAndQuery(baseUri, queryParams);
        }

        /// <summary>
        /// Add a layer to the request.
        /// </summary>
        /// <param name="layername">The layername.</param>
        public void AddLayer(string layername)
        {
            m_Layers.Add(layername);
        }

        /// <summary>
        /// Gets or sets the layers.
        /// </summary>
        /// <value>The layers.</value>
        public string[] Layers
        {
            // Returns a new array on each call, so changing the array does not change the request.
            get { return (string[])m_Layers.ToArray(typeof(string)); }
            set { m_Layers = new ArrayList(value); }
        }

        /// <summary>
        /// Gets or sets the size of the image.
        /// </summary>
        /// <value>The size of the image.</value>
        public Size ImageSize
        {
            get { return m_ImageSize; }
            set { m_ImageSize = value; }
        }

        /// <summary>
        /// Gets or sets the bounding box.
        /// </summary>
        /// <value>The bounding box.</value>
        public WmsBoundingBox BoundingBox
        {
            get { return m_BoundingBox; }
            set { m_BoundingBox = value; }
        }

        /// <summary>
        /// Gets or sets the CRS.
        /// </summary>
        /// <value>The CRS.</value>
        public string Crs
        {
            get { return m_Crs; }
            set { m_Crs = value; }
        }
    }
}
