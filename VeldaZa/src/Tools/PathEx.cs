/*
 * Rewrites paths on mapped network drives into UNC form, and tests whether a path is UNC or sits
 * on a mapped drive. Both path methods look for an ASCII letter followed by a colon, then ask the
 * Windows call WNetGetConnection in mpr.dll for the drive's remote name. A return of zero means
 * the drive is mapped to a network share.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace VeldaZa.Tools
{
    public class PathEx
    {
        [DllImport("mpr.dll", CharSet = CharSet.Unicode, EntryPoint = "WNetGetConnection", SetLastError = true)]
        public static extern int WNetGetConnection([MarshalAs(UnmanagedType.LPTStr)] string localName, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder remoteName, ref int length);

        /// <summary>
        /// A bare drive such as X: has length 2, so it skips the lookup and is returned unchanged;
        /// a null path throws on Length.
        /// </summary>
        public static string GetUNCPath(string originalPath)
        {
            // The 512-character buffer receives the remote share name, and size passes its
            // capacity to the call by reference.
            StringBuilder sb = new StringBuilder(512);
            int size = sb.Capacity;

            // look for the {LETTER}: combination ...
            if (originalPath.Length > 2 && originalPath[1] == ':')
            {
                // don't use char.IsLetter here - as that can be misleading
                // the only valid drive letters are a-z && A-Z.
                char c = originalPath[0];
                if (c >= 'a' && c <= 'z' || c >= 'A' && c <= 'Z')
                {
                    int error = WNetGetConnection(originalPath.Substring(0, 2),
                        sb, ref size);
                    if (error == 0)
                    {
                        DirectoryInfo dir = new DirectoryInfo(originalPath);

                        // The root is stripped from the full path. For example, Z:\docs\a.txt with
                        // Z: mapped to \\srv\share becomes docs\a.txt and then
                        // \\srv\share\docs\a.txt.
                        string path = Path.GetFullPath(originalPath)
                            .Substring(Path.GetPathRoot(originalPath).Length);
                        return Path.Combine(sb.ToString().TrimEnd(), path);
                    }
                }
            }

            // Relative paths, unmapped local drives and failed lookups all come back as the input
            // unchanged.
            return originalPath;
        }

        public static bool IsUNCPath(string originalPath)
        {
            StringBuilder sb = new StringBuilder(512);
            int size = sb.Capacity;

            // look for the {LETTER}: combination ...
            if (originalPath.StartsWith(@"\\"))
            {
                // A path beginning with two backslashes counts as UNC with no network lookup.
                return true;
            }
            if (originalPath.Length > 2 && originalPath[1] == ':')
            {
                // don't use char.IsLetter here - as that can be misleading
                // the only valid drive letters are a-z && A-Z.
                char c = originalPath[0];
                if (c >= 'a' && c <= 'z' || c >= 'A' && c <= 'Z')
                {
                    int error = WNetGetConnection(originalPath.Substring(0, 2),
                        sb, ref size);
                    if (error == 0)
                        return true;
                }
            }
            return false;
        }

        public static string GetNewTempFile()
        {
            // Creates a uniquely named empty file in the temp folder and returns its full path.
            return System.IO.Path.GetTempFileName();
        }

    }
}
