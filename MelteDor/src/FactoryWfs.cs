/*
 * Connects a WFS layer to a server. It creates a server with the configured proxy, fetches
 * capabilities from the URL, and picks the first layer whose name matches.
 */
using GisRenderer.Layer;
using WfsClient.WFS;
using GisRenderer;
using GeoAPI.CoordinateSystems;
using DataProvider;
using VeldaZa.Logger;

namespace MelteDor {
	internal class FactoryWfs {
		private static FactoryWfs m_this;
		public static FactoryWfs This {
			get {
				if (m_this == null) {
					m_this = new FactoryWfs();
				}
				return m_this;
			}
		}

		public bool InitLayer(Map map, LayerWfs rootLayer, string url, string layerName, ICoordinateSystem coord) {
			WfsServer wfsServer = new WfsServer();
			wfsServer.WebProxy = FactoryInternet.This.GetProxy();
			rootLayer.WfsServer = wfsServer;
			WfsClient.WFS.Responses.WfsCapabilities capabilities = wfsServer.GetCapabilities(url);
			// The server is attached to rootLayer before this check, so it stays set even when
			// false is returned. If no layer name matches, true is still returned and WfsLayer
			// keeps its previous value.
			if (capabilities == null || capabilities.Layers.Length == 0 || !capabilities.IsValid) {
				return false;
			}
			foreach (WfsLayer wfsLayer in capabilities.Layers) {
				if (wfsLayer.Name == layerName) {
					rootLayer.WfsLayer = wfsLayer;
					break;
				}
			}
			return true;
		}
	}
}
