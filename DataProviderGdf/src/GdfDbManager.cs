/*
 * Static helpers around a Firebird connection string: creating the database file, checking that a
 * connection opens, and listing user table names from the schema.
 */
using System;
using System.Data;
using System.Collections.Generic;

using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;

namespace DataProviderGdf
{
	internal class GdfDbManager
	{
		public static void CreateDatabase(string connectionString)
		{
			FbConnection.CreateDatabase(connectionString);
		}
		/// <summary>
		/// Returns true once the connection opens and reports a server version; a failed open
		/// surfaces as an exception, not as false.
		/// </summary>
		public static bool CheckConnection(string connectionString)
		{
			using (FbConnection conn = new FbConnection(connectionString))
			{
				conn.Open();
				string version = conn.ServerVersion;
				conn.Close();
				return true;
			}
		}
		public static IList<string> GetTableList(string connectionString)
		{
			IList<string> retValue = new List<string>();
			using (FbConnection conn = new FbConnection(connectionString))
			{
				conn.Open();
				DataTable dt = conn.GetSchema("Tables", new string[] { null, null, null, "TABLE" });

				foreach (DataRow dr in dt.Rows)
				{
					retValue.Add(dr.ItemArray[dt.Columns.IndexOf("TABLE_NAME")].ToString());
				}
				conn.Close();
			}

			return retValue;
		}
		public GdfDbManager()
		{
		}
	}
}
