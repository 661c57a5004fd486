/*
 * Keeps two lists of server entries, a default list and a custom list, and reads and writes each
 * one as an XML file. Subclasses supply the two file paths and a code. Each list is loaded from
 * its file the first time it is read and is then kept in memory. Changes made through
 * AddServerItem or by editing the lists stay in memory until SaveList or SaveCustomList writes
 * them back. In the XML, a Server element carries a name and a url, and a Group element carries a
 * name and nests further Server and Group elements.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using VeldaZa.Logger;
using VeldaZa.Tools;

namespace MelteDor.ServerList
{
    internal abstract class AbstractServerList
    {
        private const string TAG_SERVER_LIST = "ServerList";
        private const string TAG_SERVER = "Server";
        private const string TAG_GROUP = "Group";
        private const string AT_NAME = "name";
        private const string AT_URL = "url";

        /// <summary>
        /// Null until first read; the List and CustomList getters fill these lazily from Path and
        /// CustomPath.
        /// </summary>
        private IList<AbstractServerItem> m_list;
        private IList<AbstractServerItem> m_customList;

        protected abstract string Path { get; }
        protected abstract string CustomPath { get; }
        internal abstract string Code { get; }

        internal AbstractServerList() { }

        public IList<AbstractServerItem> List
        {
            get
            {
                if (m_list == null)
                {
                    m_list = new List<AbstractServerItem>();
                    LoadList(m_list, Path);
                }
                return m_list;
            }
        }

        public IList<AbstractServerItem> CustomList
        {
            get
            {
                if (m_customList == null)
                {
                    m_customList = new List<AbstractServerItem>();
                    LoadList(m_customList, CustomPath);
                }
                return m_customList;
            }
        }

        /// <summary>
        /// Only the top level of the given list is searched, so a match inside a nested group does
        /// not stop the add.
        /// </summary>
        public void AddServerItem(IList<AbstractServerItem> list, AbstractServerItem item)
        {
            foreach (AbstractServerItem i in list)
            {
                // Groups count as duplicates by name alone. A server counts as a duplicate only
                // when both name and url match, so a server with the same name but url "b" instead
                // of "a" is still added.
                if (i is ServerGroup && item is ServerGroup)
                {
                    if (i.Name == item.Name)
                    {
                        return;
                    }
                }
                else
                {
                    if (i is ServerItem && item is ServerItem &&
                        (i as ServerItem).Url == (item as ServerItem).Url && i.Name == item.Name)
                    {
                        return;
                    }
                }
            }
            // The new entry goes at the end of the list, after all existing entries.
            list.Add(item);
        }

        public void SaveList()
        {
            // Reading List here loads the file first if it has not been loaded, so a save before
            // any read writes back what was on disk.
            SaveListInner(List, Path);
        }

        public void SaveCustomList()
        {
            SaveListInner(CustomList, CustomPath);
        }

        private void SaveListInner(IList<AbstractServerItem> list, string path)
        {
            try
            {
                using (XmlTextWriter writer = new XmlTextWriter(path, Encoding.UTF8))
                {
                    writer.Formatting = Formatting.Indented;
                    writer.WriteStartDocument();
                    writer.WriteStartElement(TAG_SERVER_LIST);
                    SaveListGroup(writer, list);
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                // Write failures are only logged at debug level and never reach the caller.
                Log.Logger.Debug(string.Format("Cannot save list of servers {0}", path), ex);
            }
        }

        /// <summary>
        /// Walks the tree depth first, keeping list order, and recurses into each group so that its
        /// children become nested child elements.
        /// </summary>
        private void SaveListGroup(XmlTextWriter writer, IEnumerable<AbstractServerItem> list)
        {
            foreach (AbstractServerItem item in list)
            {
                if (item is ServerItem)
                {
                    writer.WriteStartElement(TAG_SERVER);
                    writer.WriteAttributeString(AT_NAME, (item as ServerItem).Name);
                    writer.WriteAttributeString(AT_URL, (item as ServerItem).Url);
                    writer.WriteEndElement();
                }
                else if (item is ServerGroup)
                {
                    writer.WriteStartElement(TAG_GROUP);
                    writer.WriteAttributeString(AT_NAME, item.Name);
                    SaveListGroup(writer, (item as ServerGroup).List);
                    writer.WriteEndElement();
                }
            }
        }

        private void LoadList(IList<AbstractServerItem> list, string filePath)
        {
            string s = filePath;

            // Clearing first lets a reload replace the contents. A missing file leaves the list
            // empty.
            list.Clear();

            if (File.Exists(s))
            {
                XmlDocument doc = new XmlDocument();

                try
                {
                    doc.Load(s);
                    // The "//" path finds a ServerList element at any depth. If there is none, the
                    // list stays empty.
                    XmlNode node = doc.SelectSingleNode(string.Format("//{0}", TAG_SERVER_LIST));

                    if (node != null)
                    {
                        LoadListGroup(list, node, null);
                    }
                }
                catch (Exception ex)
                {
                    // A file that cannot be parsed is logged and not rethrown.
                    Log.Logger.Debug(string.Format("Cannot load list of servers {0}", s), ex);
                }
            }
        }

        /// <summary>
        /// Entries go into currentGroup when one is given and into the top-level list only at the
        /// root, so the unchanged list passed down the recursion receives nothing at deeper levels.
        /// </summary>
        private void LoadListGroup(IList<AbstractServerItem> list, XmlNode parent, ServerGroup currentGroup)
        {
            // The relative path matches only direct child elements. Servers are read before
            // groups, so on each level servers come first even if the file mixes their order.
            foreach (XmlNode x in parent.SelectNodes(TAG_SERVER))
            {
                // Elements that lack a required attribute are skipped without any notice.
                if (x.Attributes[AT_NAME] != null && x.Attributes[AT_URL] != null)
                {
                    ServerItem item = new ServerItem();
                    item.Name = x.Attributes[AT_NAME].Value;
                    item.Url = x.Attributes[AT_URL].Value;

                    if (currentGroup != null)
                    {
                        currentGroup.List.Add(item);
                    }
                    else
                    {
                        list.Add(item);
                    }
                }
            }

            foreach (XmlNode x in parent.SelectNodes(TAG_GROUP))
            {
                if (x.Attributes[AT_NAME] != null)
                {
                    ServerGroup item = new ServerGroup();
                    item.Name = x.Attributes[AT_NAME].Value;

                    if (currentGroup != null)
                    {
                        currentGroup.List.Add(item);
                    }
                    else
                    {
                        list.Add(item);
                    }

                    // The group is attached to its parent before its own children are read into
                    // it.
                    LoadListGroup(list, x, item);
                }
            }
        }
    }
}
