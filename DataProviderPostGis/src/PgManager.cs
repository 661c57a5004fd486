/*
 * Manages a PostGIS database through a single shared PgDataProvider that holds the connection
 * settings, schema, current table name and id/geometry column names for every method here. It
 * creates the database and tables, checks the connection, and lists or looks up tables through
 * Npgsql schema queries. Export is the main path: it records the target table on the provider,
 * then either creates the table or adds missing columns to an existing one, and finally inserts
 * every row over one connection. Tools maps .NET column types to PostgreSQL type names and back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DataProvider;
using DataProvider.Features;
using DataProvider.Structure;
using Npgsql;

namespace DataProviderPostGis
{
    public class PgManager : AbstractDbManager, IDbManager
    {

        /// <summary>
        /// The one provider instance whose settings, table name and column names are read and
        /// changed by every method, so a call such as Export leaves its table name set for later
        /// calls.
        /// </summary>
        private PgDataProvider m_provider = new PgDataProvider();

        public IDbDataProvider Provider
        {
            get { return m_provider; }
        }

        public void SetConnectionData(string dataSource, int port, string database, string user, string pwd, string addParams)
        {
            // The empty string fills the provider's fourth parameter, which this overload does not
            // expose.
            m_provider.SetConnectionData(dataSource, port, database, "", user, pwd, addParams);
        }

        public FeatureDataColumn[] GetColumns(string table)
        {
            return m_provider.GetColumns(true, table);
        }

        #region IDbManager Members
        public bool IsSpatial
        {
            get { return true; }
        }
        public bool CanCreateDb
        {
            get { return true; }
        }

        public string ConnectionString
        {
            get { return m_provider.ConnectionString; }
        }

        public void CreateDatabase()
        {
            // Uses the connection string without a database, because the database being created
            // does not exist yet and cannot be connected to.
            string conStr = m_provider.ConnectionStringNoDatabase;
            // Make the connection object.
            using (var myConnection = new NpgsqlConnection(conStr))
            {
                // Open the connection.
                myConnection.Open();
                using (var myCommand = myConnection.CreateCommand())
                {
                        // The template database supplies the PostGIS objects, and the user and
                        // database names are quote-escaped before being placed inside
                        // double-quoted identifiers.
                        string query2 = string.Format("CREATE DATABASE \"{1}\" WITH OWNER=\"{0}\" ENCODING='UTF8' TEMPLATE=template_postgis", EscapeIdentifier(m_provider.DatabaseUser), EscapeIdentifier(m_provider.Database));
                        myCommand.CommandText = query2;
                        myCommand.ExecuteNonQuery();
                    
                }
                myConnection.Close();
            }
        }

        /// <summary>
        /// Succeeds only if opening the connection and calling postgis_version() both work; any
        /// failure surfaces as an exception rather than a false result, so the method can only
        /// return true.
        /// </summary>
        public bool CheckConnection()
        {
            using (var myConnection = new NpgsqlConnection(m_provider.ConnectionString))
            {
                myConnection.Open();
                using (var myCommand = new NpgsqlCommand("SELECT postgis_version();", myConnection))
                {
                    myCommand.ExecuteScalar();
                }
                myConnection.Close();
            }
            return true;
        }

        public bool ExistsTable(string tableName)
        {
            using (var conn = new NpgsqlConnection(m_provider.ConnectionString))
            {
                conn.Open();

                // The restriction array leaves the catalog empty and limits the listing to the
                // provider's schema.
                var schema = conn.GetSchema("Tables", new string[] { "", m_provider.Schema });

                foreach (DataRow row in schema.Rows)
                {
                    // The name comparison ignores case, so "Roads" matches an existing "roads".
                    if (row.ItemArray[schema.Columns.IndexOf("TABLE_NAME")].ToString().ToUpper() == tableName.ToUpper())
                        return true;
                }
                conn.Close();
            }
            return false;

        }

        public IList<string> GetTableList()
        {
            IList<string> tableNames = new List<string>();
            using (var conn = new NpgsqlConnection(m_provider.ConnectionString))
            {
                conn.Open();
                var schema = conn.GetSchema("Tables", new string[] { "", m_provider.Schema });
                foreach (DataRow row in schema.Rows)
                {
                    string tableName = row.ItemArray[schema.Columns.IndexOf("TABLE_NAME")].ToString();
                    // The PostGIS metadata tables are left out of the list; this check is
                    // case-sensitive.
                    if (tableName != "spatial_ref_sys" && tableName != "geometry_columns")
                    {
                        tableNames.Add(tableName);
                    }
                }
                conn.Close();
            }
            return tableNames;

        }

        public void Export(IFeatureDataTable table, string tableName, bool clearData)
        {
            // Must be set first, because UpdateTable and the insert SQL read the table name from
            // the provider.
            m_provider.TableName = tableName;

            bool exists = ExistsTable(tableName);

            if (exists)
            {
                // For an existing table, only the id, geometry and missing exportable columns are
                // added; a null table still gets the id and geometry checks.
                UpdateTable(table);
            }

            if (!exists)
            {
                using (var conn = new NpgsqlConnection(m_provider.ConnectionString))
                {
                    conn.Open();
                    CreateTable(conn, tableName, table);
                    conn.Close();
                }
            }
            else if (clearData)
            {
                // Reset runs only for an existing table with clearData set, since a freshly
                // created table has no data to clear.
                m_provider.Reset();
            }

            if (table != null)
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(m_provider.ConnectionString))
                {
                    conn.Open();
                    // The insert statement is built once from the table's columns and reused for
                    // every row on the same open connection.
                    string insertSql = m_provider.ConstructInsertSql(table);
                    foreach (IFeatureDataRow row in table.Rows)
                    {
                        m_provider.InsertFeatureInner(table, insertSql, row, conn);
                    }
                    conn.Close();
                }
            }
        }


        public void PrepareColumns(string tableName)
        {
            FeatureDataColumn[] columns = m_provider.GetColumns(true, tableName);

            //ID
            m_provider.ColumnId = CheckColumnAndCreate(columns, typeof(int), m_provider.ColumnId, 0);
            //geometry
            m_provider.ColumnData = CheckColumnAndCreate(columns, typeof(Byte[]), m_provider.ColumnData, 0);
        }


        private void UpdateTable(IFeatureDataTable table)
        {
            PrepareColumns(m_provider.TableName);

            // Reads the columns again after PrepareColumns, so id or geometry columns it just
            // added count as existing.
            FeatureDataColumn[] existingColumns = m_provider.GetColumns(true);

            //table can be null if we only want to clear data
            //create other columns in table
            if (table != null)
            {
                foreach (FeatureDataColumn col in table.Columns)
                {
                    if (m_provider.IsExportable(col))
                    {
                        CheckColumnAndCreate(existingColumns, col);
                    }
                }
            }
        }

        private string CheckColumnAndCreate(FeatureDataColumn[] existingColumns, Type type, string columnName, int maxLength)
        {
            FeatureDataColumn newColumn = new FeatureDataColumn(columnName);
            newColumn.DataType = type;
            if (type == typeof(string))
                newColumn.MaxLength = maxLength;
            return CheckColumnAndCreate(existingColumns, newColumn);
        }

        /// <summary>
        /// Returns the name actually used for the column. A case-insensitive name match with
        /// compatible types returns the existing spelling, for example "NAME" when "name" is
        /// requested. When one side is string and the other is not, "_1" is appended and the check
        /// repeats: an existing string column "name" and a requested int "name" give "name_1", and
        /// if that also clashes, "name_1_1". With no match left, the provider is asked to add the
        /// column.
        /// </summary>
        private string CheckColumnAndCreate(FeatureDataColumn[] existingColumns, FeatureDataColumn requestedColumn)
        {
            for (int i = 0; i < existingColumns.Length; i++)
            {
                FeatureDataColumn col = existingColumns[i];


                if (col.ColumnName.Equals(requestedColumn.ColumnName, StringComparison.OrdinalIgnoreCase))
                {
                    if ((col.DataType == typeof(string) && requestedColumn.DataType != typeof(string))
                        || (col.DataType != typeof(string) && requestedColumn.DataType == typeof(string)))
                    {
                        requestedColumn.ColumnName += "_1";
                        return CheckColumnAndCreate(existingColumns, requestedColumn);
                    }
                    else
                        return col.ColumnName;
                }
            }
            // Reached when no match was found, including for a suffixed name that was re-checked
            // against the existing columns.
            m_provider.ChangeStructure(new DataStructureChange(null, requestedColumn));
            return requestedColumn.ColumnName;
        }

        public void CreateTable(string tableName)
        {
            using (var conn = new NpgsqlConnection(m_provider.ConnectionString))
            {
                conn.Open();
                CreateTable(conn, tableName, null);
                conn.Close();
            }
        }

        private void CreateTable(NpgsqlConnection conn, string tableName, IFeatureDataTable table)
        {
            // The table name is lowercased, while column names are uppercased below, so both are
            // stored in the case given here.
            tableName = tableName.ToLower();
            string columns = "";
            if (table != null)
            {
                foreach (FeatureDataColumn col in table.Columns)
                {
                    if (m_provider.IsExportable(col))
                    {
                        // Types that Tools cannot map return null and are skipped, so those
                        // columns are not created.
                        string type = Tools.GetColumnType(col);
                        // Each column definition ends with a comma, which the CONSTRAINT line
                        // following it makes valid; a string column "name" of length 50 that
                        // disallows nulls gives "NAME" CHARACTER VARYING(50) NOT NULL.
                        if (!string.IsNullOrEmpty(type))
                            columns += string.Format("\"{0}\" {1} {2}, \n ", EscapeIdentifier(col.ColumnName.ToUpper()), type, col.AllowDBNull ? "" : "NOT NULL");

                    }
                }
            }

            //create table
            string sql1 = "CREATE TABLE \"{0}\" \n" +
                "( \n" +
                    "\"{3}\" serial NOT NULL, \n" +
                    "{1} \n" +
                    "CONSTRAINT \"{0}_pk_id\" PRIMARY KEY (\"{3}\") \n" +
                ") \n" +
                "WITH (OIDS=FALSE); \n" +
                "ALTER TABLE \"{0}\" OWNER TO \"{2}\";";

            // The id column is a serial primary key named after the table, so table "roads" gets
            // the constraint "roads_pk_id".
            string sql1Formatted = string.Format(sql1, EscapeIdentifier(tableName), columns, EscapeIdentifier(m_provider.DatabaseUser), EscapeIdentifier(m_provider.ColumnId));

            //add geometry column
            string sql1a = "SELECT AddGeometryColumn('{3}', '{0}','{1}',-1,'GEOMETRY',{2});";
            // AddGeometryColumn takes schema, table, column, SRID -1, type GEOMETRY and the
            // provider's dimension count; values are single-quote-escaped because they sit inside
            // string literals.
            string gss = string.Format(sql1a, EscapeLiteral(tableName), EscapeLiteral(m_provider.ColumnData), m_provider.Dimensions, EscapeLiteral(m_provider.Schema));

            // The CREATE TABLE, ALTER OWNER and AddGeometryColumn statements run as one command
            // text; the last two placeholders are filled with empty strings.
            string query1 = string.Format("{0}\n{1}\n{2}\n{3}",
              sql1Formatted,
              gss,
              "",//keys
              "");//constraint

            using (NpgsqlCommand command = conn.CreateCommand())
            {
                command.CommandText = query1;
                command.ExecuteNonQuery();
            }
        }
        #endregion

        private static string EscapeIdentifier(string name)
        {
            // Doubles each double quote so the name stays one quoted identifier, for example a"b
            // becomes a""b; null passes through unchanged.
            return name == null ? name : name.Replace("\"", "\"\"");
        }

        private static string EscapeLiteral(string value)
        {
            // Doubles each single quote for use inside a SQL string literal, for example O'Hara
            // becomes O''Hara; null passes through unchanged.
            return value == null ? value : value.Replace("'", "''");
        }
    }

    class Tools
    {
        /// <summary>
        /// Maps a column's .NET type to a PostgreSQL type name, or returns null when the type is
        /// not listed. Strings take their length from MaxLength, and byte is stored as INT2.
        /// </summary>
        public static string GetColumnType(FeatureDataColumn column)
        {
            if (column.DataType == typeof(string))
            {
                return string.Format("CHARACTER VARYING({0})", column.MaxLength);
            }
            if (column.DataType == typeof(DateTime))
            {
                return "TIMESTAMP";
            }
            if (column.DataType == typeof(float) || column.DataType == typeof(Single))
            {
                return "FLOAT4";
            }
            if (column.DataType == typeof(double))
            {
                return "FLOAT8";
            }
            if (column.DataType == typeof(int))
            {
                return "INT4";
            }
            if (column.DataType == typeof(long))
            {
                return "INT8";
            }
            if (column.DataType == typeof(Int16) || column.DataType == typeof(byte))
            {
                return "INT2";
            }
            if (column.DataType == typeof(byte[]))
            {
                return "BYTEA";
            }
            return null;
        }

        /// <summary>
        /// Reverse mapping from an exact uppercase type name to a .NET type, returning null for
        /// anything else. It is not the mirror of the method above: INT2 comes back as Int16 rather
        /// than byte, several text and date names share one type, and GEOMETRY maps to byte[] like
        /// BYTEA.
        /// </summary>
        public static Type GetColumnType(string column)
        {
            if (column == "TEXT" || column == "CHAR" || column == "VARCHAR" || column == "CHARACTER" || column == "CHARACTER VARYING")
            {
                return typeof(string);
            }
            if (column == "TIMESTAMP" || column == "DATE" || column == "TIME")
            {
                return typeof(DateTime);
            }
            if (column == "FLOAT4")
            {
                return typeof(float);
            }
            if (column == "FLOAT8")
            {
                return typeof(double);
            }
            if (column == "INT4")
            {
                return typeof(int);
            }
            if (column == "INT8")
            {
                return typeof(long);
            }
            if (column == "INT2")
            {
                return typeof(Int16);
            }
            if (column == "BYTEA" || column == "GEOMETRY")
            {
                return typeof(byte[]);
            }
            return null;
        }
    }

}
