/*
 * Runs WMS and WFS layers against a live map server found at Url, set up the way the application's
 * layer dialogs set them up. NewMap gives each test the same 300 x 200 view in S-JTSK. AddWmsLayer
 * connects, builds the layer tree and adds it to the map, so the fixed pixel positions in the
 * tests land on the same ground. Drawing goes through Map.GetImage and queries go through the
 * layer. The secure address exercises both the map's InvalidCredentials event and a WfsServer's
 * Credentials. Two tests open real forms, FServerList and the layer dialogs, and find their
 * controls by name.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Reflection;
using GeoAPI.CoordinateSystems;
using GisRenderer;
using GisRenderer.Layer;
using MelteDor.Forms.Dlgs;
using MelteDor.ServerList;
using SharpMap.Converters.WellKnownText;
using VectorData.Geometry;
using WfsClient.WFS;
using WmsClient.WMS;
using WmsClient.WMS.Responses;
using Xunit;

namespace Evsanex.Tests.WebServices
{
    /// <summary>
    /// WMS and WFS layers against the MapServer of `.ci/servers` (Data/mapserver: "Park" and "Lake",
    /// green squares in S-JTSK), built the way FWmsLayer and FWfsLayer build them and drawn or queried through a Map.
    /// </summary>
    public class MapServerTests
    {
        /// <summary>
        /// The environment variable overrides the local default. The secure tests build their
        /// address by replacing "/wms" with "/secure/wms", so the value is expected to contain
        /// "/wms".
        /// </summary>
        static readonly string Url = Environment.GetEnvironmentVariable("EVSANEX_MAPSERVER_URL") ?? "http://127.0.0.1:18080/wms";
        /// <summary>
        /// The drawn features are expected to show this colour, compared by ARGB value.
        /// </summary>
        static readonly Color Fill = Color.FromArgb(0, 160, 0);
        /// <summary>
        /// Every layer built here is given this system, so the map, the layers and the EPSG:5514
        /// service all use S-JTSK.
        /// </summary>
        static readonly ICoordinateSystem Sjtsk = CoordinateSystemWktReader.Parse("PROJCS[\"S-JTSK / Krovak East North\",GEOGCS[\"S-JTSK\","
            + "DATUM[\"S-JTSK\",SPHEROID[\"Bessel 1841\",6377397.155,299.1528128]],PRIMEM[\"Greenwich\",0],UNIT[\"degree\",0.0174532925199433]],"
            + "PROJECTION[\"Krovak\"],PARAMETER[\"latitude_of_center\",49.5],PARAMETER[\"longitude_of_center\",24.8333333333333],"
            + "PARAMETER[\"azimuth\",30.2881397527778],PARAMETER[\"pseudo_standard_parallel_1\",78.5],PARAMETER[\"scale_factor\",0.9999],"
            + "PARAMETER[\"false_easting\",0],PARAMETER[\"false_northing\",0],UNIT[\"metre\",1],AUTHORITY[\"EPSG\",\"5514\"]]");

        /// <summary> 300 x 200 px over -746000..-740000 x -1046000..-1042000, 20 m a pixel: Park fills pixel (100, 100). </summary>
        static Map NewMap()
        {
            var map = new Map { Size = new Size(300, 200), CoordinateFactory = MelteDor.Tools.SridReader.This }; // as FMDIMap
            // The centre (-743000, -1044000) at 20 m a pixel: 300 px span 6000 m, from -746000 to
            // -740000, and 200 px span 4000 m, from -1046000 to -1042000.
            map.Spatial.SetViewPort(-743000, -1044000, 20);
            return map;
        }

        /// <summary> As FWmsLayer: connect, then the single root layer gets a child LayerWms for each of its layers. </summary>
        static LayerWms AddWmsLayer(Map map, string url)
        {
            var layer = new LayerWms { Map = map, WmsServer = new WmsServer() };
            // If the capabilities are invalid, the server's error text becomes the assert message.
            WmsCapabilities caps = layer.WmsServer.GetCapabilities(url);
            Assert.True(caps.IsValid, caps.Error);
            layer.Name = caps.Title;
            // Single fails unless the service has exactly one root layer.
            layer.WmsLayer = caps.Layers.Single();
            layer.CoordinateSystem = Sjtsk;
            foreach (WmsLayer wl in layer.WmsLayer.Layers)
                layer.AddLayer(new LayerWms { Map = map, WmsLayer = wl, Name = wl.Title, CoordinateSystem = Sjtsk });
            map.Layers.Add(layer);
            map.SelectedLayer = layer;
            return layer;
        }

        [Fact]
        public void WmsLayerDrawsTheFeaturesWhereTheyLie()
        {
            var map = NewMap();
            LayerWms layer = AddWmsLayer(map, Url);
            Assert.Equal("1.1.1", layer.WmsServer.Capabilities.Version);
            Assert.Contains("EPSG:5514", layer.WmsLayer.Srs);
            Assert.Equal("areas", ((LayerWms)layer.Layers.Single()).WmsLayer.Name);

            using (Bitmap img = map.GetImage(true, false, false, true))
            {
                // Pixel (100,100) lies at x -746000 + 100 * 20 = -744000 and y -1042000 - 100 * 20
                // = -1044000.
                Assert.Equal(Fill.ToArgb(), img.GetPixel(100, 100).ToArgb());          // Park
                // Pixel (225,75) lies at x -741500, y -1043500.
                Assert.Equal(Fill.ToArgb(), img.GetPixel(225, 75).ToArgb());           // Lake
                Assert.Equal(Color.White.ToArgb(), img.GetPixel(175, 150).ToArgb());   // between them
            }
        }

        [Fact]
        public void WmsQueryGivesTheClickedFeaturesAttributes()
        {
            var map = NewMap();
            LayerWms layer = AddWmsLayer(map, Url);
            // As WmsQueryWorker on a click at pixel (100, 100); FWmsFeatureInfo shows Data.
            var info = (WmsFeatureInfo)layer.Query(map, map.GetWorldBox(), 100, 100);
            Assert.True(info.IsValid, info.Error);
            Assert.Contains("NAME = 'Park'", info.Data);
            Assert.Contains("CODE = '10'", info.Data);
            // Lake lies elsewhere, so the answer holds only the clicked feature.
            Assert.DoesNotContain("Lake", info.Data);
        }

        [Fact]
        public void WmsLoginAsksTheMapForCredentials()
        {
            var map = NewMap();
            int asked = 0;
            // A wrong password on the first answer and the right one on the second must lead to
            // exactly two calls.
            map.InvalidCredentials += (s, e) =>
            {
                asked++;
                Assert.Equal(asked == 1, e.Credentials == null);   // FMDIMap tries the stored login first
                e.Credentials = asked == 1 ? new NetworkCredential("evsanex", "wrong") : new NetworkCredential("evsanex", "evsanex");
            };
            LayerWms layer = AddWmsLayer(map, Url.Replace("/wms", "/secure/wms"));
            Assert.Equal(2, asked);
            // The drawn image shows Park, so access to the secure map request succeeded after the
            // login.
            using (Bitmap img = map.GetImage(true, false, false, true))
                Assert.Equal(Fill.ToArgb(), img.GetPixel(100, 100).ToArgb());
        }

        [Fact]
        public void CancelInTheServerListKeepsTheOwnList()
        {
            // Tools -> WMS servers, "New server", then Cancel.
            int before = WmsServerList.This.CustomList.Count;
            // The dialog works on the shared WmsServerList.This, so any change that survived
            // Cancel would show in CustomList.Count.
            using (var dlg = new FServerList(WmsServerList.This))
            {
                dlg.Show();
                ((System.Windows.Forms.Button)typeof(FServerList).GetField("btnAddServer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dlg)).PerformClick();
                dlg.CancelButton.PerformClick();
            }
            Assert.Equal(before, WmsServerList.This.CustomList.Count);
        }

        [Fact]
        public void WfsLayerLoadsTheFeaturesWithTheirAttributes()
        {
            // As FWfsLayer.CreateLayer.
            var map = NewMap();
            var server = new WfsServer();
            // The WMS address also answers the WFS capabilities request.
            Assert.True(server.GetCapabilities(Url).IsValid);
            WfsLayer wl = server.Capabilities.Layers.Single();
            Assert.Equal("EPSG:5514", wl.Srs);
            var layer = new LayerWfs { Name = wl.Title, Map = map, WfsServer = server, WfsLayer = wl, CoordinateSystem = Sjtsk, Enabled = true };
            layer.InitStructure();
            map.Layers.Add(layer);
            // Zoom to layer: the service's latitude/longitude box, in S-JTSK, lies over Park and Lake.
            XBox envelope = layer.Envelope();
            // The midpoints are checked against ranges because the box comes from a
            // latitude/longitude extent converted to S-JTSK.
            Assert.InRange((envelope.Min.X + envelope.Max.X) / 2, -745000, -741000);
            Assert.InRange((envelope.Min.Y + envelope.Max.Y) / 2, -1045000, -1043000);

            // Sorting by CODE fixes the order: Park has 10 and Lake has 20.
            var rows = layer.GetFeatures(map.GetWorldBox()).OrderBy(r => r.ColumnSafeValueInt("CODE", 0)).ToList();
            Assert.Equal(LayerType.Polygon, layer.LayerType);
            Assert.Equal(new[] { "Park", "Lake" }, rows.Select(r => r.ColumnSafeValueString("NAME", null)));
            Assert.Equal(new[] { 10, 20 }, rows.Select(r => r.ColumnSafeValueInt("CODE", 0)));
            // 4000000 m² is a 2000 m x 2000 m square, checked to three decimals.
            Assert.Equal(4000000, ((XPolygon)rows[0].Geometry).Area, 3);
            // Park's western edge lies at x -745000.
            Assert.Equal(-745000, ((XPolygon)rows[0].Geometry).ExteriorRing.Vertices.Min(c => c.X));

            // With a wrong password the request fails with an error; once the password is put right, the same view loads.
            var secure = new WfsServer { Credentials = new NetworkCredential("evsanex", "evsanex") };
            Assert.True(secure.GetCapabilities(Url.Replace("/wms", "/secure/wms")).IsValid);
            var again = new LayerWfs { Name = wl.Title, Map = map, WfsServer = secure, WfsLayer = secure.Capabilities.Layers.Single(), CoordinateSystem = Sjtsk, Enabled = true };
            again.InitStructure();
            // The credentials change on the server object that the layer already holds, so the
            // next request sends the wrong password.
            secure.Credentials = new NetworkCredential("evsanex", "wrong");
            Assert.ThrowsAny<Exception>(() => again.GetFeatures(map.GetWorldBox()));
            secure.Credentials = new NetworkCredential("evsanex", "evsanex");
            // Both features load again once the right password is back on the same server object.
            Assert.Equal(2, again.GetFeatures(map.GetWorldBox()).Count);
        }

        [Fact]
        public void EditingAServiceLayerKeepsConnectOff()
        {
            // Layer -> Format on a WFS and on a WMS layer: the address shown is the layer's fixed server.
            var map = NewMap();
            var server = new WfsServer();
            Assert.True(server.GetCapabilities(Url).IsValid);
            using (var dlg = new FWfsLayer())
            {
                dlg.Init(null, new LayerWfs { Map = map, WfsServer = server, WfsLayer = server.Capabilities.Layers.Single() });
                // Controls.Find searches the whole dialog, and Single requires exactly one control
                // named btnConnect.
                Assert.False(dlg.Controls.Find("btnConnect", true).Single().Enabled);
            }
            using (var dlg = new FWmsLayer())
            {
                // AddWmsLayer connects and adds the layer to the map before the dialog gets it.
                dlg.Init(null, AddWmsLayer(map, Url));
                Assert.False(dlg.Controls.Find("btnConnect", true).Single().Enabled);
            }
        }
    }
}
