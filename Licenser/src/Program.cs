/*
 * Reads a command file from the temp folder and runs the action named by the first '*'-separated
 * field of its first line. "init" creates registration files in the system folder, each stamped
 * with the current time in ticks. "copy" overwrites one file with another and then deletes the
 * source. The outcome is reported through Environment.ExitCode: 1 for missing arguments, 2 for a
 * missing source file, 3 for too few copy fields or any exception from an action. An unknown
 * action does nothing and still counts as success.
 */
using System;
using System.Globalization;
using System.IO;

namespace Licenser
{
    class Program
    {
        /// <summary>
        /// A fixed en-US number format makes the written tick count independent of the current
        /// culture.
        /// </summary>
        static NumberFormatInfo numberFormat_EnUS = new CultureInfo("en-US", false).NumberFormat;

        static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Environment.ExitCode = 1;
                return;
            }
            // args[0] is a name relative to the temp folder; a rooted path is returned unchanged
            // by Path.Combine.
            string filePath = Path.Combine(Path.GetTempPath(), args[0]);
            var lines = File.ReadAllLines(filePath);
            var options = lines[0].Split('*');
            var action = options[0];
            try
            {
                if (action.Equals("init"))
                {
                    InitRegFile(options);
                }
                else if (action.Equals("copy"))
                {
                    CopyFile(options);
                }
            }
            catch(Exception)
            {
                Environment.ExitCode = 3;
                return;
            }
            // The command file is kept whenever an action set an error code, for example 2 after a
            // missing copy source.
            if (Environment.ExitCode == 0)
                File.Delete(filePath);
        }
        
        static void CopyFile(string[] args)
        {
            if (args.Length < 3)
            {
                Environment.ExitCode = 3;
                return;
            }
            string firstFilePath = args[1];
            string secondFilePath = args[2];
            if (!File.Exists(firstFilePath))
            {
                Environment.ExitCode = 2;
                return;
            }
            // Copying with overwrite and then deleting makes the pair act as a move. If the copy
            // throws, the source remains and Main sets code 3.
            File.Copy(firstFilePath, secondFilePath, true);
            File.Delete(firstFilePath);
        }

        static void InitRegFile(string[] args)
        {
            if (args.Length < 2)
            {
                Environment.ExitCode = 1;
                return;
            }
            string names = args[1];

            // One field can hold several names separated by '|', for example "a.dat|b.dat".
            string[] array = names.Split('|');

            var actTime = DateTime.Now;

            string systemPath = Environment.GetFolderPath(Environment.SpecialFolder.System);
            if (systemPath.Length == 0)
                systemPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            foreach (string s in array)
            {
                string fullPath = Path.Combine(systemPath, s);

                // Names that resolve outside the folder, such as "..\x", throw, which Main turns
                // into exit code 3. Files already created for earlier names remain.
                if (!IsInsideFolder(systemPath, fullPath))
                {
                    throw new ArgumentException("Registration file name must refer to a file in the system folder.");
                }

                // Existing files are left untouched, so a rerun keeps their original timestamp.
                if (!File.Exists(fullPath))
                {
                    using (var streamWriter = new StreamWriter(fullPath))
                    {
                        // The file holds two empty lines, then the tick count on the third line.
                        streamWriter.WriteLine("");
                        streamWriter.WriteLine("");
                        streamWriter.WriteLine(actTime.Ticks.ToString(numberFormat_EnUS));
                    }
                }
            }
        }

        private static bool IsInsideFolder(string baseFolder, string path)
        {
            // The forced trailing separator keeps a sibling folder whose name merely starts with
            // the base name from counting as inside.
            string basePath = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
    }
}
