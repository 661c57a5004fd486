using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Data;
using DataProvider.Features;
using DataProvider.Structure;
using DataProvider;
using DataProvider.Providers;

namespace DataProviderMySql
{
    /// <summary>
    /// object used to manage data in MySQL database
    /// </summary>
    public class MySqlManager : AbstractDbManager, DataProvider.IDbManager
    {
        /// <summary>
        /// data accessor
        /// </summary>
		MySqlDataProvider m_provider = new MySqlDataProvider();
        /// <summary>
        /// underlying data accessor (do not use outside of library)
        /// </summary>
        public IDbDataProvider Provider
        {
            get { return m_provider; }
        }
        /// <summary>
        /// Configures connections
        /// </summary>
        /// <param name="dataSource">data source (i.e. MySQL server host)</param>
        /// <param name="port">server port</param>
        /// <param name="database">database name</param>
        /// <param name="user">name of the database user</param>
        /// <param name="pwd">password of the database user</param>
        /// <param name="addParams">additional connection parameters</param>
        public void SetConnectionData(string dataSource, int port, string database,
                                      string user, string pwd, string addParams)
        {
            m_provider.SetConnectionData(dataSource,port,database,"",user,pwd,addParams);
        }
        /// <summary>
        /// Gets the set of columns contained in a given table, joining meta info (i.e. maximum 
        /// string length) from geometry_column table. do not use outside of library
        /// </summary>
        /// <param name="table">the name of the table to be processed</param>
        /// <returns>list of columns in the table; special column "id" is filtered</returns>
        public FeatureDataColumn[] GetColumns(string table)
        {
            return m_provider.GetColumns(true, table);
        }

        /// <summary>
        /// Indicates whether the database supports spatial data
        /// </summary>
        public bool IsSpatial
        {
            get { return true; }
        }

        /// <summary>
        /// Indicates whether the manager can create a new database
        /// </summary>
        public bool CanCreateDb
        {
            get { return true; }
        }

        /// <summary>
        /// Connection string used by the underlying data accessor
        /// </summary>
        public string ConnectionString
        {
            get { return m_provider.ConnectionString; }
        }

        /// <summary>
        /// Creates a new database (if allowed by current provider)
        /// </summary>
        public void CreateDatabase()
        {
            // The database itself may not exist yet, so connect using a connection string that
            // names no database.
            var connStr = m_provider.ConnectionStringNoDatabase;
            using (var conn = new MySqlConnection(connStr))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    // Backticks in the name are doubled so that it stays inside the quoted
                    // identifier. A null name formats as an empty identifier.
                    var databaseName = m_provider.Database == null ? null : m_provider.Database.Replace("`", "``");
                    var sqlStatement = String.Format("CREATE DATABASE `{0}`", databaseName);
                    cmd.CommandText = sqlStatement;
                    cmd.ExecuteNonQuery();
                }
                // Close is not strictly needed here, because the using block disposes the
                // connection.
                conn.Close();
            }

        }

        /// <summary>
        /// Check connection. Throws exception on failure. Returns true on success
        /// </summary>
        public bool CheckConnection()
        {
            using (var conn = new MySqlConnection(m_provider.ConnectionString))
            {
                conn.Open();
                // Reading ServerVersion forces a round trip to the server. If the connection is
                // unusable, Open throws first and the method never returns false.
                var sqlStatement = conn.ServerVersion;
                conn.Close();
            }
            return true;
        }

        /// <summary>
        /// Checks whether a tab;e existe
        /// </summary>
        /// <param name="tableName">Name of the table for which existance is checked</param>
        /// <returns></returns>
        public bool ExistsTable(string tableName)
        {
            using(var conn = new MySqlConnection(m_provider.ConnectionString))
            {
                conn.Open();
                // The schema lists every table visible through the connection. The match is
                // case-insensitive, so "Roads" finds "roads".
                var metaData = conn.GetSchema("Tables");
                foreach (DataRow row in metaData.Rows)
                {
                    // This throws if tableName is null.
                    if (row.ItemArray[metaData.Columns.IndexOf("TABLE_NAME")].ToString().ToUpper() == tableName.ToUpper() &&
                        string.Equals(row.ItemArray[metaData.Columns.IndexOf("TABLE_SCHEMA")].ToString(), m_provider.Database, StringComparison.OrdinalIgnoreCase))
                        return true;
                }
                    // This line only runs when no row matched. An early return relies on the using
                    // block to dispose the connection.
                    conn.Close();
            }
		return false;
        }

        /// <summary>
        /// Returns a list of all tables in the database
        /// </summary>
        /// <returns></returns>
        public IList<string> GetTableList()
        {
            IList<string> list = new List<string>();
            using (var conn = new MySqlConnection(m_provider.ConnectionString))
            {
                conn.Open();
                var metaData = conn.GetSchema("Tables", new string[] { null, m_provider.Database });
                foreach (DataRow row in metaData.Rows)
                {
                    // Names are returned exactly as the server reports them, with no filtering for
                    // spatial tables.
                    var tableName = row.ItemArray[metaData.Columns.IndexOf("TABLE_NAME")].ToString();
                    list.Add(tableName);
                }               
                conn.Close();
            }
            return list;
        }

        /// <summary>
        /// Exports data table contents
        /// </summary>
        /// <param name="table">data table to be exported; if null, then just table definition (name and 
        /// columns) is exported</param>
        /// <param name="tableName">the name of the table which will be created; if null, then default
        /// name is used</param>
        /// <param name="clearData">flag indicating whether old table contents should be cleared on export</param>
        public void Export(IFeatureDataTable table, string tableName, bool clearData)
        {
            // The table name must be set on the provider first. UpdateTable, Reset and
            // ConstructInsertSql all act on m_provider.TableName.
            m_provider.TableName = tableName;
            // An existing table is first extended with any missing columns, so the inserts below
            // match it. When clearData is set, its old rows are then removed by Reset.
            bool createNew = !ExistsTable(tableName);
            if (!createNew)
                UpdateTable(table);
            if(createNew)
            {
                using (var conn = new MySqlConnection(m_provider.ConnectionString))
                {
                    conn.Open();
                    CreateTable(conn,tableName, table);
                    m_provider.TableName = tableName.ToLower();
                    conn.Close();
                }
            }
            else if(clearData)
                    m_provider.Reset();
            // A null table means only the definition is exported and no rows are written.
            if (table != null)
            {
                using (var conn = new MySqlConnection(m_provider.ConnectionString))
                {
                    conn.Open();
                    // The insert statement is built once and reused for every row over a single
                    // open connection.
                    string sqlText = m_provider.ConstructInsertSql(table);
                    foreach (IFeatureDataRow featureRow in table.Rows)
                    {
                        m_provider.InsertFeatureInner(table, sqlText, featureRow, conn);
                    }
                    conn.Close();
                }
            }
        }
        /// <summary>
        /// Checks the default set of columns (id, data) and adds them if needed
        /// NOTE: make sure to call this function after change of "constant" column names
        /// assigned to the provider (like Provider.ColumnData = "??", Provider.ColumnId = "??")
        /// </summary>
        /// <param name="tableName">the name of the table to be processed</param>
        public void PrepareColumns(string tableName)
        {
            // Each helper call may rename the column by appending "_1". The provider's column name
            // is then replaced, so later SQL binds to the name that actually exists.
            var columns = m_provider.GetColumns(true, tableName);
            m_provider.ColumnId = CheckColumnAndCreate(columns, typeof(Int32), m_provider.ColumnId, 0);
            m_provider.ColumnData = CheckColumnAndCreate(columns, typeof(byte[]), m_provider.ColumnData, 0);
        }
        /// <summary>
        /// Changes the table structure to fit the given feature data table
        /// </summary>
        /// <param name="table">the feature data table to which the structure 
        /// of the underlying table should be adjusted</param>
        void UpdateTable(IFeatureDataTable table)
        {
            // This column snapshot is taken before PrepareColumns. Columns that PrepareColumns
            // adds are therefore missing from it, and CheckColumnAndCreate may try to add them
            // again.
            var columns = m_provider.GetColumns(true);
            PrepareColumns(m_provider.TableName);
            if (table != null)
            {
                //add additional columns when necessary
                foreach (FeatureDataColumn column in table.Columns)
                    if (m_provider.IsExportable(column))
                        CheckColumnAndCreate(columns, column);
            }
        }
        /// <summary>
        /// Makes sure that the given column exists in the underlying data table
        /// </summary>
        /// <param name="existingColumns">current set of columns in the data table</param>
        /// <param name="type">type of the column to be added</param>
        /// <param name="columnName">name of the column to be added</param>
        /// <param name="maxLength">default maximum length of the text column to be added</param>
        /// <returns>the resulting column name which should be used for binding</returns>
        string CheckColumnAndCreate(FeatureDataColumn[] existingColumns, Type type, string columnName, int maxLength)
        {
            // maxLength is applied only to string columns. For any other type it is ignored.
            FeatureDataColumn requested = new FeatureDataColumn(columnName);
            requested.DataType = type;
            if (type == typeof(string))
                requested.MaxLength = maxLength;
            return CheckColumnAndCreate(existingColumns, requested);
        }
        /// <summary>
        /// Makes sure that the given column exists in the table and has correct type
        /// </summary>
        /// <param name="existingColumns">current set of columns in the data table</param>
        /// <param name="requestedColumn">type of the column to be added</param>
        /// <returns>the resulting column name which should be used for binding</returns>
        string CheckColumnAndCreate(FeatureDataColumn[] existingColumns, FeatureDataColumn requestedColumn)
        {
            // Names are matched case-insensitively, because CreateTable writes data columns in
            // upper case while the feature table may use any case.
            for(int i=0;i<existingColumns.Length;i++)
            {
                FeatureDataColumn column = existingColumns[i];
                if (column.ColumnName.Equals(requestedColumn.ColumnName, StringComparison.OrdinalIgnoreCase))
                {
                    // When one side is string and the other is not, the types are incompatible. A
                    // new column is made with "_1" appended, for example "NAME" becomes "NAME_1".
                    // Other type differences are accepted as they are.
                    if ((column.DataType == typeof(string) && requestedColumn.DataType != typeof(string)) ||
                        (column.DataType != typeof(string) && requestedColumn.DataType == typeof(string)))
                    {
                        // The "_1" name is checked again, so an existing "_1" column is reused.
                        requestedColumn.ColumnName += "_1";
                        return CheckColumnAndCreate(existingColumns, requestedColumn);
                    }
                    // The existing column's spelling is returned so that binding uses the stored
                    // case.
                    return column.ColumnName;
                }
            }
            // This point is reached when no match was found, including for a renamed column. The
            // column is added through the provider.
            m_provider.ChangeStructure(new DataStructureChange(null, requestedColumn));
            return requestedColumn.ColumnName;
        }
        /// <summary>
        /// Creates a new database table without features
        /// </summary>
        /// <param name="tableName">the name of the table to be created</param>
        public void CreateTable(string tableName)
        {
            using (var conn = new MySqlConnection(m_provider.ConnectionString))
            {
                conn.Open();
                CreateTable(conn, tableName, null);
                conn.Close();
            }
        }
        private void CreateTable(MySqlConnection conn, string tableName, IFeatureDataTable table)
        {
            // Table names are stored in lower case, while the data columns below are upper case.
            tableName = tableName.ToLower();
            string columnDef = "";
            if (table != null)
            {
                foreach (FeatureDataColumn column in table.Columns)
                {
                    if (m_provider.IsExportable(column))
                    {
                        var type = Tools.GetColumnType(column);
                        // Columns whose type has no SQL mapping are silently left out of the
                        // table.
                        if(!string.IsNullOrEmpty(type))
                            columnDef += String.Format("`{0}` {1} {2}, \n ",
                            column.ColumnName.ToUpper().Replace("`", "``"), type,
                            column.AllowDBNull ? "" : "NOT NULL");
                    }
                }
            }

            // The id column is an auto-increment primary key and the data column holds the
            // geometry. MySQL requires the geometry column to be NOT NULL for a SPATIAL INDEX.
            // Each column definition in {3} ends with a comma, so PRIMARY KEY can follow it
            // directly.
            var CREATE_TABLE_SQL = "CREATE TABLE `{0}` ( \n`{1}` INTEGER UNSIGNED NOT NULL DEFAULT NULL AUTO_INCREMENT, \n" +
                "`{2}` GEOMETRY NOT NULL,  SPATIAL INDEX ({2}), \n{3} \nPRIMARY KEY (`{1}`) \n) \nENGINE = MyISAM;";

            // The id and data column names are inserted without escaping backticks.
            var query = String.Format(CREATE_TABLE_SQL, tableName.Replace("`", "``"), m_provider.ColumnId, m_provider.ColumnData, columnDef);
            string sqlText = String.Format("{0}", query);
            using (MySqlCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = sqlText;
                cmd.ExecuteNonQuery();
            }
        }
    }    
}
