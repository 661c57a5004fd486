using System.Collections.Generic;
using GisRenderer.Layer;

namespace ValvaTo.Project
{
    /// <summary>
    /// This class loads projektfile.
    /// </summary>
    public abstract class ProjectParserBase
    {
        /// <summary>
        /// Maps layer ids read from the project file to the layers created for them.
        /// </summary>
        private IDictionary<long, ILayer> m_layerIds = new Dictionary<long, ILayer>();

        /// <summary>
        /// Layer identifiers used by parser.
        /// </summary>
        public IDictionary<long, ILayer> LayerIds
        {
            get
            {
                return m_layerIds;
            }
            set
            {
                // Replacing the dictionary lets several parsers share one id table.
                m_layerIds = value;
            }
        }
    }
}
