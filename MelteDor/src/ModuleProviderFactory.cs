/*
 * Loads plugin assemblies named Module*.dll from the application folder and keeps one module
 * factory from each, keyed by its Code. Init creates the shared instance and runs the scan, so
 * This returns null until Init is called, and each later Init replaces it with a fresh scan. For
 * each file, the first public concrete class that implements the module factory interface is
 * created through its parameterless constructor and passed to Register. A file that fails at any
 * step is logged and skipped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using VeldaZa.Tools;

namespace MelteDor
{
    /// <summary>
    /// Factory class for loading modules.
    /// </summary>
    public class ModuleProviderFactory
    {
        static ModuleProviderFactory m_this = null;

        /// <summary>
        /// Maps each code to a name, and Register stores the code itself as the name, so GetName
        /// returns the code back, or an empty string for an unknown code.
        /// </summary>
        private IDictionary<string, string> m_names = new Dictionary<string, string>();

        /// <summary>
        /// Registered factories keyed by Code; a second factory with the same Code makes
        /// Dictionary.Add throw.
        /// </summary>
        private IDictionary<string, ValvaTo.Modules.IModuleFactory> m_plugins = new Dictionary<string, ValvaTo.Modules.IModuleFactory>();
        /// <summary>
        /// Pairs an assembly with a type; CreateDataProviderInstance looks the type up again by its
        /// full name in that assembly and returns null if the new object is not a module factory.
        /// </summary>
        private struct DbAssemblyType
        {
            public DbAssemblyType(Assembly assembly, string code, Type providerType)
            {
                DbAssembly = assembly;
                Code = code;
                ProviderType = providerType;
            }

            public ValvaTo.Modules.IModuleFactory CreateDataProviderInstance()
            {
                return Activator.CreateInstance(DbAssembly.GetType(ProviderType.ToString())) as ValvaTo.Modules.IModuleFactory;

            }
            public Assembly DbAssembly;
            public string Code;
            public Type ProviderType;
        }

        private ModuleProviderFactory()
        {
            InitModulePlugins();
        }

        public static void Init()
        {
            m_this = new ModuleProviderFactory();
        }

        /// <summary>
        /// Gets factory instance.
        /// </summary>
        public static ModuleProviderFactory This
        {
            get
            {

                return m_this;
            }
        }


        public string GetName(string code)
        {
            if (m_names.Keys.Contains(code))
                return m_names[code];
            else return "";
        }

        /// <summary>
        /// Get modules
        /// </summary>
        public ICollection<ValvaTo.Modules.IModuleFactory> GetModuleFactoryList()
        {
            // Returns the dictionary's live value collection, so factories registered later also
            // appear in it.
            return m_plugins.Values;
        }
        /// <summary>
        /// Get module by code.
        /// </summary>
        public ValvaTo.Modules.IModuleFactory GetModuleFactory(string code)
        {
            if (m_plugins.Keys.Contains(code))
            {
                return m_plugins[code];
            }
            else return null;
        }
        /// <summary>
        /// Gets True if any module is supported.
        /// </summary>
        public bool Active
        {
            get
            {
                return m_plugins.Count > 0;
            }
        }

        /// <summary>
        /// Resolves the type by its full name in the given assembly and calls its public
        /// parameterless constructor; a type without one throws, and the scan catches and logs
        /// that.
        /// </summary>
        private object CreateInstance(Assembly assembly, Type type)
        {
            return Activator.CreateInstance(assembly.GetType(type.ToString()));
        }
        /// <summary>
        /// Inits and loads  Module*.dll 
        /// </summary>
        private void InitModulePlugins()
        {
            m_plugins.Clear();
            m_names.Clear();

            foreach (string file in Directory.GetFiles(VeldaZa.Tools.Tools.getApplicationFolder(), "Module*.dll"))
            {
                try
                {
                    Assembly assembly = null;

                    assembly = Assembly.LoadFrom(file);

                    Type type = null;
                    // GetTypes throws when a type in the file cannot be loaded; the catch below
                    // then skips the whole file.
                    foreach (Type item in assembly.GetTypes())
                    {
                        // The type == null test keeps the first matching class and ignores every
                        // later one.
                        if (item.IsPublic &&
                          !item.IsAbstract &&
                          type == null)
                        {
                            // The second argument makes the interface name match ignore case.
                            Type type2 = item.GetInterface("ValvaTo.Modules.IModuleFactory", true);
                            if ((type2 != null))
                            {
                                type = item;
                            }
                        }
                        if (type != null)
                        {

                            ValvaTo.Modules.IModuleFactory provider = CreateInstance(assembly, type) as ValvaTo.Modules.IModuleFactory;
                            // A failed cast ends the search for this file instead of trying later
                            // types.
                            if (provider == null) break;
                            Register(provider);
                            break;



                        }
                    }
                }
                catch (Exception ex)
                {
                    VeldaZa.Logger.Log.Logger.Error(string.Format("Cannot init module {0}", file), ex);

                }
            }
        }

        /// <summary>
        /// Register module provider under its code.
        /// </summary>
        public void Register(ValvaTo.Modules.IModuleFactory provider)
        {
            // IsModuleAvailable always returns true, so only a null provider is rejected; a
            // duplicate Code throws from the first Add before either map changes.
            if ((provider != null) && (IsModuleAvailable(provider.Code)))
            {
                m_plugins.Add(provider.Code, provider);
                m_names.Add(provider.Code, provider.Code);

            }
        }

        private bool IsModuleAvailable(string code)
        {
            return true;
        }
    }
}
