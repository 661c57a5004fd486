namespace WfsClient.WFS.Requests
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Text;

    /// <summary>
    /// An implementation of the WMS GetMap request.
    /// Use this class to create encoded queries for WMS layers
    /// </summary>
    public class WfsGetMapRequest : AbstractWfsRequest
    {
        private int m_Elevation;
        private ArrayList m_Layers = new ArrayList();
        private ArrayList m_Styles = new ArrayList();
        private bool m_Transparent = true;
        private Color m_BackgroundColor = Color.White;
        private Size m_ImageSize = new Size(100, 100);
        private WfsBoundingBox m_BoundingBox = new WfsBoundingBox();
        private string m_Crs = "EPSG:4326";
        private string m_ImageFormat = "image/gif";

        /// <summary>
        /// Sets up a new WMS GetMap query. Uses no layers by default.
        /// </summary>
        public WfsGetMapRequest()
        {
        }

        /// <summary>
        /// Adds a layer to request.
        /// </summary>
        /// <param name="layername">Name of layer to add</param>
        public void AddLayer(string layername)
        {
            m_Layers.Add(layername);
        }

        /// <summary>
        /// Adds a layer name and corresponding layer style name.
        /// </summary>
        /// <param name="layername">Name of layer to add</param>
        /// <param name="stylename">Name of layer style</param>
        public void AddLayer(string layername, string stylename)
        {
            // Layers and styles are appended in step, so style i belongs to layer i; mixing this
            // with the one-argument overload breaks that alignment.
            m_Layers.Add(layername);
            m_Styles.Add(stylename);
        }

        /// <summary>
        /// Returns the complete uri for the WMS request, beginning with
        /// the host name (but excluding any possible prefix path).
        /// </summary>
        /// <param name="baseUri">Base uri for request</param>
        /// <returns>Uri compiled from <paramref name="baseUri"/> and parameters</returns>
        public override Uri GetUri(Uri baseUri)
        {
            Hashtable queryParams = new Hashtable();
            // No SERVICE parameter is added for this request.
            queryParams["VERSION"] = Version;
            queryParams["EXCEPTIONS"] = Exceptions;
            queryParams["REQUEST"] = "GetMap";
            queryParams["LAYERS"] = GetListString(Layers);
            // Styles are only sent by name when there is one per layer. Otherwise an empty style
            // per layer is sent, for example three layers give ",,".
            if (Styles.Length > 0 && Styles.Length == Layers.Length)
            {
                queryParams["STYLES"] = GetListString(Styles);
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 1; i < Layers.Length; i++)
                {
                    sb.Append(",");
                }
                queryParams["STYLES"] = sb.ToString();
            }
            // This is an ordinal string comparison, not a numeric one: "1.3.0" and above use CRS,
            // and lower versions use SRS.
            if (Version.CompareTo("1.3.0") >= 0)
            {
                queryParams["CRS"] = Crs;
            }
            else
            {
                queryParams["SRS"] = Crs;
            }
            queryParams["BBOX"] = BoundingBox.ToString();
            queryParams["WIDTH"] = ImageSize.Width.ToString();
            queryParams["HEIGHT"] = ImageSize.Height.ToString();
            queryParams["FORMAT"] = ImageFormat;
            queryParams["BGCOLOR"] = GetColorString(BackgroundColor);
            if (Transparent)
            {
                queryParams["TRANSPARENT"] = "TRUE";
            }

            return CombineUriAndQuery(baseUri, queryParams);
        }

        /// <summary>
        /// The names of the layers to be visualised as an array.       
        /// </summary>
        public string[] Layers
        {
            // Returns a copy, so changing the array does not change the request; use AddLayer or
            // the setter instead.
            get { return (string[])m_Layers.ToArray(typeof(string)); }
            // A null value makes the ArrayList constructor throw.
            set { m_Layers = new ArrayList(value); }
        }

        /// <summary>
        /// The names of the layer styles as an array.
        /// </summary>
        public string[] Styles
        {
            get { return (string[])m_Styles.ToArray(typeof(string)); }
            set { m_Styles = new ArrayList(value); }
        }

        /// <summary>
        /// The total size of the image to generate.       
        /// </summary>
        public Size ImageSize
        {
            get { return m_ImageSize; }
            set { m_ImageSize = value; }
        }

        /// <summary>
        /// The MIME type of the image to be returned.
        /// </summary>
        public string ImageFormat
        {
            get { return m_ImageFormat; }
            set { m_ImageFormat = value; }
        }

        /// <summary>
        /// Is the background color of the returned WMS image transparent?
        /// </summary>
        public bool Transparent
        {
            get { return m_Transparent; }
            set { m_Transparent = value; }
        }

        /// <summary>
        /// The background color of the returned WMS image.       
        /// </summary>
        public Color BackgroundColor
        {
            get { return m_BackgroundColor; }
            set { m_BackgroundColor = value; }
        }

        /// <summary>
        /// The geographical bounding box in the current CRS to generate this WMS query.       
        /// </summary>
        public WfsBoundingBox BoundingBox
        {
            get { return m_BoundingBox; }
            set { m_BoundingBox = value; }
        }

        /// <summary>
        /// The Coordinate Reference System (CRS) - formerly known as the
        /// Spatial Reference System (SRS) to use for this WMS query.
        /// </summary>
        public string Crs
        {
            get { return m_Crs; }
            set { m_Crs = value; }
        }

        /// <summary>
        /// Elevation
        /// </summary>
        public int Elevation
        {
            get { return m_Elevation; }
            set { m_Elevation = value; }
        }
    }
}
