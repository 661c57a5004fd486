/*
 * Stores a feature table in a Firebird table and reads it back into a new one. Export creates the
 * table on first use, along with the sequence, trigger and grant statements from Tools, or empties
 * it when asked. It then builds one parameterized INSERT and runs it for every row inside a single
 * transaction. Import reads the column schema to rebuild the attribute columns and reads the rows
 * in ID order, turning the blobs back into a geometry with its text, brush and pen. Both
 * directions map names through EscapeAttributeName, so a table must be read with the same setting
 * it was written with.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DataProvider.Features;
using DataProviderGdf.IO.WKB;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using GisRenderer;
using VectorData.Geometry;
using VectorData.Libraries;

namespace DataProviderGdf
{
    /// <summary>
    /// Writes a feature table into a table of the embedded database and reads it back. Each row
    /// holds the geometry (GeometryToWkb), its text, brush (or point symbol) and pen blobs and the
    /// attribute columns.
    /// </summary>
    public class GdfLayerDataProvider
    {
        /// <summary>
        /// Escaped attribute columns carry this prefix, so an attribute such as "ID" or "DATA"
        /// never meets the provider's own columns, and keep the attribute's case.
        /// </summary>
        private const string ATTRIBUTE_PREFIX = "_";

        /// <summary>
        /// Map whose libraries supply group definitions on import; when it is null, imported groups
        /// are left without a definition.
        /// </summary>
        private readonly Map m_map;

        public GdfLayerDataProvider(Map map)
        {
            m_map = map;
            // Every statement quotes these names, so the stored columns keep exactly this
            // upper-case spelling; IsReserved compares attribute names against them ignoring case.
            ColumnId = "ID";
            ColumnData = "DATA";
            ColumnText = "TEXT_DATA";
            ColumnBrush = "BRUSH_DATA";
            ColumnPen = "PEN_DATA";
        }

        #region "Properties"

        private string ColumnId { get; set; }
        private string ColumnData { get; set; }
        private string ColumnText { get; set; }
        private string ColumnBrush { get; set; }
        private string ColumnPen { get; set; }

        /// <summary>
        /// True: attribute columns are stored as "_" + their exact name (format version 2).
        /// False: as their upper-cased name, attributes named like the provider's columns are left out.
        /// </summary>
        public bool EscapeAttributeName { get; set; }

        private string[] ReservedColumns
        {
            // A new array is built on each call from the current property values.
            get { return new[] { ColumnId, ColumnData, ColumnText, ColumnBrush, ColumnPen }; }
        }

        #endregion

        #region "Attribute names"

        private string ToDbName(string attributeName)
        {
            // Example: "Name" becomes "_Name" when escaping and "NAME" otherwise, so without
            // escaping "name" and "NAME" end up in the same column.
            return EscapeAttributeName ? ATTRIBUTE_PREFIX + attributeName : attributeName.ToUpper();
        }

        /// <summary>
        /// Gives the attribute name of a database column, or null for the provider's own columns.
        /// </summary>
        private string FromDbName(string columnName)
        {
            if (EscapeAttributeName)
            {
                // With escaping, only prefixed columns are attributes: "_Name" gives "Name", and
                // the five provider columns (no prefix) give null.
                return columnName.StartsWith(ATTRIBUTE_PREFIX) ? columnName.Substring(ATTRIBUTE_PREFIX.Length) : null;
            }
            // Without escaping, the stored upper-case name is returned as it is, so an attribute
            // exported as "Name" comes back as "NAME".
            return IsReserved(columnName) ? null : columnName;
        }

        private bool IsReserved(string columnName)
        {
            foreach (string reserved in ReservedColumns)
            {
                // The comparison ignores case, so "id" or "Data" also count as reserved.
                if (reserved.Equals(columnName, StringComparison.OrdinalIgnoreCase)) return true;
            }
            return false;
        }

        private bool IsExportable(FeatureDataColumn column)
        {
            // CreateTable, ConstructInsertSql and Insert all filter with this test in the same
            // column order, which keeps the column list and the parameter numbers aligned. A
            // column is skipped when its unescaped name clashes with a provider column or Tools
            // gives no SQL type for it.
            if (!EscapeAttributeName && IsReserved(column.ColumnName)) return false;
            return !string.IsNullOrEmpty(Tools.GetColumnType(column));
        }

        private static string Quote(string identifier)
        {
            // Embedded quotes are doubled, so my"col becomes "my""col". Quoted identifiers keep
            // their exact case, which is why every statement here quotes its names.
            return "\"" + identifier.Replace("\"", "\"\"") + "\"";
        }

        #endregion

        #region "Export"

        /// <summary>
        /// Creates the table when it does not exist (otherwise clearData empties it) and inserts
        /// every row of the table. Rows need a geometry.
        /// </summary>
        public void Export(string connectionString, IFeatureDataTable table, string tableName, bool clearData)
        {
            // An existing table is not altered; the INSERT names the feature table's exportable
            // columns, so those columns must already be in it.
            if (!Tools.ExistsTable(tableName, connectionString))
            {
                CreateTable(connectionString, table, tableName);
            }
            else if (clearData)
            {
                DeleteAll(connectionString, tableName);
            }

            using (FbConnection conn = new FbConnection(connectionString))
            {
                conn.Open();
                // All rows go in one transaction: Commit is reached only after every insert
                // succeeded, and an exception skips it.
                using (FbTransaction transaction = conn.BeginTransaction())
                {
                    // The statement text is built once; Insert creates a command per row from it.
                    string sql = ConstructInsertSql(table, tableName);
                    foreach (IFeatureDataRow row in table.Rows)
                    {
                        Insert(conn, transaction, sql, table, row);
                    }
                    transaction.Commit();
                }
                conn.Close();
            }
        }

        private void CreateTable(string connectionString, IFeatureDataTable table, string tableName)
        {
            string columns = "";
            foreach (FeatureDataColumn column in table.Columns)
            {
                if (IsExportable(column))
                {
                    // Each fragment ends with ", \n " so that it slots in before PRIMARY KEY
                    // through placeholder {6}.
                    columns += string.Format("{0} {1}, \n ", Quote(ToDbName(column.ColumnName)), Tools.GetColumnType(column));
                }
            }

            // ID is BIGINT NOT NULL and the primary key, but the INSERT never names it. Its value
            // is therefore left to the database, through the sequence and trigger statements added
            // below. DATA is the only blob that must be present; TEXT_DATA, BRUSH_DATA and
            // PEN_DATA may be null.
            string sqlTable = string.Format("CREATE TABLE {0} (\n {1} BIGINT NOT NULL, \n {2} BLOB SUB_TYPE BINARY SEGMENT SIZE 20 NOT NULL, \n "
                                            + "{3} BLOB SUB_TYPE BINARY, \n {4} BLOB SUB_TYPE BINARY, \n {5} BLOB SUB_TYPE BINARY, \n {6}PRIMARY KEY ({1}));",
                                            Quote(tableName), Quote(ColumnId), Quote(ColumnData), Quote(ColumnText), Quote(ColumnBrush), Quote(ColumnPen), columns);
            // The grant goes to the user named in the connection string.
            string user = new FbConnectionStringBuilder(connectionString).UserID;
            string sql = string.Format("{0}\n{1}\n{2}\n{3}", Tools.CreateSequence(tableName), sqlTable,
                                       Tools.CreateTriggerSql(tableName, ColumnId), Tools.CreateGrant(tableName, user));

            using (FbConnection conn = new FbConnection(connectionString))
            {
                conn.Open();
                // The string holds several statements, so FbScript splits them and
                // FbBatchExecution runs them in order: sequence, table, trigger, grant.
                FbScript script = new FbScript(sql);
                script.Parse();
                FbBatchExecution batch = new FbBatchExecution(conn);
                batch.AppendSqlStatements(script);
                batch.Execute();
                conn.Close();
            }
        }

        private void DeleteAll(string connectionString, string tableName)
        {
            using (FbConnection conn = new FbConnection(connectionString))
            {
                conn.Open();
                using (FbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = string.Format("DELETE FROM {0}", Quote(tableName));
                    cmd.ExecuteNonQuery();
                }
                conn.Close();
            }
        }

        /// <summary>
        /// @p1..@p4 hold the geometry, text, brush and pen blobs; the attributes follow from @p5 in
        /// table column order, as Insert binds them.
        /// </summary>
        private string ConstructInsertSql(IFeatureDataTable table, string tableName)
        {
            // Example: columns Name and Area plus one column with no SQL type give cols ",
            // "_Name", "_Area"" and vals ", @p5, @p6" when escaping.
            string cols = "";
            string vals = "";
            int i = 5;
            foreach (FeatureDataColumn column in table.Columns)
            {
                if (IsExportable(column))
                {
                    cols += ", " + Quote(ToDbName(column.ColumnName));
                    vals += string.Format(", @p{0}", i++);
                }
            }
            // The result looks like: INSERT INTO "T" ("DATA", "TEXT_DATA", "BRUSH_DATA",
            // "PEN_DATA", "_Name", "_Area") VALUES (@p1, @p2, @p3, @p4, @p5, @p6).
            return string.Format("INSERT INTO {0} ({1}, {2}, {3}, {4}{5}) VALUES (@p1, @p2, @p3, @p4{6})",
                                 Quote(tableName), Quote(ColumnData), Quote(ColumnText), Quote(ColumnBrush), Quote(ColumnPen), cols, vals);
        }

        private void Insert(FbConnection conn, FbTransaction transaction, string sql, IFeatureDataTable table, IFeatureDataRow row)
        {
            using (FbCommand cmd = new FbCommand(sql, conn, transaction))
            {
                AbstractGeometry geometry = row.Geometry;
                // DATA is NOT NULL, so the WKB is always bound. Missing text, brush or pen blobs
                // are sent as DBNull.
                cmd.Parameters.Add("@p1", GeometryToWkb.Write(geometry));
                cmd.Parameters.Add("@p2", (object)GeometryToWkb.WriteTextWrapper(geometry) ?? DBNull.Value);
                cmd.Parameters.Add("@p3", (object)GeometryToWkb.WriteBrush(geometry) ?? DBNull.Value);
                cmd.Parameters.Add("@p4", (object)GeometryToWkb.WritePen(geometry) ?? DBNull.Value);

                object[] values = row.ItemArray;
                // c walks all columns of the row while i counts only exportable ones, matching the
                // @p numbers produced by ConstructInsertSql.
                int i = 5;
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    if (IsExportable(table.Columns[c]))
                    {
                        // Null values are sent as DBNull.
                        cmd.Parameters.Add(string.Format("@p{0}", i++), values[c] ?? DBNull.Value);
                    }
                }
                cmd.ExecuteNonQuery();
            }
        }

        #endregion

        #region "Import"

        /// <summary>
        /// Reads the whole table in id order into a new feature table; the row ids are the stored ids.
        /// </summary>
        public IFeatureDataTable Import(string connectionString, string tableName)
        {
            IFeatureDataTable table = FeaturesFactory.CreateFeatureDataTableInstance();
            IList<string> dbColumns = new List<string>();

            using (FbConnection conn = new FbConnection(connectionString))
            {
                conn.Open();

                // The third restriction is the table name, so only that table's columns are
                // returned; sorting by ORDINAL_POSITION keeps the database column order.
                DataTable schema = conn.GetSchema("Columns", new string[] { null, null, tableName });
                foreach (DataRow schemaRow in schema.Select("", "ORDINAL_POSITION"))
                {
                    string columnName = schemaRow["COLUMN_NAME"].ToString();
                    string attributeName = FromDbName(columnName);
                    Type type = Tools.GetColumnType(schemaRow["COLUMN_DATA_TYPE"].ToString().ToUpper());
                    // Provider columns (null attribute name) and columns whose database type Tools
                    // cannot map are skipped, and they are not added to dbColumns either.
                    if (attributeName == null || type == null) continue;

                    FeatureDataColumn column = table.Columns.AddColumn(attributeName, type, Convert.ToInt32(schemaRow["COLUMN_SIZE"]));
                    column.AllowDBNull = true;
                    // dbColumns matches the added attribute columns index for index; ParseFeature
                    // reads values in this order.
                    dbColumns.Add(columnName);
                }

                using (FbCommand cmd = conn.CreateCommand())
                {
                    // SELECT * is read by column name, not by position, so the table's column
                    // order does not matter here.
                    cmd.CommandText = string.Format("SELECT * FROM {0} ORDER BY {1}", Quote(tableName), Quote(ColumnId));
                    using (FbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            table.Rows.AddRow(ParseFeature(reader, table, dbColumns));
                        }
                        reader.Close();
                    }
                }
                conn.Close();
            }
            return table;
        }

        private IFeatureDataRow ParseFeature(FbDataReader reader, IFeatureDataTable table, IList<string> dbColumns)
        {
            IFeatureDataRow row = table.Rows.NewRow();
            row.Id = reader.GetInt64(reader.GetOrdinal(ColumnId));

            // DATA is expected as a byte array; the other three blobs are handed over raw and may
            // be DBNull.
            AbstractGeometry geometry = GeometryFromWkb.Parse((byte[])reader.GetValue(reader.GetOrdinal(ColumnData)));
            GeometryToWkb.ReadTextData(geometry, reader.GetValue(reader.GetOrdinal(ColumnText)));
            GeometryToWkb.ReadBrush(geometry, reader.GetValue(reader.GetOrdinal(ColumnBrush)));
            GeometryToWkb.ReadPen(geometry, reader.GetValue(reader.GetOrdinal(ColumnPen)));
            // The as cast gives null for any geometry that is not a group, and
            // ResolveGroupDefinition then returns at once.
            ResolveGroupDefinition(geometry as XGeometryGroup);
            row.Geometry = geometry;

            // Values are read by the stored column names in dbColumns order, which is the table's
            // column order, and assigned to ItemArray all at once.
            object[] values = new object[dbColumns.Count];
            for (int c = 0; c < dbColumns.Count; c++)
            {
                values[c] = reader.GetValue(reader.GetOrdinal(dbColumns[c]));
            }
            row.ItemArray = values;
            return row;
        }

        /// <summary>
        /// A component placement gets its definition from the first of the map's libraries that
        /// holds a component of that name.
        /// </summary>
        private void ResolveGroupDefinition(XGeometryGroup group)
        {
            if (group == null || m_map == null) return;
            foreach (Library library in m_map.Libraries)
            {
                // Each library's result is written straight into GroupDefinition, and the loop
                // stops at the first non-null one. With no match it keeps the last library's
                // result; with no libraries it keeps its previous value.
                group.GroupDefinition = library.FindComponent(group.GroupDefinitionName);
                if (group.GroupDefinition != null) break;
            }
        }

        #endregion
    }
}
