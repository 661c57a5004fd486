/*
 * Holds a map from file name to display text, read from an XML file whose FileList element has
 * File children with name and text attributes. A built-in list is read from Files.<language>.xml
 * in the given folder, and Add and Save ignore it. A custom list lives in CustomFiles.xml under
 * the settings folder, in a subfolder named after the folder's last path segment, and accepts Add
 * and Save. The constructor parses at once, and load or save errors are only logged at debug
 * level.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using VeldaZa.Tools;

namespace MelteDor.SymbolList
{
    class SymbolFileList
    {
        #region Constants
        const string TAG_FILE_LIST = "FileList";
        const string TAG_FILE = "File";
        const string AT_TEXT = "text";
        const string AT_NAME = "name";
        #endregion
        #region Fields
        string m_path;
        bool m_custom;
        IDictionary<string, string> m_fileList = new Dictionary<string, string>();
        #endregion
        #region Constructors
        public SymbolFileList(string folder, bool custom)
        {
            m_custom = custom;
            if (custom)
            {
                // For example, folder C:\App\Symbols\Roads gives
                // SettingsFolder\Roads\CustomFiles.xml.
                string path2 = Path.Combine(ProgramCore.SettingsFolder, Path.GetFileName(folder));
                m_path = Path.Combine(path2, "CustomFiles.xml");
            }
            else
            {
                // For example, language "en" gives Files.en.xml inside the folder itself.
                m_path = Path.Combine(folder, String.Format("Files.{0}.xml", ProgramCore.This.Language));
            }
            Parse();
        }
        #endregion
        #region Methods
        /// <summary>
        /// Falls back to the file name itself when no text is stored for it.
        /// </summary>
        public string GetText(string file)
        {
            if (m_fileList.Keys.Contains(file))
                return m_fileList[file];
            return file;
        }
        public bool Contains(string file)
        {
            return m_fileList.Keys.Contains(file);
        }
        public void Add(string file, string text)
        {
            // Ignored on a built-in list or when either value is null or empty; an existing entry
            // is overwritten.
            if (m_custom && !String.IsNullOrEmpty(text) && !String.IsNullOrEmpty(file))
            {
                if (m_fileList.Keys.Contains(file))
                    m_fileList[file] = text;
                else
                    m_fileList.Add(file, text);
            }
        }
        /// <summary>
        /// Rewrites the whole custom file from memory, so entries removed from the map would vanish
        /// from the file.
        /// </summary>
        public void Save()
        {
            if (m_custom)
            {
                try
                {
                    using (XmlTextWriter writer = new XmlTextWriter(m_path, System.Text.Encoding.UTF8))
                    {
                        writer.Formatting = Formatting.Indented;
                        writer.WriteStartDocument();
                        writer.WriteStartElement(TAG_FILE_LIST);
                        foreach (KeyValuePair<string, string> kvp in m_fileList)
                        {
                            writer.WriteStartElement(TAG_FILE);
                            writer.WriteAttributeString(AT_NAME, kvp.Key);
                            writer.WriteAttributeString(AT_TEXT, kvp.Value);
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                        writer.WriteEndDocument();
                        writer.Close();
                    }
                }
                catch (Exception ex)
                {
                    VeldaZa.Logger.Log.Logger.Debug(String.Format("Cannot save list of files {0}", m_path), ex);
                }
            }
        }
        protected void Parse()
        {
            m_fileList.Clear();
            if (File.Exists(m_path))
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, external DTDs and entities are not fetched while loading.
                document.XmlResolver = null;
                try
                {
                    document.Load(m_path);
                    // Only the first FileList element found anywhere in the document is read.
                    XmlNode node = document.SelectSingleNode($"//{TAG_FILE_LIST}");
                    if (node != null)
                    {
                        string text, name;
                        // Only direct File children of that element are read.
                        foreach (XmlNode xItem in node.SelectNodes(TAG_FILE))
                        {
                            // A File element missing either attribute throws here, which ends
                            // parsing and keeps the entries added before it.
                            text = xItem.Attributes[AT_TEXT].Value.ToString();
                            name = xItem.Attributes[AT_NAME].Value.ToString();
                            // Empty values are skipped, and with a repeated name the first entry
                            // wins.
                            if (!String.IsNullOrEmpty(text) && !String.IsNullOrEmpty(name) && !m_fileList.Keys.Contains(name))
                                m_fileList.Add(name, text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    VeldaZa.Logger.Log.Logger.Debug(String.Format("Cannot load list of files {0}", m_path), ex);
                }
            }
        }
        #endregion
    }
}
