/*
 * Stores a layer tree as rows in a Firebird table, one row per layer holding its name, an optional
 * data table name and its parent row's id. CreateTable builds that table along with the SQL that
 * Tools generates for its sequence, trigger and grant. Save walks an ILayer tree depth-first and
 * inserts each layer. It records each generated id so that child rows can point at their parent,
 * and gives each vector layer the next TBL_DATA_n name, which GetTableName returns later. Load
 * reads every row back as flat DbLayer records, and DeleteAll empties the table. The two save maps
 * and the counter are instance state that each Save call resets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GisRenderer.Layer;
using System.IO;
using FirebirdSql.Data.Isql;
using FirebirdSql.Data.FirebirdClient;

namespace DataProviderGdf
{
	public class GdfLayers
	{
		#region "Private properties"

		/// <summary>
		/// Numbering for the TBL_DATA_n names; because Save resets it to 0, the first vector layer
		/// saved gets TBL_DATA_0, the next TBL_DATA_1, and so on.
		/// </summary>
		private int m_tableIndex = 0;

		/// <summary>
		/// Maps each layer saved in the current Save to the id its insert returned, so that
		/// children can look up their parent's row; a layer reached twice would make Dictionary.Add
		/// throw.
		/// </summary>
		IDictionary<ILayer, long> m_savingTable = new Dictionary<ILayer, long>();
		/// <summary>
		/// Maps each saved layer to its data table name, null for non-vector layers; GetTableName
		/// reads it after Save.
		/// </summary>
		IDictionary<ILayer, string> m_savingTableDataSources = new Dictionary<ILayer, string>();

		#endregion

		#region "Properties"

		/// <summary>
		/// Column, table and user names are set once in the constructor, and every SQL statement
		/// below is built from them.
		/// </summary>
		private string ColumnId { get; set; }
		private string ColumnName { get; set; }
		private string ColumnParentId { get; set; }
		private string ColumnDataProviderTable { get; set; }
		private string TableName { get; set; }

		private string DatabaseUser { get; set; }

		#endregion

		public GdfLayers()
		{
			ColumnId = "ID";
			ColumnName = "NAME";
			ColumnParentId = "PARENT_ID";
			ColumnDataProviderTable = "DS_TABLE";
			DatabaseUser = "dbuser";
            TableName = "TBL_LAYERS";
		}

		#region "Public functions"

		public void CreateTable(string connectionString)
		{
			using (FbConnection conn = new FbConnection(connectionString))
			{
				conn.Open();

				CreateLayersTable(conn);

				conn.Close();
			}
		}

		/// <summary>
		/// Joins the sequence, CREATE TABLE, trigger and grant SQL into one script, with the table
		/// created before the trigger and grant that name it. FbScript splits the script into
		/// statements, which then run as one batch on the caller's open connection.
		/// </summary>
		private void CreateLayersTable(FbConnection conn)
		{
			string sqlSequence = Tools.CreateSequence(TableName);			
			// ID is a BIGINT primary key, NAME is required and holds up to 100 characters,
			// DS_TABLE is optional with up to 50, and PARENT_ID is a nullable INTEGER.
			string sqlTable = "CREATE TABLE \"{0}\" (\n \"{1}\" BIGINT NOT NULL, \n \"{2}\" VARCHAR(100) NOT NULL, \n \"{3}\" VARCHAR(50), \n \"{4}\" INTEGER, \n PRIMARY KEY (\"{1}\"));";
			
			string sqlTableFinal = string.Format(sqlTable, TableName, ColumnId, ColumnName, ColumnDataProviderTable, ColumnParentId);
			string sqlTriggers = Tools.CreateTriggerSql(TableName, ColumnId);			
			string sqlGrant = Tools.CreateGrant(TableName, DatabaseUser);
			string sqlFinal = string.Format("{0}\n{1}\n{2}\n{3}", sqlSequence, sqlTableFinal, sqlTriggers, sqlGrant);
			
			
			var script = new FbScript(sqlFinal);
			script.Parse();

			var be = new FbBatchExecution(conn);

			foreach (FbStatement sql in script.Results)
			{
				be.Statements.Add(sql);
			}

			// esegue i comandi
			be.Execute();	
		}

		public void DeleteAll(string connectionString)
		{
			using (FbConnection conn = new FbConnection(connectionString))
			{
				conn.Open();

				using (FbCommand cmd = conn.CreateCommand())
				{
					string sql = string.Format("DELETE FROM {0}", TableName);
					cmd.CommandText = sql;
					cmd.ExecuteNonQuery();
				}

				conn.Close();
			}
		}

		/// <summary>
		/// Supplies only name, data table and parent, leaves ID to the database and reads the new
		/// ID back through RETURNING; the result is 0 if no value comes back.
		/// </summary>
		private long Insert(string connectionString, DbLayer layer)
		{
			long id = 0;

			using (FbConnection conn = new FbConnection(connectionString))
			{
				conn.Open();

				using (FbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = string.Format("INSERT INTO \"{0}\" (\"{1}\", \"{2}\", \"{3}\") VALUES (@p1, @p2, @p3) RETURNING \"{4}\" ", TableName, ColumnName, ColumnDataProviderTable, ColumnParentId, ColumnId);

					cmd.Parameters.Add("@p1", layer.Name);
					cmd.Parameters.Add("@p2", layer.DataProviderTable);

					// A ParentId of 0 marks a top-level layer and is stored as NULL.
					if (layer.ParentId == 0)
					{
						cmd.Parameters.Add("@p3", null);
					}
					else
					{
						cmd.Parameters.Add("@p3", layer.ParentId);
					}

					//recupero l'id
					object obj = cmd.ExecuteScalar();
					if (obj != null && !(obj is DBNull)) id = Convert.ToInt64(obj);
				}

				conn.Close();
			}

			return id;
		}

		/// <summary>
		/// Reads every row into a flat list, with no ordering requested; rows with a NULL PARENT_ID
		/// keep ParentId 0, matching how Insert stores top-level layers.
		/// </summary>
		public IList<DbLayer> Load(string connectionString)
		{
			IList<DbLayer> layers = new List<DbLayer>();

			using (FbConnection conn = new FbConnection(connectionString))
			{
				conn.Open();

				string strSql = string.Format("SELECT * FROM \"{0}\"", TableName);

				using (FbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = strSql;

					using (FbDataReader reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							DbLayer layer = new DbLayer();
							layer.Id = reader.GetInt32(reader.GetOrdinal(ColumnId));

							var field = reader.GetValue(reader.GetOrdinal(ColumnParentId));
							if (field != null && !(field is DBNull))
							{
								layer.ParentId = Convert.ToInt64(reader.GetValue(reader.GetOrdinal(ColumnParentId)));
							}
							
							layer.Name = reader.GetString(reader.GetOrdinal(ColumnName));
							// A NULL DS_TABLE, stored for non-vector layers, is read back as a
							// null data table name.
							layer.DataProviderTable = reader.IsDBNull(reader.GetOrdinal(ColumnDataProviderTable)) ? null : reader.GetString(reader.GetOrdinal(ColumnDataProviderTable));

							layers.Add(layer);
						}

						reader.Close();
					}
				}

				conn.Close();
			}

			return layers;
		}

		/// <summary>
		/// Returns null both for a layer not saved by the last Save and for a saved non-vector
		/// layer.
		/// </summary>
		public string GetTableName(ILayer layer)
		{
			if (!(m_savingTableDataSources.Keys.Contains(layer))) return null;

			return m_savingTableDataSources[layer];
		}

        public void Save(ILayer layer, string connectionString)
		{
			m_savingTable.Clear();
			m_savingTableDataSources.Clear();
			m_tableIndex = 0;

			SaveLayer(layer, connectionString, true);
		}

		/// <summary>
		/// A root group gets no row of its own, so its children are stored with ParentId 0 because
		/// their parent is missing from m_savingTable; a non-group root is stored as a single row.
		/// A parent is inserted before its children, so their lookup finds its id. For example, a
		/// root group holding vector V and group H, where H holds vector W, gives V with TBL_DATA_0
		/// and parent 0, H with no table, and W with TBL_DATA_1 and H's id.
		/// </summary>
		private void SaveLayer(ILayer layer, string connectionString, bool root)
		{
			if ((!root) || (!(layer is LayerGroup)))
			{
				DbLayer dbLayer = new DbLayer(layer.Name);
				if (!root && m_savingTable.Keys.Contains(layer.Parent))
				{
					dbLayer.ParentId = m_savingTable[layer.Parent];
				}

				if (layer is VectorLayer)
				{
					dbLayer.DataProviderTable = string.Format("TBL_DATA_{0}", m_tableIndex++);
				}

				long id = Insert(connectionString, dbLayer);
				m_savingTable.Add(layer, id);
				m_savingTableDataSources.Add(layer, dbLayer.DataProviderTable);
			}
			
			if (layer is LayerGroup)
			{
				foreach (var child in (layer as LayerGroup).Layers)
				{
					SaveLayer(child, connectionString, false);
				}
			}
		}

		#endregion

		#region struct	public class DbLayer

		/// <summary>
		/// Flat row record, where ParentId 0 means the layer has no parent.
		/// </summary>
		public class DbLayer
		{
			public DbLayer()
				: base()
			{
				
			}

			public DbLayer(string name)
				: base()
			{
				Name = name;
			}

			public long Id { get; set; }
			public string Name { get; set; }
			public string DataProviderTable { get; set; }
			public long ParentId { get; set; }
		}

		#endregion
	}
}
