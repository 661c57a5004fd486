using GeoAPI.CoordinateSystems;
using SharpMap.CoordinateSystems.Transformations;
using SharpMap.Converters.WellKnownText;
using Xunit;

namespace Evsanex.Tests.CoordinateSystems
{
    /// <summary> GeoAPI/SharpMap names over ProjNET: WKT of EPSG:5514 (projinfo, TOWGS84 of EPSG:1623) and WGS84 -> S-JTSK. </summary>
    public class CoordinateSystemTests
    {
        const string Wgs84 = "GEOGCS[\"WGS 84\",DATUM[\"WGS_1984\",SPHEROID[\"WGS 84\",6378137,298.257223563]],PRIMEM[\"Greenwich\",0],UNIT[\"degree\",0.0174532925199433],AUTHORITY[\"EPSG\",\"4326\"]]";
        const string Sjtsk = "PROJCS[\"S-JTSK / Krovak East North\",GEOGCS[\"S-JTSK\",DATUM[\"System_of_the_Unified_Trigonometrical_Cadastral_Network\","
            + "SPHEROID[\"Bessel 1841\",6377397.155,299.1528128],TOWGS84[570.8,85.7,462.8,4.998,1.587,5.261,3.56]],PRIMEM[\"Greenwich\",0],"
            + "UNIT[\"degree\",0.0174532925199433]],PROJECTION[\"Krovak\"],PARAMETER[\"latitude_of_center\",49.5],PARAMETER[\"longitude_of_center\",24.8333333333333],"
            + "PARAMETER[\"azimuth\",30.2881397527778],PARAMETER[\"pseudo_standard_parallel_1\",78.5],PARAMETER[\"scale_factor\",0.9999],"
            + "PARAMETER[\"false_easting\",0],PARAMETER[\"false_northing\",0],UNIT[\"metre\",1],AXIS[\"Easting\",EAST],AXIS[\"Northing\",NORTH],AUTHORITY[\"EPSG\",\"5514\"]]";

        [Fact]
        public void ParsesKrovakWkt()
        {
            ICoordinateSystem cs = CoordinateSystemWktReader.Parse(Sjtsk);
            Assert.Equal("S-JTSK / Krovak East North", cs.Name);
            Assert.Equal("EPSG", cs.Authority);
            Assert.Equal(5514, cs.AuthorityCode);
            Assert.Equal("metre", cs.GetUnits(0).Name);
            Assert.Equal(5514, CoordinateSystemWktReader.Parse(cs.WKT).AuthorityCode);
        }

        [Fact]
        public void TransformsWgs84ToSjtsk()
        {
            // Prague, Old Town Square; cs2cs gives -742798.79 -1043010.46 for the same TOWGS84.
            var ct = new CoordinateTransformationFactory().CreateFromCoordinateSystems(
                CoordinateSystemWktReader.Parse(Wgs84), CoordinateSystemWktReader.Parse(Sjtsk));
            double[] p = ct.MathTransform.Transform(new double[] { 14.4214, 50.0875 });
            Assert.InRange(p[0], -742799.79, -742797.79);
            Assert.InRange(p[1], -1043011.46, -1043009.46);
        }
    }
}
