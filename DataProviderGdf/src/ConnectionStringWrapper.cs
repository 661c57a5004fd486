using FirebirdSql.Data.FirebirdClient;

namespace DataProviderGdf
{
    public class ConnectionStringWrapper
    {
        private FbConnectionStringBuilder m_connectionStringBuilder;

        private ConnectionStringWrapper()
        {
        }

        /// <summary>
        /// Создание экземпляра класса
        /// </summary>
        /// <param name="path">путь к файлу</param>
        /// <returns>экземпляр класса</returns>
        public static ConnectionStringWrapper CreateInstanceForFile(string path)
        {
            var conn = new ConnectionStringWrapper();
            conn.SetConnectionData(path);
            return conn;
        }

        /// <summary>
        /// Задать параметры подключения для ФАЙЛ 
        /// </summary>
        /// <param name="path">путь к файлу карт</param>
        private void SetConnectionData(string path)
        {
            // The "servertype=1" parameter makes FirebirdClient use the embedded server, so the
            // database is opened as a local file and no host or port is given. The user stored
            // here is also kept in DatabaseUser.
            SetConnectionData("", 0, path, "evsanex", "<database-password>",
                              "servertype=1;ClientLibrary=libfbclient.so.2;Pooling=false");
        }

        /// <summary>
        /// Задать параметры подключения 
        /// </summary>
        /// <param name="dataSource">логическое имя ресурса данных или хост удаленного сервера</param>
        /// <param name="port">порт ля подключения</param>
        /// <param name="database">имя или адрес файла БД</param>
        /// <param name="user">пользователь</param>
        /// <param name="pwd">пароль</param>
        /// <param name="addParams">доп. параметры подключения</param>
        private void SetConnectionData(string dataSource, int port, string database,
                                         string user, string pwd, string addParams)
        {
            // Start from the extra parameters so the explicit values set below override any that
            // also appear there.
            m_connectionStringBuilder =
                new FbConnectionStringBuilder(addParams);
            // Zero or a negative port leaves the builder's default port in place.
            if (port > 0)
            {
                m_connectionStringBuilder.Port = port;
            }
            m_connectionStringBuilder.DataSource = dataSource;
            m_connectionStringBuilder.Database = database;
            m_connectionStringBuilder.UserID = user;
            m_connectionStringBuilder.Password = pwd;

            ConnectionString = m_connectionStringBuilder.ConnectionString;
            DatabaseUser = user;
        }

        /// <summary>
        /// Строка подключения 
        /// </summary>
        public string ConnectionString { get; set; }

        public string DatabaseUser { get; set; }
    }
}
