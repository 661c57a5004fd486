/*
 * Manages a Firebird database that stores feature data: it checks the connection, looks up and
 * lists tables and views, creates the database and tables, and exports feature tables into it.
 * FbManager wraps one FbDataProvider, which holds the connection string, the current table name
 * and the names of the mandatory columns, and most methods open a short-lived FbConnection from
 * that string. Export is the main path: it sets the provider's table name, then either adds
 * missing columns to an existing table or creates a new one with a sequence, trigger and grant,
 * and finally inserts the rows. Tools maps .NET types to Firebird type names and back.
 */
using System;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using DataProvider;
using DataProvider.Features;
using DataProvider.Structure;
using DataProvider.Providers;
using FirebirdSql.Data.Isql;
using System.IO;

namespace DataProviderFirebird {
	public class FbManager : AbstractDbManager, IDbManager {
		/// <summary>
		/// Holds the state all methods share: connection data, TableName, and the mandatory column
		/// names, which PrepareColumns may overwrite with suffixed names.
		/// </summary>
		private FbDataProvider m_provider = new FbDataProvider();

		public IDbDataProvider Provider {
			get { return m_provider; }
		}

		public void SetConnectionData(string dataSource, int port, string database, string user, string pwd, string addParams) {
			m_provider.SetConnectionData(dataSource, port, database, "", user, pwd, addParams);
		}

		public FeatureDataColumn[] GetColumns(string table) {
			return m_provider.GetColumns(true, table);
		}

		public bool IsSpatial { get { return false; } }

		public bool CanCreateDb {
			get { return true; }
		}

		public string ConnectionString {
			get { return m_provider.ConnectionString; }

		}

		public void CreateDatabase() {
			FbConnection.CreateDatabase(m_provider.ConnectionString);
		}

		/// <summary>
		/// Never returns false: if Open fails, the exception leaves the method instead.
		/// </summary>
		public bool CheckConnection() {
			using (FbConnection conn = new FbConnection(m_provider.ConnectionString)) {
				conn.Open();
				String version = conn.ServerVersion;
				conn.Close();
				return true;
			}
		}

		/// <summary>
		/// The restriction array limits GetSchema to rows of type TABLE, so a view of that name is
		/// not found; names match case-insensitively because both sides are upper-cased.
		/// </summary>
		public bool ExistsTable(String tableName) {
			using (FbConnection conn = new FbConnection(m_provider.ConnectionString)) {
				conn.Open();
				DataTable tables = conn.GetSchema("Tables", new string[] { null, null, null, "TABLE" });
				foreach (DataRow row in tables.Rows) {
					if (row.ItemArray[tables.Columns.IndexOf("TABLE_NAME")].ToString().ToUpper() == tableName.ToUpper()) { return true; }
				}
				conn.Close();
			}
			return false;
		}

		/// <summary>
		///  Gets tables and views
		/// </summary>
		/// <returns></returns>
		public IList<String> GetTableList() {
			// Names are returned as the schema reports them, tables first and then views, with no
			// de-duplication.
			IList<String> tables = new List<String>();
			using (FbConnection conn = new FbConnection(m_provider.ConnectionString)) {
				conn.Open();
				DataTable tablestmp = conn.GetSchema("Tables", new string[] { null, null, null, "TABLE" });
				foreach (DataRow row in tablestmp.Rows) {
					tables.Add(row.ItemArray[tablestmp.Columns.IndexOf("TABLE_NAME")].ToString());
				}
				tablestmp = conn.GetSchema("Views");
				foreach (DataRow row in tablestmp.Rows) {
					tables.Add(row.ItemArray[tablestmp.Columns.IndexOf("VIEW_NAME")].ToString());
				}
				conn.Close();
			}
			return tables;
		}

		/// <summary>
		/// Creates or updates a table and populates it
		/// </summary>
		/// <param name="table"></param>
		/// <param name="tableName"></param>
		/// <param name="clearData"></param>
		public void Export(IFeatureDataTable table, String tableName, bool clearData) {
			// Must come first, because UpdateTable and PrepareColumns read the table name from the
			// provider.
			m_provider.TableName = tableName;
			bool exists = ExistsTable(tableName);
			// clearData only matters for an existing table, where Reset is called after its
			// columns are brought up to date; a new table starts empty anyway.
			if (exists) {
				UpdateTable(table);
			}
			if (!exists) {   // create table
				using (FbConnection conn = new FbConnection(m_provider.ConnectionString)) {
					conn.Open();
					CreateTable(conn, tableName, table);
					conn.Close();
				}
			} else if (clearData) {
				m_provider.Reset();
			}
			// With a null table, the table is still created or updated with its mandatory columns,
			// but no rows are inserted.
			if (table != null) {
				// insert features
				using (FbConnection conn = new FbConnection(m_provider.ConnectionString)) {
					conn.Open();
					// The insert SQL is built once from the table's columns and reused for every
					// row on a single connection.
					string sql = m_provider.ConstructInsertSql(table);
					foreach (IFeatureDataRow row in table.Rows) {
						m_provider.InsertFeatureInner(table, sql, row, conn);
					}
					conn.Close();
				}
			}
		}

		/// <summary>
		/// Prepares mandatory columns (id, data, geometry type, bounding box)
		/// </summary>
		/// <param name="tableName"></param>
		public void PrepareColumns(String tableName) {
			// Each result is stored back because CheckColumnAndCreate may return another name: if
			// the table already has a string column named like the id column, the id column
			// becomes that name plus "_1". The length argument is ignored here, since none of
			// these types is string.
			FeatureDataColumn[] existingColumns = m_provider.GetColumns(true, tableName);
			// check columns and add them if needed
			m_provider.ColumnId = CheckColumnAndCreate(existingColumns, typeof(long), m_provider.ColumnId, 0);
			m_provider.ColumnData = CheckColumnAndCreate(existingColumns, typeof(byte[]), m_provider.ColumnData, 0);
			m_provider.ColumnGeometryType = CheckColumnAndCreate(existingColumns, typeof(short), m_provider.ColumnGeometryType, 0);
			m_provider.ColumnBbMaxX = CheckColumnAndCreate(existingColumns, typeof(double), m_provider.ColumnBbMaxX, 0);
			m_provider.ColumnBbMaxY = CheckColumnAndCreate(existingColumns, typeof(double), m_provider.ColumnBbMaxY, 0);
			m_provider.ColumnBbMinX = CheckColumnAndCreate(existingColumns, typeof(double), m_provider.ColumnBbMinX, 0);
			m_provider.ColumnBbMinY = CheckColumnAndCreate(existingColumns, typeof(double), m_provider.ColumnBbMinY, 0);
		}

		/// <summary>
		/// Adds missing columns to an existing table.
		/// </summary>
		/// <param name="table"></param>
		private void UpdateTable(IFeatureDataTable table) {
			// mandatory columns
			PrepareColumns(m_provider.TableName);
			// add additional columns
			FeatureDataColumn[] existingColumns = m_provider.GetColumns(true);
			// Columns are read again after PrepareColumns so that mandatory columns it just added
			// count as existing.
			if (table != null) {
				// check exportable columns
				foreach (FeatureDataColumn column in table.Columns) {
					// The name returned is discarded, but a renamed column keeps its new name,
					// because the rename is made on the table's own column object.
					if (m_provider.IsExportable(column)) {
						CheckColumnAndCreate(existingColumns, column);
					}
				}
			}
		}

		/// <summary>
		/// maxLength is applied only to string columns.
		/// </summary>
		private String CheckColumnAndCreate(FeatureDataColumn[] existingColumns, Type type, String columnName, int maxLength) {
			FeatureDataColumn column = new FeatureDataColumn(columnName);
			column.DataType = type;
			if (type == typeof(string)) { column.MaxLength = maxLength; }
			return CheckColumnAndCreate(existingColumns, column);
		}

		/// <summary>
		/// Only a string versus non-string clash counts as a type mismatch; an int column requested
		/// where a double column of the same name exists simply reuses the existing column and its
		/// type. A reused name keeps the casing stored in the table.
		/// </summary>
		private String CheckColumnAndCreate(FeatureDataColumn[] existingColumns, FeatureDataColumn requestedColumn) {
			for (int i = 0; i < existingColumns.Length; i++) {
				FeatureDataColumn column = existingColumns[i];
				if (column.ColumnName.Equals(requestedColumn.ColumnName, StringComparison.OrdinalIgnoreCase)) {
					// same name - but is it of the same type?
					if ((column.DataType == typeof(string) && requestedColumn.DataType != typeof(string)) || (column.DataType != typeof(string) && requestedColumn.DataType == typeof(string))) {
						// A string column cannot replace a non-string one of the same name, or the
						// reverse, because Firebird does not allow changing column types. The
						// requested column gets "_1" appended and that name is checked again, so an
						// existing "_1" column is reused; the caller receives the name used.
						requestedColumn.ColumnName = requestedColumn.ColumnName + "_1"; // change the name
						return CheckColumnAndCreate(existingColumns, requestedColumn);
					} else {
						// already exists
						//FireBird does not allow changing column types !
						return column.ColumnName;
					}
				}
			}
			// doesn't exist - create column
			m_provider.ChangeStructure(new DataStructureChange(null, requestedColumn));
			// A missing column is added through the provider's ChangeStructure, with no old column
			// given, and the name it was created under is returned.
			return requestedColumn.ColumnName;
		}

		/// <summary>
		/// Creates a new empty table
		/// </summary>
		/// <param name="tableName"></param>
		public void CreateTable(String tableName) {
			// Creates the table with only the mandatory columns, sequence, trigger and grant.
			using (FbConnection conn = new FbConnection(m_provider.ConnectionString)) {
				conn.Open();
				CreateTable(conn, tableName, null);
				conn.Close();
			}
		}

		private void CreateTable(FbConnection conn, String tableName, IFeatureDataTable table) {
			// Upper-casing gives the same name Firebird stores for an unquoted identifier, and
			// doubling quotes lets the name sit inside the quoted identifiers below.
			tableName = tableName.ToUpper().Replace("\"", "\"\"");
			string columns = "";
			if (table != null) {
				foreach (FeatureDataColumn col in table.Columns) {
					if (m_provider.IsExportable(col)) {
						string type = Tools.GetColumnType(col);
						if (!string.IsNullOrEmpty(type)) {
							// Each line ends with a comma because it is placed before PRIMARY KEY;
							// e.g. a nullable string column "name" with MaxLength 50 gives "NAME"
							// VARCHAR(50) CHARACTER SET UTF8 followed by a comma. Columns whose
							// type Tools cannot map are skipped.
							columns += string.Format("\"{0}\" {1} {2}, \n ", col.ColumnName.ToUpper().Replace("\"", "\"\""), type, col.AllowDBNull ? "" : "NOT NULL");
						}
					}
				}
			}

			// sequence
			string sqlSequence = string.Format("CREATE SEQUENCE \"GEN_{0}_ID\"; \n ", tableName);
			// table sql
			string sqlTable = @"CREATE TABLE ""{4}"" (
                                   ""{8}"" BIGINT NOT NULL, 
                                   ""{6}""   BLOB SUB_TYPE BINARY SEGMENT SIZE 20 NOT NULL, 
                                   ""{7}"" SMALLINT NOT NULL, 
                                   ""{0}""       DOUBLE PRECISION NOT NULL, 
                                   ""{1}""       DOUBLE PRECISION NOT NULL, 
                                   ""{2}""       DOUBLE PRECISION NOT NULL, 
                                   ""{3}""       DOUBLE PRECISION NOT NULL, 
                                   {5} PRIMARY KEY (""{8}""));";
			// Placeholders 0 to 3 are the bounding-box min X, min Y, max X and max Y, 4 the table,
			// 5 the extra columns, 6 the data blob, 7 the geometry type and 8 the id.
			sqlTable = string.Format(sqlTable, m_provider.ColumnBbMinX, m_provider.ColumnBbMinY, m_provider.ColumnBbMaxX, m_provider.ColumnBbMaxY, tableName, columns, m_provider.ColumnData, m_provider.ColumnGeometryType, m_provider.ColumnId);
			// trigger      
			string sqlTrigger = string.Format(@"SET TERM ^ ; 
                             CREATE TRIGGER ""{0}_BI"" FOR ""{0}"" 
                             ACTIVE BEFORE INSERT POSITION 0 
                             AS 
                             BEGIN 
                             IF (NEW.""{1}"" IS NULL) THEN 
                             NEW.""{1}"" = GEN_ID(""GEN_{0}_ID"",1); 
                             END^ 
                             SET TERM ; ^
                             ", tableName, m_provider.ColumnId);
			// give access rights
			string sqlGrant = string.Format(@"GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE 
                                  ON ""{0}"" TO {1} WITH GRANT OPTION;", tableName, m_provider.DatabaseUser);
			// The parts run in this order so the sequence and table exist before the trigger and
			// grant refer to them; FbScript splits the text into statements, honoring SET TERM,
			// and the batch runs them on the caller's connection.
			string sql = string.Format("{0}\n{1}\n{2}\n{3}", sqlSequence, sqlTable, sqlTrigger, sqlGrant);
			FbScript script = new FbScript(sql);
			script.Parse();
			FbBatchExecution fbe = new FbBatchExecution(conn);
			foreach (FbStatement sqlstatement in script.Results) {
				fbe.Statements.Add(sqlstatement);
			}
			fbe.Execute();
		}
	}

	internal class Tools {
		/// <summary>
		/// Returns null for any type not listed, which CreateTable uses to skip a column; byte is
		/// stored as SMALLINT and the string length comes from MaxLength.
		/// </summary>
		public static string GetColumnType(FeatureDataColumn column) {
			if (column.DataType == typeof(string)) { return string.Format("VARCHAR({0}) CHARACTER SET UTF8", column.MaxLength); }
			if (column.DataType == typeof(DateTime)) { return "TIMESTAMP"; }
			if (column.DataType == typeof(Single) || column.DataType == typeof(float)) return "FLOAT";
			if (column.DataType == typeof(double)) return "DOUBLE PRECISION";
			if (column.DataType == typeof(int)) return "INTEGER";
			if (column.DataType == typeof(long)) return "BIGINT";
			if (column.DataType == typeof(Int16) || column.DataType == typeof(byte)) return "SMALLINT";
			if (column.DataType == typeof(byte[])) return "BLOB";
			return null;
		}

		/// <summary>
		/// Matches exact upper-case names only, so "VARCHAR(50)" gives null; DATE and TIME also map
		/// to DateTime, so this is not an exact inverse of the method above.
		/// </summary>
		public static Type GetColumnType(string column) {
			if (column == "VARCHAR") { return typeof(string); }
			if (column == "DATE" || column == "TIME" || column == "TIMESTAMP") { return typeof(DateTime); }
			if (column == "FLOAT") return typeof(Single);
			if (column == "DOUBLE PRECISION") return typeof(double);
			if (column == "INTEGER") return typeof(int);
			if (column == "BIGINT") return typeof(long);
			if (column == "SMALLINT") return typeof(Int16);
			if (column == "BLOB") return typeof(byte[]);
			return null;
		}
	}
}
