/*
 * Declares database management for feature data: creating the database and tables, checking tables
 * and the connection, exporting a feature table under a given name, listing tables and their
 * columns, and setting connection details from separate parts.
 */
using System.Collections.Generic;
using DataProvider.Features;

namespace DataProvider
{
	/// <summary>
	/// Slouzi k praci s databazi (vytvareni, mazani, ...).
	/// </summary>
	public interface IDbManager
	{
		void CreateDatabase();

		void CreateTable(string tableName);

		bool ExistsTable(string tableName);

		void Export(IFeatureDataTable table, string tableName, bool clearData);

		IList<string> GetTableList();

		bool CheckConnection();

		/// <summary>
		/// Nastavi informace o pripojeni.
		/// </summary>
		void SetConnectionData(string dataSource, int port, string database, string user, string pwd, string appParams); 

		string ConnectionString { get; }

		bool CanCreateDb { get; }
		bool IsSpatial { get; }

		FeatureDataColumn[] GetColumns(string table);

		IDbDataProvider Provider { get; }

		void PrepareColumns(string tableName); 
	}
}
