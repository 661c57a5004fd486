/*
 * Caches one built-in and one custom SymbolFileList per folder name behind a lazily created shared
 * instance. GetText asks the built-in list first and falls back to the custom one, and AddListItem
 * writes to the custom list and saves it immediately.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MelteDor.SymbolList
{
    class SymbolFileListFactory
    {
        #region Constructors
        /// <summary>
        /// Created on first access to This; the public constructor can still make separate
        /// instances with their own caches.
        /// </summary>
        static SymbolFileListFactory m_this;
        public static SymbolFileListFactory This
        {
            get 
            {
                if (m_this == null)
                    m_this = new SymbolFileListFactory();
                return SymbolFileListFactory.m_this; 
            }
        }
        public SymbolFileListFactory()
        {
        }
        #endregion
        #region Fields
        IDictionary<string, SymbolFileList> m_cache = new Dictionary<string, SymbolFileList>();
        IDictionary<string, SymbolFileList> m_cacheCustom = new Dictionary<string, SymbolFileList>();
        #endregion
        #region Methods
        protected SymbolFileList GetList(string folder, bool custom)
        {
            // The cache key is only the last path segment, so C:\A\Roads and D:\B\Roads share one
            // list.
            string folderName = Path.GetFileName(folder);
            IDictionary<string, SymbolFileList> cache = (custom) ? m_cacheCustom : m_cache;
            if (cache.Keys.Contains(folderName))
                return cache[folderName];
            SymbolFileList list = new SymbolFileList(folder, custom);
            cache.Add(folderName, list);
            return list;
        }
        public string GetText(string folder, string file)
        {
            SymbolFileList list = GetList(folder, false);
            if (list.Contains(file))
                return list.GetText(file);
            list = GetList(folder, true);
            // If the custom list lacks the file too, its GetText returns the file name unchanged.
            return list.GetText(file);
        }
        public void AddListItem(string folder, string file, string text)
        {
            SymbolFileList list = GetList(folder, true);
            // Only the file name part is stored, so C:\x\tree.png becomes tree.png.
            list.Add(Path.GetFileName(file), text);
            list.Save();
        }
        #endregion
    }
}
