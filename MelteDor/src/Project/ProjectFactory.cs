/*
 * Lazily created single instance that forwards opening, saving and data-source selection to a
 * replaceable IProjectStorage, which is file-based by default.
 */
namespace MelteDor.Project
{
    public class ProjectFactory
    {
        private static ProjectFactory m_this;

        private ProjectFactory()
        {
            ProjectStorage = new ProjectFileStorage();
        }
        public IProjectStorage ProjectStorage { get; set; }

        /// <summary>
        /// Created on first access and then reused; replacing ProjectStorage affects every later
        /// call through this instance.
        /// </summary>
        public static ProjectFactory This
        {
            get
            {
                if (m_this == null)
                {
                    m_this = new ProjectFactory();
                }
                return m_this;
            }
        }

        public object SelectDataSourceGui()
        {
            return ProjectStorage.SelectDataSourceGui();
        }

        public Project Open(Project initializedProject, object dataSource)
        {
            return ProjectStorage.Open(initializedProject, dataSource);
        }

        public void Save(Project project)
        {
            ProjectStorage.Save(project);
        }

        public void SaveAs(Project project)
        {
            ProjectStorage.SaveAs(project);
        }
    }
}
