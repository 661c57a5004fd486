/*
 * Stores DevExpress grid column layout (width, visible position, sort index and direction) per
 * data file, in an XML file under a "Grids" subfolder of the settings folder named from a SHA-256
 * hash of the data file path. Parse reads that file once into ColumnsMap for lookup by key and
 * ColumnsList, which holds the order that is saved. The LoadColumnInfo overloads apply the stored
 * values to columns and register unknown columns as new entries. SaveColumnInfo copies live values
 * back from the attached GridColumn objects, renumbers visible positions so none collide, sorts
 * the list and rewrites the file. Every public step swallows exceptions, so a failure leaves
 * whatever had been applied so far.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Security.Cryptography;
using VeldaZa.Tools;
using System.Xml.Schema;

namespace MelteDor.Controls
{
    public class ColumnSettingStorageList
    {
        private string FilePath;
        /// <summary>
        /// Set only after a file has been read completely, so a missing file or a read failure lets
        /// the next Parse clear the collections and try again.
        /// </summary>
        private bool m_parsed = false;
        private int m_formLeft = 0;
        private int m_formTop = 0;
        private int m_formWidth = 0;
        private int m_formHeight = 0;

        /// <summary>
        /// The name is the decimal value of each hash byte run together with no separator, e.g.
        /// bytes 1, 23, 200 give "123200", so its length varies. The bytes hashed depend on
        /// Encoding.Default, which matters for paths with non-ASCII characters.
        /// </summary>
        private string GetFileName(string dataFilePath)
        {
            // Initialize a SHA256 hash object
            SHA256 mySHA256 = SHA256.Create();

            // Compute the hash of the path.
            byte[] bytes = System.Text.Encoding.Default.GetBytes(dataFilePath);
            byte[] hashValue = mySHA256.ComputeHash(bytes);

            string fileName = "";
            for (int i = 0; i < hashValue.Length; i++)
            {
                fileName += hashValue[i];
            }

            return fileName;
        }


        /// <summary>
        /// Static, so the location is available without an instance; the constructor creates it
        /// when absent.
        /// </summary>
        public static string SettingsFolder
        {
            get
            {
                String settingsFolder = VeldaZa.Tools.Tools.getSettingsFolder();
                string folder = Path.Combine(settingsFolder, "Grids");
                return folder;
            }

        }
        /// <summary>
        /// ColumnsMap finds an entry by column key, while ColumnsList keeps the order in which Save
        /// writes entries; the two can hold different objects for the same key (see Parse).
        /// </summary>
        IDictionary<string, ColumnSettingStorage> ColumnsMap = new Dictionary<string, ColumnSettingStorage>();
        List<ColumnSettingStorage> ColumnsList = new List<ColumnSettingStorage>();

        private int m_formPanel2Height = 300;

        /// <summary>
        /// One saved column. Column is set only when a live grid column is attached, and entries
        /// without it stand for columns found in the file but not in the grid.
        /// </summary>
        public class ColumnSettingStorage : IComparable<ColumnSettingStorage>
        {
            public int VisibleIndex;
            public bool SortDesc;
            /// <summary>
            /// -1 marks a column that is not sorted; a VisibleIndex of -1 marks a hidden column.
            /// </summary>
            public int SortIndex = -1;
            public int Width;
            public string Key;

            public GridColumn Column;

            /// <summary>
            /// Orders entries by VisibleIndex, so hidden columns (-1) come first. On a tie, an
            /// entry without an attached Column sorts before one with it, e.g. a stored-only entry
            /// at 2 is placed before a live column at 2, and SaveColumnInfo then separates them.
            /// </summary>
            public int CompareTo(ColumnSettingStorage obj)
            {
                if (Key == obj.Key)
                    return 0;

                if (obj.VisibleIndex == VisibleIndex)
                {
                    if (Column != null)
                        return 1;

                    return -1;
                }
                return VisibleIndex.CompareTo(obj.VisibleIndex);
            }
        }

        /// <summary>
        /// Only resolves the file path here; the file itself is read lazily by Parse.
        /// </summary>
        public ColumnSettingStorageList(string dataFilePath)
        {
            string folder = SettingsFolder;
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            FilePath = Path.Combine(folder, GetFileName(dataFilePath) + ".xml");
        }

        public string Folder
        {
            get
            {
                return Path.GetDirectoryName(FilePath);
            }
        }


        /// <summary>
        /// Attaches each grid column to its entry by FieldName, creating missing entries. Parse
        /// clears both collections on its first run, so entries added here before any load are lost
        /// when a LoadColumnInfo call follows.
        /// </summary>
        public void MergeColumnInfo(GridView grid)
        {
            GridColumnCollection cols = grid.Columns;
            for (int i = 0; i < cols.Count; i++)
            {
                string key = cols[i].FieldName.ToString() ;

                ColumnSettingStorage storage;
                if (ColumnsMap.Keys.Contains(key))
                {
                    storage = ColumnsMap[key];
                }
                else
                {
                    storage = new ColumnSettingStorage();
                    storage.Key = key;
                    ColumnsMap.Add(key, storage);
                    ColumnsList.Add(storage);
                }
                storage.Column = cols[i];
            }
        }

        public void LoadColumnInfo(List<GridColumnData> gridColumns)
        {
            if (gridColumns == null)
                return;

            // Napozicování sloupců protiže by se jinak mohly napozicovat špatně
            // kdyby nastavení sloupců nefungovalo
            for (int i = 0; i < gridColumns.Count; i++)
            {
                // Numbering by list position first means the columns keep their given order if
                // Parse or anything after it throws.
                gridColumns[i].VisibleIndex = i;
            }

            try
            {
                Parse();

                int newColumns = 0;

                for (int i = 0; i < gridColumns.Count; i++)
                {
                    string key = gridColumns[i].Key;
                    ColumnSettingStorage storage;
                    if (ColumnsMap.Keys.Contains(key))
                    {
                        storage = ColumnsMap[key];
                        gridColumns[i].Width = storage.Width;
                        // Stored positions are shifted by the number of new columns met earlier in
                        // the list. E.g. with [A new, B stored at 0], B gets 1 while A keeps 0
                        // from the pre-numbering; hidden columns stay at -1.
                        gridColumns[i].VisibleIndex = storage.VisibleIndex > -1 ? storage.VisibleIndex + newColumns : storage.VisibleIndex;
                        gridColumns[i].SortDesc = storage.SortDesc;
                        gridColumns[i].SortIndex = storage.SortIndex;
                    }
                    else
                    {
                        storage = new ColumnSettingStorage();
                        storage.Key = key;
                        ColumnsMap.Add(key, storage);
                        ColumnsList.Add(storage);
                        newColumns++;
                    }
                }

                // The list order follows GridColumnData's own comparison; entries created here
                // have no Column attached.
                gridColumns.Sort();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as the list overload, but it writes straight to the grid columns and attaches each
        /// one to its entry for a later save.
        /// </summary>
        public void LoadColumnInfo(GridView grid)
        {
            try
            {
                Parse();

                GridColumnCollection cols = grid.Columns;

                int newColumns = 0;

                for (int i = 0; i < cols.Count; i++)
                {
                    string key = cols[i].FieldName.ToString(); 
                    ColumnSettingStorage storage;
                    if (ColumnsMap.Keys.Contains(key))
                    {
                        storage = ColumnsMap[key] ;
                        cols[i].Width = storage.Width;
                        cols[i].VisibleIndex = storage.VisibleIndex>-1? storage.VisibleIndex + newColumns : storage.VisibleIndex;
                        cols[i].SortIndex = storage.SortIndex;
                        // Only descending is applied; a column stored as ascending keeps whatever
                        // sort order it already had.
                        if (storage.SortDesc)
                            cols[i].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                    }
                    else
                    {
                        storage = new ColumnSettingStorage();
                        storage.Key = key;
                        // The new entry joins ColumnsList and gets the column attached below, so
                        // SaveColumnInfo records it.
                        ColumnsList.Add(storage);
                        newColumns++;
                    }
                    storage.Column = cols[i];
                }
            }
            catch ( Exception)
            { }

        }


        /// <summary>
        /// Every call rewrites the file. Entries that the grid no longer has keep their stored
        /// values and are saved again.
        /// </summary>
        public void SaveColumnInfo(GridView grid)
        {
            try
            {
                GridColumnCollection cols = grid.Columns;

                // Poupravení tak aby se v mapě projevily realné proměnné. Kdyby se columny
                // změnily a nebylo by to, ještě uložené, a kdyby se vynechalo tohle
                // tak by setřídění zelo nekorektně
                foreach (var storage in this.ColumnsList)
                {
                    // Live values must be copied before renumbering and sorting, otherwise the
                    // order would be based on what was read from the file.
                    if (storage.Column != null)
                    {
                        storage.Width = storage.Column.Width;
                        storage.VisibleIndex = storage.Column.VisibleIndex;
                        storage.SortIndex = storage.Column.SortIndex;
                        storage.SortDesc = storage.Column.SortOrder == DevExpress.Data.ColumnSortOrder.Descending;
                    }
                }

                // Poposunutí ty kolony, které byly původně při parsování přidané jako nové
                // Zplatí se vytvoření nového cislování VisibleInex v následujícím cyklu
                for (int indx = 0; indx < ColumnsList.Count - 1; indx++)
                {
                    ColumnSettingStorage oldColumn = ColumnsList[indx];
                    // For each stored-only entry still visible, every live column at or after its
                    // position moves up by one to leave it a slot. E.g. stored-only X at 1 with
                    // live A at 0 and B at 1 turns B into 2.
                    if (oldColumn.Column == null && oldColumn.VisibleIndex > -1)
                    {
                        foreach (var col in ColumnsList)
                        {
                            if (col.Column != null)
                            {
                                if (col.VisibleIndex >= oldColumn.VisibleIndex)
                                    col.VisibleIndex = col.VisibleIndex + 1;
                            }
                        }
                    }
                }

                // Setřídění, aby se to start ukládalo správně
                ColumnsList.Sort();

                // Kdyby byly najedno, i když přímě kolony, tak by to neuložilo, když čísla
                // přímo kolon se budou shodovat
                for (int indx = 0; indx < ColumnsList.Count - 1; indx++)
                {
                    ColumnSettingStorage cs1 = ColumnsList[indx];
                    ColumnSettingStorage cs2 = ColumnsList[indx + 1];
                    // After sorting, equal neighbouring positions are pushed apart in a single
                    // pass, e.g. 3, 3, 4 become 3, 4, 5; hidden entries at -1 may repeat.
                    if (cs1.VisibleIndex == cs2.VisibleIndex && cs1.VisibleIndex != -1)
                        cs2.VisibleIndex = cs1.VisibleIndex + 1;
                }

                Save();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Replaces the map entry on a duplicate key, so the last element with that key wins in
        /// ColumnsMap.
        /// </summary>
        protected void Add(string key, ColumnSettingStorage storage)
        {
            if (ColumnsMap.Keys.Contains(key))
            {
                ColumnsMap[key] = storage;
                return;
            }
            ColumnsMap.Add(key, storage);
        }

        /// <summary>
        /// Runs once per successful read and clears both collections first, discarding anything
        /// merged or loaded before it.
        /// </summary>
        protected void Parse()
        {
            if (m_parsed)
                return;

            ColumnsMap.Clear();
            ColumnsList.Clear();

            if (!File.Exists(FilePath))
                return;

            IList<string> keys = new List<string>();

            using (XmlTextReader xr = new XmlTextReader(FilePath))
            {
                // DTDs are ignored and no resolver is set, so the reader does not load any
                // external resource.
                xr.DtdProcessing = DtdProcessing.Ignore;
                xr.XmlResolver = null;
                while (xr.Read())
                {
                    if (xr.NodeType == XmlNodeType.Element && xr.Name == "Column")
                    {
                        ColumnSettingStorage newStorage = new ColumnSettingStorage();
                        newStorage.VisibleIndex = GetAttributeInt(xr, "VisibleIndex", 0);
                        newStorage.Width = GetAttributeInt(xr, "Width", 60);
                        newStorage.SortIndex = GetAttributeInt(xr, "SortIndex", -1);
                        // A non-zero "SortASC" value means descending, matching how Save writes
                        // the flag.
                        newStorage.SortDesc = GetAttributeInt(xr, "SortASC", 0) != 0;

                        string sKey = xr.GetAttribute("Key");
                        newStorage.Key = sKey;
                        // A Column element without a Key attribute makes this throw, which the
                        // calling load method swallows, leaving m_parsed false.
                        Add(sKey, newStorage);

                        // Only the first element per key enters ColumnsList, while ColumnsMap
                        // holds the last one, so duplicated keys leave the two collections
                        // pointing at different objects.
                        if (!keys.Contains(newStorage.Key))
                        {
                            ColumnsList.Add(newStorage);
                            keys.Add(newStorage.Key);
                        }
                    }
                    // Form geometry is kept in fields; the panel height defaults to 300 when
                    // absent.
                    if (xr.NodeType == XmlNodeType.Element && xr.Name == "Form")
                    {
                        m_formLeft = GetAttributeInt(xr, "Left", 0);
                        m_formTop = GetAttributeInt(xr, "Top", 0);
                        m_formWidth = GetAttributeInt(xr, "Width", 0);
                        m_formHeight = GetAttributeInt(xr, "Height", 0);

                        m_formPanel2Height = GetAttributeInt(xr, "Panel2Height", 300);
                    }

                }
                xr.Close();
            }
            m_parsed = true;
        }

        /// <summary>
        /// A missing, empty or non-numeric attribute returns the default, e.g. Width="abc" gives
        /// 60.
        /// </summary>
        private int GetAttributeInt(XmlTextReader reader, string attr, int def)
        {
            string strValue = reader.GetAttribute(attr);
            int ret;
            if (!string.IsNullOrEmpty(strValue) && int.TryParse(strValue, out ret))
                return ret;

            return def;
        }

        private long GetAttributeLong(XmlTextReader reader, string attr, long def)
        {
            string strValue = reader.GetAttribute(attr);
            long ret;
            if (!string.IsNullOrEmpty(strValue) && long.TryParse(strValue, out ret))
                return ret;

            return def;
        }

        /// <summary>
        /// Overwrites the file in UTF-8 with a versioned GridSetting root element.
        /// </summary>
        protected void Save()
        {
            using (XmlTextWriter xw = new XmlTextWriter(FilePath, Encoding.UTF8))
            {
                xw.WriteStartDocument();
                xw.WriteStartElement("GridSetting");
                xw.WriteAttributeString("version", "1");

                // Entries are written in ColumnsList order, which SaveColumnInfo has sorted by
                // visible position.
                for (int indx = 0; indx < ColumnsList.Count; indx++)
                {
                    ColumnSettingStorage storage = ColumnsList[indx];
                    xw.WriteStartElement("Column");
                    xw.WriteAttributeString("Width", storage.Width.ToString());
                    xw.WriteAttributeString("SortIndex", storage.SortIndex.ToString());
                    xw.WriteAttributeString("SortASC", storage.SortDesc ? "1" : "0");
                    xw.WriteAttributeString("VisibleIndex", storage.VisibleIndex.ToString());

                    xw.WriteAttributeString("Key", storage.Key);
                    xw.WriteEndElement();
                }

                xw.WriteEndElement();
                xw.WriteEndDocument();

                xw.Close();
            }
        }
    }
}
