/*
 * Finds theme plugins at startup and creates theme instances on demand. Init builds the single
 * instance, whose constructor scans the application folder for Theme*.dll files. It takes the
 * first public non-abstract ITheme type in each file and records its code, display name, assembly
 * and type. It also records whether the theme reports itself usable for point, line or polygon
 * layers. GetName, GetProvider and GetProviders then answer from these tables, and This stays null
 * until Init has run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using GisRenderer.Layer;
using VeldaZa.Tools;
using GisRenderer.Theme;

namespace ThemeProvider
{
  public class ThemeProviderFactory
  {
    private static ThemeProviderFactory m_this;
    private IDictionary<string, string> m_names = new Dictionary<string, string>();
    private IList<string> m_pointCodes = new List<string>();
    private IList<string> m_lineCodes = new List<string>();
    private IList<string> m_polygonCodes = new List<string>();

    /// <summary>
    /// Keeps what is needed to build a new theme later: the loaded assembly, the plugin's code and
    /// the type found in that assembly.
    /// </summary>
    private struct DbAssemblyType
    {
      public Assembly DbAssembly;
      public string Code;
      public Type ProviderType;

      public DbAssemblyType(Assembly assembly, string code, Type providerType)
      {
        DbAssembly = assembly;
        Code = code;
        ProviderType = providerType;
      }

      public ITheme CreateDataProviderInstance()
      {
        // Looks the type up again by its full name inside the stored assembly and creates it with
        // its parameterless constructor.
        return Activator.CreateInstance(DbAssembly.GetType(ProviderType.ToString())) as ITheme;
      }
    }

    private IDictionary<string, DbAssemblyType> m_plugins = new Dictionary<string, DbAssemblyType>();

    private ThemeProviderFactory()
    {
      // Init Db Plugins
      InitDbPlugins();
    }

    public static void Init()
    {
      m_this = new ThemeProviderFactory();
    }

    public static ThemeProviderFactory This
    {
      get { return m_this; }
    }

    public string GetName(string code)
    {
      if (m_names.Keys.Contains(code))
      {
        return m_names[code];
      }

      return "";
    }

    /// <summary>
    /// Each call creates a new theme instance and passes it the settings. An unknown code gives
    /// null rather than an exception.
    /// </summary>
    public ITheme GetProvider(string code, VeldaZa.Settings.ISetting setting)
    {
      if (m_plugins.Keys.Contains(code))
      {
        ITheme provider = m_plugins[code].CreateDataProviderInstance();
        provider.Init(setting);
        return provider;
      }

      return null;
    }

    public bool Active
    {
      get { return m_plugins.Count > 0; }
    }

    /// <summary>
    /// Returns the factory's own code lists, not copies, for the three geometry types, and a new
    /// empty list for any other layer type.
    /// </summary>
    public ICollection<string> GetProviders(LayerType layerType)
    {
      if (layerType == LayerType.Point)
      {
        return m_pointCodes;
      }
      if (layerType == LayerType.Line)
      {
        return m_lineCodes;
      }
      if (layerType == LayerType.Polygon)
      {
        return m_polygonCodes;
      }

      return new List<string>();
    }

    private object CreateInstance(Assembly assembly, Type type)
    {
      return Activator.CreateInstance(assembly.GetType(type.ToString()));
    }

    private void InitDbPlugins()
    {
      m_plugins.Clear();
      m_names.Clear();
      m_pointCodes.Clear();
      m_lineCodes.Clear();
      m_polygonCodes.Clear();

      string pluginLocation = Tools.getApplicationFolder();
      // Each DLL is handled inside its own try. A file is skipped silently, and scanning goes on,
      // if it fails to load, its types cannot be read, or its code is already registered
      // (Dictionary.Add throws on a duplicate key).
      foreach (string dllPath in Directory.GetFiles(pluginLocation, "Theme*.dll"))
      {
        try
        {
          Assembly assembly = Assembly.LoadFrom(dllPath);

          Type type = null;
          foreach (Type t in assembly.GetTypes())
          {
            if (t.IsPublic && !t.IsAbstract)
            {
              if (type == null)
              {
                // Matches the interface by its full name, ignoring case.
                Type iface = t.GetInterface("GisRenderer.Theme.ITheme", true);
                if (iface != null)
                {
                  type = t;
                }
              }
            }

            if (type != null)
            {
              ITheme provider = CreateInstance(assembly, type) as ITheme;
              if (provider == null)
              {
                // If the created object is not an ITheme, the rest of this assembly's types are
                // skipped.
                break;
              }

              // InitInstance is called on this temporary instance before its Code, Name and
              // IsUsable are read.
              provider.InitInstance();

              m_plugins.Add(provider.Code, new DbAssemblyType(assembly, provider.Code, type));
              m_names.Add(provider.Code, provider.Name);
              
              if (provider.IsUsable(LayerType.Point))
              {
                m_pointCodes.Add(provider.Code);
              }
              if (provider.IsUsable(LayerType.Line))
              {
                m_lineCodes.Add(provider.Code);
              }
              if (provider.IsUsable(LayerType.Polygon))
              {
                m_polygonCodes.Add(provider.Code);
              }
              
              provider = null;
              // Ends the type scan once a theme is registered, so at most one theme is taken from
              // each DLL.
              break;
            }
          }
        }
        catch (Exception)
        {
        }
      }
    }
  }
}
