/*
 * Keeps the recently opened projects in program settings, newest first. The single instance loads
 * slots Project0 to Project19 of the MRUProjects section when it is created. AddProject moves a
 * project to the front and writes the list back at once, while RemoveProject changes only the
 * in-memory list until Save is called. Projects are told apart by their DataSource value, not by
 * reference.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MelteDor.Project;

namespace MelteDor.Tools
{
    internal class MRUProjects
    {
        #region Constructor/Destructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        private MRUProjects()
        {
            this.Init();
        }

        #endregion	// Constructor/Destructor

        #region Members

        private static MRUProjects m_this;

        #endregion	// Members

        #region Properties

        /// <summary>
        /// Created lazily on first access, and creating it also reads the list from settings.
        /// </summary>
        public static MRUProjects GetThis
        {
            get
            {
                if (m_this == null)
                {
                    m_this = new MRUProjects();
                }
                return m_this;
            }
        }

        private IList<Project.Project> m_list = new List<Project.Project>();
        public IList<Project.Project> Projects
        {
            get { return m_list; }
        }
        #endregion // Properties

        #region Public methods

        /// <summary>
        /// Number of settings slots that Init reads and Save blanks.
        /// </summary>
        private const Int32 MAX_NUMBER_OF_PROJECTS = 20;

        #region Init

        private void Init()
        {
            m_list.Clear();

            for (Int32 a = 0; a < MAX_NUMBER_OF_PROJECTS; a++)
            {
                String val = ProgramCore.This.Setting.GetString("MRUProjects", "Project" + a, "");
                String desc = ProgramCore.This.Setting.GetString("MRUProjects", "ProjectDesc" + a, "");

                // Empty slots are skipped, and so are entries for which LoadHeader returns null,
                // so such a path simply drops out of the list.
                if (!String.IsNullOrEmpty(val))
                {
                    Project.Project project = ProjectParser.LoadHeader(val);

                    if (project != null)
                    {
                        m_list.Add(project);
                    }
                }
            }
        }

        #endregion

        #region AddProject

        public void RemoveProject(Project.Project project)
        {
            // Removes only the first entry with an equal DataSource; if none matches, the list
            // stays as it is.
            Int32 index = -1;

            for (Int32 a = 0; a < m_list.Count; a++)
            {
                if (Equals(m_list[a].DataSource, project.DataSource))
                {
                    index = a;
                    break;
                }
            }

            if (index > -1)
            {
                m_list.RemoveAt(index);
            }
        }

        /// <summary>
        /// Přidá a nastaví na první pozici v seznamu.
        /// </summary>
        public void AddProject(Project.Project project)
        {
            // A project without a data source could not be matched again, so it is not recorded.
            if (project.DataSource == null || String.IsNullOrEmpty(project.DataSource.ToString()))
            {
                return;
            }

            Int32 foundAt = -1;

            for (Int32 a = 0; a < m_list.Count; a++)
            {
                if (Equals(m_list[a].DataSource, project.DataSource))
                {
                    foundAt = a;
                    break;
                }
            }

            // Re-adding a known project drops its old entry so it appears only once, e.g. list
            // A,B,C plus B becomes B,A,C.
            if (foundAt > -1)
            {
                m_list.RemoveAt(foundAt);
            } 

            /// * Nastav na první pozici a zapiš. 
            /// 
            m_list.Insert(0, project);
            Save();
        }

        #endregion

        #region Save

        /// <summary>
        /// First blanks every path slot so that slots past the current list length keep no old
        /// paths. Then it writes the path and description of each project in list order.
        /// </summary>
        public void Save()
        {
            // * Vycisti seznam
            // 
            for (Int32 a = 0; a < MAX_NUMBER_OF_PROJECTS; a++)
            {
                ProgramCore.This.Setting.SetValue("MRUProjects", "Project" + a, "");
            }

            // * Zapis seznam
            // 
            for (Int32 a = 0; a < m_list.Count; a++)
            {
                ProgramCore.This.Setting.SetValue("MRUProjects", "Project" + a, m_list[a].DataSource);
                ProgramCore.This.Setting.SetValue("MRUProjects", "ProjectDesc" + a, m_list[a].Description);
            }
        }
        #endregion
        #endregion // Public methods
	}
}
