/*
 * Reads and edits the rows of one PostGIS table through Npgsql, and most operations open their own
 * short-lived connection. SetConnectionData must run first, because it fills the connection string
 * and table name that every query uses. The filtered reads keep only rows of the configured
 * geometry type. Each read returns geometry as WKB under a "<geometry column>_BINARY" alias and
 * turns every record into a feature through ParseFeature. Writes send geometry as WKB in @p1 and
 * attribute values as @p7, @p8 and so on, numbered by walking the table's columns through
 * IsExportable in the same order when the SQL is built and when values are bound. ChangeStructure
 * runs DDL, drops the cached columns and raises StructureChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Npgsql;
using NpgsqlTypes;
using DataProvider;
using DataProvider.Features;
using VectorData.Geometry;
using VectorData.IO.WKB;
using DataProvider.Providers;
using DataProvider.Structure;

namespace DataProviderPostGis
{
    /// <summary>
    /// Klasa za konekciju na PostgreSQL/PostGis instancu. Sadrzi metode za formiranje
    /// connection stringa, dohvatanje podataka o objektima, osvezavanje, uklanjanje i dodavanje
    /// novih objekata.
    /// </summary>
    public class PgDataProvider : AbstractDbDataProvider, IDataProvider, IDataProviderEditable, IDbDataProvider
    {
        /// <summary>
        /// With the en-US number format, coordinates written into SQL text always use '.' as the
        /// decimal separator, whatever the thread culture is: 12.5 stays "12.5" and never becomes
        /// "12,5".
        /// </summary>
        internal static System.Globalization.NumberFormatInfo numberFormat_EnUS = new System.Globalization.CultureInfo("en-US", false).NumberFormat;

        /// <summary>
        /// This name is placed inside the generated SQL as it is. Most statements wrap it in double
        /// quotes. It is set by SetConnectionData or by the TableName setter.
        /// </summary>
        private string m_tableName;
        /// <summary>
        /// Null until SetConnectionData runs. It is kept so that Database and
        /// ConnectionStringNoDatabase can read values back from it.
        /// </summary>
        private NpgsqlConnectionStringBuilder m_connectionStringBuilder;

        public string GeometryTypeValue
        {
            get
            {
                if (GeometryType == 1001) return "POINT";
                if (GeometryType == 1002) return "LINESTRING";
                return "POLYGON";
            }
        }

        public string DatabaseCode
        {
            get
            {
                return "PostgreSQL/PostGis";
            }
        }

        public string TableName
        {
            get
            {
                return this.m_tableName;
            }
            set
            {
                this.m_tableName = value;
            }
        }

        /// <summary>
        /// Parses addParams as a base connection string, then sets host, database, user and
        /// password on top of it, so these four values replace any in addParams. Port is applied
        /// only when it is above 0. With 0 or less, the port from addParams, or the builder's
        /// default, stays in place. The user and the table name are also stored for later queries.
        /// </summary>
        public void SetConnectionData(string dataSource, int port, string database, string table, string user, string pwd, string addParams)
        {

            m_connectionStringBuilder = new NpgsqlConnectionStringBuilder(addParams);

            if(port > 0)
            {
                m_connectionStringBuilder.Port = port;
            }

            m_connectionStringBuilder.Host = dataSource;            
            m_connectionStringBuilder.Database = database;
            m_connectionStringBuilder.Username = user;
            m_connectionStringBuilder.Password = pwd;

            this.ConnectionString = m_connectionStringBuilder.ConnectionString;
            this.DatabaseUser = user;
            this.TableName = table;
        }

        internal string Database
        {
            get
            {
                return m_connectionStringBuilder.Database;
            }
        }

        internal string ConnectionStringNoDatabase
        {
            get
            {
                // A second builder is used so the stored builder keeps its Database value when it
                // is cleared here.
                NpgsqlConnectionStringBuilder connectionStringBuilder2 = new NpgsqlConnectionStringBuilder(m_connectionStringBuilder.ConnectionString);
                connectionStringBuilder2.Database = "";

                return connectionStringBuilder2.ConnectionString;
            }
        }

        internal bool IsExportable(FeatureDataColumn column)
        {

            foreach (var reservedColumnName in ReservedColumns)
            {
                if(reservedColumnName.ToUpper() == column.ColumnName.ToUpper()) 
                    return false;
            }

            var columnTypeValue = Tools.GetColumnType(column);
            if (String.IsNullOrEmpty(columnTypeValue))
            {
                return false;
            }
            
            return true;
        }

        
        protected override int UpdateImpl(IFeatureDataRow feature)
        {
            int ret = 0;
            
            // DataTable is read once so that the SQL and the parameters are built from the same
            // column set.
            IFeatureDataTable dt = DataTable;

            AbstractGeometry geom = feature.Geometry;

            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();

                using (NpgsqlCommand command = conn.CreateCommand())
                {
                    // When the feature has no geometry, the geometry assignment is left out of the
                    // SQL, so the stored geometry is kept and not overwritten.
                    command.CommandText = ConstructUpdateSql(geom != null);

                    command.Parameters.AddWithValue("@p0", feature.Id);
                    if (geom != null)
                    {    
                        command.Parameters.AddWithValue("@p1", GeometryToWkb.Write(geom, this.Dimensions));
                    }

                    // Must start at 7, as ConstructUpdateSql does. For example, with columns NAME,
                    // a reserved column, then AREA, NAME binds to @p7 and AREA binds to @p8. Each
                    // value is still taken from ItemArray by the column's own position, 0 and 2
                    // here.
                    int parameterIndex = 7;
                    for (int i = 0; i < dt.Columns.Count; i++)
                        if (IsExportable(dt.Columns[i]))
                            command.Parameters.AddWithValue(String.Format("@p{0}", parameterIndex++), (feature.ItemArray)[i]);

                    ret = command.ExecuteNonQuery();
                }

                conn.Close();
            }

            return ret;
        }

        internal string ConstructInsertSql(IFeatureDataTable table)
        {
            string col = "";
            string val = "";
            // Each name is quoted as the table stores it, matched without regard to case: CreateTable
            // stores names upper-cased, other tables and ChangeStructure keep their own case.
            FeatureDataColumn[] stored = GetColumns(true);
            // Starts at 7 to match InsertFeatureInner, which skips the same non-exportable
            // columns.
            int pcount = 7;
            for(int i = 0; i < table.Columns.Count; i++)
                if (IsExportable(table.Columns[i]))
                {
                    string name = table.Columns[i].ColumnName;
                    // When no stored column matches, the table's own spelling of the name is kept.
                    foreach (FeatureDataColumn s in stored)
                        if (s.ColumnName.Equals(name, StringComparison.OrdinalIgnoreCase)) { name = s.ColumnName; break; }
                    col += string.Format(", \"{0}\"", name);
                    val += string.Format(", @p{0}", pcount++);
                }

            string insertSql = string.Format("INSERT INTO \"{0}\" (\"{1}\"{2}) VALUES (GeomFromWKB(@p1,-1){3}) returning \"{4}\"", TableName, ColumnData, col, val, ColumnId);

            return insertSql;
        }

        private string ConstructUpdateSql(bool withGeometry)
        {
            IFeatureDataTable dt = this.DataTable;

            string updateSql;

            string cols = "";
            int pcount = 7;
            for (int i = 0; i < dt.Columns.Count; i++)
                if (IsExportable(dt.Columns[i]))
                    cols += string.Format(", \"{0}\" = @p{1}", dt.Columns[i].ColumnName, pcount++);

            if (withGeometry)
                updateSql = string.Format("UPDATE \"{0}\" set \"{1}\" = GeomFromWKB(@p1, -1){2} WHERE \"{3}\" = @p0", TableName, ColumnData, cols, ColumnId);
            else
                updateSql = string.Format("UPDATE \"{0}\" set {1} WHERE \"{2}\" = @p0", TableName, cols.Length > 0 ? cols.Substring(2) : cols, ColumnId);

            return updateSql;
        }

        /// <summary>
        /// WKB for inserts and updates is always written with two coordinate dimensions.
        /// </summary>
        internal int Dimensions
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Used as the schema restriction when GetColumns reads column metadata, so only tables in
        /// "public" are found.
        /// </summary>
        internal string Schema
        {
            get
            {
                return "public";
            }
        }

        internal long InsertFeatureInner(IFeatureDataTable table, string insertSql, IFeatureDataRow feature, NpgsqlConnection conn)
        {
            long id = 0;

            AbstractGeometry geom = feature.Geometry;
            using (NpgsqlCommand command = conn.CreateCommand())
            {
                command.CommandText = insertSql;

                // @p1 is typed as Bytea explicitly so the WKB bytes reach GeomFromWKB as binary.
                command.Parameters.Add("@p1", NpgsqlDbType.Bytea);
                command.Parameters["@p1"].Value = GeometryToWkb.Write(geom, Dimensions);

                int pcount = 7;
                for (int i = 0; i < table.Columns.Count; i++)
                    if (IsExportable(table.Columns[i]))
                        command.Parameters.AddWithValue(String.Format("@p{0}", pcount++), (feature.ItemArray)[i]);

                object o = command.ExecuteScalar();
                if (o != null)
                {
                    if (o.GetType() == typeof(int))
                        id = (int)o;
                    else if (o.GetType() == typeof(long))
                        id = (long)o;
                }
            }

            return id;
        }

        /// <summary>
        /// Returns -1 for a null feature without touching the database. Otherwise the INSERT is
        /// rebuilt on each call, which also reads the stored column names through GetColumns. The
        /// new id is written into feature.Id and then returned.
        /// </summary>
        protected override long AddImpl(IFeatureDataRow feature)
        {

            if (feature == null)
                return -1;

            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();

                string insertSql = ConstructInsertSql(DataTable);

                feature.Id = InsertFeatureInner(DataTable, insertSql, feature, conn);
                
                conn.Close();
            }

            return feature.Id;
        }

        /// <summary>
        /// Deletes the row whose id column equals id and returns the number of rows removed, which
        /// is 0 when none matched.
        /// </summary>
        protected override int DeleteImpl(long id)
        {
            int ret = 0;

            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();

                using (NpgsqlCommand command = conn.CreateCommand())
                {
                    string sql = string.Format("DELETE FROM {0} WHERE \"{1}\" = @id", TableName, ColumnId);
                    command.CommandText = sql;
                    command.Parameters.AddWithValue("@id", id);

                    ret = command.ExecuteNonQuery();
                }

                conn.Close();
            }

            return ret;
        }

        /// <summary>
        /// Removes every row of the table, with no filter, and returns the number deleted.
        /// </summary>
        protected override int DeleteAllImpl()
        {
            int ret = 0;

            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();

                using (NpgsqlCommand command = conn.CreateCommand())
                {
                    string sql = string.Format("DELETE FROM {0}", TableName);
                    command.CommandText = sql;

                    ret = command.ExecuteNonQuery();
                }

                conn.Close();
            }

            return ret;
        }

        /// <summary>
        /// Selects the WKB geometry, the id column and every DataTable column for the given id,
        /// with no geometry-type filter. If several rows share the id, the last one read is
        /// returned. If none match, null is returned.
        /// </summary>
        public IFeatureDataRow GetFeature(long id)
        {
            IFeatureDataRow polyRow = null;

            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();

                string cols = String.Format(", \"{0}\"", ColumnId);
                foreach (FeatureDataColumn dc in DataTable.Columns)
                    cols += String.Format(", \"{0}\"", dc.ColumnName);
                // ParseFeature looks up the "<ColumnData>_BINARY" alias to find the geometry
                // bytes.
                string sql = string.Format("SELECT AsBinary(\"{0}\") as {0}_BINARY{1} FROM {2} WHERE \"{3}\" = @id", ColumnData, cols, TableName, ColumnId);

                using (NpgsqlCommand command = conn.CreateCommand())
                {
                    command.CommandText = sql;
                    command.Parameters.AddWithValue("@id", id);
                    
                    using (NpgsqlDataReader rows = command.ExecuteReader())
                    {
                        while (rows.Read())
                            polyRow = ParseFeature(rows, DataTable, true);

                        rows.Close();
                    }
                }

                conn.Close();
            }
            return polyRow;
        }

        /// <summary>
        /// The base class's column list keeps only the fields that IsFeatureField accepts, and
        /// leaves out columns that map to byte[].
        /// </summary>
        protected override FeatureDataColumn[] GetColumns()
        {
            return GetColumns(false);
        }

        internal FeatureDataColumn[] GetColumns(bool all)
        {
            return GetColumns(all, TableName);
        }

        /// <summary>
        /// Reads column metadata for tableName from Npgsql's "Columns" schema collection. With all
        /// false, a column is kept only if IsFeatureField accepts its upper-cased name and its type
        /// is not byte[]. With all true, every column is kept whose type Tools.GetColumnType knows.
        /// A column of unknown type is never kept.
        /// </summary>
        internal FeatureDataColumn[] GetColumns(bool all, string tableName)
        {
            IList<FeatureDataColumn> colList = new List<FeatureDataColumn>();

            using (NpgsqlConnection conn = new NpgsqlConnection(this.ConnectionString))
            {
                conn.Open();

                System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Globalization.CultureInfo ciUI = System.Threading.Thread.CurrentThread.CurrentUICulture;
                // Switches the thread culture to en-US before the schema call and sets it back
                // afterward. This way the ToLower and ToUpper calls in between use en-US casing.
                // Under a Turkish culture, for example, "id".ToUpper() would give a dotted capital
                // I.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");

                // The restrictions are catalog (any), schema, and the table name in lower case.
                DataTable schemaTable = conn.GetSchema("Columns", new string[] { null, this.Schema, tableName.ToLower() });

                foreach (DataRow schemaRow in schemaTable.Rows)
                {
                    string colName = schemaRow["COLUMN_NAME"].ToString();
                    if (IsFeatureField(colName.ToUpper()) || all)
                    {
                        string colTypeName = schemaRow["DATA_TYPE"].ToString();
                        int maxChars = 0;
                        {
                            // character_maximum_length is DBNull for non-character types, which
                            // leaves maxChars at 0.
                            object charLength = schemaRow["character_maximum_length"];
                            if (charLength != null && !(charLength is DBNull))
                                maxChars = (int)charLength;
                        }

                        {
                            //Za `text` character_maximum_length = 1073741824, to je previse
                            if(colTypeName.ToLower() == "text")
                                maxChars = 32767;
                        }

                        // Only the value "YES", compared without regard to case, counts as
                        // nullable.
                        bool nullable = schemaRow["IS_NULLABLE"].ToString().ToUpper() == "YES";

                        Type colType = Tools.GetColumnType(colTypeName.ToUpper());

                        if (colType != null)
                            if (colType != typeof(byte[]) || all) // izbacuje se GEOMETRY jer je obradjen posebno
                            {
                                FeatureDataColumn dc = new FeatureDataColumn(colName);
                                dc.DataType = colType;
                                dc.AllowDBNull = nullable;
                                // MaxLength is set only for string columns. A text column gets
                                // 32767 from the step above.
                                if (colType == typeof(string))
                                    dc.MaxLength = maxChars;
                                
                                colList.Add(dc);
                            }
                    }
                }

                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
                System.Threading.Thread.CurrentThread.CurrentUICulture = ciUI;

                conn.Close();
            }

            FeatureDataColumn[] columns = new FeatureDataColumn[colList.Count];
            colList.CopyTo(columns, 0);
            return columns;
        }

        /// <summary>
        /// Drops the column array and feature table cached in the base class, so that the structure
        /// from before a DDL change is not reused.
        /// </summary>
        private void ResetColumns()
        {
            m_columns = null;
            m_DataTable = null;

        }

        public IFeatureDataColumnsCollection GetFeatureColumns()
        {
            return DataTable.Columns;
        }

        public event EventHandler<EventArgs> StructureChanged;

        /// <summary>
        /// A change with only ChangedColumn is an add, one with only OriginalColumn is a drop, and
        /// one with both is a modification. A modification renames the column first, so the type
        /// statement names a column that exists. The type changes when the CLR type differs, or
        /// when a string's MaxLength differs. Each statement runs and commits on its own
        /// connection, so if the type change fails, the rename stays.
        /// </summary>
        public void ChangeStructure(DataStructureChange change)
        {

            if(change.OriginalColumn == null &  change.ChangedColumn != null)
            {//Add
                ExecuteDDL(String.Format("alter table \"{0}\" add \"{1}\" {2}", TableName, change.ChangedColumn.ColumnName, Tools.GetColumnType(change.ChangedColumn)));
            }
            else
                if(change.OriginalColumn != null && change.ChangedColumn == null)
                {
                    ExecuteDDL(String.Format("alter table \"{0}\" drop \"{1}\"", TableName, change.OriginalColumn.ColumnName));
                }
                else
                {
                    if(change.OriginalColumn.ColumnName != change.ChangedColumn.ColumnName)
                        ExecuteDDL(String.Format("alter table \"{0}\" rename column \"{1}\" to \"{2}\"", TableName, change.OriginalColumn.ColumnName, change.ChangedColumn.ColumnName));

                    if(change.OriginalColumn.DataType != change.ChangedColumn.DataType ||
                       change.ChangedColumn.DataType == typeof(string) && change.OriginalColumn.MaxLength != change.ChangedColumn.MaxLength)
                        ExecuteDDL(String.Format("alter table \"{0}\" alter \"{1}\" type {2}", TableName, change.ChangedColumn.ColumnName, Tools.GetColumnType(change.ChangedColumn)));
                }

            // Reset columns
            ResetColumns();

            // Send notification
            if (StructureChanged != null)
                StructureChanged(this, new EventArgs());
        }

        /// <summary>
        /// Runs one statement on a new connection. Any exception reaches the caller, and in
        /// ChangeStructure that skips the reset and the event.
        /// </summary>
        private void ExecuteDDL(string sql)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();

                using (NpgsqlCommand command = conn.CreateCommand())
                {
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                }

                conn.Close();
            }
        }

        /// <summary>
        /// Fills a copy of DataTable with every row of the configured geometry type and reads only
        /// the attribute columns. Because ParseFeature is called with parseGeometry false, the rows
        /// carry no geometry.
        /// </summary>
        public override IFeatureDataTable GetFullFeatureDataTableWithoutGeometry()
        {
            IFeatureDataTable ldt = DataTable.Clone();

            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();

                string cols = "";
                foreach(FeatureDataColumn column in ldt.Columns)
                    cols += (cols.Length == 0 ? "" : ", ") + string.Format("\"{0}\"", column.ColumnName);
                
                string sql = string.Format("SELECT {1} FROM \"{2}\" where GeometryType(\"{3}\") = @gtype", ColumnData, cols, TableName, ColumnData);

                using (NpgsqlCommand command = conn.CreateCommand())
                {
                    command.CommandText = sql;
                    command.Parameters.AddWithValue("@gtype", GeometryTypeValue);

                    using (NpgsqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            IFeatureDataRow newFeature = ParseFeature(reader, ldt, false);
                            ldt.Rows.AddRow(newFeature);
                        }

                        reader.Close();
                    }
                }

                conn.Close();
            }

            return ldt;
        }

        /// <summary>
        /// Returns features of the configured geometry type whose bounding box overlaps box, using
        /// PostGIS's &amp;&amp; operator against a box2d built from the box corners. A box from
        /// (10, 20) to (30.5, 40) gives BOX3D(10 20,30.5 40). The &amp;&amp; operator compares
        /// bounding boxes only, so a shape whose envelope overlaps the box can be returned even
        /// when the shape does not.
        /// </summary>
        protected override IList<IFeatureDataRow> GetFeaturesImpl(IFeatureDataTable dataTable, XBox box)
        {
            IList<IFeatureDataRow> polys = new List<IFeatureDataRow>();

            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();

                using (NpgsqlCommand command = conn.CreateCommand())
                {
                    string filterSql = string.Format("\"{0}\" && box2d('BOX3D({1} {2},{3} {4})'::box3d)", ColumnData, box.Min.X.ToString(PgDataProvider.numberFormat_EnUS),
                        box.Min.Y.ToString(PgDataProvider.numberFormat_EnUS), box.Max.X.ToString(PgDataProvider.numberFormat_EnUS), box.Max.Y.ToString(PgDataProvider.numberFormat_EnUS));

                    // Returns the WKB under the alias, plus every table column through "*".
                    // ParseFeature then picks the columns it needs by name.
                    string sql = string.Format("SELECT AsBinary(\"{2}\") as {2}_BINARY, * FROM \"{0}\" where {1} and GeometryType(\"{2}\") = @gtype", 
                        TableName, filterSql, ColumnData);
                    command.CommandText = sql;
                    command.Parameters.AddWithValue("@gtype", GeometryTypeValue);
                    
                    using (NpgsqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            IFeatureDataRow newFeature = ParseFeature(reader, dataTable, true);
                            polys.Add(newFeature);
                        }

                        reader.Close();
                    }
                }

                conn.Close();
            }

            return polys;
        }

        /// <summary>
        /// Runs the same query as the box overload but without the spatial filter, returning every
        /// row of the configured geometry type.
        /// </summary>
        protected override IList<IFeatureDataRow> GetFeaturesImpl(IFeatureDataTable dataTable)
        {
            IList<IFeatureDataRow> polys = new List<IFeatureDataRow>();

            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();

                using (NpgsqlCommand command = conn.CreateCommand())
                {                    
                    string sql = string.Format("SELECT AsBinary(\"{1}\") as {1}_BINARY, * FROM \"{0}\" where GeometryType(\"{1}\") = @gtype",
                        TableName, ColumnData);
                    command.CommandText = sql;
                    command.Parameters.AddWithValue("@gtype", GeometryTypeValue);

                    using (NpgsqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            IFeatureDataRow newFeature = ParseFeature(reader, dataTable, true);
                            polys.Add(newFeature);
                        }

                        reader.Close();
                    }
                }

                conn.Close();
            }
            
            return polys;
        }

        /// <summary>
        /// Builds a row in table from the reader's current record, and parses geometry from
        /// "&lt;ColumnData&gt;_BINARY" only when parseGeometry is set. Attributes are read by name
        /// for each entry of the provider's own Columns, not of table's columns. The reader must
        /// therefore return all of them, along with the id column.
        /// </summary>
        private IFeatureDataRow ParseFeature(NpgsqlDataReader reader, IFeatureDataTable table, bool parseGeometry)
        {
            IFeatureDataRow polyRow = table.Rows.NewRow();

            if (parseGeometry)
            {
                polyRow.Geometry = GeometryFromWkb.Parse((byte[])reader.GetValue(reader.GetOrdinal(string.Format("{0}_BINARY", ColumnData))));
            }

            // The id is read as a 32-bit integer and made unsigned before it is widened, so a
            // negative value becomes a large positive id: -1 becomes 4294967295.
            var tempId = (long) (uint) reader.GetInt32(reader.GetOrdinal(ColumnId));
            polyRow.Id = tempId;
            
            object[] itemArray = new object[Columns.Length];
            for (int i = 0; i < Columns.Length; i++)
            {
                // itemArray keeps the order of Columns, whatever order the reader's fields come
                // in.
                itemArray[i] = reader.GetValue(reader.GetOrdinal(Columns[i].ColumnName));
            }

            polyRow.ItemArray = itemArray;
            return polyRow;
        }

        /// <summary>
        /// Asks PostGIS for the extent of all geometries of the configured type and returns it as
        /// an XBox. It returns null when there are no such rows, because st_extent then yields NULL
        /// and the bounds are DBNull. It also returns null on any error, because exceptions are
        /// caught and discarded.
        /// </summary>
        public XBox GetExtents()
        {
            XBox polyBox = null;
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
                {
                    conn.Open();

                    using (NpgsqlCommand command = conn.CreateCommand())
                    {
                        var sql = string.Format("SELECT st_xmin(x.ext) AS xmin,  st_ymin(x.ext) AS ymin, st_xmax(x.ext) AS xmax,  st_ymax(x.ext) AS ymax "
                            + " FROM (SELECT st_extent(\"{1}\") as ext "
                            + " FROM \"{0}\" WHERE GeometryType(\"{1}\") = @gtype) as x", TableName, ColumnData);
                        command.CommandText = sql;
                        command.Parameters.AddWithValue("@gtype", GeometryTypeValue);

                        using (NpgsqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                // A box is built only when all four bounds are present.
                                if (!(reader.GetValue(0) is DBNull
                                    || reader.GetValue(1) is DBNull
                                    || reader.GetValue(2) is DBNull
                                    || reader.GetValue(3) is DBNull
                                    ))
                                {
                                    {
                                        var l = reader.GetDouble(0);
                                        var b = reader.GetDouble(1);
                                        var r = reader.GetDouble(2);
                                        var t = reader.GetDouble(3);

                                        // The arguments are passed in the order xmax, ymax, xmin,
                                        // ymin. For points (0, 0) and (10, 5), l=0, b=0, r=10 and
                                        // t=5, giving new XBox(10, 5, 0, 0).
                                        polyBox = new XBox(r, t, l, b);
                                    }
                                }
                            }

                            reader.Close();
                        }
                    }

                    conn.Close();
                }
            }
            catch { }

            return polyBox;
        }

        
        
        #region Interface Method Implementations

        /// <summary>
        /// This explicit interface member and the ones after it only forward to the base class
        /// implementations.
        /// </summary>
        IList<IFeatureDataRow> IDataProvider.GetFeatures(XBox b)
        {
            return base.GetFeatures(b);
        }

        IList<IFeatureDataRow> IDataProvider.GetFeatures()
        {
            return base.GetFeatures();
        }

        IFeatureDataRow IDataProvider.CreateEmptyFeature()
        {
            return base.CreateEmptyFeature();
        }

        IFeatureDataRow IDataProviderEditable.AddFeature(object[] a, AbstractGeometry b, object c)
        {
            return base.AddFeature(a, b, c);
        }

        IFeatureDataRow IDataProviderEditable.AddFeature(IDictionary<FeatureDataColumn, object> a, AbstractGeometry b, object c)
        {
            return base.AddFeature(a, b, c);
        }

        void IDataProviderEditable.AddFeature(IFeatureDataRow b)
        {
            base.AddFeature(b);
        }

        IFeatureDataRow IDataProviderEditable.AddFeature(AbstractGeometry b)
        {
            return base.AddFeature(b);
        }

        IFeatureDataRow IDataProviderEditable.AddFeature(object[] b, AbstractGeometry a)
        {
            return base.AddFeature(b, a);
        }

        void IDataProviderEditable.RemoveFeature(IFeatureDataRow b)
        {
            base.RemoveFeature(b);
        }

        int IDataProviderEditable.UpdateFeature(IFeatureDataRow b)
        {
            return base.UpdateFeature(b);
        }

        void IDataProviderEditable.Reset()
        {
            base.Reset();
        }



        /// <summary>
        /// The IDbDataProvider properties read and write the base class values directly.
        /// </summary>
        string IDbDataProvider.DatabaseUser
        {
            get
            {
                return base.DatabaseUser;
            }
            set
            {
                base.DatabaseUser = value;
            }
        }

        short IDbDataProvider.GeometryType
        {
            get
            {
                return base.GeometryType;
            }
            set
            {
                base.GeometryType = value;
            }
        }

        string IDbDataProvider.ColumnId
        {
            get
            {
                return base.ColumnId;
            }
            set
            {
                base.ColumnId = value;
            }
        }

        string IDbDataProvider.ColumnData
        {
            get
            {
                return base.ColumnData;
            }
            set
            {
                base.ColumnData = value;
            }
        }

        #endregion
    }
}
