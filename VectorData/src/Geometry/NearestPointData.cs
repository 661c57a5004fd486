namespace VectorData.Geometry
{
    /// <summary>
    /// Result of GetNearestPoint: the live vertex that was hit and where it sits in the geometry.
    /// Index is the vertex position, AdditionalIndex the ring (-1 for the exterior) and
    /// AdditionalGeometry the ring that holds the vertex. Both indices are -1 when not set.
    /// </summary>
    public class NearestPointData
    {
        public NearestPointData(XCoordinate point)
            : this(point, -1)
        {
        }

        public NearestPointData(XCoordinate point, int index)
        {
            Point = point;
            Index = index;
            AdditionalIndex = -1;
        }

        public XCoordinate Point { get; set; }

        public int Index { get; set; }

        public int AdditionalIndex { get; set; }

        public AbstractGeometry AdditionalGeometry { get; set; }
    }
}
