/*
 * Checks the theme plug-ins, running each check in a separate host process. Every [Fact] calls
 * InProgramFolder with the name of a public static method. InProgramFolder compiles a one-class
 * host into the test folder on first use, starts it, and fails with the host's output when the
 * host returns non-zero. Inside the host, each method calls Start to set the UI language and scan
 * for themes, and MapWithLayer builds a map with a layer of the theme. Add then puts a feature
 * with attribute values into that layer, and a drawn pixel or the style's symbol is compared with
 * the top-left pixel of the theme's picture.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using DataProvider.Features;
using DataProvider.Providers;
using GisRenderer;
using GisRenderer.Layer;
using GisRenderer.Style;
using ThemeProvider;
using VectorData.Geometry;
using Xunit;

namespace Evsanex.Tests.Themes
{
    /// <summary>
    /// The Theme*.dll plug-ins. The factory and the themes look beside the running program
    /// (Application.ExecutablePath) for the plug-ins and their data, so each check runs in a small host program
    /// placed beside the tests, where the theme projects and their data are copied as beside Evsanex.exe.
    /// </summary>
    public class ThemeTests
    {
        /// <summary>
        /// This is the tests' own folder: the host is compiled here, started with it as working
        /// directory, and the reference pictures are read from it.
        /// </summary>
        static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

        static void InProgramFolder(string method)
        {
            // The host is compiled only when the file is missing, so an existing ThemeTestHost.exe
            // is reused as it is.
            string host = Path.Combine(Folder, "ThemeTestHost.exe");
            if (!File.Exists(host))
            {
                // Only System.dll is referenced, because the host reaches the tests through
                // reflection alone.
                var p = new CompilerParameters(new[] { "System.dll" }, host) { GenerateExecutable = true };
                // The host's Main loads the assembly named a[0], gets type a[1] (throwing if it is
                // missing) and invokes its public method a[2] with no instance and no arguments,
                // so the checked methods must be public, static and parameterless. A failure
                // inside the method arrives as TargetInvocationException; the host prints the
                // inner exception and returns 1.
                CompilerResults r = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(p,
                    "static class H { static int Main(string[] a) { try { System.Reflection.Assembly.Load(a[0]).GetType(a[1], true).GetMethod(a[2]).Invoke(null, null); return 0; }" +
                    " catch (System.Reflection.TargetInvocationException e) { System.Console.WriteLine(e.InnerException); return 1; } } }");
                // If the source does not compile, the compiler output becomes the failure message.
                Assert.False(r.Errors.HasErrors, string.Join("\n", r.Output.Cast<string>()));
            }
            // The host's path goes first, ahead of the assembly name, the type and the method,
            // which the host's Main reads as a[0], a[1] and a[2].
            var psi = new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName,
                string.Format("\"{0}\" Evsanex.Tests {1} {2}", host, typeof(ThemeTests).FullName, method))
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = Folder };
            using (Process proc = Process.Start(psi))
            {
                // Output is read to the end before WaitForExit, so a host that writes more than
                // the pipe holds cannot leave both processes waiting on each other.
                string output = proc.StandardOutput.ReadToEnd();
                proc.WaitForExit();
                // On failure the message is the host's output, which is the inner exception
                // printed by Main.
                Assert.True(proc.ExitCode == 0, output);
            }
        }

        /// <summary> As the program starts: UI language, then the factory scans its folder. </summary>
        static void Start(string lang)
        {
            // The culture is set before Init, in the program's start order; FindsThemes passes
            // "en" to get the English names it expects, and the drawing checks pass "cs".
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
            ThemeProviderFactory.Init();
        }

        /// <summary> A map of 100 x 100 px at 1 unit per pixel with a new layer of the theme, as FLayer makes it. </summary>
        static Map MapWithLayer(LayerType type, string code, out VectorLayer layer)
        {
            // The viewport is centred on world (50, 50) at 1 unit per pixel, so world (50, 50)
            // falls on pixel (50, 50) and world 0..100 fills the image.
            var map = new Map { Size = new Size(100, 100) };
            map.Spatial.SetViewPort(50, 50, 1);
            layer = new VectorLayer(type) { Name = code, DataProvider = new FeatureMemoryProvider() };
            // The code selects the theme provider (ln, pz or dz in these tests).
            layer.Theme = ThemeProviderFactory.This.GetProvider(code, null);
            // The theme builds its structure on the layer's still empty table, before Add puts any
            // feature in.
            layer.Theme.CreateStructure(layer.DataProvider.GetFullFeatureDataTableNoClone(), layer);
            map.Layers.Add(layer);
            return map;
        }

        static IFeatureDataRow Add(VectorLayer layer, AbstractGeometry geometry, params string[] columnValues)
        {
            // columnValues alternates names and values, so "Znacka1", "B1", "Znacka2", "P04" gives
            // Znacka1 = B1 and Znacka2 = P04. An odd count throws at columnValues[i + 1], and a
            // repeated name keeps its last value.
            var data = new Dictionary<string, object>();
            for (int i = 0; i < columnValues.Length; i += 2)
                data[columnValues[i]] = columnValues[i + 1];
            return ((FeatureMemoryProvider)layer.DataProvider).AddFeature(data, geometry, null);
        }

        static int Colour(string picture)
        {
            // Reads the top-left pixel of a picture in the tests' folder; each check samples a
            // spot of the drawing that must have that same colour.
            using (var bmp = new Bitmap(Path.Combine(Folder, picture)))
                return bmp.GetPixel(0, 0).ToArgb();
        }

        [Fact]
        public void FactoryFindsTheThemesInTheProgramFolder() { InProgramFolder(nameof(FindsThemes)); }

        public static void FindsThemes()
        {
            Start("en");
            ThemeProviderFactory f = ThemeProviderFactory.This;
            // Each code's provider must come from the matching Theme*.dll assembly.
            Assert.Equal(new[] { "ThemeLines", "ThemePZ", "ThemeTS" },
                new[] { "ln", "pz", "dz" }.Select(c => f.GetProvider(c, null).GetType().Assembly.GetName().Name));
            Assert.Equal(new[] { "Special line types", "Greenery register", "Traffic signs" },
                new[] { "ln", "pz", "dz" }.Select(f.GetName));
            Assert.Equal(new[] { "ln" }, f.GetProviders(LayerType.Line));
            // The codes are sorted descending, so the check holds whatever order the factory lists
            // the point themes in.
            Assert.Equal(new[] { "pz", "dz" }, f.GetProviders(LayerType.Point).OrderByDescending(c => c));
            Assert.Equal(new[] { "pz" }, f.GetProviders(LayerType.Polygon));
        }

        [Fact]
        public void LineIsDrawnWithThePenOfItsCode() { InProgramFolder(nameof(DrawsLine)); }

        public static void DrawsLine()
        {
            Start("cs");
            VectorLayer layer;
            Map map = MapWithLayer(LayerType.Line, "ln", out layer);
            var line = new XLineString();
            line.Vertices.Add(new XCoordinate(10, 50));
            line.Vertices.Add(new XCoordinate(90, 50));
            // The line crosses world (50, 50), the map's centre, so pixel (50, 50) lies on it.
            Add(layer, line, "Druh_kod", "ZD");

            using (Bitmap img = map.GetImage(true, false, false, true))
                Assert.Equal(Colour("ln/ZD.png"), img.GetPixel(50, 50).ToArgb());
        }

        [Fact]
        public void PointGetsTheSymbolOfItsCode() { InProgramFolder(nameof(PointSymbol)); }

        public static void PointSymbol()
        {
            Start("cs");
            VectorLayer layer;
            Map map = MapWithLayer(LayerType.Point, "pz", out layer);
            IFeatureDataRow row = Add(layer, new XPoint(50, 50), "Druh_kod", "K");

            var style = (PointStyle)layer.Theme.GetStyle(map, layer, row);
            Assert.Equal(Colour("pz/K.png"), style.PointSymbol.GetPixel(8, 8).ToArgb());
        }

        [Fact]
        public void TrafficSignsOfTheFeatureAreStackedOnThePost() { InProgramFolder(nameof(TrafficSigns)); }

        public static void TrafficSigns()
        {
            Start("cs");
            VectorLayer layer;
            Map map = MapWithLayer(LayerType.Point, "dz", out layer);
            IFeatureDataRow row = Add(layer, new XPoint(50, 50), "Znacka1", "B1", "Znacka2", "P04");

            Bitmap sign = ((PointStyle)layer.Theme.GetStyle(map, layer, row)).PointSymbol;
            // Samples run down the symbol at x 20: y 10 falls in the first sign, y 50 in the
            // second, and y 150 in the post beneath them.
            Assert.Equal(Colour("zn/B1.png"), sign.GetPixel(20, 10).ToArgb());
            Assert.Equal(Colour("zn/P4.png"), sign.GetPixel(20, 50).ToArgb());    // P04 is drawn from P4.png
            Assert.Equal(Colour("zn/_sloupek.png"), sign.GetPixel(20, 150).ToArgb()); // the post below the signs
        }

        [Fact]
        public void UnknownSignCodeGivesTheBlankSign() { InProgramFolder(nameof(UnknownSign)); }

        public static void UnknownSign()
        {
            Start("cs");
            VectorLayer layer;
            Map map = MapWithLayer(LayerType.Point, "dz", out layer);
            // X99 is a code the theme has no sign for, so the blank sign is expected in the first
            // place.
            IFeatureDataRow row = Add(layer, new XPoint(50, 50), "Znacka1", "X99");

            Bitmap sign = ((PointStyle)layer.Theme.GetStyle(map, layer, row)).PointSymbol;
            Assert.Equal(Colour("zn/_prazdna.png"), sign.GetPixel(20, 10).ToArgb());
        }

        [Fact]
        public void ZoneSignInTheLastColumnIsDrawn() { InProgramFolder(nameof(ZoneSignLast)); }

        public static void ZoneSignLast()
        {
            Start("cs");
            VectorLayer layer;
            Map map = MapWithLayer(LayerType.Point, "dz", out layer);
            // The zone code IP25A sits in Znacka4 with Znacka2 and Znacka3 left out; the check is
            // that the style is still built with B1 on top.
            IFeatureDataRow row = Add(layer, new XPoint(50, 50), "Znacka1", "B1", "Znacka4", "IP25A");

            Bitmap sign = ((PointStyle)layer.Theme.GetStyle(map, layer, row)).PointSymbol;
            Assert.Equal(Colour("zn/B1.png"), sign.GetPixel(20, 10).ToArgb());
        }
    }
}
