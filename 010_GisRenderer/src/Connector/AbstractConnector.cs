using Settings = mapwin.Settings;
using System.Windows.Forms;
using GisRenderer.Rendering.MapObject;
using DataProvider;
using DataProvider.DbfLib;
using DataProvider.MapsoftTab;
using DataProvider.MIF;
using DataProvider.Shape;
using VectorData.Geometry;
using VectorData.Geometry.Processing;
using VectorData.Geometry.W3C.SVG11;
using GisRenderer;
using GisRenderer.Layer;
using GisRenderer.Rendering;
using GisRenderer.Rendering.TextAttributes;
using GisRenderer.Rendering.Marker;
using DataProvider.GeoTIFF;
using VeldaZa.MapObject;
using GisRenderer.Render;
using GisRenderer.Symbol;
using DataProvider.Paint;
using GisRenderer.Profile.Draw;
using GisRenderer.Profile.Draw.Object;
using GisRenderer.Location.Draw.Object;
using GisRenderer.Location.Draw;
using Obmeno.WinApp.Helper;
using GisRenderer.Commands;
using DataProvider.Sdl;

namespace GisRenderer.Connector
{
    /// <summary>
    /// Base type for connectors; as shown it declares only an empty constructor.
    /// </summary>
    public class AbstractConnector
    {
        #region Constructor

        /// <summary>
        /// Holds no state; the constructor takes no arguments and does nothing.
        /// </summary>
        public AbstractConnector()
        {
        }
        #endregion Constructor
    }
}
