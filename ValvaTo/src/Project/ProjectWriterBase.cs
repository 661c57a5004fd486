using System.Collections.Generic;
using VeldaZa.Tools;
using GisRenderer.Layer;

namespace ValvaTo.Project
{
    /// <summary>
    /// Implements save to xml project.
    /// </summary>
    public abstract class ProjectWriterBase
    {
        /// <summary>
        /// The reverse of the parser's table: each layer gets the id written to the file.
        /// </summary>
        IDictionary<ILayer, long> m_layerIds = new Dictionary<ILayer, long>();
        /// <summary>
        /// Layer identifiers used by writer.
        /// </summary>
        public IDictionary<ILayer, long> LayerIds
        {
            get
            {
                return m_layerIds;
            }
        }

        /// <summary>
        /// Null until a derived writer assigns it through the protected setter.
        /// </summary>
        private XmlTextWriterEx m_writer;

        /// <summary>
        /// Gets XmlTextWriterEx instance.
        /// </summary>
        public XmlTextWriterEx Writer 
        {
            get
            {
                return m_writer;
            }
            protected set
            {
                m_writer = value;
            }
        }
    }
}
