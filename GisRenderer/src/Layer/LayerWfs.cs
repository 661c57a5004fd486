/*
 * Loads vector features from a WFS service into an in-memory feature provider and answers reads
 * from it. InitStructure asks for the feature type description to set up columns and guess the
 * geometry kind. GetFeatures then fetches GML for the requested box, parses each feature's
 * attributes and geometry into rows, and caches by the last requested box so that a box inside it
 * is answered from memory. WfsServer and WfsLayer must be set first, because the server setter
 * creates the memory provider that every later step casts DataProvider to. The envelope comes from
 * the service's lat/long box, transformed when the layer uses another coordinate system.
 */
using System;
using System.Collections.Generic;
using GeoAPI.CoordinateSystems;
using GeoAPI.CoordinateSystems.Transformations;
using VectorData.Geometry;
using DataProvider.Providers;
using SharpMap.CoordinateSystems.Transformations;
using WfsClient;
using WfsClient.WFS;
using WfsClient.WFS.Requests;
using WfsClient.WFS.Responses;
using DataProvider.Features;
using VeldaZa.Exceptions;
using VectorData.IO.Gml2;
using System.IO;
using System.Xml;
namespace GisRenderer.Layer {
    public class LayerWfs : VectorLayer, ILayer {
        #region Fields
        private WfsServer m_wfsServer;
        /// <summary>
        /// Passed unchanged into each GetFeature request as the feature count limit.
        /// </summary>
        private int m_maxFeatures;
        /// <summary>
        /// When true, only the first GetFeatures call goes to the service; every later box is
        /// answered from the features already loaded.
        /// </summary>
        private bool m_onlyInitPayload;
        private WfsLayer m_wfsLayer;

        /// <summary>
        /// Box of the last load, cloned so the caller cannot change it afterwards; null forces the
        /// next GetFeatures call to load.
        /// </summary>
        private XBox m_lastBoxRequest;
        private XBox m_envelope;
        #endregion
        #region Properties
        public override bool Dirty {
            get { return base.Dirty; }
            set { base.Dirty = false; }
        }
        public WfsServer WfsServer {
            get { return m_wfsServer; }
            set {
                m_wfsServer = value;
                m_wfsServer.InvalidCredentials += new EventHandler<System.ComponentModel.CancelEventArgs>(m_wmsServer_InvalidCredentials);
                // Assigning a server replaces the data provider with an empty memory store,
                // dropping any features it held.
                DataProvider = new FeatureMemoryProvider();
            }
        }

        // The layer has no login to offer: a refused login ends the request with its error, where
        // leaving Cancel unset would have the server retry the same login without end.
        void m_wmsServer_InvalidCredentials(object sender, System.ComponentModel.CancelEventArgs e) {
            e.Cancel = true;
        }
        public int MaxFeatures {
            get { return m_maxFeatures; }
            set { m_maxFeatures = value; }
        }
        public bool OnlyInitPayload {
            get { return m_onlyInitPayload; }
            set { m_onlyInitPayload = value; }
        }
        public WfsLayer WfsLayer {
            get { return m_wfsLayer; }
            set { m_wfsLayer = value; }
        }
        #endregion

        #region Constructor
        public LayerWfs() {
            LayerType = LayerType.Wfs;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Needs WfsServer and WfsLayer set. Errors while parsing the schema are swallowed, and
        /// only the warnings list drives the layer type. Each warning is tested for POLYGON before
        /// POINT and LINE, and the last warning that matches decides, so a warning naming both
        /// polygon and line counts as polygon.
        /// </summary>
        public void InitStructure() {
            WfsDescribeFeatureTypeRequest request = new WfsDescribeFeatureTypeRequest(WfsLayer.Name);
            WfsDescribeFeatureType ft = m_wfsServer.GetDescribeFeatureType(request);
            if (ft.IsValid) {
                LayerWfsSchema s = new LayerWfsSchema();
                List<string> warnings = new List<string>();
                try {
                    s.InitDescribeFeatureType(ft.Stream, FeatureProvider as FeatureMemoryProvider, warnings);
                } catch (Exception) {
                }
                foreach (string w in warnings) {
                    if (w.ToUpper().Contains("POLYGON"))
                        LayerType = Layer.LayerType.Polygon;
                    else if (w.ToUpper().Contains("POINT"))
                        LayerType = Layer.LayerType.Point;
                    else if (w.ToUpper().Contains("LINE"))
                        LayerType = Layer.LayerType.Line;

                }
            }
        }
        private FeatureMemoryProvider FeatureProvider {
            get { return this.DataProvider as FeatureMemoryProvider; }
        }
        public override IList<IFeatureDataRow> GetFeaturesReadOnly(Map map, XBox box) {
            return GetFeatures(box);
        }
        // The painter thread and the window thread both read features; one at a time, so a load
        // does not run inside another one's BeginUpdate/EndUpdate.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override IList<IFeatureDataRow> GetFeatures(XBox box) {
            // Loads when nothing is cached yet, or when the box reaches outside the cached one and
            // loading on demand is allowed. Example: a load for box 0..100 caches it; a later call
            // for 10..50 is served from memory, while 90..150 reloads and replaces the cache.
            if (m_lastBoxRequest == null || (!m_lastBoxRequest.Contains(box) && !OnlyInitPayload)) {
                m_lastBoxRequest = box.Clone() as XBox;
                try {
                    FeatureProvider.BeginUpdate();

                    WfsGetFeatureRequest request = new WfsGetFeatureRequest(WfsLayer.Name, MaxFeatures);
                    request.BoundingBox = new WfsBoundingBox(box.Min.X, box.Min.Y, box.Max.Y, box.Max.X);
                    WfsFeature feature = m_wfsServer.GetFeatureInfo(request);
                    // A failed request throws below; the catch forgets the box, so the next call
                    // asks the service again instead of returning the old cache.
                    if (!feature.IsValid) {
                        if (!string.IsNullOrEmpty(feature.ErrorHtml)) {
                            throw new ObmenoDataException(feature.Error, feature.ErrorHtml, ObmenoDataException.EDataType.DataInterchange);
                        } else {
                            throw new Exception(feature.Error);
                        }
                    }
                    (DataProvider as FeatureMemoryProvider).Reset();
                    // The store is reset only after the response is known to be valid, so a failed
                    // request keeps the features loaded before it.
                    using (MemoryStream featureStream = new MemoryStream(feature.Stream)) {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(featureStream);
                        doc.PreserveWhitespace = false;

                        XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                        nsmgr.GetNamespacesInScope(XmlNamespaceScope.All);
                        nsmgr.AddNamespace("gml2", "http://www.opengis.net/gml");

                        // Each featureMember directly under the root element holds one or more
                        // feature elements, and each of those becomes one row.
                        XmlNodeList retNode = doc.SelectNodes("/*/gml2:featureMember", nsmgr);

                        foreach (XmlNode fm in retNode) {
                            foreach (XmlNode node in fm.ChildNodes) {
                                IFeatureDataRow fr = FeatureProvider.CreateEmptyFeature();
                                foreach (XmlNode child in node.ChildNodes) {
                                    // A child with element children is taken as a geometry
                                    // property: the first node at or below it in the GML namespace
                                    // is read, unless it is a boundedBy envelope. Children without
                                    // element children are attributes.
                                    if (HasChildren(child)) {
                                        XmlNode geomNode = FindNodeWithNameSpace(child, "http://www.opengis.net/gml");
                                        if (geomNode != null && geomNode.LocalName != "boundedBy")
                                            fr.Geometry = GmlReader.Read(geomNode);
                                    } else {
                                        string n = child.LocalName;
                                        string v = child.InnerText;
                                        // Attributes not yet in the store are added as string
                                        // columns of width 250, so their values stay strings;
                                        // columns set up by InitStructure keep their own type for
                                        // conversion.
                                        if (!FeatureProvider.GetFeatureColumns().Contains(n))
                                            FeatureProvider.AddColumn(n, typeof(string), 250);
                                        FeatureDataColumn dc = FeatureProvider.GetColumn(n);
                                        if (dc != null)
                                            fr.SetColumnValue(n, GetTypedValue(v, dc.DataType));
                                    }
                                }
                                // Every parsed feature overwrites the layer type, so the last
                                // feature with a point, line or polygon geometry decides it.
                                if (fr.Geometry is XPoint)
                                    this.LayerType = Layer.LayerType.Point;
                                else if (fr.Geometry is XLineString)
                                    this.LayerType = Layer.LayerType.Line;
                                else if (fr.Geometry is XPolygon)
                                    this.LayerType = Layer.LayerType.Polygon;

                                FeatureProvider.AddFeature(fr);
                            }
                        }
                    }
                } catch {
                    m_lastBoxRequest = null;
                    throw;
                } finally {
                    // Runs on success and failure alike, keeping BeginUpdate and EndUpdate paired.
                    FeatureProvider.EndUpdate();
                }
            }
            return (DataProvider as FeatureMemoryProvider).GetFeatures(box);
        }

        /// <summary>
        /// Converts with XmlConvert according to the column type; any other type returns the text
        /// unchanged, and text that fails to convert gives null. An int column reads a double and
        /// truncates, so "12.7" becomes 12 and "-3.9" becomes -3.
        /// </summary>
        public object GetTypedValue(string value, Type type) {
            try {
                if (type == typeof(byte)) {
                    return XmlConvert.ToByte(value);
                } else if (type == typeof(short)) {
                    return XmlConvert.ToInt16(value);
                } else if (type == typeof(int)) {
                    double tmp = XmlConvert.ToDouble(value);
                    return (int)tmp;
                } else if (type == typeof(long)) {
                    return XmlConvert.ToInt64(value);
                } else if (type == typeof(float)) {
                    return (float)XmlConvert.ToDouble(value);
                } else if (type == typeof(double)) {
                    return XmlConvert.ToDouble(value);
                } else {
                    return value;
                }
            } catch (Exception) {

            }
            return null;
        }

        /// <summary>
        /// The computed box is cached, but a null result is not remembered, so each later call
        /// tries again.
        /// </summary>
        public override XBox Envelope() {
            if (m_envelope == null) {
                m_envelope = GetEnvelope();
            }
            return m_envelope;
           
        }
        /// <summary>
        /// Depth-first search, testing the node itself first and returning the first node whose
        /// namespace matches.
        /// </summary>
        private XmlNode FindNodeWithNameSpace(XmlNode node, string nameSpaceUri) {
            if (node.NamespaceURI == nameSpaceUri)
                return node;
            foreach (XmlNode child in node.ChildNodes) {
                XmlNode r = FindNodeWithNameSpace(child, nameSpaceUri);
                if (r != null) {
                    return r;
                }
            }
            return null;


        }
        bool HasChildren(XmlNode node) {
            foreach (XmlNode child in node.ChildNodes) {
                if (child.NodeType == XmlNodeType.Element) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// With no coordinate system, or EPSG code 4326, the service's lat/long box is used
        /// directly. Otherwise it is transformed from 4326 into the layer's system, and a missing
        /// system or a failed transformation yields null.
        /// </summary>
        private XBox GetEnvelope() {
            if (CoordinateSystem == null || CoordinateSystem.AuthorityCode == 4326) {
                return new XBox(m_wfsLayer.LatLongBoundingBox.Left, m_wfsLayer.LatLongBoundingBox.Bottom, m_wfsLayer.LatLongBoundingBox.Right, m_wfsLayer.LatLongBoundingBox.Top);
            } else {
                ICoordinateSystem cs = this.Map.CoordinateFactory.GetCoordinateSystemById(4326);
                if (cs != null) {
                    XBox b = new XBox(m_wfsLayer.LatLongBoundingBox.Left, m_wfsLayer.LatLongBoundingBox.Bottom, m_wfsLayer.LatLongBoundingBox.Right, m_wfsLayer.LatLongBoundingBox.Top);
                    CoordinateTransformationFactory ctFact = new CoordinateTransformationFactory();
                    try {
                        ICoordinateTransformation trans1 = ctFact.CreateFromCoordinateSystems(cs, CoordinateSystem) as ICoordinateTransformation;
                        return CoordinatesTransformer.Transform(trans1, null, b, false);
                    } catch {

                    }
                }
            }
            return null;
        }

        #endregion
    }
}
