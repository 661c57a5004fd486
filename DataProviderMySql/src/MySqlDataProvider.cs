/*
 * Reads and writes geometric features stored in one MySQL table, filtered by this provider's
 * geometry type. Each operation opens its own connection from ConnectionString, which
 * SetConnectionData must build first, and closes it when the operation ends. Geometry goes to the
 * database as WKB through GeomFromWKB and comes back through AsBinary as a column named after
 * ColumnData with a _BINARY suffix; ParseFeature turns each reader row into a feature. Attribute
 * values are bound as parameters named from @p7 upward, in column order over the exportable
 * columns, so the SQL builders and the binding loops must apply the same filter in the same order.
 * Structure changes run ALTER TABLE statements, clear the cached columns and raise
 * StructureChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DataProvider.Providers;
using DataProvider.Features;
using MySql.Data.MySqlClient;
using VectorData.Geometry;
using DataProvider;

namespace DataProviderMySql {
  /// <summary>
  /// Klasa dostarczająca do programu geometrii z bazy danych MySql.
  /// </summary>
  public class MySqlDataProvider : AbstractDbDataProvider, IDataProvider, IDataProviderEditable, IDbDataProvider {
    /// <summary>
    /// Culture-fixed number format used when writing coordinates into SQL text, so the decimal
    /// separator is always a dot whatever the thread culture is.
    /// </summary>
    internal static System.Globalization.NumberFormatInfo numberFormat_EnUS =
       new System.Globalization.CultureInfo("en-US", false).NumberFormat;

    /// <summary>
    /// Zwraca nazwę typu geometrii używaną w zapytaniach.
    /// </summary>
    public string GeometryTypeValue {
      get {
        // GeometryType 1001 maps to POINT and 1002 to LINESTRING. Any other value, including 0,
        // falls through to POLYGON. The result is compared against MySQL GeometryType() in every
        // query that reads features.
        if (GeometryType == 1001)
          return "POINT";
        else if (GeometryType == 1002)
          return "LINESTRING";
        return "POLYGON";
      }
    }

    /// <summary>
    /// Kod programu, z którym współpracuje.
    /// </summary>
    public string DatabaseCode {
      get { return "MySql"; }
    }

    /// <summary>
    /// Tabela danych przestrzennych.
    /// </summary>
    public string TableName {
      get { return m_tableName; }
      set { m_tableName = value; }
    }

    /// <summary>
    /// Ustawia połączenie do bazy danych.
    /// </summary>
    public void SetConnectionData(string dataSource, int port, string database, string table, string user, string pwd, string addParams) {
      // The builder is first parsed from addParams and the explicit arguments then overwrite its
      // Server, Database, UserID and Password. The port is set only when it is positive, so a
      // value of 0 keeps whatever port addParams held.
      m_connectionStringBuilder = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder(addParams);
      if (port > 0) m_connectionStringBuilder.Port = (uint)port;
      m_connectionStringBuilder.Server = dataSource;
      m_connectionStringBuilder.Database = database;
      m_connectionStringBuilder.UserID = user;
      m_connectionStringBuilder.Password = pwd;
      // The builder is kept in a field because Database and ConnectionStringNoDatabase read it
      // later.
      this.ConnectionString = m_connectionStringBuilder.ConnectionString;
      this.DatabaseUser = user;
      this.TableName = table;
    }

    internal string Database {
      get { return m_connectionStringBuilder.Database; }
    }

    /// <summary>
    /// Builds the connection string with the database name cleared. The original name is restored
    /// afterwards, so the stored builder is unchanged once the getter returns.
    /// </summary>
    internal string ConnectionStringNoDatabase {
      get {
        string db = m_connectionStringBuilder.Database;
        m_connectionStringBuilder.Database = "";
        string cs = m_connectionStringBuilder.ConnectionString;
        m_connectionStringBuilder.Database = db;
        return cs;
      }
    }

    /// <summary>
    /// A column is written to the database only if its name matches no reserved column, compared
    /// case-insensitively, and Tools.GetColumnType gives it a non-empty SQL type. Every SQL builder
    /// and every parameter loop relies on this same test.
    /// </summary>
    internal bool IsExportable(FeatureDataColumn column) {
      foreach (string reservedColumn in ReservedColumns)
        if (reservedColumn.ToUpper() == column.ColumnName.ToUpper())
          return false;
      string type = Tools.GetColumnType(column);
      if (string.IsNullOrEmpty(type)) return false;
      return true;
    }

    /// <summary>
    /// Aktualizuje daną cechę w bazie danych.
    /// </summary>
    protected override int UpdateImpl(IFeatureDataRow feature) {
      int affected = 0;
      IFeatureDataTable table = this.DataTable;
      AbstractGeometry geom = feature.Geometry;
      using (MySqlConnection conn = new MySqlConnection(ConnectionString)) {
        conn.Open();
        using (MySqlCommand cmd = conn.CreateCommand()) {
          // The SQL text and the parameters must agree: @p0 is the row id, @p1 is the WKB
          // geometry, which is bound only when the feature has one, and the attributes start at
          // @p7.
          cmd.CommandText = ConstructUpdateSql(geom != null);
          cmd.Parameters.AddWithValue("@p0", feature.Id);
          if (geom != null)
            cmd.Parameters.AddWithValue("@p1", VectorData.IO.WKB.GeometryToWkb.Write(geom, Dimensions));
          // The counter starts at 7 to match ConstructUpdateSql. With three exportable columns,
          // for example, their values are bound as @p7, @p8 and @p9, taken from ItemArray at the
          // same column indexes.
          int i = 7;
          for (int c = 0; c < table.Columns.Count; c++)
            if (IsExportable(table.Columns[c]))
              cmd.Parameters.AddWithValue(string.Format("@p{0}", i++), feature.ItemArray[c]);
          affected = cmd.ExecuteNonQuery();
        }
        conn.Close();
      }
      return affected;
    }

    /// <summary>
    /// Builds the INSERT for the geometry column and the exportable columns, with exportable column
    /// names upper-cased. The trailing SELECT last_insert_id() lets ExecuteScalar in
    /// InsertFeatureInner return the generated id.
    /// </summary>
    internal string ConstructInsertSql(IFeatureDataTable table) {
      string columnData = "";
      string columnDataP = "";
      int i = 7;
      for (int c = 0; c < table.Columns.Count; c++) {
        if (IsExportable(table.Columns[c])) {
          columnData += string.Format(", `{0}`", table.Columns[c].ColumnName.ToUpper());
          columnDataP += string.Format(", @p{0}", i++);
        }
      }
      string insert = string.Format(
          "INSERT INTO `{0}` (`{1}`{2}) VALUES (GeomFromWKB(@p1){3}); select last_insert_id();",
          TableName, ColumnData, columnData, columnDataP, ColumnId);
      return insert;
    }

    private string ConstructUpdateSql(bool withGeometry) {
      IFeatureDataTable table = this.DataTable;
      string columnDataP = "";
      int i = 7;
      for (int c = 0; c < table.Columns.Count; c++) {
        if (IsExportable(table.Columns[c])) {
          columnDataP += string.Format(", `{0}` = @p{1}", table.Columns[c].ColumnName, i++);
        }
      }
      string update;
      if (withGeometry)
        update = string.Format(
            "UPDATE `{0}` set `{1}` = GeomFromWKB(@p1){2} WHERE `{3}` = @p0",
            TableName, ColumnData, columnDataP, ColumnId);
      else
        update = string.Format(
            "UPDATE `{0}` set {1} WHERE `{2}` = @p0",
            TableName, columnDataP.Length > 0 ? columnDataP.Substring(2) : columnDataP, ColumnId);
      return update;
    }

    /// <summary>
    /// Every geometry is written as two-dimensional WKB.
    /// </summary>
    internal int Dimensions {
      get { return 2; }
    }

    private string m_tableName;
    private MySql.Data.MySqlClient.MySqlConnectionStringBuilder m_connectionStringBuilder;

    /// <summary>
    /// Runs a prebuilt insert on a connection the caller has opened, so several inserts can share
    /// one connection. The geometry is always serialized here, so the feature must carry one. The
    /// parameter numbering matches ConstructInsertSql.
    /// </summary>
    internal long InsertFeatureInner(IFeatureDataTable table, string insertSql, IFeatureDataRow feature, MySqlConnection conn) {
      long newId = 0;
      AbstractGeometry geom = feature.Geometry;
      using (MySqlCommand cmd = conn.CreateCommand()) {
        cmd.CommandText = insertSql;
        cmd.Parameters.AddWithValue("@p1", VectorData.IO.WKB.GeometryToWkb.Write(geom, Dimensions));
        int i = 7;
        for (int c = 0; c < table.Columns.Count; c++)
          if (IsExportable(table.Columns[c])) {
            cmd.Parameters.AddWithValue(string.Format("@p{0}", i++), feature.ItemArray[c]);
          }
        object lastInsertId;
        lastInsertId = cmd.ExecuteScalar();
        // last_insert_id may arrive as int, long or ulong depending on the driver. Any other type
        // leaves the id at 0.
        if (lastInsertId != null) {
          if ((lastInsertId) is int) newId = (int)lastInsertId;
          else if ((lastInsertId) is long) newId = (long)lastInsertId;
          else if ((lastInsertId) is ulong) newId = (long)(ulong)lastInsertId;
        }
      }
      return newId;
    }

    /// <summary>
    /// Dodaje cechę do bazy danych.
    /// </summary>
    protected override long AddImpl(IFeatureDataRow feature) {
      // A null feature is rejected with -1 and no database call is made.
      if (feature == null) return -1;
      using (MySqlConnection conn = new MySqlConnection(ConnectionString)) {
        conn.Open();
        string insertSql = ConstructInsertSql(this.DataTable);
        // The id returned by the database is written back into the feature before it is returned.
        feature.Id = InsertFeatureInner(this.DataTable, insertSql, feature, conn);
        conn.Close();
      }
      return feature.Id;
    }

    /// <summary>
    /// Usuwa cechę z bazy danych.
    /// </summary>
    protected override int DeleteImpl(long id) {
      int affected = 0;
      using (MySqlConnection conn = new MySqlConnection(ConnectionString)) {
        conn.Open();
        using (MySqlCommand cmd = conn.CreateCommand()) {
          // Matches the row by the id column. The return value is the number of rows deleted, 0
          // when no row has that id.
          string sql = string.Format("DELETE FROM `{0}` WHERE `{1}` = @id", TableName, ColumnId);
          cmd.CommandText = sql;
          cmd.Parameters.AddWithValue("@id", id);
          affected = cmd.ExecuteNonQuery();
        }
        conn.Close();
      }
      return affected;

    }

    protected override int DeleteAllImpl() {
      int affected = 0;
      using (MySqlConnection conn = new MySqlConnection(ConnectionString)) {
        conn.Open();
        using (MySqlCommand cmd = conn.CreateCommand()) {
          // Removes every row of the table, whatever its geometry type.
          string sql = string.Format("DELETE FROM `{0}`", TableName);
          cmd.CommandText = sql;
          affected = cmd.ExecuteNonQuery();
        }
        conn.Close();
      }
      return affected;
    }

    /// <summary>
    /// Zwraca cechę o danym id.
    /// </summary>
    public IFeatureDataRow GetFeature(long id) {
      IFeatureDataRow feature = null;
      using (MySqlConnection conn = new MySqlConnection(ConnectionString)) {
        conn.Open();
        // The id column is selected first, followed by every column of DataTable, so ParseFeature
        // can find all of them by name.
        string columnData = string.Format(", `{0}`", ColumnId);
        foreach (FeatureDataColumn column in DataTable.Columns) {
          columnData += string.Format(", `{0}`", column.ColumnName);
        }
        string sql = string.Format(
            "SELECT AsBinary(a.`{0}`) as {0}_BINARY{1} FROM `{2}` as a WHERE `{3}` = @id",
            ColumnData, columnData, TableName, ColumnId);
        using (MySqlCommand command = conn.CreateCommand()) {
          command.CommandText = sql;
          command.Parameters.AddWithValue("@id", id);
          using (MySqlDataReader reader = command.ExecuteReader()) {
            // If several rows share the id, the last one read wins. If no row matches, the method
            // returns null.
            while (reader.Read()) {
              feature = ParseFeature(reader, DataTable, true);
            }
            reader.Close();
          }
        }
        conn.Close();
      }
      return feature;
    }

    protected override FeatureDataColumn[] GetColumns() {
      return GetColumns(false);
    }

    internal FeatureDataColumn[] GetColumns(bool all) {
      return GetColumns(all, TableName);
    }

    internal FeatureDataColumn[] GetColumns(bool all, string tableName) {
      IList<FeatureDataColumn> columnsList = new List<FeatureDataColumn>();
      using (MySqlConnection conn = new MySqlConnection(ConnectionString)) {
        conn.Open();
        // Both thread cultures are switched to en-US while the schema is read, and they are
        // restored before the connection closes.
        System.Globalization.CultureInfo savedCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
        System.Globalization.CultureInfo savedCultureInfo2 = System.Threading.Thread.CurrentThread.CurrentUICulture;
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
        string fieldsString = "";
        // The schema restriction matches on the table name in lower case.
        DataTable columns = conn.GetSchema("Columns", new string[] { null, null, tableName.ToLower() });
        foreach (DataRow column in columns.Rows) {
          string name = column["COLUMN_NAME"].ToString();
          // Columns that IsFeatureField rejects are kept only when all is true.
          if (IsFeatureField(name.ToUpper()) || all) {
            string dataType = column["DATA_TYPE"].ToString();
            int maxLength = 0;
            object oMaxLength = column["character_maximum_length"];
            if (oMaxLength != null && !(oMaxLength is System.DBNull))
              maxLength = Convert.ToInt32(oMaxLength);
            // text columns have their reported length replaced with 32767.
            if (dataType.ToLower() == "text")
              maxLength = 32767;
            bool allowDBNull = column["IS_NULLABLE"].ToString().ToUpper() == "YES";
            Type type = Tools.GetColumnType(dataType.ToUpper());
            if (type != null) {
              // Binary columns are left out unless all is requested. MaxLength is set only for
              // string columns.
              if (type != typeof(byte[]) || all) {
                FeatureDataColumn columnData = new FeatureDataColumn(name);
                columnData.DataType = type;
                columnData.AllowDBNull = allowDBNull;
                if (type == typeof(string)) columnData.MaxLength = maxLength;
                columnsList.Add(columnData);
                fieldsString += string.Format(", {0}", name);
              }
            }
          }
        }
        System.Threading.Thread.CurrentThread.CurrentCulture = savedCultureInfo;
        System.Threading.Thread.CurrentThread.CurrentUICulture = savedCultureInfo2;
        conn.Close();
      }
      FeatureDataColumn[] columns2 = new FeatureDataColumn[columnsList.Count];
      columnsList.CopyTo(columns2, 0);
      return columns2;
    }

    /// <summary>
    /// Drops the cached columns and data table so they are built again from the new table structure
    /// after a change.
    /// </summary>
    private void ResetColumns() {
      m_columns = null;
      m_DataTable = null;
    }

    public IFeatureDataColumnsCollection GetFeatureColumns() {
      return this.DataTable.Columns;
    }

    /// <summary>
    /// Wyłapuje zmianę zachodzącą na kolumnach.
    /// </summary>
    public event EventHandler<EventArgs> StructureChanged;

    public void ChangeStructure(DataProvider.Structure.DataStructureChange change) {
      // No original column means the change adds a column, and no changed column means it drops
      // one. When both are present, the column may be renamed, retyped, or both, with the rename
      // done first.
      if (change.OriginalColumn == null && change.ChangedColumn != null) {
        ExecuteDDL(string.Format(
            "alter table `{0}` add `{1}` {2}", TableName,
            change.ChangedColumn.ColumnName,
            Tools.GetColumnType(change.ChangedColumn)));
      } else if (change.OriginalColumn != null && change.ChangedColumn == null) {
        ExecuteDDL(string.Format(
            "alter table `{0}` drop `{1}`", TableName,
            change.OriginalColumn.ColumnName));
      } else {
        // A rename already applies the new column's SQL type in the same CHANGE COLUMN statement.
        if (change.OriginalColumn.ColumnName != change.ChangedColumn.ColumnName) {
          ExecuteDDL(string.Format(
            "alter table `{0}` change column `{1}` `{2}` {3}", TableName,
            change.OriginalColumn.ColumnName,
            change.ChangedColumn.ColumnName,
            Tools.GetColumnType(change.ChangedColumn)));
        }
        // The type is modified again when the data type differs, or for strings when only
        // MaxLength changed, for example VARCHAR length 50 becoming 100.
        if (change.OriginalColumn.DataType != change.ChangedColumn.DataType ||
            (change.ChangedColumn.DataType == typeof(string)
              && change.OriginalColumn.MaxLength != change.ChangedColumn.MaxLength)) {
          ExecuteDDL(string.Format(
            "alter table `{0}` modify column `{1}` {2}", TableName,
            change.ChangedColumn.ColumnName,
            Tools.GetColumnType(change.ChangedColumn)));
        }
      }
      // Listeners are notified only after the cache has been cleared, so a handler that reads the
      // columns gets the new structure.
      ResetColumns();
      if (StructureChanged != null)
        StructureChanged(this, new EventArgs());
    }

    private void ExecuteDDL(string sql) {
      using (MySqlConnection conn = new MySqlConnection(ConnectionString)) {
        conn.Open();
        using (MySqlCommand cmd = conn.CreateCommand()) {
          cmd.CommandText = sql;
          cmd.ExecuteNonQuery();
        }
        conn.Close();
      }
    }

    public override IFeatureDataTable GetFullFeatureDataTableWithoutGeometry() {
      // Works on a clone of DataTable, so the provider's own table does not receive the rows. Only
      // attribute columns are selected and geometry parsing is turned off.
      IFeatureDataTable table = this.DataTable.Clone();
      using (MySqlConnection conn = new MySqlConnection(ConnectionString)) {
        conn.Open();
        string columnData = "";
        foreach (FeatureDataColumn column in table.Columns) {
          columnData += string.Format(
              "{0}`{1}`", columnData.Length == 0 ? "" : ", ", column.ColumnName);
        }
        string sql = string.Format(
            "SELECT {1} FROM `{2}` where GeometryType(`{3}`) = @gtype", ColumnData,
            columnData, TableName, ColumnData);
        using (MySqlCommand command = conn.CreateCommand()) {
          command.CommandText = sql;
          command.Parameters.AddWithValue("@gtype", GeometryTypeValue);
          using (MySqlDataReader reader = command.ExecuteReader()) {
            while (reader.Read()) {
              IFeatureDataRow feature = ParseFeature(reader, table, false);
              table.Rows.AddRow(feature);
            }
            reader.Close();
          }
        }
        conn.Close();
      }
      return table;
    }

    /// <summary>
    /// Pobiera z bazy danych geometrie na podstawie skrzynki.
    /// </summary>
    protected override IList<IFeatureDataRow> GetFeaturesImpl(IFeatureDataTable dataTable, XBox box) {
      IList<IFeatureDataRow> data = new List<IFeatureDataRow>();
      using (MySqlConnection conn = new MySqlConnection(ConnectionString)) {
        conn.Open();
        using (MySqlCommand cmd = conn.CreateCommand()) {
          // Coordinates are formatted with the en-US number format so they stay valid inside the
          // WKT literal.
          string sMinX = box.Min.X.ToString(numberFormat_EnUS);
          string sMinY = box.Min.Y.ToString(numberFormat_EnUS);
          string sMaxX = box.Max.X.ToString(numberFormat_EnUS);
          string sMaxY = box.Max.Y.ToString(numberFormat_EnUS);
          // The box becomes a closed ring that starts and ends at the minimum corner. For example,
          // min (1.5, 2) and max (3, 4) give Polygon((1.5 2,1.5 4,3 4,3 2,1.5 2)). MBRIntersects
          // compares bounding rectangles only, not exact shapes.
          string mbr =
              string.Format(
              "(MBRIntersects(GeomFromText('Polygon(({1} {2},{1} {4},{3} {4},{3} {2},{1} {2}))'), {0}) != 0)",
              ColumnData, sMinX, sMinY, sMaxX, sMaxY);
          string sql = string.Format(
              "SELECT AsBinary(a.{2}) as {2}_BINARY, a.* FROM `{0}` as a where {1} and GeometryType({2}) = @gtype",
              TableName, mbr, ColumnData);
          cmd.CommandText = sql;
          cmd.Parameters.AddWithValue("@gtype", GeometryTypeValue);
          using (MySqlDataReader reader = cmd.ExecuteReader()) {
            while (reader.Read()) {
              IFeatureDataRow feature = ParseFeature(reader, dataTable, true);
              data.Add(feature);
            }
            reader.Close();
          }
        }
        conn.Close();
      }
      return data;
    }

    protected override IList<IFeatureDataRow> GetFeaturesImpl(IFeatureDataTable dataTable) {
      IList<IFeatureDataRow> data = new List<IFeatureDataRow>();
      using (MySqlConnection conn = new MySqlConnection(ConnectionString)) {
        conn.Open();
        using (MySqlCommand cmd = conn.CreateCommand()) {
          // Same query as the box overload without the spatial filter: every row of this
          // provider's geometry type.
          string sql =
              string.Format(
              "SELECT AsBinary(a.{1}) as {1}_BINARY, a.* FROM `{0}` as a where GeometryType({1}) = @gtype",
              TableName, ColumnData);
          cmd.CommandText = sql;
          cmd.Parameters.AddWithValue("@gtype", GeometryTypeValue);
          using (MySqlDataReader reader = cmd.ExecuteReader()) {
            while (reader.Read()) {
              IFeatureDataRow feature = ParseFeature(reader, dataTable, true);
              data.Add(feature);
            }
            reader.Close();
          }
        }
        conn.Close();
      }
      return data;
    }

    private IFeatureDataRow ParseFeature(MySqlDataReader reader, IFeatureDataTable table, bool parseGeometry) {
      IFeatureDataRow feature = table.Rows.NewRow();
      if (parseGeometry) {
        // A NULL geometry leaves the feature's Geometry unset instead of failing.
        object oGeom = reader.GetValue(reader.GetOrdinal(string.Format("{0}_BINARY", ColumnData)));
        if (oGeom != null && !(oGeom is System.DBNull)) {
          byte[] geomData = (byte[])oGeom;
          feature.Geometry = VectorData.IO.WKB.GeometryFromWkb.Parse(geomData);
        }
      }
      // The id is read as a 32-bit integer and reinterpreted as unsigned, so a stored value that
      // reads as -1 becomes 4294967295.
      feature.Id = (long)(UInt32)reader.GetInt32(reader.GetOrdinal(ColumnId));
      // Values are looked up by name in the order of Columns, so the ItemArray order follows the
      // column list and not the SELECT order.
      object[] items = new object[Columns.Length];
      for (int i = 0; i < Columns.Length; i++)
        items[i] = reader.GetValue(reader.GetOrdinal(Columns[i].ColumnName));
      feature.ItemArray = items;
      return feature;
    }

    public XBox GetExtents() {
      XBox box = null;
      try {
        using (MySqlConnection conn = new MySqlConnection(ConnectionString)) {
          conn.Open();
          using (MySqlCommand cmd = conn.CreateCommand()) {
            // For each feature the envelope ring starts at the minimum corner and its third point
            // is the maximum corner, so xmax and ymax are taken from that point.
            // Only rows of this provider's geometry type count.
            string sql = string.Format("SELECT"
                + " min(x(StartPoint(ExteriorRing(x.env)))) AS xmin,"
                + "  min(y(StartPoint(ExteriorRing(x.env)))) AS ymin,"
                + " max(x(PointN(ExteriorRing(x.env), 3))) AS xmax,"
                + "  max(y(PointN(ExteriorRing(x.env), 3))) AS ymax"
                + "  FROM ("
                + "SELECT Envelope(`{1}`) as env"
                + "  FROM `{0}` WHERE GeometryType(`{1}`) = @gtype) as x", TableName, ColumnData);
            cmd.CommandText = sql;
            cmd.Parameters.AddWithValue("@gtype", GeometryTypeValue);
            using (MySqlDataReader reader = cmd.ExecuteReader()) {
              // A box is built only if a row exists and all four aggregates are non-NULL, which is
              // not the case when no row has this geometry type. Otherwise box stays null.
              if (reader.Read()
                  && !(reader.GetValue(0) is System.DBNull)
                  && !(reader.GetValue(1) is System.DBNull)
                  && !(reader.GetValue(2) is System.DBNull)
                  && !(reader.GetValue(3) is System.DBNull)) {
                double xmin = reader.GetDouble(0);
                double ymin = reader.GetDouble(1);
                double xmax = reader.GetDouble(2);
                double ymax = reader.GetDouble(3);
                // The values are passed to XBox in the order xmax, ymax, xmin, ymin.
                box = new XBox(xmax, ymax, xmin, ymin);
              }
              reader.Close();
            }
          }
          conn.Close();
        }
      } catch {; }
      return box;
    }

    #region IDataProvider Members

    /// <summary>
    /// The members in this region route the IDataProvider calls to the base class implementations.
    /// </summary>
    global::DataProvider.Features.IFeatureDataRow global::DataProvider.IDataProvider.CreateEmptyFeature() {
      return base.CreateEmptyFeature();
    }

    IList<IFeatureDataRow> IDataProvider.GetFeatures(XBox b) {
      return base.GetFeatures(b);
    }

    IList<IFeatureDataRow> IDataProvider.GetFeatures() {
      return base.GetFeatures();
    }

    #endregion

    #region IDataProviderEditable Members

    /// <summary>
    /// Each editable member forwards to the base class, which is expected to call AddImpl,
    /// UpdateImpl and DeleteImpl.
    /// </summary>
    IFeatureDataRow IDataProviderEditable.AddFeature(object[] itemArray, AbstractGeometry geometry, object customWkbData) {
      return base.AddFeature(itemArray, geometry, customWkbData);
    }

    IFeatureDataRow IDataProviderEditable.AddFeature(IDictionary<FeatureDataColumn, object> items, AbstractGeometry geometry, object customWkbData) {
      return base.AddFeature(items, geometry, customWkbData);
    }

    void IDataProviderEditable.AddFeature(IFeatureDataRow row) {
      base.AddFeature(row);
    }

    IFeatureDataRow IDataProviderEditable.AddFeature(AbstractGeometry geometry) {
      return base.AddFeature(geometry);
    }

    IFeatureDataRow IDataProviderEditable.AddFeature(object[] itemArray, AbstractGeometry geometry) {
      return base.AddFeature(itemArray, geometry);
    }

    void IDataProviderEditable.RemoveFeature(IFeatureDataRow row) {
      base.RemoveFeature(row);
    }

    int IDataProviderEditable.UpdateFeature(IFeatureDataRow row) {
      return base.UpdateFeature(row);
    }

    void IDataProviderEditable.Reset() {
      base.Reset();
    }

    #endregion

    #region IDbDataProvider Members

    /// <summary>
    /// These explicit members expose the inherited connection and column settings through
    /// IDbDataProvider without adding any logic of their own.
    /// </summary>
    string IDbDataProvider.DatabaseUser {
      get { return this.DatabaseUser; }
      set { this.DatabaseUser = value; }
    }

    string IDbDataProvider.ColumnId {
      get { return ColumnId; }
      set { ColumnId = value; }
    }

    string IDbDataProvider.ColumnData {
      get { return ColumnData; }
      set { ColumnData = value; }
    }

    /// <summary>
    /// Setting this value changes GeometryTypeValue and therefore which rows every read query
    /// returns.
    /// </summary>
    short IDbDataProvider.GeometryType {
      get { return GeometryType; }
      set { GeometryType = value; }
    }

    #endregion
  }
}
