using System;
using System.Text;
using System.Windows.Forms;
using System.IO;


namespace VeldaZa.Tools
{
    public class Tools
    {
        /// <summary>
        /// 25.4 mm is one inch, so 25.4 mm gives 100 and 10 mm about 39.37.
        /// </summary>
        public static double MMToHundredthInch(double mm)
        {
            return ((mm / 25.4) * 100);
        }

        public static double HundredthInchToMM(double hi)
        {
            // One hundredth of an inch is 0.254 mm; 100 gives 25.4.
            return (hi * 0.254);
        }



        public static string FolderApplicationDataAllUsers
        {
            get
            {
                string sFolder;
                sFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                return sFolder;
            }
        }

        /// <summary>
        /// Gets the application folder.
        /// </summary>
        /// <returns>Full path without file name.</returns>
        public static string getApplicationFolder()
        {
            return Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
        }

        /// <summary>
        /// Returns a given application's settings folder.
        /// </summary>
        /// <param name="rootName">The given application name.</param>
        /// <returns>The full path to application's settings folder.</returns>
        public static string getSettingsFolderPerApplication(string rootName)
        {
            string settingsPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string evsanexSettingsPath = System.IO.Path.Combine(settingsPath, rootName);

            // Created under the roaming ApplicationData folder if missing, so callers can write
            // into it at once.
            if (!Directory.Exists(evsanexSettingsPath))
            {
                Directory.CreateDirectory(evsanexSettingsPath);
            }
            return evsanexSettingsPath;
        }

        /// <summary>
        /// Returns a Evsanex settings folder.
        /// </summary>
        /// <returns>The full path to Evsanex's settings folder.</returns>
        public static string getSettingsFolder()
        {
            return getSettingsFolderPerApplication("Evsanex");
        }

        /// <summary>
        /// Returns a Evsanex settings subfolder full path.
        /// </summary>
        /// <param name="subPath">The Evsanex settings subfolder.</param>
        /// <returns>The full path to Evsanex's settings subfolder.</returns>
        public static string getSettingsFolder(string subPath)
        {
            if (String.IsNullOrEmpty(subPath))
            {
                return getSettingsFolder();
            }
            // Only the root settings folder is created here; the subfolder is not.
            return System.IO.Path.Combine(getSettingsFolder(), subPath);
        }


        /// <summary>
        /// Splits on backslashes and compares segments case-sensitively. Example: C:\a\b and
        /// C:\a\c\d.txt give ..\c\d.txt.
        /// </summary>
        public static String GetRelativePath(String absolutePath, String relativeTo)
        {
            String[] absoluteDirectories = absolutePath.Split('\\');
            String[] relativeDirectories = relativeTo.Split('\\');

            //Get the shortest of the two paths
            int length = absoluteDirectories.Length < relativeDirectories.Length ?
                                    absoluteDirectories.Length : relativeDirectories.Length;

            //Use to determine where in the loop we exited
            int lastCommonRoot = -1;
            int index;

            //Find common root
            for (index = 0; index < length; index++)
                if (absoluteDirectories[index] == relativeDirectories[index])
                    lastCommonRoot = index;
                else
                    break;

            //If we didn't find a common prefix then return the path unchanged
            if (lastCommonRoot == -1)
            {
                // Paths with different first segments, such as different drives, have no relative
                // form, so relativeTo comes back as given.
                return relativeTo;
            }

            //Build up the relative path
            StringBuilder relativePath = new StringBuilder();

            //Add on the ..
            for (index = lastCommonRoot + 1; index < absoluteDirectories.Length; index++)
            {
                // Empty segments, as from a trailing backslash, add no ..\ step.
                if (absoluteDirectories[index].Length > 0) relativePath.Append("..\\");
            }

            //Add on the folders
            for (index = lastCommonRoot + 1; index < relativeDirectories.Length - 1; index++)
                relativePath.Append(relativeDirectories[index] + "\\");
            // The last segment goes without a trailing backslash.
            if (lastCommonRoot < relativeDirectories.Length - 1)
                relativePath.Append(relativeDirectories[relativeDirectories.Length - 1]);

            return relativePath.ToString();
        }
    }
}
