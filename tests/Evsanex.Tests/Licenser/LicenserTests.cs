/*
 * These tests run the licensing helper as a separate process, writing the command into a file in
 * the temp folder first, and check its exit code and the files it writes. "init*" followed by
 * names joined with "|" creates the named files in RegFolder, and "copy*source*target" moves a
 * file. Per the test data, 0 means success, 1 means no command file, 2 means a missing copy
 * source, and 3 means a path that leaves RegFolder.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Evsanex.Tests.Licenser
{
    /// <summary> Licenser.exe run the way the program runs it, with a command file in TEMP. </summary>
    public class LicenserTests
    {
        /// <summary>
        /// When the system special folder is reported as an empty path, common application data is
        /// used instead.
        /// </summary>
        static readonly string RegFolder = Environment.GetFolderPath(Environment.SpecialFolder.System).Length == 0
            ? Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
            : Environment.GetFolderPath(Environment.SpecialFolder.System);

        static int Run(string command)
        {
            // A unique name keeps concurrent runs from reading each other's commands.
            string file = Path.Combine(Path.GetTempPath(), "lic_" + Guid.NewGuid().ToString("N") + ".tmp");
            if (command != null)
                File.WriteAllText(file, command);
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Licenser.exe");
            // The current process's executable is started with the helper's path as its first
            // argument. Only the command file's name is passed, without its folder. With a null
            // command no file is written and no name is passed.
            var psi = new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName, "\"" + exe + "\" " + (command != null ? Path.GetFileName(file) : ""))
            {
                // UseShellExecute = false starts the executable directly with these arguments and
                // no shell in between.
                UseShellExecute = false
            };
            using (var p = Process.Start(psi))
            {
                p.WaitForExit();
                File.Delete(file); // a refused command leaves its file
                return p.ExitCode;
            }
        }

        [Fact]
        public void InitCreatesMissingFilesAndKeepsExisting()
        {
            string a = "evsx_test_" + Guid.NewGuid().ToString("N"), b = a + "b";
            string pa = Path.Combine(RegFolder, a), pb = Path.Combine(RegFolder, b);
            // The second file already exists with three lines, and init must leave it unchanged.
            File.WriteAllText(pb, "owner\nserial\n1\n");
            try
            {
                Assert.Equal(0, Run("init*" + a + "|" + b));
                var lines = File.ReadAllLines(pa);
                Assert.Equal(3, lines.Length);
                Assert.Equal("", lines[0]);
                Assert.Equal("", lines[1]);
                // The new file's third line holds DateTime ticks, which must fall within the last
                // five minutes.
                Assert.InRange(new DateTime(long.Parse(lines[2])), DateTime.Now.AddMinutes(-5), DateTime.Now);
                Assert.Equal("owner\nserial\n1\n", File.ReadAllText(pb));
            }
            finally
            {
                File.Delete(pa);
                File.Delete(pb);
            }
        }

        [Fact]
        public void CopyMovesFile()
        {
            string src = Path.GetTempFileName(), dst = src + ".moved";
            File.WriteAllText(src, "data");
            Assert.Equal(0, Run("copy*" + src + "*" + dst));
            Assert.False(File.Exists(src));
            Assert.Equal("data", File.ReadAllText(dst));
            File.Delete(dst);
        }

        [Theory]
        [InlineData("init*../outside.reg", 3)]
        [InlineData(null, 1)]
        [InlineData("copy*/nonexistent/evsx_src*/tmp/evsx_dst", 2)]
        public void RefusedCommandsGiveTheirExitCodes(string command, int exitCode)
        {
            Assert.Equal(exitCode, Run(command));
            // No refused command may have created a file one level above RegFolder.
            Assert.False(File.Exists(Path.GetFullPath(Path.Combine(RegFolder, "../outside.reg"))));
        }
    }
}
