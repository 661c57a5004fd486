/*
 * Declares an internal class with only an empty constructor and no other members.
 */
using MelteDor.Project;
using DataProvider.Features;
using System.Windows.Forms;
using GeomStyles;
using VeldaZa.Tools;
using VectorData.Geometry;

namespace MelteDor.Tools.Map
{
    internal class MapSearcher
    {
        #region Constructor / 

        public MapSearcher()
        { }
        #endregion
    }
}
