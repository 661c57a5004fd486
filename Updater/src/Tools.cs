/*
 * Finds the program the updater sits beside, reads its assembly version, and closes its running
 * copies. StopApplication gathers processes by executable name plus, under Mono, mono-sgen
 * processes whose command line names the program, then asks each to close and kills it if needed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Updater
{
    class Tools
    {
        // Updater.exe лежит в папке программы
        public static string ApplicationFolder
        {
            get {
                return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }
        }

        // версия программы (ParentApplication), которая лежит рядом
        public static Version CurrentAppVersion
        {
            get {
                return AssemblyName.GetAssemblyName(Path.Combine(ApplicationFolder, Config.ParentApplication)).Version;
            }
        }

        // закрываем запущенную программу перед установкой новой версии
        public static void StopApplication()
        {
            List<Process> processes = new List<Process>(Process.GetProcessesByName(Path.GetFileNameWithoutExtension(Config.ParentApplication)));

            // под Mono программа видна как процесс mono-sgen, её .exe стоит в командной строке
            foreach (Process process in Process.GetProcessesByName("mono-sgen")) {
                string cmdline = "/proc/" + process.Id + "/cmdline";
                // /proc/<id>/cmdline holds NUL-separated arguments; only each argument's file name
                // is compared, ignoring case.
                if (File.Exists(cmdline) && Array.Exists(File.ReadAllText(cmdline).Split('\0'), arg => Path.GetFileName(arg).Equals(Config.ParentApplication, StringComparison.OrdinalIgnoreCase))) {
                    processes.Add(process);
                }
            }

            foreach (Process process in processes) {
                // Kill follows when CloseMainWindow returns false, e.g. with no main window, or
                // when the process is still running after 10000 ms.
                if (!process.CloseMainWindow() || !process.WaitForExit(10000)) {
                    process.Kill();
                    process.WaitForExit();
                }
            }
        }
    }
}
