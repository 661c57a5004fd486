/*
 * Keeps named settings in a Firebird table, storing each value as text plus a SMALLINT type code
 * so that a loaded value comes back as the same numeric type. CreateTable builds the table once.
 * SaveSettings deletes every row and inserts each DbSetting. Load reads rows into a DbSettingList
 * through ParseDbSettings and DbSetting.ParseValue. The code table m_typesList is shared by
 * GetValueType when saving and by ParseValue when loading, so codes written by one are read by the
 * other. DbSettingList gives lookups by name that fall back to a default.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;

namespace DataProviderGdf
{
    public class GdfSettings
    {
        /// <summary>
        /// Every statement below is built from these names, so they must match the table that
        /// CreateTable made.
        /// </summary>
        public GdfSettings()
        {
            ColumnId = "ID";
            ColumnName = "NAME";
            ColumnValue = "VALUE";
            ColumnValueType = "TYPE";
            DatabaseUser = "evsanex";
            TableName = "TBL_SETTINGS";
        }


        private string ColumnId { get; set; }
        private string ColumnName { get; set; }
        private string ColumnValue { get; set; }
        private string ColumnValueType { get; set; }
        private string TableName { get; set; }
        private string DatabaseUser { get; set; }

        public void CreateTable(string connectionString)
        {
            using (var conn = new FbConnection(connectionString))
            {
                conn.Open();

                CreateSettingsTable(conn);

                conn.Close();
            }
        }

        /// <summary>
        /// Works like the resources table script, with the sequence first and then the table,
        /// trigger and grant. NAME holds up to 50 characters and VALUE up to 250 characters of
        /// nullable text, so longer strings are rejected on insert.
        /// </summary>
        private void CreateSettingsTable(FbConnection conn)
        {
            string sqSequence = Tools.CreateSequence(TableName);

            string sqlTable = "CREATE TABLE \"{0}\" (\n \"{1}\" BIGINT NOT NULL, \n \"{2}\" VARCHAR(50) NOT NULL, \n \"{3}\" VARCHAR(250), \n \"{4}\" SMALLINT, \n "
                              + "PRIMARY KEY (\"{1}\"));";
            sqlTable = string.Format(sqlTable, TableName, ColumnId, ColumnName, ColumnValue, ColumnValueType);

            string sqTrigger = Tools.CreateTriggerSql(TableName, ColumnId);

            string sqlGrant = Tools.CreateGrant(TableName, DatabaseUser);

            string sql = string.Format("{0}\n{1}\n{2}\n{3}", sqSequence, sqlTable, sqTrigger, sqlGrant);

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
        /// Removes every row; SaveSettings calls this first so that the table ends up holding only
        /// the list being saved.
        /// </summary>
        public void DeleteAll(string connectionString)
        {
            using (var conn = new FbConnection(connectionString))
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
        /// Writes the text from GetStringValue and the code from GetValueType. For example, a Value
        /// of double 2.5 is stored as "2.5" with code 6, and a null Value is stored as NULL with
        /// code 0. The returned ID is 0 if RETURNING gives nothing.
        /// </summary>
        private long Insert(string connectionString, DbSetting setting)
        {
            long newId = 0;

            using (var conn = new FbConnection(connectionString))
            {
                conn.Open();
                using (FbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = string.Format("INSERT INTO \"{0}\" (\"{1}\", \"{2}\", \"{3}\") VALUES (@p1, @p2, @p3) RETURNING \"{4}\" "
                       , TableName, ColumnName, ColumnValue, ColumnValueType, ColumnId);
                    cmd.Parameters.Add("@p1", setting.Name);
                    cmd.Parameters.Add("@p2", setting.GetStringValue());
                    cmd.Parameters.Add("@p3", setting.GetValueType());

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
        /// Returns all rows in database order, since there is no ORDER BY; an empty table gives a
        /// list with no settings.
        /// </summary>
        public DbSettingList Load(string connectionString)
        {
            DbSettingList settings = new DbSettingList();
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
                            DbSetting setting = ParseDbSettings(reader);
                            settings.Settings.Add(setting);
                        }
                        reader.Close();
                    }
                }

                conn.Close();
            }
            return settings;
        }

        /// <summary>
        /// A NULL VALUE is passed on as null, which leaves Value null. For example, the row
        /// ("Scale", "2.5", 6) gives a Value of double 2.5. A parse error in ParseValue propagates
        /// out through Load.
        /// </summary>
        private DbSetting ParseDbSettings(FbDataReader reader)
        {
            DbSetting setting = new DbSetting
                                  {
                                      Id = reader.GetInt64(reader.GetOrdinal(ColumnId)),
                                      Name = reader.GetString(reader.GetOrdinal(ColumnName))
                                  };
            setting.ParseValue(reader.IsDBNull(reader.GetOrdinal(ColumnValue)) ? null : reader.GetString(reader.GetOrdinal(ColumnValue)), reader.GetInt16(reader.GetOrdinal(ColumnValueType)));
            return setting;
        }

        /// <summary>
        /// Each insert uses its own connection with no shared transaction, so a failure midway
        /// leaves the table holding only the settings already written.
        /// </summary>
        public void SaveSettings(DbSettingList list, string connectionString)
        {
            DeleteAll(connectionString);
            foreach (DbSetting setting in list.Settings)
            {
                Insert(connectionString, setting);
            }
        }



        /// <summary>
        /// A plain list with lookups. Duplicate names are kept, and each lookup scans from the
        /// start.
        /// </summary>
        public class DbSettingList
        {
            public DbSettingList()
            {
                Settings = new List<DbSetting>();
            }

            public IList<DbSetting> Settings { get; private set; }

            /// <summary>
            /// Uses an ordinal, case-sensitive comparison and skips settings whose Value is null,
            /// so a later duplicate with a value can still match. The value is returned through
            /// ToString; for example, int 5 gives "5".
            /// </summary>
            public string GetValue(string key, string defValue)
            {
                foreach (DbSetting setting in Settings)
                {
                    if (setting.Name.Equals(key) && setting.Value != null)
                    {
                        return setting.Value.ToString();
                    }
                }
                return defValue;
            }

            /// <summary>
            /// Only the first name match counts, even if its Value is null, and
            /// Convert.ToInt16(null) gives 0 rather than defValue. Conversion errors fall back to
            /// defValue: "abc" fails to parse, and int 70000 overflows. A double 2.5 rounds to
            /// even, giving 2.
            /// </summary>
            public short GetValue(string key, short defValue)
            {
                try
                {
                    foreach (DbSetting setting in Settings)
                    {
                        if (setting.Name.Equals(key))
                        {
                            return Convert.ToInt16(setting.Value);
                        }
                    }
                }
                catch (Exception )
                {
                    //Excetion occured - is default value
                }
                return defValue;
            }
        }

        /// <summary>
        /// Holds one name and value pair. Id is filled only on load; Insert ignores it.
        /// </summary>
        public class DbSetting{

            public DbSetting()
            {}

            public DbSetting(string name, object value)
            {
                Name = name;
                Value = value;
            }

            public long Id { get; set; }

            public string  Name { get; set; }


            public object Value { get; set; }

            /// <summary>
            /// Maps the codes stored in the TYPE column to CLR types. Saved rows keep these
            /// numbers, so existing keys must not change, and code 0 doubles as the fallback for
            /// any unlisted type.
            /// </summary>
            private static IDictionary<short, Type> m_typesList = new Dictionary<short, Type>
                                                                      {
                                                                          {0, typeof (string)},
                                                                          {1, typeof (byte)},
                                                                          {2, typeof (short)},
                                                                          {3, typeof (int)},
                                                                          {4, typeof (long) },
                                                                          {5, typeof (float)},
                                                                          {6, typeof (double)}
                                                                      };

            /// <summary>
            /// A null value leaves Value unchanged. A code not in the table, such as 9, finds no
            /// type and also leaves Value unchanged. Code 0 reaches the final else and keeps the
            /// text. Integers parse with the current culture, while float and double use the
            /// invariant culture, so "2.5" parses in any locale. Bad text throws FormatException or
            /// OverflowException.
            /// </summary>
            public void ParseValue(string value, short typeCode)
            {
                if (value == null)
                {
                    return;
                }
                Type type = null;
                foreach (var keyValuePair in m_typesList)
                {
                    if (keyValuePair.Key == typeCode)
                    {
                        type = keyValuePair.Value;
                    }
                }
                if (type != null)
                {
                    if (type == typeof(byte))
                    {
                        Value = byte.Parse(value);
                    }
                    else if(type == typeof(short))
                    {
                        Value = short.Parse(value);
                    }
                    else if(type == typeof(int))
                    {
                        Value =  int.Parse(value);
                    }
                    else if(type == typeof(long))
                    {
                        Value = long.Parse(value);
                    }
                    else if(type == typeof(float))
                    {
                        Value = float.Parse(value, CultureInfo.InvariantCulture);
                    }
                    else if(type == typeof(double))
                    {
                        Value =  double.Parse(value, CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        Value = value;
                    }
                }
            }

            /// <summary>
            /// Numbers are written in the invariant culture so that ParseValue can read them back.
            /// Any other type, such as bool true, falls through to ToString and gives "True".
            /// </summary>
            public string GetStringValue()
            {
                if (Value == null)
                {
                    return null;
                }

                if (Value.GetType() == typeof(byte))
                {
                    return ((byte)Value).ToString(CultureInfo.InvariantCulture);
                }
                if (Value.GetType() == typeof(short))
                {
                    return ((short)Value).ToString(CultureInfo.InvariantCulture);
                }
                if (Value.GetType() == typeof(int))
                {
                    return ((int)Value).ToString(CultureInfo.InvariantCulture);
                }
                if (Value.GetType() == typeof(long))
                {
                    return ((long)Value).ToString(CultureInfo.InvariantCulture);
                }
                if (Value.GetType() == typeof(double))
                {
                    return ((double)Value).ToString(CultureInfo.InvariantCulture);
                }
                if (Value.GetType() == typeof(float))
                {
                    return ((float)Value).ToString(CultureInfo.InvariantCulture);
                }

                return Value.ToString();
            }

            /// <summary>
            /// Matches the exact runtime type, so types with no entry, such as bool or uint, get
            /// code 0 and are loaded back as strings. For example, true is saved as "True" with
            /// code 0 and comes back as the string "True".
            /// </summary>
            public short GetValueType()
            {
                if (Value == null)
                {
                    return 0;
                }
                foreach (var keyValuePair in m_typesList)
                {
                    if (keyValuePair.Value == Value.GetType())
                    {
                        return keyValuePair.Key;
                    }
                }
                return 0; // That means string
            }
        }

    }
}
