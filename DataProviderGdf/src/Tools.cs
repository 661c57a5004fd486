/*
 * Helpers for a Firebird database. They check whether a user table exists, map column types
 * between .NET types and Firebird type names, and build SQL text for an auto-increment setup and
 * table grants. The trigger from CreateTriggerSql draws ids from the generator GEN_<table>_ID that
 * CreateSequence creates, so the sequence has to exist first. Table and column names are
 * double-quoted, with embedded quotes doubled.
 */
using System.Data;
using DataProvider.Features;
using FirebirdSql.Data.FirebirdClient;

namespace DataProviderGdf
{
    class Tools
    {
        public static bool ExistsTable(string tableName, string connectionString)
        {
            using (var conn = new FbConnection(connectionString))
            {
                conn.Open();

                // The fourth restriction filters the schema to ordinary tables.
                var dt = conn.GetSchema("Tables", new[] {null, null, null, "TABLE"});

                foreach (DataRow row in dt.Rows)
                {
                    // Names are compared upper-cased, so "roads" matches ROADS. Returning early
                    // skips Close, but leaving the using block still disposes the connection.
                    if (row.ItemArray[dt.Columns.IndexOf("TABLE_NAME")].ToString().ToUpper() == tableName.ToUpper())
                        return true;
                }
                conn.Close();
            }
            return false;
        }

        public static string GetColumnType(FeatureDataColumn column)
        {
            // Strings become UTF8 VARCHAR sized by MaxLength, so 50 gives VARCHAR(50) CHARACTER
            // SET UTF8.
            if (column.DataType == typeof(string))
                return string.Format("VARCHAR({0}) CHARACTER SET UTF8", column.MaxLength);
            if (column.DataType == typeof(System.DateTime))
                return "TIMESTAMP";
            if (column.DataType == typeof(float) || column.DataType == typeof(System.Single))
                return "FLOAT";
            if (column.DataType == typeof(double))
                return "DOUBLE PRECISION";
            if (column.DataType == typeof(int))
                return "INTEGER";
            if (column.DataType == typeof(long))
                return "BIGINT";
            // byte has no separate mapping and shares SMALLINT with short.
            if (column.DataType == typeof(short) || column.DataType == typeof(byte))
                return "SMALLINT";
            if (column.DataType == typeof(byte[]))
                return "BLOB";
            // Any other type returns null.
            return null;
        }

        public static System.Type GetColumnType(string column)
        {
            // Names must match exactly in upper case, so a sized name such as VARCHAR(50) gives
            // null.
            if (column == "VARCHAR")
                return typeof(string);
            // DATE and TIME also map to DateTime.
            if (column == "TIMESTAMP" || column == "DATE" || column == "TIME")
                return typeof(System.DateTime);
            if (column == "FLOAT")
                return typeof(float);
            if (column == "DOUBLE PRECISION")
                return typeof(double);
            if (column == "INTEGER")
                return typeof(int);
            if (column == "BIGINT")
                return typeof(long);
            if (column == "SMALLINT")
                return typeof(short);
            if (column == "BLOB")
                return typeof(byte[]);
            
            return null;
        }

        public static string CreateTriggerSql(string tableName, string columnId)
        {
            // SET TERM switches the terminator to ^ so the semicolons inside the trigger body do
            // not end the statement, then restores it. The trigger fills the id from
            // GEN_<table>_ID only when an insert leaves it NULL.
            string sql = string.Format(
@"SET TERM ^ ; 
 CREATE TRIGGER ""{0}_BI"" FOR ""{0}"" 
 ACTIVE BEFORE INSERT POSITION 0 
 AS 
 BEGIN 
 IF (NEW.""{1}"" IS NULL) THEN 
 NEW.""{1}"" = GEN_ID(""GEN_{0}_ID"",1); 
 END^ 
 SET TERM ; ^
 ", EscapeIdentifier(tableName), EscapeIdentifier(columnId));

            return sql;
        }

        public static string CreateSequence(string tableName)
        {
            return string.Format(
@"CREATE SEQUENCE ""GEN_{0}_ID""; 
 ", EscapeIdentifier(tableName));
        }

        public static string CreateGrant(string tableName, string user)
        {
            // The user name is inserted as given, without quotes or escaping.
            string sql = string.Format(
@"GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE 
 ON ""{0}"" TO {1} WITH GRANT OPTION;", EscapeIdentifier(tableName), user);
                
            return sql;
        }

        private static string EscapeIdentifier(string identifier)
        {
            // Doubles each embedded quote so the name fits inside a double-quoted identifier: a"b
            // becomes a""b. Null passes through.
            return identifier == null ? null : identifier.Replace("\"", "\"\"");
        }
    }
}
