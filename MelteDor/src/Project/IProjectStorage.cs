/*
 * Contract for saving, saving-as and opening a project through a selectable data source.
 */
namespace MelteDor.Project
{
    public interface IProjectStorage
    {
        void Save(Project project);
        void SaveAs(Project project);
        object SelectDataSourceGui();
        Project Open(Project initializedProject, object dataSource);
    }
}
