using System;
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
            foreach (Process process in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(Config.ParentApplication))) {
                if (!process.CloseMainWindow() || !process.WaitForExit(10000)) {
                    process.Kill();
                    process.WaitForExit();
                }
            }
        }
    }
}
