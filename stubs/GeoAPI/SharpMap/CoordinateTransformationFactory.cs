// Replacement for SharpMap's CoordinateTransformationFactory written from the project's callers;
// hands on to ProjNET's ProjNet.CoordinateSystems.Transformations.CoordinateTransformationFactory.
using GeoAPI.CoordinateSystems;
using GeoAPI.CoordinateSystems.Transformations;

namespace SharpMap.CoordinateSystems.Transformations
{
    /// <summary>
    /// Builds the transformation between two coordinate systems.
    /// </summary>
    public class CoordinateTransformationFactory
    {
        private readonly global::ProjNet.CoordinateSystems.Transformations.CoordinateTransformationFactory m_factory =
            new global::ProjNet.CoordinateSystems.Transformations.CoordinateTransformationFactory();

        /// <summary>
        /// Transformation from sourceCS to targetCS. Both must come from this library
        /// (CoordinateSystemWktReader.Parse); ProjNET throws when it cannot join them.
        /// </summary>
        public ICoordinateTransformation CreateFromCoordinateSystems(ICoordinateSystem sourceCS, ICoordinateSystem targetCS)
        {
            return new CoordinateTransformation(m_factory.CreateFromCoordinateSystems(
                ((SharpMap.CoordinateSystems.CoordinateSystem)sourceCS).m_cs,
                ((SharpMap.CoordinateSystems.CoordinateSystem)targetCS).m_cs));
        }
    }

    /// <summary>
    /// ICoordinateTransformation over a ProjNET transformation.
    /// </summary>
    internal class CoordinateTransformation : ICoordinateTransformation
    {
        private readonly MathTransform m_mathTransform;

        internal CoordinateTransformation(global::ProjNet.CoordinateSystems.Transformations.ICoordinateTransformation transformation)
        {
            m_mathTransform = new MathTransform(transformation.MathTransform);
        }

        public IMathTransform MathTransform
        {
            get { return m_mathTransform; }
        }
    }

    /// <summary>
    /// IMathTransform over a ProjNET math transform.
    /// </summary>
    internal class MathTransform : IMathTransform
    {
        private readonly global::ProjNet.CoordinateSystems.Transformations.MathTransform m_transform;

        internal MathTransform(global::ProjNet.CoordinateSystems.Transformations.MathTransform transform)
        {
            m_transform = transform;
        }

        public double[] Transform(double[] point)
        {
            return m_transform.Transform(point);
        }
    }
}
