/*
 * Declares a connector class whose only member is a parameterless constructor that does nothing.
 */
using System.Windows.Forms;
using DataProvider;
using VectorData.Geometry;
using GisRenderer;
using GisRenderer.Layer;

namespace GisRenderer.Connector
{
    public class AbstractConnector
    {
        #region Constructor

        public AbstractConnector()
        {
        }
        #endregion Constructor
    }
}
