/*
 * Converts paths between absolute form and form relative to the given ProjectBase.
 */
namespace ValvaTo.Project
{
    public interface IPathResolver
    {
        string GetAbsolutePath(ProjectBase project, string path);
        string GetRelativePath(ProjectBase project, string path);
    }
}
