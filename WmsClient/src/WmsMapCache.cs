namespace WmsClient.WMS
{
    using System.Drawing;
    using System.Collections.Generic;
    /// <summary>
    /// Store a number of pictures by URL, in a que. 
    /// </summary>
    public class WmsMapCache
    {
        /// <summary>
        /// Internal struct containing a cached item. Including the map request and the bitmap.
        /// </summary>

        struct CacheItem
        {
            public string Key;
            public Bitmap Map;

            public CacheItem(string key, Bitmap map)
            {
                Key = key;
                Map = map;
            }
        }

        /// <summary>
        /// Five entries. Adding a sixth removes the least recently used one.
        /// </summary>
        private int m_capacity = 5;
        private List<CacheItem> m_queue;

        /// <summary>
        /// Initializes a new instance of the WmsMapCache class.
        /// </summary>
        public WmsMapCache()
        {
            m_queue = new List<CacheItem>(m_capacity);
        }

         ~WmsMapCache()
        {
            m_queue.Clear();
        }

        /// <summary>
        /// Add a bitmap, with a given key, to the cache.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="map">The map.</param>
        public void Add(string key, Bitmap map)
        {
            // Get also marks an existing key as most recently used. An existing key keeps its old
            // bitmap, and the new one is not stored.
            if (Get(key) == null)
            {
                m_queue.Add(new CacheItem(key, map));
                if (m_queue.Count > this.m_capacity)
                {
                    // The oldest item is dropped from the list but not disposed.
                    m_queue.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Get a bitmap with a given key
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public Bitmap Get(string key)
        {
            // A linear search, which is acceptable for the small capacity.
            for (int i = 0; i < m_queue.Count; i++)
            {
                if (m_queue[i].Key == key)
                {
                    CacheItem item = m_queue[i];                    
                    // A hit is moved to the end of the list so that it is evicted last.
                    if (i < m_queue.Count -1) {
                       m_queue.RemoveAt(i);
                       m_queue.Add(item);
                     }// If its at the end of the queue the remove and add can be avoided.
                    return item.Map;
                }
            }
            return null;
        }
    }
}
