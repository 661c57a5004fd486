/*
 * Checks that SridReader resolves coordinate systems by EPSG code and that ProjNET transformations
 * built from them reproject points correctly. The cases are a WGS 84 point into S-JTSK Krovak
 * within a metre, an XPolygonEllipse whose radius point moves with its centre through
 * CoordinatesTransformer, and unknown codes giving null. Each test builds its own transformation
 * from systems returned by the shared SridReader.This instance.
 */
using GeoAPI.CoordinateSystems;
using GisRenderer.Layer;
using MelteDor.Tools;
using SharpMap.CoordinateSystems.Transformations;
using VectorData.Geometry;
using Xunit;

namespace Evsanex.Tests.CoordinateSystems
{
    /// <summary> SridReader over SRID.csv (projinfo WKT, S-JTSK with the TOWGS84 of EPSG:1623) and the GeoAPI/SharpMap names over ProjNET. </summary>
    public class CoordinateSystemTests
    {
        [Fact]
        public void Epsg5514IsKrovakAndWgs84PointLandsWithinAMetre()
        {
            ICoordinateSystem sjtsk = SridReader.This.GetCoordinateSystemById("EPSG:5514");
            Assert.Equal("S-JTSK / Krovak East North", sjtsk.Name);
            Assert.Equal(5514, sjtsk.AuthorityCode);
            Assert.Equal("metre", sjtsk.GetUnits(0).Name);
            // Prague, Old Town Square; cs2cs gives -742798.79 -1043010.46 for the same TOWGS84.
            var ct = new CoordinateTransformationFactory().CreateFromCoordinateSystems(SridReader.This.GetCoordinateSystemById("EPSG:4326"), sjtsk);
            double[] p = ct.MathTransform.Transform(new double[] { 14.4214, 50.0875 });
            // Both Krovak values are negative in this East North variant; each range allows 1 m
            // either side of the expected point.
            Assert.InRange(p[0], -742799.79, -742797.79);
            Assert.InRange(p[1], -1043011.46, -1043009.46);
        }

        [Fact]
        public void EllipseRadiusPointsAreReprojectedWithItsCentre()
        {
            var ct = new CoordinateTransformationFactory().CreateFromCoordinateSystems(SridReader.This.GetCoordinateSystemById("EPSG:4326"), SridReader.This.GetCoordinateSystemById("EPSG:5514"));
            var e = new XPolygonEllipse(new XCoordinate(14.4, 50.0), new XCoordinate(14.41, 50.0), new XCoordinate(14.4, 50.01));
            // The ellipse goes through the same ct that reprojects its radius point directly
            // below, so the two results must agree to 3 decimals.
            XPolygonEllipse t = CoordinatesTransformer.Transform(ct, null, e, false);
            double[] h = ct.MathTransform.Transform(new double[] { 14.41, 50.0 });
            Assert.Equal(h[0], t.RadiusPointH.X, 3);
            Assert.Equal(h[1], t.RadiusPointH.Y, 3);
            Assert.InRange(t.Center.Distance(t.RadiusPointH), 700, 730);   // 0.01 deg of longitude at 50 N is about 715 m
        }

        [Fact]
        public void UnknownCodeGivesNull()
        {
            // An integer code is accepted as well as the prefixed string form.
            Assert.Equal("WGS 84", SridReader.This.GetCoordinateSystemById(4326).Name);
            Assert.Null(SridReader.This.GetCoordinateSystemById("EPSG:999999"));
            // A prefix other than EPSG also gives null rather than throwing.
            Assert.Null(SridReader.This.GetCoordinateSystemById("CRS:84"));
        }
    }
}
