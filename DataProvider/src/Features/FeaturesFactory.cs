/*
 * Returns a new FeatureDataTable on each call, with no other setup.
 */
namespace DataProvider.Features
{
    public class FeaturesFactory
    {
        public static IFeatureDataTable CreateFeatureDataTableInstance()
		{
			return new FeatureDataTable();
		}
    }
}
