namespace VectorData.IO.WKB
{
    /// <summary>
    /// OGC WKB geometry type codes; the Z variants add 1000.
    /// </summary>
    public enum WkbGeometryType : uint
    {
        Point = 1,
        LineString = 2,
        Polygon = 3,
        MultiPoint = 4,
        MultiLineString = 5,
        MultiPolygon = 6,
        GeometryCollection = 7,
        PointZ = 1001,
        LineStringZ = 1002,
        PolygonZ = 1003,
        MultiPointZ = 1004,
        MultiLineStringZ = 1005,
        MultiPolygonZ = 1006,
        GeometryCollectionZ = 1007,
    }
}
