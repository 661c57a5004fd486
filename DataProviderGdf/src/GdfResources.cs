/*
 * Stores bitmaps in a Firebird table as PNG bytes, each with a name and a numeric kind, and reads
 * them back as images. CreateTable builds the table once from a parsed script. SaveResources
 * replaces the whole table: it deletes every row, then inserts each item on its own connection.
 * Load reads every row back through ParseResourceItem and ResourceItem.LoadData. The table and
 * column names set in the constructor feed every SQL string, so the CREATE, INSERT and SELECT
 * statements stay in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;

namespace DataProviderGdf
{
    public class GdfResources
    {
        public enum DataType
        {
            FillImg = 0,
            LineImg = 1,
            PointImg = 2
        }

        /// <summary>
        /// These names are built into every statement below; a table created under other names
        /// would make the later queries fail.
        /// </summary>
        public GdfResources()
        {
            ColumnId = "ID";
            ColumnName = "NAME";
            ColumnValueType = "TYPE";
            ColumnData = "DATA";
            DatabaseUser = "evsanex";
            TableName = "TBL_RESOURCES";
        }

        private string ColumnId { get; set; }
        private string ColumnName { get; set; }
        private string ColumnData { get; set; }
        private string ColumnValueType { get; set; }
        private string TableName { get; set; }
        private string DatabaseUser { get; set; }

        /// <summary>
        /// Holds each picture twice, as a decoded Bitmap in Img and as encoded bytes in Data;
        /// Insert writes only Data.
        /// </summary>
        public class ResourceItem
        {
            public ResourceItem()
            {
            }

            /// <summary>
            /// Encodes the bitmap as PNG so that Data holds exactly the bytes written to the BLOB
            /// column; a null value throws at Save.
            /// </summary>
            public ResourceItem(string name, DataType type, Bitmap value)
            {
                Name = name;
                DataType = type;
                Img = value;
                using(var stream = new MemoryStream())
                {
                    value.Save(stream, ImageFormat.Png);
                    Data = stream.ToArray();
                }
            }

            /// <summary>
            /// Copies the decoded image into a new Bitmap, so Img does not read from the
            /// MemoryStream after the using block disposes it.
            /// </summary>
            public void LoadData(byte[] data)
            {
                Data = data;
                using (var stream = new MemoryStream(data))
                {
                    // If the bytes decode to an Image that is not a Bitmap, srcBmp is null and the
                    // next line throws.
                    var srcBmp = Image.FromStream(stream) as Bitmap;
                    Img = new Bitmap(srcBmp, srcBmp.Size);
                    using (Graphics g = Graphics.FromImage(Img))
                    {
                        g.DrawImageUnscaled(srcBmp, 0, 0);
                    }
                }
            }

            public Bitmap Img { get; set; }

            public DataType DataType { get; set; }

            public long Id { get; set; }

            public string Name { get; set; }

            public byte[] Data { get; set; }
        }


        /// <summary>
        /// CREATE TABLE fails when the table already exists, so call this only against a database
        /// that does not have it yet.
        /// </summary>
        public void CreateTable(string connectionString)
        {
            using (var conn = new FbConnection(connectionString))
            {
                conn.Open();
                CreateResourcesTable(conn);
                conn.Close();

            }
        }
        
        /// <summary>
        /// Joins four statements into one script. FbScript.Parse splits it into single statements,
        /// and FbBatchExecution runs them in order on the open connection. The table must exist
        /// before the trigger and grant that name it are created.
        /// </summary>
        private void CreateResourcesTable(FbConnection conn)
        {
            string sqSequence = Tools.CreateSequence(TableName);

            // ID is a BIGINT primary key, NAME holds up to 250 characters, DATA is a required
            // binary blob and TYPE is a nullable SMALLINT; Insert gives no ID and reads it back
            // through RETURNING.
            string sqlTable = "CREATE TABLE \"{0}\" (\n \"{1}\" BIGINT NOT NULL, \n "
                                                                + "\"{2}\" VARCHAR(250) NOT NULL, \n "
                                                                + "\"{3}\" BLOB SUB_TYPE BINARY SEGMENT SIZE 20 NOT NULL, \n "
                                                                + "\"{4}\" SMALLINT, \n "
                              + "PRIMARY KEY (\"{1}\"));";
            sqlTable = string.Format(sqlTable, TableName, ColumnId, ColumnName, ColumnData, ColumnValueType);

            string sqTrigger = Tools.CreateTriggerSql(TableName, ColumnId);

            string sqlGrant = Tools.CreateGrant(TableName, DatabaseUser);

            string sql = string.Format("{0}\n{1}\n{2}\n{3}", sqSequence, sqlTable, sqTrigger, sqlGrant );

            var script = new FbScript(sql);
            script.Parse();
            var batch = new FbBatchExecution(conn);
            foreach (FbStatement cmd in script.Results)
            {
                batch.Statements.Add(cmd);
            }
            batch.Execute();
        }

        /// <summary>
        /// Empties the table; SaveResources relies on this so that each save holds exactly the
        /// given list.
        /// </summary>
        public void DeleteAll(string connectionString)
        {
            using( var conn = new FbConnection(connectionString))
            {
                conn.Open();
                using (FbCommand dbCommand = conn.CreateCommand())
                {
                    string sql = string.Format("DELETE FROM {0}", TableName);
                    dbCommand.CommandText = sql;
                    dbCommand.ExecuteNonQuery();
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Adds one row on its own connection and returns the ID from RETURNING, or 0 when no value
        /// comes back; DATA is NOT NULL, so an item with null Data is rejected.
        /// </summary>
        private long Insert(string connectionString, ResourceItem resource)
        {
            long newId = 0;

            using (var conn = new FbConnection(connectionString))
            {
                conn.Open();
                using (FbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = string.Format("INSERT INTO \"{0}\" (\"{1}\", \"{2}\", \"{3}\") VALUES (@p1, @p2, @p3) RETURNING \"{4}\" "
                       , TableName, ColumnName, ColumnData, ColumnValueType, ColumnId);
                    cmd.Parameters.Add("@p1", resource.Name);
                    cmd.Parameters.Add("@p2", resource.Data);
                    // The enum is stored as its number, for example LineImg becomes 1.
                    // ParseResourceItem casts the number back, so the enum values must not be
                    // renumbered.
                    cmd.Parameters.Add("@p3", Convert.ToInt16(resource.DataType));

                    // ExecuteScalar yields the first column of the result, which here is the
                    // RETURNING ID.
                    object result = cmd.ExecuteScalar();
                    if (result != null)
                    {
                        newId = Convert.ToInt64(result);
                    }                    
                }

                conn.Close();
            }
            return newId;
        }

        /// <summary>
        /// There is no ORDER BY, so rows come back in whatever order the database gives; an empty
        /// table yields an empty list.
        /// </summary>
        public IList<ResourceItem> Load(string connectionString)
        {
            IList<ResourceItem> resources = new List<ResourceItem>();
            using(var conn = new FbConnection(connectionString))
            {
                conn.Open();

                string sql = string.Format("SELECT * FROM \"{0}\"",
                    TableName);

                using (FbCommand dbCommand = conn.CreateCommand())
                {
                    dbCommand.CommandText = sql;

                    using (FbDataReader reader = dbCommand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            ResourceItem resource = ParseResourceItem(reader);
                            resources.Add(resource);
                        }
                        reader.Close();
                    }
                }

                conn.Close();
            }
            return resources;
        }

        /// <summary>
        /// Columns are found by name, so the column order of SELECT * does not matter. The short is
        /// cast to DataType without a range check, so a stored 5 becomes an unnamed DataType value
        /// 5.
        /// </summary>
        private ResourceItem ParseResourceItem(FbDataReader reader)
        {
            ResourceItem resource = new ResourceItem
            {
                Id = reader.GetInt64(reader.GetOrdinal(ColumnId)),
                Name = reader.GetString(reader.GetOrdinal(ColumnName)),
                DataType = (DataType) reader.GetInt16(reader.GetOrdinal(ColumnValueType)),
                
            };
            var obj = reader.GetValue(reader.GetOrdinal(ColumnData));
            // If DATA is null, Img and Data stay null.
            if (obj != null && !(obj is DBNull))
            {
                resource.LoadData((byte[])obj);
            }

            return resource;
        }

        /// <summary>
        /// Save picture list
        /// </summary>
        /// <param name="list">list to save</param>
        /// <param name="connectionString">connection</param>
        public void SaveResources(IEnumerable<ResourceItem> list, string connectionString)
        {
            // There is no shared transaction: each insert opens its own connection, so a failure
            // part-way leaves only the items inserted so far.
            DeleteAll(connectionString);
            foreach (ResourceItem resourceItem in list)
            {
                Insert(connectionString, resourceItem);
            }
        }

    }
}
