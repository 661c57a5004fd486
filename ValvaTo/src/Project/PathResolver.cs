/*
 * Converts paths between absolute form and a form relative to the folder that holds the project,
 * taking that folder from the project's DataSource string.
 */
using System.IO;
using VeldaZa.Tools;


namespace ValvaTo.Project
{
	/// <summary>
	/// Summary description for PathResolver.
	/// </summary>
	public class PathResolver : IPathResolver
	{
		/// <summary>
        /// Gets absolute path.
        /// </summary>
	    public string GetAbsolutePath(ProjectBase project, string path)
	    {		  
            if (string.IsNullOrEmpty(path))
            {
                // Null or empty input gives an empty string, not the project folder.
                return "";
            }

		  if (Path.IsPathRooted(path))
		  {
			  return path;
		  }

		  // For example, DataSource "C:\proj\a.xml" and "data\r.shp" give "C:\proj\data\r.shp".
		  return Path.Combine(Path.GetDirectoryName(project.DataSource.ToString()), path);
	    }

	    /// <summary>
	    /// Gets relative path.
	    /// </summary>
	    public string GetRelativePath(ProjectBase project, string path)
	    {
		  if (string.IsNullOrEmpty(path))
		  {
			 return "";
		  }
		
		  return VeldaZa.Tools.Tools.GetRelativePath(Path.GetDirectoryName(project.DataSource.ToString()), path);
	    }

	}
}
