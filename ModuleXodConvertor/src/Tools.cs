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
            return Path.Combine(paths);
        }
    }
}
