using System.IO;

namespace ModuleXodConvertor
{
    public static class Tools
    {
        /// <summary>
        /// Joins any number of path parts, e.g. folder, level number and tile name.
        /// </summary>
        public static string PathCombine(params string[] paths)
        {
            string path = "";
            foreach (string part in paths)
            {
                path = Path.Combine(path, part);
            }
            return path;
        }
    }
}
