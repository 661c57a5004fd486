// Replacement for GeoAPI (GeoAPI.CoordinateSystems.Transformations) written from the project's
// callers; the implementation hands on to the ProjNET package (see SharpMap/CoordinateTransformationFactory.cs).
namespace GeoAPI.CoordinateSystems.Transformations
{
    /// <summary>
    /// Transformation from one coordinate system to another.
    /// </summary>
    public interface ICoordinateTransformation
    {
        IMathTransform MathTransform { get; }
    }

    /// <summary>
    /// The computation behind a transformation.
    /// </summary>
    public interface IMathTransform
    {
        /// <summary>Transforms one point given as { x, y } (or { x, y, z }) and returns the new point.</summary>
        double[] Transform(double[] point);
    }
}
