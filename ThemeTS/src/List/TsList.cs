/*
 * Loads and saves two lists of sign templates stored as XML in the application folder: a default
 * file chosen by the current UI culture, and one custom file. Each list is kept twice, as a
 * dictionary keyed by uppercased code for lookup and as a list of named groups that hold the same
 * TsItem objects for ordering. Both are loaded lazily on first read of List or CustomList under
 * one shared lock, and GroupList and CustomGroupList read those properties first so their groups
 * exist. Saving writes the dictionary back arranged by the matching group list, so items present
 * only in the dictionary still reach the file.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using VeldaZa.Logger;
using System.Drawing;
using VeldaZa.Tools;
using System.Text;
using System.Threading;
using System;

namespace ThemeTS.List
{
    internal class TsList
    {
        private const string TAG_TS_LIST = "List";
        private const string TAG_TS_GROUP = "Group";
        private const string TAG_TS = "Ts";
        private const string TAG_AREA = "Area";

        private const string AT_NAME = "name";
        private const string AT_PREFIX = "prefix";
        private const string AT_CODE = "code";
        private const string AT_FILE = "file";

        /// <summary>
        /// Groups of the default list, created and filled together with m_list during loading; each
        /// group holds the same TsItem objects stored in m_list.
        /// </summary>
        private IList<TsGroup> m_groupList;
        private IList<TsGroup> m_customGroupList;
        /// <summary>
        /// Default items keyed by uppercased, trimmed code; null until List is first read, which
        /// triggers the load.
        /// </summary>
        private IDictionary<string, TsItem> m_list;
        private IDictionary<string, TsItem> m_customList;
        /// <summary>
        /// Shared instance, created on the first read of This and returned on every later read.
        /// </summary>
        private static TsList m_this;

        /// <summary>
        /// One lock guards the lazy load of both the default and the custom list, so the two loads
        /// never run at the same time.
        /// </summary>
        private object m_loadListLocker = new object();

        internal TsList()
        {

        }

        /// <summary>
        /// Name of the current thread's UI culture, for example "cs-CZ", which selects the default
        /// list file.
        /// </summary>
        public static string Language
        {
            get
            {
                string culture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;

                return culture;
            }

        }

        /// <summary>
        /// Builds DefTs_ plus Language plus .xml in the application folder, for example
        /// DefTs_cs-CZ.xml, so each UI culture reads and saves its own default file.
        /// </summary>
        protected string Path
        {
            get
            {
                return System.IO.Path.Combine(VeldaZa.Tools.Tools.getApplicationFolder(), string.Format("DefTs_{0}.xml", Language));
            }
        }


        /// <summary>
        /// The custom list uses one file name whatever the UI culture is.
        /// </summary>
        protected string CustomPath
        {
            get
            {

                return System.IO.Path.Combine(VeldaZa.Tools.Tools.getApplicationFolder(), "CustomTs.xml");
            }
        }

        public static TsList This
        {
            get
            {
                if (m_this == null)
                {
                    m_this = new TsList();
                }
                return m_this;
            }

        }

        /// <summary>
        /// Reading List forces the default file to load, because m_groupList is created only by
        /// that load; the local variable is not used further.
        /// </summary>
        public IList<TsGroup> GroupList
        {
            get
            {
                var list = List;
                return m_groupList;
            }
        }

        /// <summary>
        /// Reading CustomList forces the custom file to load, because m_customGroupList is created
        /// only there.
        /// </summary>
        public IList<TsGroup> CustomGroupList
        {
            get
            {
                var list = CustomList;
                return m_customGroupList;
            }
        }

        /// <summary>
        /// The first read creates an empty dictionary and group list and fills them from Path;
        /// later reads return the same dictionary without touching the file. A missing or
        /// unreadable file leaves the list empty, and loading is not tried again.
        /// </summary>
        public IDictionary<string, TsItem> List
        {
            get
            {
                lock (m_loadListLocker)
                {
                    if (m_list == null)
                    {
                        m_list = new Dictionary<string, TsItem>();
                        m_groupList = new List<TsGroup>();
                        LoadList(m_list, m_groupList, Path);
                    }
                    return m_list;
                }

            }
        }

        /// <summary>
        /// Same lazy load as List, for the custom file and its groups.
        /// </summary>
        public IDictionary<string, TsItem> CustomList
        {
            get
            {
                lock (m_loadListLocker)
                {
                    if (m_customList == null)
                    {
                        m_customList = new Dictionary<string, TsItem>();
                        m_customGroupList = new List<TsGroup>();
                        LoadList(m_customList, m_customGroupList, CustomPath);
                    }
                    return m_customList;
                }

            }
        }

        /// <summary>
        /// Keys the item by its Code as given, without uppercasing; a null or empty code is ignored
        /// and an existing code keeps the first item. Since lookups uppercase the code, GetItem
        /// finds such an item only when Code is already uppercase. The item joins no group, so on
        /// save it is written with the ungrouped items.
        /// </summary>
        public void AddItem(IDictionary<string, TsItem> list, TsItem item)
        {
            if (string.IsNullOrEmpty(item.Code))
            {
                return;
            }

            if (!list.Keys.Contains(item.Code))
            {
                list.Add(item.Code, item);
            }

        }

        /// <summary>
        /// Uppercases the code to match the stored keys, which the loader uppercases and trims; for
        /// example an item loaded from code=" ab1 " is stored as "AB1" and found by GetItem("ab1").
        /// The code must not be null; an unknown code gives null.
        /// </summary>
        public TsItem GetItem(string code)
        {
            if (List.Keys.Contains(code.ToUpper()))
            {
                return List[code.ToUpper()];
            }
            return null;
        }

        /// <summary>
        /// Same lookup as GetItem, on the custom list.
        /// </summary>
        public TsItem GetCustomItem(string code)
        {
            if (CustomList.Keys.Contains(code.ToUpper()))
            {
                return CustomList[code.ToUpper()];
            }
            return null;
        }

        /// <summary>
        /// Same uppercase lookup on any dictionary passed in; null when the code is absent.
        /// </summary>
        public static TsItem GetItem(IDictionary<string, TsItem> list, string code)
        {
            if (list.Keys.Contains(code.ToUpper()))
            {
                return list[code.ToUpper()];
            }
            return null;
        }

        /// <summary>
        /// Reading List here means that a list not yet loaded is first read from the file and then
        /// written back.
        /// </summary>
        public void SaveList()
        {
            SaveListInner(List, Path);
        }

        public void SaveCustomList()
        {
            SaveListInner(CustomList, CustomPath);
        }


        /// <summary>
        /// Groups are written with their prefixes and items, including areas and pre/postprocess
        /// files; items in no group are written flat, or into an extra group when other groups exist.
        /// </summary>
        private void SaveListInner(IDictionary<string, TsItem> list, string path)
        {

            try
            {


                // Any exception while opening or writing the file, such as an unwritable folder,
                // is logged at debug level and swallowed, so the caller is not told that saving
                // failed.
                using (XmlTextWriter writer = new XmlTextWriter(path, Encoding.UTF8))
                {

                    writer.Formatting = Formatting.Indented;
                    writer.WriteStartDocument();
                    writer.WriteStartElement(TAG_TS_LIST);
                    SaveListGroup(writer, list);
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                Log.Logger.Debug(string.Format("Cannot save list of servers {0}", path), ex);
            }
        }


        /// <summary>
        /// Picks the group list by reference equality with the two stored dictionaries; any other
        /// dictionary gets no groups and all its items are written flat. A grouped item is written
        /// only if it is still a value of the dictionary and was not written by an earlier group,
        /// so a removed item drops out of the file and an item listed in two groups is saved only
        /// in the first.
        /// </summary>
        private void SaveListGroup(XmlTextWriter writer, IDictionary<string, TsItem> list)
        {
            IList<TsGroup> groupList = list == m_list ? m_groupList : (list == m_customList ? m_customGroupList : null);
            List<TsItem> saved = new List<TsItem>();
            if (groupList != null)
            {
                foreach (TsGroup group in groupList)
                {
                    writer.WriteStartElement(TAG_TS_GROUP);
                    writer.WriteAttributeString(AT_NAME, group.Name);
                    writer.WriteAttributeString(AT_PREFIX, group.Prefix);
                    foreach (TsItem item in group.Items)
                    {
                        if (item != null && list.Values.Contains(item) && !saved.Contains(item))
                        {
                            SaveTsItem(writer, item);
                            saved.Add(item);
                        }
                    }
                    writer.WriteEndElement();
                }
            }

            // Collects dictionary values that no group wrote, such as items added through AddItem.
            List<TsItem> rest = new List<TsItem>();
            foreach (TsItem item in list.Values)
            {
                if (item != null && !saved.Contains(item))
                {
                    rest.Add(item);
                }

            }

            // The loader ignores flat Ts elements when any group exists, so such items get a group.
            bool wrap = groupList != null && groupList.Count > 0 && rest.Count > 0;
            // The name matches the one LoadListGroup gives to the group it builds from flat
            // elements, and the empty prefix is written because the loader requires the prefix
            // attribute on every group.
            if (wrap)
            {
                writer.WriteStartElement(TAG_TS_GROUP);
                writer.WriteAttributeString(AT_NAME, "Vlastní");
                writer.WriteAttributeString(AT_PREFIX, "");
            }
            foreach (TsItem item in rest)
            {
                SaveTsItem(writer, item);
            }
            if (wrap)
            {
                writer.WriteEndElement();
            }

        }

        /// <summary>
        /// Writes the attributes AddTsItem reads back. Preprocess and postprocess files are written
        /// only when non-null, so a reload returns null for them again.
        /// </summary>
        private static void SaveTsItem(XmlTextWriter writer, TsItem item)
        {
            writer.WriteStartElement(TAG_TS);
            writer.WriteAttributeString(AT_NAME, item.Name);
            writer.WriteAttributeString(AT_CODE, item.Code);
            writer.WriteAttributeString(AT_FILE, item.File);
            if (item.PostprocessFile != null)
            {
                writer.WriteAttributeString("postprocess-file", item.PostprocessFile);
            }
            if (item.PreprocessFile != null)
            {
                writer.WriteAttributeString("preprocess-file", item.PreprocessFile);
            }
            foreach (TsArea area in item.Areas)
            {
                writer.WriteStartElement(TAG_AREA);
                writer.WriteAttributeString("left", XmlConvert.ToString(area.Left));
                writer.WriteAttributeString("top", XmlConvert.ToString(area.Top));
                writer.WriteAttributeString("width", XmlConvert.ToString(area.Width));
                writer.WriteAttributeString("height", XmlConvert.ToString(area.Height));
                // Colors are written as eight hex digits in ARGB order, for example opaque red as
                // FFFF0000, the layout ParseColor reads.
                writer.WriteAttributeString("bg-color", area.BgColor.ToArgb().ToString("X8"));
                writer.WriteAttributeString("fore-color", area.ForeColor.ToArgb().ToString("X8"));
                // Written as "row,column", for example Row 3 and Column 5 give "3,5", which the
                // loader splits on the comma.
                writer.WriteAttributeString("cell", XmlConvert.ToString(area.Row) + "," + XmlConvert.ToString(area.Column));
                // Far maps to right, Near to left and anything else to center, the reverse of the
                // mapping used when loading.
                writer.WriteAttributeString("text-align", area.Alignment == StringAlignment.Far ? "right" : (area.Alignment == StringAlignment.Near ? "left" : "center"));
                writer.WriteAttributeString("multiline", area.IsMultiline ? "true" : "false");
                writer.WriteAttributeString("format", area.Format == TsArea.EFormat.Number ? "number" : "string");
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Only the dictionary is cleared; groups are appended to the group list as given. A
        /// missing file leaves both unchanged and raises no error.
        /// </summary>
        private void LoadList(IDictionary<string, TsItem> list, IList<TsGroup> groupList, string filePath)
        {
            string path = filePath;

            list.Clear();

            if (File.Exists(path))
            {
                XmlDocument doc = new XmlDocument();
                try
                {
                    doc.Load(path);
                    // The first List element anywhere in the document is taken as the root whose
                    // Group children are read.
                    XmlNode node = doc.SelectSingleNode("//List");
                    if (node != null)
                    {
                        LoadListGroup(list, groupList, node);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception during parsing, including a missing required attribute found
                    // in LoadListGroup or AddTsItem, ends the load here; items and groups added
                    // before it are kept.
                    Log.Logger.Debug(string.Format("Cannot load list of servers {0}", path), ex);
                }
            }

        }


        /// <summary>
        /// Each Group child of the root becomes a TsGroup, added to the group list before its
        /// attributes are read; name and prefix are required and trimmed.
        /// </summary>
        private void LoadListGroup(IDictionary<string, TsItem> list, IList<TsGroup> groupList, XmlNode parent)
        {
            foreach (XmlNode groupNode in parent.SelectNodes(TAG_TS_GROUP))
            {
                TsGroup group = new TsGroup();
                groupList.Add(group);

                group.Name = groupNode.Attributes[AT_NAME].Value.Trim();
                group.Prefix = groupNode.Attributes[AT_PREFIX].Value.Trim();

                foreach (XmlNode node in groupNode.SelectNodes(TAG_TS))
                {
                    AddTsItem(node, group, list);
                }

            }
            //pokud v definici listu vybrane redakce nejsou žádné grupy
            if (groupList.Count == 0)
            {
                // The fallback group is created at the first flat Ts element, so a file with no Ts
                // elements yields no groups at all; it has the name "Vlastní" and no prefix. The
                // XPath searches Ts children of every List element in the document.
                TsGroup group = null;
                foreach (XmlNode node in parent.OwnerDocument.SelectNodes("//List/Ts"))
                {
                    if (group == null)
                    {
                        group = new TsGroup();
                        group.Name = "Vlastní";
                        groupList.Add(group);
                    }

                    AddTsItem(node, group, list);
                }
            }


        }


        /// <summary>
        /// Elements without a name or code attribute are skipped without notice, while a missing
        /// file attribute throws up to LoadList. The code is uppercased and trimmed to form the
        /// key. For a duplicate code the first item stays, and the later one is stored neither in
        /// the dictionary nor in the group.
        /// </summary>
        private void AddTsItem(XmlNode node, TsGroup group, IDictionary<string, TsItem> list)
        {
            if (node.Attributes[AT_NAME] != null
                && node.Attributes[AT_CODE] != null)
            {
                TsItem item = new TsItem();
                item.Name = node.Attributes[AT_NAME].Value.Trim();
                item.Code = node.Attributes[AT_CODE].Value.ToUpper().Trim();
                item.File = node.Attributes[AT_FILE].Value;
                item.PostprocessFile = node.Attributes["postprocess-file"] == null ? null : node.Attributes["postprocess-file"].Value;
                item.PreprocessFile = node.Attributes["preprocess-file"] == null ? null : node.Attributes["preprocess-file"].Value;
                

                if (!list.Keys.Contains(item.Code.ToUpper()))
                {
                    list.Add(item.Code.ToUpper(), item);
                    group.Items.Add(item);
                }

                foreach (XmlNode areaNode in node.SelectNodes(TAG_AREA))
                {
                    TsArea area = new TsArea();

                    // The area is added before its attributes are parsed, so when parsing throws,
                    // the area stays with the values set so far and defaults for the rest: 0 for
                    // numbers, Near alignment, Number format and not multiline.
                    item.Areas.Add(area);
                    try
                    {
                        area.Left = XmlConvert.ToInt32(areaNode.Attributes["left"].Value);
                        area.Top = XmlConvert.ToInt32(areaNode.Attributes["top"].Value);
                        area.Width = XmlConvert.ToInt32(areaNode.Attributes["width"].Value);
                        area.Height = XmlConvert.ToInt32(areaNode.Attributes["height"].Value);
                        area.BgColor = ParseColor(areaNode.Attributes["bg-color"].Value);
                        area.ForeColor = ParseColor(areaNode.Attributes["fore-color"].Value);

                        // The cell attribute is optional; when it is absent, Row and Column stay
                        // 0.
                        string cell = areaNode.Attributes["cell"] == null ? null : areaNode.Attributes["cell"].Value;
                        if (!string.IsNullOrEmpty(cell))
                        {
                            string[] coords = cell.Split(',');
                            area.Row = Convert.ToInt32(coords[0]);
                            area.Column = Convert.ToInt32(coords[1]);

                        }

                        // Matching ignores case, and any value other than right or left means
                        // center.
                        string alignment = areaNode.Attributes["text-align"].Value;
                        if (alignment.Equals("right", StringComparison.OrdinalIgnoreCase))
                        {
                            area.Alignment = StringAlignment.Far;
                        }
                        else if (alignment.Equals("left", StringComparison.OrdinalIgnoreCase))
                        {
                            area.Alignment = StringAlignment.Near;
                        }
                        else
                        {
                            area.Alignment = StringAlignment.Center;
                        }
                        
                        // Multiline is set only for the value "true", ignoring case.
                        area.IsMultiline = "true".Equals(areaNode.Attributes["multiline"].Value, StringComparison.OrdinalIgnoreCase);

                        // Any format other than "number", ignoring case, is treated as a string.
                        if ("number".Equals(areaNode.Attributes["format"].Value, StringComparison.OrdinalIgnoreCase))
                        {
                            area.Format = TsArea.EFormat.Number;
                        }
                        else
                        {
                            area.Format = TsArea.EFormat.String;
                        }

            

                    }
                    catch
                    {


                    }

                }
            }
        }

        /// <summary>
        /// Expects at least eight hex digits in AARRGGBB order; for example "FF336699" gives A 255,
        /// R 51, G 102, B 153. A shorter value throws, which the area parsing in AddTsItem
        /// swallows.
        /// </summary>
        private static Color ParseColor(string value)
        {
            int A = Convert.ToInt32(value.Substring(0, 2), 16);
            int R = Convert.ToInt32(value.Substring(2, 2), 16);
            int G = Convert.ToInt32(value.Substring(4, 2), 16);
            int B = Convert.ToInt32(value.Substring(6, 2), 16);
            return Color.FromArgb(A, R, G, B);
        }

        /// <summary>
        /// Items is created in the constructor so the loader can add to it directly.
        /// </summary>
        public class TsGroup
        {
            public TsGroup()
            {
                Items = new List<TsItem>();
            }
            public string Name { get; set; }
            public string Prefix { get; set; }
            public IList<TsItem> Items { get; set; }
        }

        /// <summary>
        /// Areas is created in the constructor so the loader can add areas directly.
        /// </summary>
        public class TsItem
        {
            public TsItem()
            {
                Areas = new List<TsArea>();
            }
            public string Name { get; set; }
            public string Code { get; set; }
            public string File { get; set; }

            public string PostprocessFile { get; set; }
            public string PreprocessFile { get; set; }

            public IList<TsArea> Areas { get; set; }

            /// <summary>
            /// An item counts as editable when it has at least one area.
            /// </summary>
            public bool IsEditable
            {
                get
                {
                    return Areas.Count > 0;
                }
            }

        }

        public class TsArea
        {
            public int Left { get; set; }
            public int Top { get; set; }
            public int Width { get; set; }
            public int Height { get; set; }
            public Color BgColor { get; set; }
            public Color ForeColor { get; set; }
            public StringAlignment Alignment { get; set; }
            public EFormat Format { get; set; }
            public bool IsMultiline { get; set; }

            /// <summary>
            /// Column and Row come from the cell attribute and are 0 when it is absent.
            /// </summary>
            public int Column { get; set; }
            public int Row { get; set; }

            public enum EFormat
            {
                Number,
                String
            }


        }

    }
}
