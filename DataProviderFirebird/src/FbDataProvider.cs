/*
 * Stores geometric features in one Firebird table, where each row holds WKB geometry, a geometry
 * type code, a bounding box in four columns, a generated id and attribute columns.
 * SetConnectionData must run first: it builds ConnectionString, and every operation opens and
 * closes its own FbConnection from it. Inserts and updates bind parameters by fixed number: @p0 is
 * the id, @p1 to @p6 are geometry, type and box, and @p7 onward are the attributes in DataTable
 * column order, skipping columns IsExportable rejects. Reads filter on GeometryType and build rows
 * through ParseFeature, and box reads use an overlap test on the stored boxes. Structure changes
 * run as DDL scripts, then clear column state and raise StructureChanged.
 */
using System;
using System.Collections.Generic;

using DataProvider;
using DataProvider.Features;
using DataProvider.Providers;
using DataProvider.Structure;

using VectorData.Geometry;

using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using System.Data;
using VectorData.IO.WKB;
using System.IO;
using System.Globalization;
using System.Threading;

namespace DataProviderFirebird {
  public class FbDataProvider : AbstractDbDataProvider, IDataProvider, IDataProviderEditable, IDbDataProviderNoSpatial, IDbDataProvider {

    private string m_tableName;
    
    /// <summary>
    /// Names of the bookkeeping columns that hold geometry, box, type and id. IsExportable compares
    /// against them without regard to case, so they are never bound as attribute parameters. A new
    /// array is built on every get.
    /// </summary>
    protected override string[] ReservedColumns {
      get { return new string[] { ColumnBbMinX, ColumnBbMinY, ColumnBbMaxX, ColumnBbMaxY, ColumnData, ColumnGeometryType, ColumnId }; }
    }

    public string DatabaseCode {
      get { return "Firebird"; }
    }

    public string TableName {
      get { return m_tableName; }
      // Stored upper-cased, so a table given as "roads" is addressed as "ROADS" in every quoted
      // SQL name. A null value throws here.
      set { m_tableName = value.ToUpper(); }
    }

    private FbConnectionStringBuilder m_connectionStringBuilder;

    /// <summary>
    /// addParams is parsed first, and the explicit arguments then overwrite any matching keys in
    /// it. The port is set only when positive, otherwise the builder's value stands.
    /// </summary>
    public void SetConnectionData(string dataSource, int port, string database, string table, string user, string pwd, string addParams) {

      m_connectionStringBuilder = new FbConnectionStringBuilder(addParams);

      if (port > 0)
        m_connectionStringBuilder.Port = port;
      m_connectionStringBuilder.DataSource = dataSource;
      m_connectionStringBuilder.Database = database;
      m_connectionStringBuilder.UserID = user;
      m_connectionStringBuilder.Password = pwd;

      ConnectionString = m_connectionStringBuilder.ConnectionString;

      DatabaseUser = user;

      TableName = table;
    }

    internal bool IsExportable(FeatureDataColumn column) {
      foreach (string c in ReservedColumns) {
        if (c.ToUpper() == column.ColumnName.ToUpper()) {
          return false;
        }
      }

      string type = Tools.GetColumnType(column);

      if (string.IsNullOrEmpty(type))
        return false;

      return true;
    }

    protected override int UpdateImpl(IFeatureDataRow feature) {
      int result = 0;

      IFeatureDataTable table = DataTable;

      VectorData.Geometry.AbstractGeometry geom = feature.Geometry;

      using (FbConnection conn = new FbConnection(ConnectionString)) {
        conn.Open();
        using (FbCommand cmd = conn.CreateCommand()) {
          cmd.CommandText = ConstructUpdateSql(geom != null);

          cmd.Parameters.Add("@p0", feature.Id);

          if (geom != null) {
            cmd.Parameters.Add("@p1", GeometryToWkb.Write(geom));
            cmd.Parameters.Add("@p2", GeometryToWkb.GetGeometryType(geom));

            VectorData.Geometry.XBox box = geom.GetBoundingBox();
            cmd.Parameters.Add("@p3", box.Min.X);
            cmd.Parameters.Add("@p4", box.Min.Y);
            cmd.Parameters.Add("@p5", box.Max.X);
            cmd.Parameters.Add("@p6", box.Max.Y);
          }

          int i = 7;
          for (int c = 0; c < table.Columns.Count; c++) {
            if (IsExportable(table.Columns[c])) {
              // ItemArray is indexed by the table column position c, while the parameter index
              // counts only exported columns. For example, if columns 0 and 2 are exported and
              // column 1 is not, they bind as @p7 and @p8.
              cmd.Parameters.Add(string.Format("@p{0}", i++), ((object[])feature.ItemArray)[c]);
            }
          }

          result = cmd.ExecuteNonQuery();
        }

        conn.Close();
      }

      return result;
    }

    internal string ConstructInsertSql(IFeatureDataTable table) {
      string cols = "";
      string vals = "";

      // Attribute values are numbered from @p7 in table column order. InsertFeatureInner binds the
      // values in that same order.
      // Each name is quoted as the table stores it, matched without regard to case: CreateTable
      // stores names upper-cased, ChangeStructure in the case given. Quoted identifiers are case
      // sensitive in Firebird.
      FeatureDataColumn[] stored = GetColumns(true);
      int i = 7;
      for (int c = 0; c < table.Columns.Count; c++) {
        if (IsExportable(table.Columns[c])) {
          string name = table.Columns[c].ColumnName;
          foreach (FeatureDataColumn s in stored) {
            if (s.ColumnName.Equals(name, StringComparison.OrdinalIgnoreCase)) { name = s.ColumnName; break; }
          }
          // If no stored column matches, the name keeps the case DataTable gives it.
          cols += string.Format(", \"{0}\"", name);
          vals += string.Format(", @p{0}", i++);
        }
      }

      // @p0 is not used here: the id comes from the database through RETURNING and is read by
      // InsertFeatureInner.
      return
        string.Format("INSERT INTO \"{0}\" (\"{1}\", \"{2}\", \"{3}\", \"{4}\", \"{5}\", \"{6}\"{7}) VALUES (@p1, @p2, @p3, @p4, @p5, @p6{8}) returning \"{9}\"",
          TableName, ColumnData, ColumnGeometryType, ColumnBbMinX, ColumnBbMinY, ColumnBbMaxX, ColumnBbMaxY, cols, vals, ColumnId);
    }

    private string ConstructUpdateSql(bool withGeometry) {
      IFeatureDataTable table = DataTable;

      string cols = "";

      int i = 7;
      for (int c = 0; c < table.Columns.Count; c++) {
        if (IsExportable(table.Columns[c])) {
          // Update column names come from DataTable, which holds the names in their stored case.
          cols += string.Format(", \"{0}\" = @p{1}", table.Columns[c].ColumnName, i++);
        }
      }

      // Both forms set the attributes from @p7 onward and find the row by @p0.
      if (withGeometry)
        return
          string.Format("UPDATE \"{0}\" set \"{1}\" = @p1, \"{2}\" = @p2, \"{3}\" = @p3, \"{4}\" = @p4, \"{5}\" = @p5, \"{6}\" = @p6{7} WHERE \"{8}\" = @p0",
            TableName, ColumnData, ColumnGeometryType, ColumnBbMinX, ColumnBbMinY, ColumnBbMaxX, ColumnBbMaxY, cols, ColumnId);

      else
        return
          string.Format("UPDATE \"{0}\" set {1} WHERE \"{2}\" = @p0", TableName, cols.Length > 0 ? cols.Substring(2) : cols, ColumnId);
    }

    /// <summary>
    /// Runs on a connection the caller has already opened, with SQL from ConstructInsertSql for the
    /// same table. Unlike UpdateImpl it needs a geometry, since the box is read from it
    /// unconditionally. Returns 0 when the database gives back no id.
    /// </summary>
    internal long InsertFeatureInner(IFeatureDataTable table, string insertSql, IFeatureDataRow feature, FbConnection conn) {
      long result = 0;

      VectorData.Geometry.AbstractGeometry geom = feature.Geometry;

      using (FbCommand cmd = conn.CreateCommand()) {
        VectorData.Geometry.XBox box = geom.GetBoundingBox();

        cmd.CommandText = insertSql;
        cmd.Parameters.Add("@p1", GeometryToWkb.Write(geom));
        cmd.Parameters.Add("@p2", GeometryToWkb.GetGeometryType(geom));
        cmd.Parameters.Add("@p3", box.Min.X);
        cmd.Parameters.Add("@p4", box.Min.Y);
        cmd.Parameters.Add("@p5", box.Max.X);
        cmd.Parameters.Add("@p6", box.Max.Y);
        int i = 7;
        for (int c = 0; c < table.Columns.Count; c++) {
          if (IsExportable(table.Columns[c])) {
            cmd.Parameters.Add(string.Format("@p{0}", i++), ((object[])feature.ItemArray)[c]);
          }
        }

        // The RETURNING clause yields the generated id (BIGINT, so Int64).
        object val = cmd.ExecuteScalar();
        if (val != null && !(val is DBNull)) {
          result = Convert.ToInt64(val);
        }
      }

      return result;
    }

    /// <summary>
    /// A null feature returns -1 without touching the database. Otherwise the generated id is
    /// written into feature.Id and also returned.
    /// </summary>
    protected override long AddImpl(IFeatureDataRow feature) {
      if (feature == null)
        return -1;

      using (FbConnection conn = new FbConnection(ConnectionString)) {
        conn.Open();

        string insertSql = ConstructInsertSql(DataTable);

        feature.Id = InsertFeatureInner(DataTable, insertSql, feature, conn);

        conn.Close();
      }

      return feature.Id;
    }

    /// <summary>
    /// Removes one row by id. The row's geometry type plays no part in the match.
    /// </summary>
    protected override int DeleteImpl(long id) {
      int result = 0;

      using (FbConnection conn = new FbConnection(ConnectionString)) {
        conn.Open();
        using (FbCommand cmd = conn.CreateCommand()) {
          string sql = string.Format("DELETE FROM {0} WHERE {1} = @id", TableName, ColumnId);
          cmd.CommandText = sql;
          cmd.Parameters.Add("@id", id);

          result = cmd.ExecuteNonQuery();
        }
        conn.Close();
      }

      return result;
    }

    /// <summary>
    /// Removes every row in the table, not only those of this provider's GeometryType.
    /// </summary>
    protected override int DeleteAllImpl() {
      int result = 0;

      using (FbConnection conn = new FbConnection(ConnectionString)) {
        conn.Open();
        using (FbCommand cmd = conn.CreateCommand()) {
          string sql = string.Format("DELETE FROM {0}", TableName);
          cmd.CommandText = sql;

          result = cmd.ExecuteNonQuery();
        }
        conn.Close();
      }

      return result;
    }

    /// <summary>
    /// Selects the WKB, the id and every DataTable column for one id. If no row matches, the result
    /// stays null. If several rows match, the loop leaves the last one.
    /// </summary>
    public IFeatureDataRow GetFeature(long id) {
      IFeatureDataRow result = null;

      using (FbConnection conn = new FbConnection(ConnectionString)) {
        conn.Open();

        string sDataColumns = "";
        foreach (FeatureDataColumn column in DataTable.Columns) {
          sDataColumns += string.Format(", \"{0}\"", column.ColumnName);
        }

        string sql = string.Format("SELECT \"{0}\", \"{3}\"{1} FROM \"{2}\" WHERE \"{3}\" = @id", ColumnData, sDataColumns, TableName, ColumnId);
        using (FbCommand cmd = conn.CreateCommand()) {
          cmd.CommandText = sql;
          cmd.Parameters.Add("@id", id);

          using (FbDataReader reader = cmd.ExecuteReader()) {
            while (reader.Read()) {
              result = ParseFeature(reader, DataTable, true);
            }
            reader.Close();
          }
        }
        conn.Close();
      }

      return result;
    }

    protected override FeatureDataColumn[] GetColumns() {
      return GetColumns(false);
    }

    internal FeatureDataColumn[] GetColumns(bool all) {
      return GetColumns(all, TableName);
    }

    /// <summary>
    /// With all false, only columns that pass IsFeatureField and map to a non-binary type are
    /// returned. With all true, every column with a known type is returned, reserved and byte[]
    /// columns included, which ConstructInsertSql uses to find stored name case. Columns whose type
    /// Tools cannot map are always dropped.
    /// </summary>
    internal FeatureDataColumn[] GetColumns(bool all, string tableName) {
      IList<FeatureDataColumn> list = new List<FeatureDataColumn>();

      using (FbConnection conn = new FbConnection(ConnectionString)) {
        conn.Open();

        // The thread culture and UI culture are set to en-US while the schema is read, and the
        // saved values are put back after the loop.
        CultureInfo ci = Thread.CurrentThread.CurrentCulture;

        CultureInfo ci2 = Thread.CurrentThread.CurrentUICulture;

        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

        Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");

        string columns = "";

        DataTable dt = conn.GetSchema("Columns", new string[] { null, null, tableName });

        foreach (DataRow row in dt.Rows) {
          string columnName = row["COLUMN_NAME"].ToString();

          if (IsFeatureField(columnName.ToUpper()) || all) {
            string datatype = row["COLUMN_DATA_TYPE"].ToString();
            int maxLength = (int)row["COLUMN_SIZE"];
            short isNullable = Convert.ToInt16(row["IS_NULLABLE"]);

            Type type = Tools.GetColumnType(datatype.ToUpper());
            if (type != null) {
              if (type != typeof(byte[]) || all) {
                FeatureDataColumn column = new FeatureDataColumn(columnName);
                column.DataType = type;
                // IS_NULLABLE 0 means NOT NULL. MaxLength is copied only for string columns.
                column.AllowDBNull = isNullable == 0 ? false : true;
                if (type == typeof(String))
                  column.MaxLength = maxLength;
                list.Add(column);
                columns += string.Format(", {0}", columnName);
              }
            }
          }
        }

        Thread.CurrentThread.CurrentCulture = ci;

        Thread.CurrentThread.CurrentUICulture = ci2;

        conn.Close();
      }

      FeatureDataColumn[] array = new FeatureDataColumn[list.Count];
      list.CopyTo(array, 0);

      return array;
    }

    /// <summary>
    /// Called after every structure change, so column data read before the DDL is not kept.
    /// </summary>
    private void ResetColumns() {
      m_columns = null;
      m_DataTable = null;
    }

    public IFeatureDataColumnsCollection GetFeatureColumns() {
      return DataTable.Columns;
    }

    public event EventHandler<EventArgs> StructureChanged;

    /// <summary>
    /// Only a ChangedColumn means add, and only an OriginalColumn means drop. Otherwise a rename
    /// runs first, and the type change then addresses the column by its new name, so swapping these
    /// two steps would target a column that no longer exists. A string column with a different
    /// MaxLength also gets a type change.
    /// </summary>
    public void ChangeStructure(DataStructureChange change) {
      if (change.OriginalColumn == null && change.ChangedColumn != null)
        ExecuteDDL(string.Format("alter table \"{0}\" add \"{1}\" {2}", TableName, change.ChangedColumn.ColumnName, Tools.GetColumnType(change.ChangedColumn)));
      else if (change.OriginalColumn != null && change.ChangedColumn == null)
        ExecuteDDL(string.Format("alter table \"{0}\" drop \"{1}\"", TableName, change.OriginalColumn.ColumnName));
      else {
        if (change.OriginalColumn.ColumnName != change.ChangedColumn.ColumnName)
          ExecuteDDL(string.Format("alter table \"{0}\" alter \"{1}\" to \"{2}\"", TableName, change.OriginalColumn.ColumnName, change.ChangedColumn.ColumnName));

        if (change.OriginalColumn.DataType != change.ChangedColumn.DataType || (change.ChangedColumn.DataType == typeof(string) && change.OriginalColumn.MaxLength != change.ChangedColumn.MaxLength))
          ExecuteDDL(string.Format("alter table \"{0}\" alter \"{1}\" type {2}", TableName, change.ChangedColumn.ColumnName, Tools.GetColumnType(change.ChangedColumn)));
      }

      ResetColumns();

      if (StructureChanged != null) {
        StructureChanged(this, new EventArgs());
      }
    }

    /// <summary>
    /// FbScript splits the text into statements, which run as one batch on a fresh connection.
    /// </summary>
    private void ExecuteDDL(string sql) {
      FbScript fbs = new FbScript(sql);
      fbs.Parse();

      using (FbConnection conn = new FbConnection(ConnectionString)) {
        conn.Open();
        FbBatchExecution fbBatch = new FbBatchExecution(conn);
        foreach (FbStatement s2 in fbs.Results) {
          fbBatch.Statements.Add(s2);
        }
        fbBatch.Execute();
        conn.Close();
      }
    }

    /// <summary>
    /// Returns a copy of the DataTable schema filled with the rows of this GeometryType, read
    /// without parsing WKB, so geometries stay unset.
    /// </summary>
    public override IFeatureDataTable GetFullFeatureDataTableWithoutGeometry() {
      IFeatureDataTable result = DataTable.Clone();

      using (FbConnection conn = new FbConnection(ConnectionString)) {
        conn.Open();

        string dataColumnsNames = "";
        foreach (FeatureDataColumn column in result.Columns) {
          dataColumnsNames += (dataColumnsNames.Length == 0 ? "" : ", ") + string.Format("\"{0}\"", column.ColumnName);
        }

        string sql = string.Format("SELECT {1} FROM \"{2}\" where \"{3}\" = @gtype", ColumnData, dataColumnsNames, TableName, ColumnGeometryType);
        using (FbCommand cmd = conn.CreateCommand()) {
          cmd.CommandText = sql;
          cmd.Parameters.Add("@gtype", GeometryType);

          using (FbDataReader reader = cmd.ExecuteReader()) {
            while (reader.Read()) {
              IFeatureDataRow row = ParseFeature(reader, result, false);
              result.Rows.AddRow(row);
            }
            reader.Close();
          }
        }
        conn.Close();
      }
      return result;
    }

    /// <summary>
    /// Keeps rows whose stored box overlaps the query box. A row is skipped when it lies wholly to
    /// one side. For example, with a query X range of 0 to 10, a row with X from 12 to 15 is
    /// skipped because 10 &lt; 12. Boxes that only touch at an edge are kept, since the comparisons
    /// are strict.
    /// </summary>
    protected override IList<IFeatureDataRow> GetFeaturesImpl(IFeatureDataTable dataTable, XBox box) {
      IList<IFeatureDataRow> result = new List<IFeatureDataRow>();

      using (FbConnection conn = new FbConnection(ConnectionString)) {
        conn.Open();

        using (FbCommand cmd = conn.CreateCommand()) {
          string boxCondition = string.Format("not(@box_Min_X > \"{0}\" or @box_Max_X < \"{1}\" or @box_Min_Y > \"{2}\" or @box_Max_Y < \"{3}\")", ColumnBbMaxX, ColumnBbMinX, ColumnBbMaxY, ColumnBbMinY);
          string sql = string.Format("SELECT * FROM \"{0}\" where {1} and \"{2}\" = @gtype", TableName, boxCondition, ColumnGeometryType);
          cmd.CommandText = sql;

          cmd.Parameters.Add("@box_Min_X", box.Min.X);
          cmd.Parameters.Add("@box_Max_X", box.Max.X);
          cmd.Parameters.Add("@box_Min_Y", box.Min.Y);
          cmd.Parameters.Add("@box_Max_Y", box.Max.Y);
          cmd.Parameters.Add("@gtype", GeometryType);

          using (FbDataReader reader = cmd.ExecuteReader()) {
            while (reader.Read()) {
              IFeatureDataRow feature = ParseFeature(reader, dataTable, true);
              result.Add(feature);
            }
            reader.Close();
          }
        }
        conn.Close();
      }

      return result;
    }

    /// <summary>
    /// Returns every row of this provider's GeometryType, with geometry parsed, as rows of the
    /// given dataTable.
    /// </summary>
    protected override IList<IFeatureDataRow> GetFeaturesImpl(IFeatureDataTable dataTable) {
      IList<IFeatureDataRow> result = new List<IFeatureDataRow>();

      using (FbConnection conn = new FbConnection(ConnectionString)) {
        conn.Open();

        using (FbCommand cmd = conn.CreateCommand()) {
          string sql = string.Format("SELECT * FROM \"{0}\" where \"{1}\" = @gtype", TableName, ColumnGeometryType);
          cmd.CommandText = sql;
          cmd.Parameters.Add("@gtype", GeometryType);

          using (FbDataReader reader = cmd.ExecuteReader()) {
            while (reader.Read()) {

              IFeatureDataRow feature = ParseFeature(reader, dataTable, true);
              result.Add(feature);
            }
            reader.Close();
          }
        }
        conn.Close();
      }


      return result;
    }

    /// <summary>
    /// Values are read by column name in the order of Columns, so ItemArray lines up with that
    /// order and not with the reader's column order. The id is read as a 32-bit value, taken as
    /// unsigned and widened to long.
    /// </summary>
    private IFeatureDataRow ParseFeature(FbDataReader reader, IFeatureDataTable table, bool parseGeometry) {
      IFeatureDataRow result = table.Rows.NewRow();

      if (parseGeometry)
        result.Geometry = GeometryFromWkb.Parse((byte[])reader.GetValue(reader.GetOrdinal(ColumnData)));

      result.Id = (long)(UInt32)reader.GetInt32(reader.GetOrdinal(ColumnId));

      object[] attributes = new object[Columns.Length];

      for (int c = 0; c < Columns.Length; c++) {
        attributes[c] = reader.GetValue(reader.GetOrdinal(Columns[c].ColumnName));
      }

      result.ItemArray = attributes;

      return result;
    }

    #region IDataProvider Members

    /// <summary>
    /// Builds the union of all stored boxes of this GeometryType. If there are no such rows, the
    /// aggregates come back NULL and the result is null. Any exception is caught, and the method
    /// then also returns null.
    /// </summary>
    public XBox GetExtents() {
      XBox result = null;

      try {

        using (FbConnection conn = new FbConnection(ConnectionString)) {
          conn.Open();

          using (FbCommand cmd = conn.CreateCommand()) {
            // The select order is max of max X, max of max Y, min of min X, min of min Y, which
            // the reads below take by index 0 to 3.
            string sql = string.Format("select max({3}), max({4}), min({1}), min({2}) from \"{0}\" where \"{5}\" = @gtype", TableName,
                                        ColumnBbMinX, ColumnBbMinY, ColumnBbMaxX, ColumnBbMaxY, ColumnGeometryType);
            cmd.CommandText = sql;
            cmd.Parameters.Add("@gtype", GeometryType);

            using (FbDataReader reader = cmd.ExecuteReader()) {
              if (reader.Read()) {
                if (!(reader.GetValue(0) is DBNull) && !(reader.GetValue(1) is DBNull) && !(reader.GetValue(2) is DBNull) && !(reader.GetValue(3) is DBNull)) {
                  double maxX = reader.GetDouble(0);
                  double maxY = reader.GetDouble(1);
                  double minX = reader.GetDouble(2);
                  double minY = reader.GetDouble(3);

                  result = new XBox(minX, minY, maxX, maxY);
                }
              }
              reader.Close();
            }
          }
          conn.Close();
        }
      } catch {
      }

      return result;
    }

    #endregion
  }
}
