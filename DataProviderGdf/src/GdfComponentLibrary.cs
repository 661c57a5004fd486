/*
 * Saves a component library (a tree of groups, each holding named components with an optional
 * image and a set of geometries) into a new Firebird database file, and loads such a file back
 * into a Library. Saving writes the settings first, then inserts groups and components row by row
 * while walking the tree depth-first. Meanwhile it gathers every geometry into one feature table,
 * exported at the end, and collects the point, pen and brush bitmaps those geometries name into a
 * resource table. Loading reads the groups and links them to their parents in a second pass,
 * attaches components by group id and geometries by component id, and then restores the bitmaps
 * from the resources. Save and Load both set ConnectionStringWrapper first and clear the Firebird
 * connection pools when done. The bitmap and component dictionaries are instance state reset at
 * the start of each call, so calls on one instance must not overlap.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using System.Collections.Generic;
using System.Text;

using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;


using VeldaZa;

using VectorData.Geometry;
using GisRenderer;

using VectorData.Libraries;

using DataProvider.Features;

namespace DataProviderGdf
{
	public class GdfComponentLibrary
	{
		/// <summary>
		/// Keys of the settings rows written by Save and read by Load; Save stores a version of 3,
		/// and Load reads resources only when the stored version is 3 or more.
		/// </summary>
		private const string KEY_VERSION = "version";
		private const string KEY_NAME = "name";
		private const string KEY_DESCRIPTION = "description";


        /// <summary>
        /// Bitmaps found while saving, keyed by the file name the geometry records for them; the
        /// first bitmap seen for a name is kept and later ones with the same name are dropped. Save
        /// clears them, SaveToDatabaseGroup fills them, and Save then writes them out as point,
        /// line and fill resources.
        /// </summary>
        private IDictionary<string, Bitmap> m_pointBitmaps = new Dictionary<string, Bitmap>();
        private IDictionary<string, Bitmap> m_lineBitmaps = new Dictionary<string, Bitmap>();
        private IDictionary<string, Bitmap> m_polygonBitmaps = new Dictionary<string, Bitmap>();

		/// <summary>
		/// Both NAME columns share one value because they live in different tables. These names
		/// feed every CREATE, INSERT and SELECT below, so the layout Save writes and the layout
		/// Load reads change together.
		/// </summary>
		public GdfComponentLibrary()
		{
			ColumnId = "ID";
			ColumnComponentGroup = "GROUP_ID";
			ColumnComponentName = "NAME";
			ColumnComponentImgName = "IMAGE";
			ColumnGroupName = "NAME";
			ColumnGroupDescription = "DESCRIPTION";
			ColumnGroupParent = "PARENT_ID";

			DatabaseUser = "gdfuser";
			TableComponentName = "TBL_COMPONENTS";
			TableDataName = "TBL_COMPONENTS_DATA";
			TableGroupName = "TBL_GROUPS";
		}

		#region properties

		private string ColumnGroupName
		{
			get;
			set;
		}
		private string ColumnGroupDescription
		{
			get;
			set;
		}
		private string ColumnGroupParent
		{
			get;
			set;
		}
		private string ColumnId
		{
			get;
			set;
		}
		private string ColumnComponentGroup
		{
			get;
			set;
		}
		private string ColumnComponentName
		{
			get;
			set;
		}
		private string ColumnComponentImgName
		{
			get;
			set;
		}
		private string TableComponentName
		{
			get;
			set;
		}
		private string TableDataName
		{
			get;
			set;
		}
		private string TableGroupName
		{
			get;
			set;
		}
		private string DatabaseUser
		{
			get;
			set;
		}

		/// <summary>
		/// Set by Save and Load before any database work; SaveToDatabase and SaveToDatabaseGroup
		/// read it without setting it, so they only work when called from within Save.
		/// </summary>
		private ConnectionStringWrapper ConnectionStringWrapper
		{
			get;
			set;
		}

		#endregion

		#region Database

		/// <summary>
		/// Builds both tables on one open connection, components first; Save calls this after the
		/// settings table exists and before any group or component row is written.
		/// </summary>
		public void CreateTable(string connectionString)
		{
			using (FbConnection conn = new FbConnection(connectionString))
			{
				conn.Open();
				CreateComponentsTable(conn);
				CreateGroupsTable(conn);
				conn.Close();
			}
		}

		private void CreateGroupsTable(FbConnection conn)
		{
			// Sequence, table, trigger and grant are joined into one script that FbScript splits
			// into statements, which run in that order as one batch. Insert and InsertGroup leave
			// ID out of their column list and read it back with RETURNING, so the objects created
			// here must supply it. PARENT_ID is nullable because the root group has no parent.
			string seq = Tools.CreateSequence(TableGroupName);
			string sqlTable = "CREATE TABLE \"{0}\" (\n \"{1}\" BIGINT NOT NULL, \n \"{2}\" VARCHAR(100), \n \"{3}\" VARCHAR(250), \n \"{4}\" BIGINT, \n PRIMARY KEY (\"{1}\"));";
			string sqlTable1 = string.Format(sqlTable, TableGroupName, ColumnId, ColumnGroupName, ColumnGroupDescription, ColumnGroupParent);
			string sqlTrigger = Tools.CreateTriggerSql(TableGroupName, ColumnId);
			string sqlGrant = Tools.CreateGrant(TableGroupName, DatabaseUser);

			string script = string.Format("{0}\n{1}\n{2}\n{3}", seq, sqlTable1, sqlTrigger, sqlGrant);

			FbScript fs = new FbScript(script);
			fs.Parse();

			FbBatchExecution fbe = new FbBatchExecution(conn);
			foreach (FbStatement sql in fs.Results)
			{
				fbe.Statements.Add(sql);
			}
			fbe.Execute();
		}

		private void CreateComponentsTable(FbConnection conn)
		{
			string seq = Tools.CreateSequence(TableComponentName);
			// NAME and GROUP_ID are NOT NULL, so every component needs a name and a group, while
			// the image BLOB may be NULL for a component without an image.
			string sqlTable = "CREATE TABLE \"{0}\" (\n \"{1}\" BIGINT NOT NULL, \n \"{2}\" VARCHAR(100) NOT NULL, \n \"{3}\" BLOB SUB_TYPE BINARY SEGMENT SIZE 20, \n \"{4}\" BIGINT NOT NULL, \n PRIMARY KEY (\"{1}\"));";
			string sqlTable1 = string.Format(sqlTable, TableComponentName, ColumnId, ColumnComponentName, ColumnComponentImgName, ColumnComponentGroup);
			string sqlTrigger = Tools.CreateTriggerSql(TableComponentName, ColumnId);
			string sqlGrant = Tools.CreateGrant(TableComponentName, DatabaseUser);

			string script = string.Format("{0}\n{1}\n{2}\n{3}", seq, sqlTable1, sqlTrigger, sqlGrant);

			FbScript fs = new FbScript(script);
			fs.Parse();

			FbBatchExecution fbe = new FbBatchExecution(conn);
			foreach (FbStatement sql in fs.Results)
			{
				fbe.Statements.Add(sql);
			}
			fbe.Execute();
		}

		/// <summary>
		/// Empties the component and group tables only; geometry rows in TableDataName stay until
		/// DeleteAllData clears them.
		/// </summary>
		public void DeleteAll(string connectionString)
		{
			DeleteAll(connectionString, TableComponentName);
			DeleteAll(connectionString, TableGroupName);
		}

		public void DeleteAllData(string connectionString)
		{
			DeleteAll(connectionString, TableDataName);
		}


		/// <summary>
		/// The table name goes into the SQL unquoted, so it is first limited to identifier
		/// characters.
		/// </summary>
		public void DeleteAll(string connectionString, string tableName)
		{
			if (!IsValidIdentifier(tableName))
			{
				throw new ArgumentException("Invalid table name.", "tableName");
			}
			using (FbConnection conn = new FbConnection(connectionString))
			{
				conn.Open();
				using (FbCommand fcmd = conn.CreateCommand())
				{
					string sql = string.Format("DELETE FROM {0}", tableName);
					fcmd.CommandText = sql;
					fcmd.ExecuteNonQuery();
				}
				conn.Close();
			}
		}

		/// <summary>
		/// Accepts only Unicode letters, digits, '_' and '$', and rejects null or empty names. For
		/// example, TBL_GROUPS passes, while TBL GROUPS fails on the space and any name holding a
		/// quote or semicolon fails on that character.
		/// </summary>
		private static bool IsValidIdentifier(string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				return false;
			}
			foreach (char ch in name)
			{
				if (!char.IsLetterOrDigit(ch) && ch != '_' && ch != '$')
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Adds one component row under libraryGroupId and returns the id the database assigned, or
		/// 0 when RETURNING yields nothing. The image is stored as PNG bytes, or as NULL when there
		/// is none.
		/// </summary>
		private long Insert(string connectionString, ComponentGeometryDefinition group, long libraryGroupId)
		{
			long id = 0;
			using (FbConnection conn = new FbConnection(connectionString))
			{
				conn.Open();
				using (FbCommand fcmd = conn.CreateCommand())
				{
					fcmd.CommandText = string.Format(@"INSERT INTO ""{0}"" (""{2}"", ""{3}"", ""{4}"") VALUES (@p1, @p2, @p3) RETURNING ""{1}"" ", TableComponentName, ColumnId, ColumnComponentName, ColumnComponentImgName, ColumnComponentGroup);
					fcmd.Parameters.Add("@p1", group.Name);
					fcmd.Parameters.Add("@p2", ImageToArray(group.Image));
					fcmd.Parameters.Add("@p3", libraryGroupId);

					object val = fcmd.ExecuteScalar();
					if (val != null)
					{
						id = Convert.ToInt64(val);
					}
				}
				conn.Close();
			}
			return id;
		}

		/// <summary>
		/// Adds one group row, writes the assigned id into group.Id and returns it; if RETURNING
		/// yields nothing, group.Id keeps its previous value. The parent's Id must already be its
		/// database id, which SaveToDatabaseGroup ensures by inserting every parent before its
		/// subgroups.
		/// </summary>
		private long InsertGroup(string connectionString, LibraryGroup group)
		{
			using (FbConnection conn = new FbConnection(connectionString))
			{
				conn.Open();
				using (FbCommand fcmd = conn.CreateCommand())
				{
					fcmd.CommandText = string.Format(@"INSERT INTO ""{0}"" (""{2}"", ""{3}"", ""{4}"") VALUES (@p1, @p2, @p3) RETURNING ""{1}"" ", TableGroupName, ColumnId, ColumnGroupName, ColumnGroupDescription, ColumnGroupParent);
					fcmd.Parameters.Add("@p1", group.Name);
					fcmd.Parameters.Add("@p2", group.Description);
					if (group.ParentGroup == null)
					{
						// A NULL parent marks the root; Load makes the group with a NULL parent
						// the library's RootGroup.
						fcmd.Parameters.Add("@p3", null);
					}
					else
					{
						fcmd.Parameters.Add("@p3", group.ParentGroup.Id);
					}

					object val = fcmd.ExecuteScalar();
					if (val != null)
					{
						group.Id = Convert.ToInt64(val);
					}
				}
				conn.Close();
			}
			return group.Id;
		}

		/// <summary>
		/// Encodes as PNG whatever the image's own format; a null image maps to null, so the BLOB
		/// column gets NULL.
		/// </summary>
		private byte[] ImageToArray(Image img)
		{
			if (img == null)
			{
				return null;
			}
			using (MemoryStream ms = new MemoryStream())
			{
				img.Save(ms, ImageFormat.Png);
				return ms.ToArray();
			}
		}
		/// <summary>
		/// GDI+ needs the source stream kept open for an image loaded from it, so the decoded image
		/// is copied into a new Bitmap that outlives both the stream and the temporary image.
		/// </summary>
		private Image ImageFromArray(byte[] imgData)
		{
			if (imgData == null)
			{
				return null;
			}
			using (MemoryStream ms = new MemoryStream(imgData))
			using (Image img = Image.FromStream(ms))
			{
				return new Bitmap(img);
			}
		}

		/// <summary>
		/// All components' geometries go into one table with an extra COMPONENT_ID column while the
		/// group tree is walked, and are then exported to TableDataName in one call. This must run
		/// after CreateTable, because the walk inserts group and component rows.
		/// </summary>
		private void SaveToDatabase(Map map, Library dataProvider)
		{
			GdfLayerDataProvider provider = new GdfLayerDataProvider(map);
			provider.EscapeAttributeName = false;
			IFeatureDataTable geometryTable = FeaturesFactory.CreateFeatureDataTableInstance();
            geometryTable.Columns.AddColumn("COMPONENT_ID", typeof(long), 0);

            SaveToDatabaseGroup(map, dataProvider.RootGroup, geometryTable);

            provider.Export(ConnectionStringWrapper.ConnectionString, geometryTable, TableDataName, true);
		}
		/// <summary>
		/// Depth-first: this group is inserted before its components and subgroups, so its
		/// components get its new Id as GROUP_ID and its subgroups can refer to it as their parent.
		/// </summary>
		private void SaveToDatabaseGroup(Map map, LibraryGroup libraryGroup, IFeatureDataTable geometryTable)
		{
			InsertGroup(ConnectionStringWrapper.ConnectionString, libraryGroup);

			foreach (ComponentGeometryDefinition component in libraryGroup.ComponentList)
			{
				long componentId = Insert(ConnectionStringWrapper.ConnectionString, component, libraryGroup.Id);

				foreach (AbstractGeometry geometry in component.Geometries)
				{
					// Each row carries its component's database id, which Load uses to hand the
					// geometry back to the right component.
					IFeatureDataRow newRow = geometryTable.Rows.NewRow();
					newRow.Geometry = geometry;
					newRow.SetColumnValue("COMPONENT_ID", componentId);
					geometryTable.Rows.AddRow(newRow);

                    // A bitmap is collected only when its wrapper is in use, the bitmap is present
                    // and its file name is non-empty; that name becomes the key GetSymbol matches
                    // on load. The three type checks are independent, so a geometry matching more
                    // than one is handled by each.
                    if (newRow.Geometry is XPoint)
                    {
                        XPoint p = (newRow.Geometry as XPoint);
                        if (p.SymbolWrapper.UsePointData && p.SymbolWrapper.PointSymbol != null)
                        {
                            if (!String.IsNullOrEmpty(p.SymbolWrapper.PointSymbolFromFile))
                            {
                                if (!m_pointBitmaps.ContainsKey(p.SymbolWrapper.PointSymbolFromFile))
                                {
                                    m_pointBitmaps.Add(p.SymbolWrapper.PointSymbolFromFile, p.SymbolWrapper.PointSymbol);
                                }
                            }
                        }
                    }
                    if (newRow.Geometry is AbstractLineGeometry)
                    {
                        AbstractLineGeometry l = (newRow.Geometry as AbstractLineGeometry);
                        if (l.PenWrapper.UsePen && l.PenWrapper.Bitmap != null)
                        {
                            if (!String.IsNullOrEmpty(l.PenWrapper.BitmapFromFile))
                            {
                                if (!m_lineBitmaps.ContainsKey(l.PenWrapper.BitmapFromFile))
                                {
                                    m_lineBitmaps.Add(l.PenWrapper.BitmapFromFile, l.PenWrapper.Bitmap);
                                }
                            }
                        }
                    }
                    if (newRow.Geometry is AbstractRegionGeometry)
                    {
                        AbstractRegionGeometry r = (newRow.Geometry as AbstractRegionGeometry);
                        if (r.BrushWrapper.UseBrush && r.BrushWrapper.Bitmap != null)
                        {
                            if (!String.IsNullOrEmpty(r.BrushWrapper.BitmapFromFile))
                            {
                                if (!m_polygonBitmaps.ContainsKey(r.BrushWrapper.BitmapFromFile))
                                {
                                    m_polygonBitmaps.Add(r.BrushWrapper.BitmapFromFile, r.BrushWrapper.Bitmap);
                                }
                            }
                        }
                    }
				}
			}

			foreach (LibraryGroup subGroup in libraryGroup.GroupList)
			{
				SaveToDatabaseGroup(map, subGroup, geometryTable);
			}
		}
		#endregion

        /// <summary>
        /// Runs in a fixed order: create the database, write the settings (version, name,
        /// description), create the component and group tables, save the group tree and its
        /// geometries, then write the resource table, which needs the bitmaps the tree walk
        /// collected.
        /// </summary>
        public void Save(Map map, Library dataProvider, string file)
		{
			// Over an existing file the database is built at a temp path and copied over the file
			// only when complete, so a failed save keeps the old file.
			string target = file;
			if (File.Exists(target))
			{
				file = VeldaZa.Tools.PathEx.GetNewTempFile();
				// Any file at the temp path is removed so CreateDatabase creates it fresh.
				File.Delete(file);
			}

            // Emptied so bitmaps from an earlier save on this instance don't end up in this file's
            // resources.
            m_pointBitmaps.Clear();
            m_lineBitmaps.Clear();
            m_polygonBitmaps.Clear();

			ConnectionStringWrapper = ConnectionStringWrapper.CreateInstanceForFile(file);
			try
			{

				GdfDbManager.CreateDatabase(ConnectionStringWrapper.ConnectionString);

				GdfSettings gdfSettings = new GdfSettings();
				gdfSettings.CreateTable(ConnectionStringWrapper.ConnectionString);

				GdfSettings.DbSettingList gdfSettingsLst = new GdfSettings.DbSettingList();
				gdfSettingsLst.Settings.Add(new GdfSettings.DbSetting(KEY_VERSION, (short)3));
				gdfSettingsLst.Settings.Add(new GdfSettings.DbSetting(KEY_NAME, dataProvider.Name));
				gdfSettingsLst.Settings.Add(new GdfSettings.DbSetting(KEY_DESCRIPTION, dataProvider.Description));
				gdfSettings.SaveSettings(gdfSettingsLst, ConnectionStringWrapper.ConnectionString);

				CreateTable(ConnectionStringWrapper.ConnectionString);
                SaveToDatabase(map, dataProvider);

                GdfResources gdfResources = new GdfResources();
                gdfResources.CreateTable(ConnectionStringWrapper.ConnectionString);
                IList<GdfResources.ResourceItem> resourceList = new List<GdfResources.ResourceItem>();
                // Resources are listed as point, then line, then fill images, each tagged with its
                // type so GetSymbol can tell equal names apart.
                foreach (var r in m_pointBitmaps)
                {
                    resourceList.Add(new GdfResources.ResourceItem(r.Key, GdfResources.DataType.PointImg, r.Value));
                }
                foreach (var r in m_lineBitmaps)
                {
                    resourceList.Add(new GdfResources.ResourceItem(r.Key, GdfResources.DataType.LineImg, r.Value));
                }
                foreach (var r in m_polygonBitmaps)
                {
                    resourceList.Add(new GdfResources.ResourceItem(r.Key, GdfResources.DataType.FillImg, r.Value));
                }
                gdfResources.SaveResources(resourceList, ConnectionStringWrapper.ConnectionString);
			}
			finally
			{
				// Runs on success and on failure, so pooled connections don't keep the database
				// file in use once the save ends and before it is copied and deleted.
				FbConnection.ClearAllPools();
			}

			if (file != target)
			{
				File.Copy(file, target, true);
				File.Delete(file);
			}
		}

        /// <summary>
        /// Maps database component ids to the definitions Load builds, so geometry rows can be
        /// attached by their COMPONENT_ID; Load clears it at the start of each call.
        /// </summary>
        IDictionary<long, ComponentGeometryDefinition> m_libraryList = new Dictionary<long, ComponentGeometryDefinition>();
        /// <summary>
        /// Reads settings, then groups, then components, then resources and geometries; each step
        /// relies on the lookup tables the step before it built. The library name is set first from
        /// the file name and then from the stored settings.
        /// </summary>
        public Library Load(string file, Map map)
        {
            Int16 dbVersion = 0;

            Library library = new Library();
            library.Name = Path.GetFileNameWithoutExtension(file);
            library.DataSource = file;

            m_libraryList.Clear();


            try
            {
                ConnectionStringWrapper = ConnectionStringWrapper.CreateInstanceForFile(file);

                GdfSettings gdfSettings = new GdfSettings();
                GdfSettings.DbSettingList gdfSettingsLst = gdfSettings.Load(ConnectionStringWrapper.ConnectionString);
                library.Name = gdfSettingsLst.GetValue(KEY_NAME, "");
                library.Description = gdfSettingsLst.GetValue(KEY_DESCRIPTION, "");

                // A file without a version setting keeps 0 here; for any version below 3 no
                // resources are read, GetSymbol gets a null list, and every bitmap comes back
                // null.
                dbVersion = gdfSettingsLst.GetValue(KEY_VERSION, dbVersion);

                IDictionary<long, LibraryGroup> libraryGroupList = new Dictionary<long, LibraryGroup>();
                IDictionary<LibraryGroup, long?> libraryParentList = new Dictionary<LibraryGroup, long?>();

                using (FbConnection conn = new FbConnection(ConnectionStringWrapper.ConnectionString))
                {
                    conn.Open();
                    using (FbCommand fbCmd = conn.CreateCommand())
                    {
                        // Parents are linked in a second pass after all rows are read, so a child
                        // row may arrive before its parent's row.
                        fbCmd.CommandText = String.Format("SELECT * FROM \"{0}\" ORDER BY \"{1}\"", TableGroupName, ColumnGroupParent);
                        using (FbDataReader reader = fbCmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                LibraryGroup itemGrp = new LibraryGroup(library);
                                // A NULL name (the UI leaves the root group unnamed) or description loads as null.
                                itemGrp.Name = reader.IsDBNull(reader.GetOrdinal(ColumnGroupName)) ? null : reader.GetString(reader.GetOrdinal(ColumnGroupName));
                                itemGrp.Description = reader.IsDBNull(reader.GetOrdinal(ColumnGroupDescription)) ? null : reader.GetString(reader.GetOrdinal(ColumnGroupDescription));

                                itemGrp.Id = reader.GetInt64(reader.GetOrdinal(ColumnId));

                                long? pId = null;
                                object pIdVal = reader.GetValue(reader.GetOrdinal(ColumnGroupParent));
                                if (pIdVal != null && pIdVal != DBNull.Value)
                                {
                                    pId = Convert.ToInt64(pIdVal);                                    
                                }
                                libraryParentList.Add(itemGrp, pId);
                                libraryGroupList.Add(itemGrp.Id, itemGrp);
                            }
                            reader.Close();
                        }
                    }
                    conn.Close();
                }
                // Second pass: a group with a NULL parent id becomes the library root, and any
                // other group is appended to its parent's GroupList. A parent id with no matching
                // group row makes the lookup throw KeyNotFoundException.
                foreach (KeyValuePair<LibraryGroup, long?> pair in libraryParentList)
                {
                    LibraryGroup grp = pair.Key;
                    long? pId = pair.Value;
                    
                    if (pId == null)
                    {
                        library.RootGroup = grp;
                        continue;
                    }
                    LibraryGroup pGrp = libraryGroupList[pId.Value];
                    pGrp.GroupList.Add(grp);
                }

                using (FbConnection conn = new FbConnection(ConnectionStringWrapper.ConnectionString))
                {
                    conn.Open();
                    {
                        string sql = String.Format(@"SELECT * FROM ""{0}""", TableComponentName);
                        using (FbCommand fcmd = conn.CreateCommand())
                        {
                            fcmd.CommandText = sql;
                            using (FbDataReader reader = fcmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    ComponentGeometryDefinition comDef = new ComponentGeometryDefinition();

                                    long comId = reader.GetInt64(reader.GetOrdinal(ColumnId));
                                    // Components are matched to groups by GROUP_ID; an id with no
                                    // loaded group makes the lookup below throw
                                    // KeyNotFoundException.
                                    long groupId = reader.GetInt64(reader.GetOrdinal(ColumnComponentGroup));

                                    comDef.Name = reader.GetString(reader.GetOrdinal(ColumnComponentName));
                                    // A NULL image column reads as DBNull, which 'as byte[]' turns
                                    // into null, so the component gets a null Image.
                                    comDef.Image = ImageFromArray(reader.GetValue(reader.GetOrdinal(ColumnComponentImgName)) as byte[]);

                                    LibraryGroup grp = libraryGroupList[groupId];
                                    grp.ComponentList.Add(comDef);

                                    m_libraryList.Add(comId, comDef);
                                }
                                reader.Close();
                            }
                        }
                    }
                    library.Dirty = false;
                    conn.Close();
                }

                GdfResources gdfResources = new GdfResources();
                IList<GdfResources.ResourceItem> resourceList = (dbVersion >= 3) ? gdfResources.Load(ConnectionStringWrapper.ConnectionString) : null;

                GdfLayerDataProvider provider = new GdfLayerDataProvider(map);
                provider.EscapeAttributeName = false;              
                // Imported rows are routed by COMPONENT_ID: rows whose id is 0 or not among the
                // loaded components are skipped and get no resources either.
                IFeatureDataTable geometryTable = provider.Import(ConnectionStringWrapper.ConnectionString, TableDataName);
                foreach (IFeatureDataRow newRow in geometryTable.Rows)
                {
                    long comID = newRow.ColumnSafeValueLong("COMPONENT_ID", 0);
                    if ((comID > 0) && (m_libraryList.Keys.Contains(comID)))
                    {
                        m_libraryList[comID].AddGeometry(newRow.Geometry);

                        InitResources(resourceList, newRow.Geometry);
                    }
                }
            }
            finally
            {
                FbConnection.ClearAllPools();
            }
            return library;
        }

        /// <summary>
        /// Reattaches bitmaps that Save stored by file name: for each wrapper in use that names a
        /// file, the bitmap is looked up by type and name, and a found bitmap gets that name as its
        /// Tag. When nothing matches, the wrapper's bitmap is set to null.
        /// </summary>
        void InitResources(IList<GdfResources.ResourceItem> resourceList, AbstractGeometry geometry)
        {            
            if (geometry is XPoint)
            {
                XPoint p = (geometry as XPoint);
                if (p.SymbolWrapper.UsePointData && !String.IsNullOrEmpty(p.SymbolWrapper.PointSymbolFromFile))
                {
                    p.SymbolWrapper.PointSymbol = GetSymbol(resourceList, GdfResources.DataType.PointImg, p.SymbolWrapper.PointSymbolFromFile);
                    if (p.SymbolWrapper.PointSymbol != null)
                    {
                        p.SymbolWrapper.PointSymbol.Tag = p.SymbolWrapper.PointSymbolFromFile;
                    }
                }
            }
            if (geometry is AbstractLineGeometry)
            {
                AbstractLineGeometry l = (geometry as AbstractLineGeometry);
                if (l.PenWrapper.UsePen && !String.IsNullOrEmpty(l.PenWrapper.BitmapFromFile))
                {
                    l.PenWrapper.Bitmap = GetSymbol(resourceList, GdfResources.DataType.LineImg, l.PenWrapper.BitmapFromFile);
                    if (l.PenWrapper.Bitmap != null)
                    {
                        l.PenWrapper.Bitmap.Tag = l.PenWrapper.BitmapFromFile;
                    }
                }
            }
            if (geometry is AbstractRegionGeometry)
            {
                AbstractRegionGeometry r = (geometry as AbstractRegionGeometry);
                if (r.BrushWrapper.UseBrush && !String.IsNullOrEmpty(r.BrushWrapper.BitmapFromFile))
                {
                    r.BrushWrapper.Bitmap = GetSymbol(resourceList, GdfResources.DataType.FillImg, r.BrushWrapper.BitmapFromFile);
                    if (r.BrushWrapper.Bitmap != null)
                    {
                        r.BrushWrapper.Bitmap.Tag = r.BrushWrapper.BitmapFromFile;
                    }
                }
            }
        }

        /// <summary>
        /// Linear search returning the first item of the given type whose name equals name exactly,
        /// case included; a null list or no match gives null. Callers pass only non-empty names.
        /// </summary>
        Bitmap GetSymbol(IList<GdfResources.ResourceItem> resourceList, GdfResources.DataType dataType, string name)
        {
            if (resourceList != null)
            {
                foreach (GdfResources.ResourceItem item in resourceList)
                {
                    if (item.DataType.Equals(dataType) && name.Equals(item.Name))
                    {
                        return item.Img;
                    }
                }
            }
            return null;
        }
    }
}
