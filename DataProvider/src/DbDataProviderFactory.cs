/*
 * Finds database plugins in the application folder and creates provider and manager objects for
 * them by database code. Init builds the single instance, and This returns null until Init has
 * run. The instance scans every DataProvider*.dll, picks one provider type and one manager type in
 * each assembly, and registers them under the code the provider reports. GetProvider and
 * GetManager then create a fresh instance on each call and return null for unknown codes.
 * Assemblies that fail to load or register are skipped silently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using VeldaZa.Tools;

namespace DataProvider
{
    public class DbDataProviderFactory
    {
        static DbDataProviderFactory m_this;

        /// <summary>
        /// Remembers the assembly and the two chosen types for one registered database code.
        /// </summary>
        private struct DbAssemblyType
        {
            public Assembly DbAssembly;
            public string Code;
            public Type ProviderType;
            public Type ManagerType;

            public DbAssemblyType(Assembly assembly, string code, Type providerType, Type managerType)
            {
                DbAssembly = assembly;
                Code = code;
                ProviderType = providerType;
                ManagerType = managerType;
            }

            public IDataProvider CreateDataProviderInstance() 
            {
                // The type is found again in the stored assembly by its full name, and Activator
                // needs a public parameterless constructor to create it.
                return Activator.CreateInstance(DbAssembly.GetType(ProviderType.ToString())) as IDataProvider;
            }

            public IDbManager CreateManagerInstance()
            {
                return Activator.CreateInstance(DbAssembly.GetType(ManagerType.ToString())) as IDbManager;
            }
        }

        private IDictionary<string, DbAssemblyType> m_plugins = new Dictionary<string, DbAssemblyType>();

        private DbDataProviderFactory()
        {
            InitDbPlugins();
        }

        public static void Init()
        {
            m_this = new DbDataProviderFactory();
        }
        
        public  static DbDataProviderFactory This
        {
            get { return m_this; }
        }

        public IDataProvider GetProvider(string code)
        {
            if (m_plugins.Keys.Contains(code))
            {
                return m_plugins[code].CreateDataProviderInstance();
            }
            return null;
        }

        public bool Active
        {
            get { return m_plugins.Count > 0; }
        }

        public ICollection<string> GetProviders()
        {
            // Returns the dictionary's own key collection rather than a copy.
            return m_plugins.Keys;
        }

        private object CreateInstance(Assembly assembly, Type type)
		{
			return Activator.CreateInstance(assembly.GetType(type.ToString()));
		}

        public IDbManager GetManager(string code)
        {
            if (m_plugins.Keys.Contains(code))
            {
                return m_plugins[code].CreateManagerInstance();
            }
            return null;
        }

        private void InitDbPlugins()
        {
            m_plugins.Clear();

            string[] dbPluginGuids = Directory.GetFiles(Tools.getApplicationFolder(), "DataProvider*.dll");

            foreach (string dbPluginFileName in dbPluginGuids)
            {
                try
                {
                    Assembly dbPluginAssembly = Assembly.LoadFrom(dbPluginFileName);

                    Type providerType = null;
                    Type managerType = null;

                    // The first public, non-abstract type that implements both provider interfaces
                    // becomes the provider. The first one that implements IDbManager becomes the
                    // manager, and one type may fill both roles. Interface names are matched
                    // ignoring case.
                    foreach (Type type in dbPluginAssembly.GetTypes())
                    {
                        if (type.IsPublic && !type.IsAbstract)
                        {
                            if (providerType == null)
                            {
                                Type iPgProvider = type.GetInterface("DataProvider.IDbDataProvider", true);
                                Type iProvider = type.GetInterface("DataProvider.IDataProvider", true);

                                if (iPgProvider != null && iProvider != null)
                                {
                                    providerType = type;
                                }
                            }

                            if (managerType == null)
                            {
                                Type t = type.GetInterface("DataProvider.IDbManager", true);
                                if (t != null)
                                {
                                    managerType = type;
                                }
                            }
                        }
                        // As soon as both types are found, the provider is created only to read
                        // its DatabaseCode, and the type loop stops. An assembly that lacks either
                        // type registers nothing.
                        if (providerType != null && managerType != null)
                        {
                            IDbDataProvider dp = (CreateInstance(dbPluginAssembly, providerType) as IDbDataProvider);

                            if (dp == null)
                            {
                                break;
                            }
                            // If the code is already registered, Add throws and the empty catch
                            // skips this assembly, so the first file with a given code wins.
                            m_plugins.Add(dp.DatabaseCode, new DbAssemblyType(dbPluginAssembly, dp.DatabaseCode, providerType, managerType));
                            dp = null;

                            break;
                        }
                    }
                }
                catch
                {
                }
            }
        }
    }
}
