namespace WmsClient.WMS.Requests
{
    using System;
    using System.Collections;
    using System.Text;
    using System.Drawing;

    /// <summary>
    /// Request the server for a map matching some criterias.
    /// </summary>
    public class WmsGetMapRequest : Requests.AbstractWmsRequest
    {
        private ArrayList m_Layers = new ArrayList();
        private ArrayList m_Styles = new ArrayList();
        private bool m_Transparent = true;
        private Color m_BackgroundColor = Color.White;
        private Size m_ImageSize = new Size(100, 100);
        private WmsBoundingBox m_BoundingBox = new WmsBoundingBox();
        private string m_Crs = "EPSG:4326";
        /// <summary>
        /// Sent as FORMAT. WmsMap only accepts responses whose content type starts with "image".
        /// </summary>
        private string m_ImageFormat = "image/gif";
        /// <summary>
        /// This value is never written into the request URI.
        /// </summary>
        private int m_Elevation = 0;

        /// <summary>
        /// Initializes a new instance of the GetMapRequest class.
        /// </summary>
        public WmsGetMapRequest() { }

        /// <summary>
        /// Gets the Uri used to request the server for a map matching some criterias.
        /// </summary>
        /// <param name="baseUri">The webserver base uri, from the service information request.</param>
        /// <returns>A request uri</returns>
        public override Uri GetUri(Uri baseUri)
        {
            Hashtable queryParams = new Hashtable();
            queryParams["VERSION"] = Version; // Override default
            queryParams["EXCEPTIONS"] = this.Exceptions;
            queryParams["REQUEST"] = "GetMap";
            queryParams["LAYERS"] = GetListString(this.Layers);
            // A STYLES list is sent only when there is one style per layer. Otherwise it holds one
            // empty slot per layer, meaning the default style for each. For example, 3 layers give
            // ",,".
            if (this.Styles.Length > 0 && this.Styles.Length == this.Layers.Length)
            {               
                queryParams["STYLES"] = GetListString(this.Styles);
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                // Starts at 1, so there is one comma fewer than the number of layers. A single
                // layer gives an empty string.
                for (int i = 1; i < this.Layers.Length; i++)
                    sb.Append(",");
                queryParams["STYLES"] = sb.ToString();
            }
            //Depend of version of WMS, parameter, which specifies CRS or SRS of BBOX
            if (this.Version.CompareTo("1.3.0") >= 0)
            {
                queryParams["CRS"] = this.Crs;
            }
            else
            {
                queryParams["SRS"] = this.Crs;
            }
            queryParams["BBOX"] = this.BoundingBox.ToString();
            queryParams["WIDTH"] = this.ImageSize.Width.ToString();
            queryParams["HEIGHT"] = this.ImageSize.Height.ToString();
            queryParams["FORMAT"] = this.ImageFormat;
            queryParams["BGCOLOR"] = GetColorString(this.BackgroundColor);
            // When Transparent is false, TRANSPARENT is left out rather than sent as FALSE.
            if (this.Transparent)
                queryParams["TRANSPARENT"] = "TRUE";
            return AbstractWmsRequest.CombineUriAndQuery(baseUri, queryParams);
        }

        /// <summary>
        /// Add a layer to the map request.
        /// </summary>
        /// <param name="layername">The layername.</param>
        public void AddLayer(string layername)
        {
            // Adding a layer without a style makes the counts of styles and layers differ, so
            // GetUri then falls back to empty default styles.
            m_Layers.Add(layername);
        }

        /// <summary>
        /// Add a layer with a style to the map request.
        /// </summary>
        /// <param name="layername">The layername.</param>
        /// <param name="stylename">The stylename.</param>
        public void AddLayer(string layername, string stylename)
        {
            m_Layers.Add(layername);
            m_Styles.Add(stylename);
        }

        /// <summary>
        /// Gets or sets the layers.
        /// </summary>
        /// <value>The layers.</value>
        public string[] Layers
        {
            get { return (string[])m_Layers.ToArray(typeof(string)); }
            set { m_Layers = new ArrayList(value); }
        }

        /// <summary>
        /// Gets or sets the styles.
        /// </summary>
        /// <value>The styles.</value>
        public string[] Styles
        {
            get { return (string[])m_Styles.ToArray(typeof(string)); }
            set { m_Styles = new ArrayList(value); }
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
        /// Gets or sets the format of the image.
        /// </summary>
        /// <value>The format of the image.</value>
        public string ImageFormat
        {
            get { return m_ImageFormat; }
            set { m_ImageFormat = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the image is transparent.
        /// </summary>
        /// <value><c>true</c> if transparent; otherwise, <c>false</c>.</value>
        public bool Transparent
        {
            get { return m_Transparent; }
            set { m_Transparent = value; }
        }

        /// <summary>
        /// Gets or sets the color of the background.
        /// </summary>
        /// <value>The color of the background.</value>
        public Color BackgroundColor
        {
            get { return m_BackgroundColor; }
            set { m_BackgroundColor = value; }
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
     
        /// <summary>
        /// Gets or sets the elevation fromt the z-profile.
        /// </summary>
        /// <value>The elevation.</value>
        public int Elevation
        {
            get { return m_Elevation; }
            set { m_Elevation = value ; }
        }
    }
}
