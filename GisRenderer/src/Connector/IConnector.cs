/*
 * Declares a pluggable action that has a code, runs against one feature row, and saves and loads
 * its settings through XML nodes.
 */
using DataProvider.Features;
using System.Xml;

namespace GisRenderer.Connector
{
    public interface IConnector
    {
        string Code { get; }
        void Execute(IFeatureDataRow feature);
        void SaveSetting(System.Xml.XmlNode node, object saver);
        void LoadSetting(XmlNode node, object loader);
        
    }
}
