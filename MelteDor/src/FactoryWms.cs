/*
 * Builds a tree of WMS layers under a given root from a server's capabilities, using the
 * configured proxy. Each capability layer becomes a LayerWms that carries its title, enabled flag
 * and the supplied coordinate system, and its children are created recursively. False is returned
 * when the capabilities are missing, invalid or empty.
 */
using GisRenderer.Layer;
using WmsClient.WMS;
using GisRenderer;
using GeoAPI.CoordinateSystems;
using DataProvider;
using VeldaZa.Logger;

namespace MelteDor {
	internal class FactoryWms {
		private static FactoryWms m_this;
		public static FactoryWms This {
			get {
				if (m_this == null) {
					m_this = new FactoryWms();
				}
				return m_this;
			}
		}

		public bool InitLayer(Map map, LayerWms rootLayer, string url, ICoordinateSystem coord) {
			WmsServer wmsServer = new WmsServer();
			wmsServer.WebProxy = FactoryInternet.This.GetProxy();
			rootLayer.WmsServer = wmsServer;
			WmsClient.WMS.Responses.WmsCapabilities capabilities = wmsServer.GetCapabilities(url);
			if (capabilities == null || capabilities.Layers.Length == 0 || !capabilities.IsValid) {
				return false;
			}
			// A single top-level capability layer is treated as the root itself, so rootLayer
			// takes its data and its children hang directly under rootLayer. When there are
			// several top-level layers, each becomes a child.
			if (capabilities.Layers.Length == 1) {
				rootLayer.WmsLayer = capabilities.Layers[0];
				rootLayer.Enabled = capabilities.Layers[0].Enabled;
				foreach (WmsLayer layer in capabilities.Layers[0].Layers) {
					CreateLayer(map, rootLayer, layer, coord);
				}
			} else {
				foreach (WmsLayer layer in capabilities.Layers) {
					CreateLayer(map, rootLayer, layer, coord);
				}
			}
			return true;
		}

		/// <summary>
		/// Children are created and attached before this layer's own fields are set. A null
		/// rootLayer builds the subtree without attaching it anywhere.
		/// </summary>
		private void CreateLayer(Map map, LayerWms rootLayer, WmsLayer wmsLayer, ICoordinateSystem coord) {
			LayerWms layer = new LayerWms();
			layer.Map = map;
			if (wmsLayer.Layers.Length > 0) {
				foreach (WmsLayer item in wmsLayer.Layers) {
					CreateLayer(map, layer, item, coord);
				}
			}
			layer.WmsLayer = wmsLayer;
			layer.Enabled = wmsLayer.Enabled;
			layer.Name = wmsLayer.Title;
			layer.CoordinateSystem = coord;
			if (rootLayer != null) {
				rootLayer.AddLayer(layer);
			}

		}
	}
}
