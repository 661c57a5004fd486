using GisRenderer;
using GisRenderer.Layer;
using LTWrapperEx;
using VectorData.Geometry;

namespace LTWrapper
{
}
