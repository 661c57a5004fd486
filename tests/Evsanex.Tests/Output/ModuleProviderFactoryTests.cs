using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelteDor;
using ValvaTo.Modules;
using Xunit;

namespace Evsanex.Tests.Output
{
    /// <summary>
    /// Job 68: ModuleProviderFactory looks for Module*.dll beside the running program (Application.ExecutablePath), so
    /// the check runs in a small host program in a folder holding only the host and a copy of the XOD module.
    /// </summary>
    public class ModuleProviderFactoryTests : IDisposable
    {
        /// <summary>
        /// One folder per test, since xUnit creates a new instance and calls Dispose for each test.
        /// </summary>
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "modules_" + Guid.NewGuid().ToString("N"));

        public void Dispose() { Directory.Delete(m_dir, true); }

        [Fact]
        public void FactoryFindsTheModuleDllInTheProgramFolder()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(m_dir);
            File.Copy(Path.Combine(bin, "ModuleXodConvertor.dll"), Path.Combine(m_dir, "ModuleXodConvertor.dll"));
            // The host references only System.dll and loads the test assembly at run time from the
            // bin folder given as its first argument.
            var p = new CompilerParameters(new[] { "System.dll" }, Path.Combine(m_dir, "Host.exe")) { GenerateExecutable = true };
            // The host resolves missing assemblies from the bin folder. Its own folder, which
            // holds only the copied module, is what Application.ExecutablePath points to. When
            // FindsModule throws, the host prints the inner exception and exits with 1.
            CompilerResults r = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(p,
                "using System; using System.IO; using System.Reflection; static class H { static int Main(string[] a) {" +
                " AppDomain.CurrentDomain.AssemblyResolve += (s, e) => { string f = Path.Combine(a[0], new AssemblyName(e.Name).Name + \".dll\"); return File.Exists(f) ? Assembly.LoadFrom(f) : null; };" +
                " try { Assembly.LoadFrom(Path.Combine(a[0], \"Evsanex.Tests.dll\")).GetType(a[1], true).GetMethod(a[2]).Invoke(null, null); return 0; }" +
                " catch (TargetInvocationException e) { Console.WriteLine(e.InnerException); return 1; } } }");
            // On a compile error the compiler output becomes the failure message.
            Assert.False(r.Errors.HasErrors, string.Join("\n", r.Output.Cast<string>()));
            var psi = new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName,
                string.Format("\"{0}\" \"{1}\" {2} {3}", p.OutputAssembly, bin, typeof(ModuleProviderFactoryTests).FullName, nameof(FindsModule)))
            { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process proc = Process.Start(psi))
            {
                // All output is read before WaitForExit, so a full pipe cannot stall the child.
                string output = proc.StandardOutput.ReadToEnd();
                proc.WaitForExit();
                Assert.True(proc.ExitCode == 0, output);
            }
        }

        /// <summary> As the program starts (ProgramCore.InitProviders): the factory scans the program folder. </summary>
        public static void FindsModule()
        {
            ModuleProviderFactory.Init();
            IModuleFactory module = ModuleProviderFactory.This.GetModuleFactory("XOD");
            // The module must load from the host's folder, not from the bin folder the resolver
            // also serves.
            Assert.Equal(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ModuleXodConvertor.dll"), module.GetType().Assembly.Location);
            // Exactly one factory is found, because the host's folder holds no other Module*.dll.
            Assert.Equal(new[] { module }, ModuleProviderFactory.This.GetModuleFactoryList());
            Assert.Equal("XOD", ModuleProviderFactory.This.GetName("XOD"));
        }
    }
}
