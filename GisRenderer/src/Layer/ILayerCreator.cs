/*
 * Factory contract, identified by a code, that builds vector or group layers from a parameter
 * string and creates data providers for a layer and a database code.
 */
using DataProvider;

namespace GisRenderer.Layer
{
    public interface ILayerCreator
    {
        #region Methods

        VectorLayer CreateLayer(Map map, LayerType layerType, string parameters);

        LayerGroup CreateGroupLayer(string parameters);

        #endregion Methods

        #region Properties
        
        string Code { get; }
        IDataProvider CreateProvider(ILayer layer, string dbCode);

        #endregion Properties
    }
}
