using System;
using System.Collections.Generic;
using ValvaTo.Modules;
using DevExpress.XtraBars.Ribbon;
using VectorCanvas;

using ValvaTo.Project;

namespace ValvaTo.Project
{
	/// <summary>
	/// Stores instances of initialized modules.
	/// </summary>
	public class ProjectBase
	{
        /// <summary>
        /// Gets custom tag object and can be used as false property.
        /// It can be useful for customizing project in external application.
        /// </summary>
        public object Tag
        {
            get;
            set;
        }

		/// <summary>
        /// Gets or sets the DataSource node.
		/// </summary>
		public object DataSource
		{
            // Its ToString is read as the project file path by PathResolver, so it must yield a
            // path whenever paths are resolved.
            get;
            set;
		}

		/// <summary>
		/// Gets or sets the \"Name" attribute.
		/// </summary>
        public string Name
        {
            get;
            set;
        }

		/// <summary>
        /// Gets or sets the \"Description" attribute.
		/// </summary>
        public string Description
        {
            get;
            set;
        }
        #region ProjectBase Members

        /// <summary>
        /// Gets instance of map.
        /// </summary>
        public GisRenderer.Map Map
        {
            get 
            {
                // No canvas attached means no map, so callers must handle null.
                if (m_Canvas == null)
                {
                    return null;
                }
                return m_Canvas.Map;
            }
        }


        private VectorCanvas.VectorCanvas m_Canvas;
        /// <summary>
        /// Gets instance of vector canvas.
        /// </summary>
        public virtual VectorCanvas.VectorCanvas Canvas
        {
            get { return m_Canvas; }
            set { m_Canvas = value; }
        }

        
        private IPathResolver m_pathResolver;
        /// <summary>
        /// Path resolver of document.
        /// </summary>
        public IPathResolver PathResolver
        {
            get 
            {
                if (m_pathResolver == null)
                {
                    // Created lazily; assigning null restores the default resolver on the next
                    // read.
                    m_pathResolver = new PathResolver();
                }
                return m_pathResolver;
            }
            set 
            {
                m_pathResolver = value; 
            }		   
        }

        /// <summary>
        /// Gets absolute path of path.
        /// </summary>
        /// <param name="path">Path.</param>
        /// <returns>Absolute path.</returns>
        public string GetAbsolutePath(string path)
        {
            // Delegates to the current resolver, so a replaced resolver changes every path the
            // project produces.
            return PathResolver.GetAbsolutePath(this, path);            
        }

        /// <summary>
        /// Gets relative path of path.
        /// </summary>
        /// <param name="path">Path.</param>
        /// <returns>Relative path.</returns>
        public string GetRelativePath(string path)
        {
            return PathResolver.GetRelativePath(this, path);
        }


        private IList<IModule> m_modules = new List<IModule>();
        /// <summary>
        /// List of all instantiated modules. Should be initialized by parser.
        /// </summary>
        public IList<IModule> Modules
        {
            // The list instance never changes; parsers fill it in place.
            get { return m_modules; }            
        }

        /// <summary>
        /// Gets module by key (module code).
        /// </summary>
        /// <param name="code">Module code.</param>
        /// <returns>IModule.</returns>
        public IModule GetModule(string code)
        {
            // The first module with a matching Code wins, so duplicate codes hide later modules;
            // null means no match.
            foreach (IModule item in Modules)
            {
                if (item.Code == code)
                {
                    return item;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Occurs when the \"Dirty" attribute changes.
        /// </summary>
        public event EventHandler<EventArgs> DirtyChanged;

        protected bool m_dirty;
        /// <summary>
        /// Gets or sets the \"Dirty" attribute.
        /// </summary>
        public bool Dirty
        {
            get
            {
                return m_dirty;

            }
            set
            {
                // The event fires only on a real change, so setting the same value twice raises it
                // once.
                if (m_dirty != value)
                {                                        
                    m_dirty = value;
                   if (DirtyChanged != null)
                   {
                       // Handlers run synchronously on the thread that set Dirty.
                       DirtyChanged(this, new EventArgs());
                   }
                }
            }
        }

        private ProjectSettings m_settings = new ProjectSettings();
        /// <summary>
        /// Gets settings of project
        /// </summary>
        public ProjectSettings Settings
        {
            get
            {
                // Created once with defaults; callers change its properties rather than replacing
                // it.
                return m_settings;
            }
        }
        #endregion // ProjectBase Members

    }
}
