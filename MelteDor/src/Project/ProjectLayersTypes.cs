/*
 * Empty marker classes for kinds of project layers, all sharing one abstract base.
 */
using DataProvider.Features;


using VectorData;

namespace MelteDor.Project
{
    abstract class AbstractProjectLayer
    {
    }

    class ProjectVectorLabelLayer :AbstractProjectLayer
    {
    
    }

    class ProjectOrthophotoLayer : AbstractProjectLayer
    {
    }
    class ProjectVectorLayer : AbstractProjectLayer
    {
    }
    class ProjectZnackyLayer : AbstractProjectLayer
    {
     
    }
}
