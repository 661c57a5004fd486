/*
 * Declares a cache that returns feature rows within a box and can be reset.
 */
using System.Collections.Generic;
using VectorData.Geometry;

namespace DataProvider.Cache
{
	public interface ITimeLimitCache
	{
		IList<DataProvider.Features.IFeatureDataRow> GetFeatures(XBox box);
		void Reset(); 
	}
}
