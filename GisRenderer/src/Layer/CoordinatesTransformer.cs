/*
 * Applies a GeoAPI coordinate transformation, or its inverse, to VectorData geometries. The
 * AbstractGeometry overload does the core work: it reprojects each vertex in two dimensions,
 * rebuilds lines and polygons from the results and recurses for nested rings. The circle, ellipse
 * and box overloads send a few defining points through it and rebuild the shape. TransformGeneric
 * chooses among the overloads by runtime type. Every overload takes both transformations and a
 * flag that picks one; a null forward transformation means no reprojection.
 */
using VectorData.Geometry;
using GeoAPI.CoordinateSystems.Transformations;

namespace GisRenderer.Layer
{
    public class CoordinatesTransformer
    {
        /// <summary>
        /// Rebuilds the circle from its transformed center and the transformed point one radius
        /// along +X at the same Y; the new radius is the distance between the two. For example,
        /// center (10, 20) with radius 5 samples (15, 20). Under a transformation that doubles both
        /// ordinates these become (20, 40) and (30, 40), so the new radius is 10.
        /// </summary>
        public static XPolygonCircle Transform(ICoordinateTransformation tr, ICoordinateTransformation trInverse, XPolygonCircle circle, bool inverse)
        {
            XCoordinate center = Transform(tr, trInverse, (AbstractGeometry)circle.Center, inverse) as XCoordinate;
            XCoordinate rad = Transform(tr, trInverse, (AbstractGeometry)new XCoordinate(circle.Center.X + circle.Radius, circle.Center.Y), inverse) as XCoordinate;
            return new XPolygonCircle(center, center.Distance(rad));
        }

        /// <summary>
        /// The center and both radius points are transformed separately, so the ellipse's axes
        /// follow the transformation instead of being rescaled from the old radii.
        /// </summary>
        public static XPolygonEllipse Transform(ICoordinateTransformation tr, ICoordinateTransformation trInverse, XPolygonEllipse circle, bool inverse)
        {
            XCoordinate center = Transform(tr, trInverse, (AbstractGeometry)circle.Center, inverse) as XCoordinate;
            XCoordinate radH = Transform(tr, trInverse, (AbstractGeometry)circle.RadiusPointH, inverse) as XCoordinate;
            XCoordinate radV = Transform(tr, trInverse, (AbstractGeometry)circle.RadiusPointV, inverse) as XCoordinate;
            return new XPolygonEllipse(center, radH, radV);
        }
        /// <summary>
        /// Only the two corner points are transformed. The result is the box spanned by their
        /// images.
        /// </summary>
        public static XBox Transform(ICoordinateTransformation tr, ICoordinateTransformation trInverse, XBox box, bool inverse)
        {

            XCoordinate min = Transform(tr, trInverse, (AbstractGeometry)box.Min, inverse) as XCoordinate;
            XCoordinate max = Transform(tr, trInverse, (AbstractGeometry)box.Max, inverse) as XCoordinate;
            return new XBox(min, max);
        }
        /// <summary>
        /// The compiler picks this overload when the argument is statically an XPoint. With no
        /// forward transformation it returns the same instance. Otherwise it builds a new point
        /// from the two transformed ordinates only, without the source's Id.
        /// </summary>
        public static XPoint Transform(ICoordinateTransformation tr, ICoordinateTransformation trInv, XPoint geometry, bool inverse)
        {
            if (tr == null)
            {
                return geometry;
            }
            IMathTransform mt = inverse ? trInv.MathTransform : tr.MathTransform;

            double[] dd = mt.Transform(new double[] { geometry.X, geometry.Y });
            return new XPoint(dd[0], dd[1]);
        }
        /// <summary>
        /// The overload for the geometry's own type, with the result typed as the argument.
        /// </summary>
        public static T TransformGeneric<T>(ICoordinateTransformation tr, ICoordinateTransformation trInv, T geometry, bool inverse) where T : AbstractGeometry
        {
            // Runtime type checks send circles, ellipses and boxes to their own overloads.
            // Anything else, including XPoint, goes to the AbstractGeometry overload, which keeps
            // the point's Id.
            if (geometry is XPolygonCircle)
                return Transform(tr, trInv, geometry as XPolygonCircle, inverse) as T;
            if (geometry is XPolygonEllipse)
                return Transform(tr, trInv, geometry as XPolygonEllipse, inverse) as T;
            if (geometry is XBox)
                return Transform(tr, trInv, geometry as XBox, inverse) as T;
            return Transform(tr, trInv, (AbstractGeometry)geometry, inverse) as T;
        }

        /// <summary>
        /// With no forward transformation the input instance itself is returned. The type branches
        /// are tested in order and the first match wins. Only X and Y are sent to the
        /// MathTransform, and each result is built from its first two outputs.
        /// </summary>
        public static AbstractGeometry Transform(ICoordinateTransformation tr, ICoordinateTransformation trInv, AbstractGeometry geometry, bool inverse)
        {
            if (tr == null)
            {
                return geometry;
            }
            IMathTransform mt = inverse ? trInv.MathTransform : tr.MathTransform;

            if (geometry is XCoordinate)
            {
                XCoordinate p = (XCoordinate)geometry;
                double[] dd = mt.Transform(new double[] { p.X, p.Y });
                return new XCoordinate(dd[0], dd[1]);
            }
            else if (geometry is XPoint)
            {
                XPoint p = (XPoint)geometry;
                double[] dd = mt.Transform(new double[] { p.X, p.Y });
                return new XPoint(p.Id, dd[0], dd[1]);
            }
            else if (geometry is XLineString)
            {
                XLineString p = (XLineString)geometry;
                XLineString line = new XLineString();
                line.Id = p.Id;
                // Each vertex is reprojected by recursing into the XCoordinate branch. A vertex
                // that does not come back as an XCoordinate is left out.
                foreach (XCoordinate cc in p.Vertices)
                {
                    XCoordinate coord = Transform(tr, trInv, (AbstractGeometry)cc, inverse) as XCoordinate;
                    if (coord != null)
                    {
                        line.Vertices.Add(coord);
                    }
                }
                return line;
            }
            else if (geometry is XLineSpline)
            {
                XLineSpline p = (XLineSpline)geometry;
                XLineSpline line = new XLineSpline();
                line.Id = p.Id;
                foreach (XCoordinate cc in p.Vertices)
                {
                    XCoordinate coord = Transform(tr, trInv, (AbstractGeometry)cc, inverse) as XCoordinate;
                    if (coord != null)
                    {
                        line.Vertices.Add(coord);
                    }
                }
                return line;
            }
            else if (geometry is XPolygon)
            {
                XPolygon p = (XPolygon)geometry;
                XPolygon pol = new XPolygon();
                pol.Id = p.Id;
                foreach (XCoordinate cc in p.ExteriorRing.Vertices)
                {
                    XCoordinate coord = Transform(tr, trInv, (AbstractGeometry)cc, inverse) as XCoordinate;
                    if (coord != null)
                    {
                        pol.ExteriorRing.Vertices.Add(coord);
                    }
                }
                // Interior rings are rebuilt in their original order. The polygon's Id is copied,
                // but no Id is set on the new rings.
                foreach (XLineRing lr in p.InteriorRings)
                {
                    XLineRing ring = new XLineRing();
                    foreach (XCoordinate cc in lr.Vertices)
                    {
                        XCoordinate coord = Transform(tr, trInv, (AbstractGeometry)cc, inverse) as XCoordinate;
                        if (coord != null)
                        {
                            ring.Vertices.Add(coord);
                        }
                    }
                    pol.InteriorRings.Add(ring);
                }
                return pol;
            }
            else if (geometry is XPolygonGeneral)
            {
                XPolygonGeneral p = (XPolygonGeneral)geometry;
                XPolygonGeneral pol = new XPolygonGeneral();
                pol.Id = p.Id;
                // Rings of a general polygon are region geometries, so each is sent back through
                // this method and may be any shape it handles.
                pol.ExteriorRing = Transform(tr, trInv, (AbstractGeometry)p.ExteriorRing, inverse) as AbstractRegionGeometry;
                foreach (AbstractRegionGeometry lr in p.InteriorRings)
                {
                    AbstractRegionGeometry ring = Transform(tr, trInv, (AbstractGeometry)lr, inverse) as AbstractRegionGeometry;
                    pol.InteriorRings.Add(ring);
                }
                return pol;
            }
            else
            {
                // Any other geometry type is returned as the same instance, without reprojection.
                return geometry;
            }
        }
    }
}
