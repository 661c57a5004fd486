/*
 * Represents a WMS layer tree in which each node is a LayerWms and only the enabled leaves are
 * requested from the server. Drawing builds a GetMap request for the map's extent and splits
 * oversized maps into tiles. Each returned image is painted onto the map at its mapped corner
 * positions, with an optional color key and opacity. Feature-info queries and legend downloads go
 * to the server of the topmost LayerWms ancestor, while drawing uses this node's own server. The
 * envelope is taken from the service's bounding boxes, transformed where needed, or else from the
 * children.
 */
using System;
using System.Collections.Generic;
using GeoAPI.CoordinateSystems;
using WmsClient.WMS;
using WmsClient.WMS.Requests;
using WmsClient.WMS.Responses;
using VectorData.Geometry;
using SharpMap.CoordinateSystems.Transformations;
using GeoAPI.CoordinateSystems.Transformations;
using System.ComponentModel;
using System.Drawing;

namespace GisRenderer.Layer {
    public class LayerWms : LayerGroup, ILayer {
        /// <summary>
        /// Carries the server's error text to ServerResponseError handlers. A handler that sets
        /// Cancel makes the error throw; leaving it unset makes DrawEx send the same request again.
        /// </summary>
        public class ServerResponseErrorArgs : CancelEventArgs {

            public ServerResponseErrorArgs(string message)
                : base() {
                ErrorMessage = message;

            }
            public string ErrorMessage { get; private set; }
        }

        /// <summary>
        /// Largest width or height in pixels requested in a single GetMap call; bigger maps are
        /// split into tiles.
        /// </summary>
        private const int MAX_SIZE = 2000;
        /// <summary>
        /// Event indicate error when message wms server return error. If event not signed dotail is return Execption
        /// </summary>
        public event EventHandler<ServerResponseErrorArgs> ServerResponseError;

        private WmsServer m_wmsServer;
        private WmsLayer m_wmsLayer;

        private XBox m_envelope;

        public WmsServer WmsServer {
            get { return m_wmsServer; }
            set {
                m_wmsServer = value;
                m_wmsServer.InvalidCredentials += new EventHandler<CancelEventArgs>(m_wmsServer_InvalidCredentials);
            }
        }

        private void m_wmsServer_InvalidCredentials(object sender, CancelEventArgs e) {
            // The map's listeners ask for a login; without one the request gives up.
            System.Net.NetworkCredential credentials = Map != null ? Map.InvalidCredentialsCallback(this, m_wmsServer.Credentials) : null;
            // A returned login is stored on the server and Cancel stays unset, which lets the
            // request go again with the new credentials.
            if (credentials == null)
                e.Cancel = true;
            else
                m_wmsServer.Credentials = credentials;
        }

        public WmsLayer WmsLayer {
            get { return m_wmsLayer; }
            set { m_wmsLayer = value; }
        }

        public LayerWms() {
            LayerType = LayerType.Wms;
        }

        public bool Queryable {
            get { return WmsLayer.Queryable; }
        }
        /// <summary>
        /// Recurses through the child nodes, which must all be LayerWms. An enabled node with no
        /// children adds its own name, and a disabled node hides its whole subtree. Example: an
        /// enabled root with leaves A (enabled) and B (disabled) gives [A].
        /// </summary>
        private List<string> GetSelectedLayerNames() {
            List<string> ret = new List<string>();
            if (Enabled) {
                if (Layers.Count == 0)
                    ret.Add(WmsLayer.Name);
                foreach (ILayer l in Layers) {
                    ret.AddRange((l as LayerWms).GetSelectedLayerNames());
                }
            }
            return ret;
        }
        /// <summary>
        /// Like names, only enabled leaf layers add a style, and only when one is selected, so
        /// styles may not line up one to one with names.
        /// </summary>
        private List<string> GetSelectedLayerStyles() {
            List<string> ret = new List<string>();
            if (Enabled) {
                if (Layers.Count == 0 && WmsLayer.SelectedStyle != null)
                    ret.Add(WmsLayer.SelectedStyle.Name);
                foreach (ILayer l in Layers) {
                    ret.AddRange((l as LayerWms).GetSelectedLayerStyles());
                }
            }
            return ret;
        }

        public override bool Enabled {
            get {
                return base.Enabled;
            }
            set {
                base.Enabled = value;
                if (WmsLayer != null)
                    WmsLayer.Enabled = value;
            }
        }

        /// <summary>
        /// Returns null when the layer is not queryable or no leaf is selected. X and Y are
        /// positions in an image of map.Size, and the request uses the topmost ancestor's server
        /// and the query formats it advertises.
        /// </summary>
        public object Query(Map map, XBox worldBox, int x, int y) {
            if (!Queryable) return null;
            XBox transfBox = TransformWorldBox(worldBox);
            WmsGetFeatureInfoRequest query = new WmsGetFeatureInfoRequest();
            query.X = x;
            query.Y = y;
            // The box carries the first CRS the layer advertises, or EPSG:4326 when it lists none,
            // while query.Crs below names the layer's own system.
            query.BoundingBox = new WmsBoundingBox(m_wmsLayer.Crs.Length > 0 ? m_wmsLayer.Crs[0] : "EPSG:4326", transfBox.Min.X, transfBox.Min.Y, transfBox.Max.Y, transfBox.Max.X);
            query.Layers = GetSelectedLayerNames().ToArray();
            query.ImageSize = map.Size;
            query.Crs = CoordinateSystem != null ? string.Format("{0}:{1}", CoordinateSystem.Authority, CoordinateSystem.AuthorityCode)
                : "EPSG:2065";
            if (query.Layers.Length > 0) {
                LayerWms layer = this;

                while (layer.Parent is LayerWms) {
                    layer = layer.Parent as LayerWms;
                }

                query.InitQueryFormat(layer.WmsServer.Capabilities.QueryFormats);
                return layer.WmsServer.GetFeatureInfo(query);
            }
            return null;
        }

        /// <summary>
        /// Legend downloads go through the topmost LayerWms ancestor, the same server that Query
        /// uses.
        /// </summary>
        private WmsServer GetWmsServer() {
            LayerWms layer = this;
            while (layer.Parent is LayerWms) {
                layer = layer.Parent as LayerWms;
            }
            return layer.WmsServer;
        }

        /// <summary>
        /// Returns the selected style's legend, downloading it once and keeping the image on the
        /// style's LegendUrl. A failed download clears LegendUrl, so later calls return null at
        /// once instead of asking again.
        /// </summary>
        public Bitmap GetLegend() {
            if (m_wmsLayer.SelectedStyle == null || m_wmsLayer.SelectedStyle.LegendUrl == null
                || m_wmsLayer.SelectedStyle.LegendUrl.Url == null)
                return null;
            if (m_wmsLayer.SelectedStyle.LegendUrl.Image != null)
                return m_wmsLayer.SelectedStyle.LegendUrl.Image;
            else {
                m_wmsLayer.SelectedStyle.LegendUrl.Image = GetWmsServer().GetLegend(m_wmsLayer.SelectedStyle.LegendUrl.Url);
                if (m_wmsLayer.SelectedStyle.LegendUrl.Image == null) {
                    m_wmsLayer.SelectedStyle.LegendUrl = null;
                    return null;
                }
                return m_wmsLayer.SelectedStyle.LegendUrl.Image;
            }
        }

        /// <summary>
        /// Maps up to 2000 pixels each way go out in one request. Larger maps are cut into a grid:
        /// for 4500 by 1000 pixels, subw = ceil(2.25) = 3 and subh = 1, giving three 1500 by 1000
        /// tiles, each covering a third of the world box from left to right.
        /// </summary>
        public override void Draw(Graphics g, XBox worldBox, Map map, bool withSelection, bool forceAllData, DataProvider.IDataProvider selectedGeometriesProvider) {
            if (map.Size.Width <= MAX_SIZE && map.Size.Height <= MAX_SIZE)
                DrawEx(g, map.Size, worldBox, map);
            else {
                int subw = (int)Math.Ceiling(map.Size.Width / (double)MAX_SIZE);
                int subh = (int)Math.Ceiling(map.Size.Height / (double)MAX_SIZE);
                // Tile size is truncated, so a map 4501 pixels wide with 3 columns asks for 1500
                // per tile. Each image is still stretched over its own world box when painted, so
                // the lost pixel is covered.
                Size size = new Size((int)(map.Size.Width / (double)subw), (int)(map.Size.Height / (double)subh));
                for (int i = 0; i < subw; i++)
                    for (int j = 0; j < subh; j++) {
                        double wdt = worldBox.Width / subw;
                        double hgt = worldBox.Height / subh;
                        XBox bx = new XBox(worldBox.Min.X + wdt * i, worldBox.Min.Y + hgt * j, worldBox.Min.X + wdt * (i + 1), worldBox.Min.Y + hgt * (j + 1));
                        DrawEx(g, size, bx, map);
                    }
            }
        }
        /// <summary>
        /// Requests one image for the given pixel size and world box, then paints it. Nothing is
        /// requested when no enabled leaf exists. An invalid response goes to ServerResponseError
        /// if anything listens; with no listener, or when a listener sets Cancel, the error throws,
        /// as ObmenoDataException when the server sent HTML.
        /// </summary>
        private void DrawEx(Graphics g, Size imgSize, XBox worldBox, Map map) {

            XBox transfBox = TransformWorldBox(worldBox);
            Bitmap img = null;
            WmsGetMapRequest request = new WmsGetMapRequest();
            request.BoundingBox = new WmsBoundingBox(m_wmsLayer.Crs.Length > 0 ? m_wmsLayer.Crs[0] : "EPSG:4326", transfBox.Min.X, transfBox.Min.Y, transfBox.Max.Y, transfBox.Max.X);
            request.Layers = GetSelectedLayerNames().ToArray();
            request.Styles = GetSelectedLayerStyles().ToArray();
            request.ImageSize = imgSize;
            request.Crs = CoordinateSystem != null ? string.Format("{0}:{1}", CoordinateSystem.Authority, CoordinateSystem.AuthorityCode)
                : "EPSG:2065";
            request.BackgroundColor = Color.Transparent;
            if (request.Layers.Length > 0) {
                WmsMap wmsMap = m_wmsServer.GetMap(request);
                if (wmsMap.IsValid)
                    img = wmsMap.Map;
                else {
                    bool throwEx = true;
                    if (ServerResponseError != null) {
                        // Ak bude handled event ignoruj exception
                        ServerResponseErrorArgs args = new ServerResponseErrorArgs(wmsMap.Error);
                        ServerResponseError(this, args);
                        if (args.Cancel) {
                            throwEx = true;
                        } else {
                            // The retry recurses with the same arguments until a response is valid
                            // or a handler cancels.
                            DrawEx(g, imgSize, worldBox, map);
                            return;
                        }
                    }
                    if (throwEx) {
                        if (!string.IsNullOrEmpty(wmsMap.ErrorHtml)) {
                            throw new VeldaZa.Exceptions.ObmenoDataException(wmsMap.Error, wmsMap.ErrorHtml, VeldaZa.Exceptions.ObmenoDataException.EDataType.DataInterchange);
                        } else {
                            throw new Exception(wmsMap.Error);
                        }
                    }
                }
            }
            if (img != null) {
                // The image is placed by transfBox, the box sent to the server, so its corners are
                // mapped back through the layer's transformation to screen positions.
                DrawWithTransformation(g, map, this, img, transfBox);
            }
        }
        /// <summary>
        /// Maps the four corners of imgWorldBox through the layer's transformation and then
        /// map.Spatial to screen points. When a color key or opacity applies, the image is first
        /// copied onto a new bitmap through ImageAttributes. That copy is disposed at the end; the
        /// image passed in is not.
        /// </summary>
        internal static void DrawWithTransformation(Graphics g, Map map, ILayer layer, Bitmap img, XBox imgWorldBox) {

            XBox box = imgWorldBox;
            Bitmap ownedBmp = null;


            XPoint lt = layer.TransformGeneric<XPoint>(new XPoint(box.Left, box.Top), false);
            XPoint rb = layer.TransformGeneric<XPoint>(new XPoint(box.Right, box.Bottom), false);
            XPoint lb = layer.TransformGeneric<XPoint>(new XPoint(box.Left, box.Bottom), false);
            XPoint rt = layer.TransformGeneric<XPoint>(new XPoint(box.Right, box.Top), false);
            XPoint mlt = map.Spatial.WorldToMap(lt);
            XPoint mrb = map.Spatial.WorldToMap(rb);
            XPoint mlb = map.Spatial.WorldToMap(lb);
            XPoint mrt = map.Spatial.WorldToMap(rt);
            if (layer.TransparentBackgroundColor != System.Drawing.Color.Empty || layer.Opacity != 1f) {
                using (System.Drawing.Imaging.ImageAttributes attr = new System.Drawing.Imaging.ImageAttributes()) {

                    if (layer.TransparentBackgroundColor != System.Drawing.Color.Empty)
                        attr.SetColorKey(layer.TransparentBackgroundColor, layer.TransparentBackgroundColor);
                    if (layer.Opacity != 1f) {
                        // The matrix keeps red, green and blue and scales alpha by Opacity; for
                        // example, 0.5 halves every pixel's alpha.
                        System.Drawing.Imaging.ColorMatrix matrix = new System.Drawing.Imaging.ColorMatrix(new float[][]{
                                              new float[] {1, 0, 0, 0, 0}, 
                                              new float[] {0, 1, 0, 0, 0}, 
                                              new float[] {0, 0, 1, 0, 0}, 
                                              new float[] {0, 0, 0, layer.Opacity, 0} , 
                                              new float[] {0, 0, 0, 0, 1}});
                        attr.SetColorMatrix(matrix);

                    }
                    {
                        System.Drawing.Bitmap newBmp = new System.Drawing.Bitmap(img.Width, img.Height);
                        using(System.Drawing.Graphics gg = System.Drawing.Graphics.FromImage(newBmp)) {
                            gg.FillRectangle(System.Drawing.Brushes.Transparent, 0, 0, newBmp.Width, newBmp.Height);
                            gg.DrawImage(img, new System.Drawing.Rectangle(0, 0, newBmp.Width, newBmp.Height), 0, 0, newBmp.Width, newBmp.Height, System.Drawing.GraphicsUnit.Pixel, attr);
                        }
                        img = newBmp;
                        ownedBmp = newBmp;
                    }
                }
            }
            // If the left edge's screen X shifts by more than 2 pixels between top and bottom, the
            // image is rotated or skewed and is drawn as a parallelogram from its upper-left,
            // upper-right and lower-left points; otherwise it is drawn as an axis-aligned
            // rectangle.
            if (Math.Abs(mlt.X - mlb.X) > 2) {
                g.DrawImage(img, new System.Drawing.Point[] {
                                          new System.Drawing.Point ( (int)Math.Round(mlt.X,0), (int) Math.Round(mlt.Y,0)),
                                          new System.Drawing.Point ( (int)Math.Round(mrt.X,0), (int) Math.Round(mrt.Y,0)),
                                          new System.Drawing.Point ( (int)Math.Round(mlb.X,0),(int) Math.Round(mlb.Y,0))
                                      });
            } else {

                // Flooring the top-left and taking the ceiling of the bottom-right widen the
                // rectangle to cover every partly touched pixel.
                int x = Convert.ToInt32(Math.Floor(mlt.X));
                int y = Convert.ToInt32(Math.Floor(mlt.Y));
                int rx = Convert.ToInt32(Math.Ceiling(mrb.X));
                int ry = Convert.ToInt32(Math.Ceiling(mrb.Y));
                //*** Finds width and height of discrete screen coordinates
                int w = rx - x;
                int h = ry - y;
                //*** Calculate enlargement factors
                int WorldWidth = Math.Max(Convert.ToInt32(w / (double)img.Width - 1), 0);
                int WorldHeight = Math.Max(Convert.ToInt32(h / (double)img.Height - 1), 0);

                g.DrawImage(img, x, y, w + WorldWidth, h + WorldHeight);
            }
            if (ownedBmp != null)
                ownedBmp.Dispose();

        }
        /// <summary>
        /// Presets the cached envelope, which Envelope then returns without computing; passing null
        /// makes the next call compute it again.
        /// </summary>
        public void SetEnvelope(XBox envelope) {
            m_envelope = envelope;
        }
        /// <summary>
        /// A leaf, or any node the service gave bounding boxes, uses those boxes; a group without
        /// boxes takes the union of its children. The result is cached, though a null result is
        /// recomputed on each call.
        /// </summary>
        public override XBox Envelope() {
            if (m_envelope == null) {
                if (Layers.Count == 0 || m_wmsLayer.BoundingBoxes.Length > 0)
                    m_envelope = GetEnvelope();
                else
                    m_envelope = base.Envelope();
            }
            return m_envelope;
        }
        /// <summary>
        /// First returns a listed box whose CRS text equals the layer's Authority:Code, or simply
        /// the first box when the layer has no coordinate system. Failing that, it transforms the
        /// first box whose CRS the map's factory knows and whose transformation succeeds, and
        /// returns null when none does.
        /// </summary>
        private XBox GetEnvelope() {
            string layerCrs = this.CoordinateSystem == null ? "" : string.Format("{0}:{1}", this.CoordinateSystem.Authority, this.CoordinateSystem.AuthorityCode);
            foreach (WmsBoundingBox bb in m_wmsLayer.BoundingBoxes) {
                if (this.CoordinateSystem == null || layerCrs == bb.Crs) {
                    return new XBox(bb.Left, bb.Bottom, bb.Right, bb.Top);
                }
            }
            //wms layers je v na jeden server ale nastavi sa ako prva layer - takze da transformovat
            
            foreach (WmsBoundingBox bb in m_wmsLayer.BoundingBoxes) {
                if (!string.IsNullOrEmpty(bb.Crs)){
                    ICoordinateSystem cs = Map.CoordinateFactory.GetCoordinateSystemById(bb.Crs);
                    if (cs != null) {
                        XBox b = new XBox(bb.Left, bb.Bottom, bb.Right, bb.Top);
                        CoordinateTransformationFactory ctFact = new CoordinateTransformationFactory();
                        try {
                            ICoordinateTransformation trans1 = ctFact.CreateFromCoordinateSystems(cs, CoordinateSystem) as ICoordinateTransformation;
                            return CoordinatesTransformer.Transform(trans1, null, b, false);
                        } catch {
                        }
                    }
                }
            }

            return null;
        }
    }

}
