/*
 * Caches the full feature list from a database provider and answers bounding-box queries from
 * memory. A timer clears the loaded flag every period, so the next GetFeatures call after a tick
 * reloads everything from the provider, and Reset forces the same. One lock guards both the flag
 * and the data, so other callers wait while a load runs.
 */
using System.Collections.Generic;
using DataProvider.Features;
using DataProvider.Providers;
using System.Threading;
using VectorData.Geometry;

namespace DataProvider.Cache
{
    public class TimeLimitCache : ITimeLimitCache
    {
        private object m_cacheLocker = new object();
        private IList<IFeatureDataRow> m_cacheData;
        private bool m_loaded;
        private AbstractDbDataProvider m_provider;
        private Timer m_timer;

        public TimeLimitCache(AbstractDbDataProvider provider, int periodSec)
        {
            m_provider = provider;
            TimerCallback cb = new TimerCallback(Reset);
            // A due time of 0 makes the first tick fire at once, and the period is periodSec
            // converted to milliseconds.
            m_timer = new Timer(cb, null, 0, periodSec * 1000);
        }

        public IList<IFeatureDataRow> GetFeatures(XBox box)
        {
            lock (m_cacheLocker)
            {
                if (!m_loaded)
                {
                    LoadData();
                }
                var res = new List<IFeatureDataRow>();
                foreach (FeatureDataRow row in m_cacheData)
                {
                    // A null box returns every cached row.
                    if (box == null || row.Geometry.GetBoundingBox().Intersects(box))
                    {
                        res.Add(row);
                    }
                }
                return res;
            }
        }

        void Reset(object state)
        {
            lock (m_cacheLocker)
            {
                m_loaded = false;
            }
        }

        public void Reset()
        {
            Reset(null);
        }

        private void LoadData()
        {
            m_cacheData = m_provider.GetFeatures();
            m_loaded = true;
        }
    }
}
