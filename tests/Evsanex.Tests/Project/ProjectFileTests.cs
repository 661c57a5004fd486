/*
 * Writes projects with ProjectWriter into memory and parses them back with ProjectParser onto a
 * fresh project, then compares the XML text and the contents read. Shapefiles for the layers go
 * into a temporary folder made for each test instance and deleted on Dispose. The UI facts start
 * the main window with RunMain. It runs steps one per timer tick inside the window's own message
 * loop and retries a step until it returns true. Map, Xdotool and Dialog let the steps wait for
 * the map tab, send real pointer and key input through the X server, and find the open modal
 * dialog. EditingTests imports these helpers statically.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DataProvider.Features;
using DataProvider.Providers;
using GisRenderer.Layer;
using GisRenderer.Rules;
using GisRenderer.Style;
using MelteDor;
using MelteDor.Filter;
using MelteDor.Forms;
using MelteDor.Forms.MDIChildren;
using MelteDor.Legend;
using MelteDor.MapLayer;
using MelteDor.Notes;
using MelteDor.Project;
using ShapeFile.Structure;
using VectorData.Geometry;
using Xunit;
using Canvas = global::VectorCanvas.VectorCanvas;
using GisProject = MelteDor.Project.Project;

namespace Evsanex.Tests.ProjectFile
{
    /// <summary> .xgp files as the map tab saves (ProjectWriter) and opens them (ProjectParser), the editions of ProgramCore,
    /// and the main window's application menu and map tabs. </summary>
    public class ProjectFileTests : IDisposable
    {
        /// <summary>
        /// A fresh folder name for each instance; xUnit makes one instance per fact, so facts do
        /// not share files.
        /// </summary>
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "xgp_" + Guid.NewGuid().ToString("N"));

        public ProjectFileTests() { Directory.CreateDirectory(m_dir); }

        /// <summary>
        /// Deletes the folder together with everything written into it.
        /// </summary>
        public void Dispose() { Directory.Delete(m_dir, true); }

        /// <summary> A project on a fresh canvas, as FMDIMap.OpenProject prepares it. </summary>
        GisProject NewProject()
        {
            // DataSource names a project file inside the test folder.
            var project = new GisProject("Test") { DataSource = Path.Combine(m_dir, "p.xgp") };
            project.Canvas = new Canvas { Size = new Size(200, 200) };
            // Coordinate systems are looked up through SridReader, which the EPSG id and the WKT
            // in the round trip rely on.
            project.Map.CoordinateFactory = MelteDor.Tools.SridReader.This;
            return project;
        }

        /// <summary> A shapefile of two points with NAME and NUM, as a layer saved by LayerHolder.SaveShpFile. </summary>
        string WriteShp(string name)
        {
            IFeatureDataTable table = FeaturesFactory.CreateFeatureDataTableInstance();
            table.Columns.AddColumn("NAME", typeof(string), 20);
            table.Columns.AddColumn("NUM", typeof(int), 0);
            // Two rows: id 1 at (0, 0) with p0 and 0, and id 2 at (10, 20) with p1 and 1.
            for (int i = 0; i < 2; i++)
            {
                IFeatureDataRow row = table.Rows.NewRow();
                row.Id = i + 1;
                row.Geometry = new XPoint(10 * i, 20 * i);
                row.SetColumnsValues(new object[] { "p" + i, i });
                table.Rows.AddRow(row);
            }
            string file = Path.Combine(m_dir, name + ".shp");
            // Writes the shapefile under the given name in the test folder; the third argument is
            // null.
            new ShapeFileWriter { ShapeType = ShapeType.Point }.Create(file, table, null);
            return file;
        }

        static string Write(GisProject project)
        {
            var ms = new MemoryStream();
            new ProjectWriter().Write(project, ms);
            // The writer's bytes as UTF-8 text, so that two writes can be compared as strings.
            return Encoding.UTF8.GetString(ms.ToArray());
        }

        GisProject Read(string xml)
        {
            var parser = new ProjectParser();
            // Parses into a fresh NewProject, with its canvas and coordinate lookup, as opening a
            // file would.
            parser.Load(NewProject(), new MemoryStream(Encoding.UTF8.GetBytes(xml)));
            return parser.Project;
        }

        /// <summary> MessageBox.Show blocks; its modal loop still runs this timer, which closes it. </summary>
        static void CloseMessagesSoon()
        {
            var timer = new Timer { Interval = 300 };
            // Closes every open form once, then disposes the timer; the form list is copied first
            // because closing changes Application.OpenForms.
            timer.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); timer.Dispose(); };
            timer.Start();
        }

        [Fact]
        public void ProjectWithAllContentsReadsBackEqual()
        {
            GisProject project = NewProject();
            project.Map.Spatial.CoordinateSystem = MelteDor.Tools.SridReader.This.GetCoordinateSystemById(5514);
            // Map is set before the data source is initialised from the path.
            var shp = new VectorLayer(LayerType.Point) { Name = "shp", Path = WriteShp("a"), Map = project.Map };
            // An ESRI .prj as ogr2ogr -a_srs EPSG:5514 writes it names no EPSG code: the layer's system is saved as WKT.
            File.WriteAllText(Path.ChangeExtension(shp.Path, ".prj"), "PROJCS[\"S-JTSK_Krovak_East_North\",GEOGCS[\"GCS_S_JTSK\","
                + "DATUM[\"D_S_JTSK\",SPHEROID[\"Bessel_1841\",6377397.155,299.1528128]],PRIMEM[\"Greenwich\",0.0],"
                + "UNIT[\"Degree\",0.0174532925199433]],PROJECTION[\"Krovak\"],PARAMETER[\"False_Easting\",0.0],"
                + "PARAMETER[\"False_Northing\",0.0],PARAMETER[\"Pseudo_Standard_Parallel_1\",78.5],PARAMETER[\"Scale_Factor\",0.9999],"
                + "PARAMETER[\"Azimuth\",30.28813975277778],PARAMETER[\"Longitude_Of_Center\",24.83333333333333],"
                + "PARAMETER[\"Latitude_Of_Center\",49.5],PARAMETER[\"X_Scale\",-1.0],PARAMETER[\"Y_Scale\",1.0],"
                + "PARAMETER[\"XY_Plane_Rotation\",90.0],UNIT[\"Meter\",1.0]]");
            // Reads the shapefile and its .prj into the layer.
            LayerFactory.This.InitLayerDataSource(project.Map, shp.Path, shp, 0);
            project.Map.Layers.Add(shp);

            // A new layer edited in memory and saved as a shapefile keeps its memory provider.
            var memory = new VectorLayer(LayerType.Point) { Name = "memory", Path = WriteShp("b"), DataProvider = new FeatureMemoryProvider() };
            // The rule makes NUM greater than 1 give the fill colour blue.
            var style = new PolygonStyle { Name = "red", FillBrushColor = Color.Red, UseTextFromColumn = "NAME", UseRules = true };
            style.Rules.Add(new Rule("NUM", typeof(int), 1, Rule.EValueType.FillColor, Rule.EOperator.Gt, Color.Blue.ToArgb()));
            memory.Styles.Clear();
            memory.Styles.Add(style);
            // A computed column whose expression must come back after the round trip.
            memory.PseudoColumns.Add(new PseudoColumn("DOUBLE", typeof(int), "NUM*2"));
            project.Map.Layers.Add(memory);

            ILayer notes = project.CreateNoteLayer();
            project.Map.Layers.Add(notes);
            var line = new XLineString();
            line.Vertices.Add(new XCoordinate(1, 2));
            line.Vertices.Add(new XCoordinate(3, 4));
            // The note is a two-point line; its text and font are set through the note theme, then
            // the row is written back.
            IFeatureDataRow note = ((FeatureMemoryProvider)notes.DataProvider).AddFeature(line);
            ((ThemeNotes)notes.Theme).SetText(note, "a note");
            ((ThemeNotes)notes.Theme).SetFontName(note, "Tahoma");
            ((FeatureMemoryProvider)notes.DataProvider).UpdateFeature(note);

            project.ViewPorts.Add(new ViewPort { Text = "home", IsDefault = true, Center = new XCoordinate(5, 6), PixelSize = 0.5 });
            var filter = new LayerFilter { Name = "big", Active = true };
            filter.Items.Add(new LayerFilterItem { Layer = memory, ColumnName = "NUM", Value = "1" });
            project.Filters.Add(filter);
            project.Legends.Add(new LegendItem { Description = "roads", Color = Color.Green, Type = LayerType.Line });

            // Written once here; the parsed project must write the identical text.
            string xml = Write(project);
            GisProject read = Read(xml);

            // Rewriting what was read gives the same XML, so nothing is lost or reordered in a
            // round trip.
            Assert.Equal(xml, Write(read));
            Assert.Equal(new[] { "shp", "memory", notes.Name }, read.Map.Layers.Select(l => l.Name));
            // The shapefile layer is reopened from its path with both of its points.
            Assert.Equal(2, read.Map.Layers[0].DataProvider.GetFeatures().Count());
            IStyle readStyle = read.Map.Layers[1].Styles.Single();
            Assert.Equal("NAME", readStyle.UseTextFromColumn);
            Assert.Equal(Color.Blue.ToArgb(), readStyle.Rules.Single().ValueResult);
            Assert.Equal("NUM*2", read.Map.Layers[1].PseudoColumns.Single().Expression);
            Assert.Equal("a note", ((ThemeNotes)read.NoteLayer.Theme).GetText(read.NoteLayer.DataProvider.GetFeatures().Single()));
            Assert.Equal("home", read.ViewPorts.Single().Text);
            // The filter item points to the very layer object read at index 1.
            Assert.Same(read.Map.Layers[1], read.Filters.Single().Items.Single().Layer);
            Assert.Equal("roads", read.Legends.Single().Description);
            // The map keeps the EPSG id 5514, and the shapefile layer keeps the name from its WKT.
            Assert.Equal(5514, read.Map.Spatial.CoordinateSystem.AuthorityCode);
            Assert.Equal("S-JTSK_Krovak_East_North", read.Map.Layers[0].CoordinateSystem.Name);

            // A version-2 file is read as well; an unknown version is refused with a message.
            Assert.Equal("Test", Read(xml.Replace("version=\"3\"", "version=\"2\"")).Name);
            // A file claiming version 9.
            File.WriteAllText(Path.Combine(m_dir, "v9.xgp"), xml.Replace("version=\"3\"", "version=\"9\""));
            // Started before the call, because the message box for the refusal blocks until the
            // timer closes it.
            CloseMessagesSoon();
            // LoadHeader gives null for the unknown version.
            Assert.Null(ProjectParser.LoadHeader(Path.Combine(m_dir, "v9.xgp")));
        }

        [Fact]
        public void OutlineColourListOfAFillLayerKeepsWholeNumbers()
        {
            // A new fill layer gets the common style columns, as FLayer makes it; its outline colour gets a value list.
            GisProject project = NewProject();
            var layer = new VectorLayer(LayerType.Polygon) { Name = "fill", Path = WriteShp("c"), DataProvider = new FeatureMemoryProvider() };
            // Adds the style columns that a new fill layer gets, LINE_COLOR among them.
            FactoryLayer.This.InitCommonStyle(layer);
            // Color.Red.ToArgb() is -65536, a negative int.
            layer.GetColumnValues("LINE_COLOR").Values.Add(new ColumnValues.ColumnValue(Color.Red.ToArgb(), "red", true));
            project.Map.Layers.Add(layer);

            object read = Read(Write(project)).Map.Layers.Single().GetColumnValues("LINE_COLOR").Values.Single().Value;
            // Assert.Equal on object compares with Equals, so the value must come back as the int
            // -65536, not as text or another numeric type.
            Assert.Equal(Color.Red.ToArgb(), read);
        }

        /// <summary> Runs the main window in a message loop of its own, as Application.Run does, and the steps on
        /// it one per timer tick (a step returning false is tried again, for 30 s at most); then the window closes. </summary>
        internal static void RunMain(params Func<FMain, bool>[] steps)
        {
            // Process-wide singletons, made only when no earlier fact has made them.
            if (ProgramCore.This == null) ProgramCore.This = new ProgramCore();
            if (ModuleProviderFactory.This == null) ModuleProviderFactory.Init();
            // step is the index of the step to try; ticks counts ticks while steps remain, and 100
            // ticks of 300 ms make the 30 s limit.
            int step = 0, ticks = 0;
            var timer = new Timer { Interval = 300 };
            using (var main = ProgramCore.This.MainForm = new FMain())
            {
                timer.Tick += delegate
                {
                    // A step that returns true advances; one that returns false is tried again on
                    // the next tick.
                    if (step < steps.Length && steps[step](main)) step++;
                    // Returns while steps remain and the limit is not reached; && keeps ticks from
                    // counting once all steps are done. When the last step succeeds, the window
                    // closes on that same tick, so facts end with a step that only returns true to
                    // leave one more tick.
                    if (step < steps.Length && ++ticks < 100) return;
                    timer.Dispose();
                    // Closes any modal dialog still open, then clears Dirty on every map tab so
                    // that unsaved-change handling does not stop the main window from closing.
                    Dialog()?.Close();
                    foreach (FMDIMap map in main.MdiChildren.OfType<FMDIMap>()) map.Project.Dirty = false;
                    main.Close();
                };
                timer.Start();
                // ShowDialog runs the message loop that drives the timer until main.Close ends it;
                // the finally block clears MainForm even if the loop throws.
                try { main.ShowDialog(); }
                finally { timer.Dispose(); ProgramCore.This.MainForm = null; }
            }
            // Fails with the index of the step that never returned true within the limit.
            Assert.True(step == steps.Length, "Stopped before step " + step);
        }

        /// <summary> The map tab, once it has opened its project (on a timer). </summary>
        internal static FMDIMap Map(FMain main)
        {
            // A tab exists before its project has a canvas; only a tab whose canvas is set counts
            // as open.
            return main.MdiChildren.OfType<FMDIMap>().FirstOrDefault(m => m.Project.Canvas != null);
        }

        /// <summary> Keys and clicks through the X server, as the user's, with the pointer at a point of the control. </summary>
        internal static void Xdotool(Control over, Point at, string args)
        {
            // The point is turned into screen coordinates, because xdotool moves the real pointer.
            at = over.PointToScreen(at);
            // One xdotool run does a mousemove to the point, then the given command such as a
            // click or a key press; the call waits for it to finish.
            using (var xdotool = Process.Start("xdotool", string.Format("mousemove {0} {1} {2}", at.X, at.Y, args))) xdotool.WaitForExit();
        }

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        static Form Dialog()
        {
            // The first open modal form other than the main window, or null.
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !(f is FMain));
        }

        [Fact]
        public void ApplicationMenuEntryOpensADialogThatTakesTheKeys()
        {
            string typed = null;
            Control pane = null;
            // pccAppMenu is the main window's application-menu pane, read before it is shown.
            RunMain(main => { main.CreateProject(); pane = (Control)Field(main, "pccAppMenu"); return true; },
                main =>
                {
                    if (Map(main) == null) return false;
                    ToolStrip top = main.rbCtrl.Controls.OfType<ToolStrip>().Last();
                    // The first item of the last tool strip in the ribbon control, clicked 4 px
                    // inside its corner.
                    Xdotool(top, new Point(top.Items[0].Bounds.X + 4, top.Items[0].Bounds.Y + 4), "click 1"); // the application button
                    return true;
                },
                main =>
                {
                    // The pane has no parent until the menu opens, so this step waits for that.
                    if (pane.Parent == null) return false;
                    ToolStrip entries = pane.Parent.Controls.OfType<ToolStrip>().Single();
                    // The entry whose text matches the caption of the Save As bar item.
                    var entry = entries.Items.Cast<ToolStripItem>().Single(i => i.Text == ((BarItem)Field(main, "rbtnProjectSave2SaveAs")).Caption);
                    Xdotool(entries, new Point(entry.Bounds.X + 8, entry.Bounds.Y + 4), "click 1");
                    return true;
                },
                main => { if (Dialog() == null) return false; Xdotool(main, Point.Empty, "type abc"); return true; },
                main => { typed = Dialog().ActiveControl.Text; Dialog().Close(); return true; },
                // The file dialog closed; a click on the quick access toolbar's arrow (an empty menu) does nothing.
                main =>
                {
                    // Waits until the dialog closed by the previous step is gone.
                    if (Dialog() != null) return false;
                    ToolStrip top = main.rbCtrl.Controls.OfType<ToolStrip>().Last();
                    var arrow = top.Items.OfType<ToolStripSplitButton>().Single();
                    // 4 px in from the split button's right edge, where its arrow is, at half
                    // height.
                    Xdotool(top, new Point(arrow.Bounds.Right - 4, arrow.Bounds.Top + arrow.Height / 2), "click 1");
                    return true;
                },
                main => true);
            // The typed keys reached the dialog's active control.
            Assert.Equal("abc", typed);
        }

        [Fact]
        public void ClosingOneOfTwoMapTabsLeavesTheOtherMergedIntoTheMainRibbon()
        {
            FMDIMap first = null;
            bool ownRibbonShown = true;
            int mergedPages = 0;
            RunMain(main => { main.CreateProject(); return true; },
                main => { first = Map(main); if (first != null) main.CreateProject(); return first != null; },
                main =>
                {
                    // The other map tab with its canvas set; the first tab is skipped by
                    // reference.
                    FMDIMap second = main.MdiChildren.OfType<FMDIMap>().SingleOrDefault(m => m != first && m.Project.Canvas != null);
                    if (second == null) return false;
                    // Cleared so that unsaved changes do not hold up the close.
                    second.Project.Dirty = false;
                    second.Close(); // the close mark of its tab
                    return true;
                },
                main =>
                {
                    // After the close, the remaining tab must not show its own ribbon or its
                    // status bar.
                    ownRibbonShown = first.rbCtrl.Visible || first.rbtnStatusBar.Visible;
                    mergedPages = main.rbCtrl.MergedPages.Count;
                    return true;
                });
            Assert.False(ownRibbonShown);
            // All of the remaining tab's pages are merged into the main ribbon.
            Assert.Equal(first.rbCtrl.Pages.Count, mergedPages);
        }

        [Fact]
        public void EditionsGiveTheirTitleCodeAndEditability()
        {
            var core = new ProgramCore();
            // Each value of the edition enum, in the order Enum.GetValues gives, with editability
            // read with the trial flag off and then on.
            var seen = Enum.GetValues(typeof(ProgramCore.EProgramMode)).Cast<ProgramCore.EProgramMode>().Select(mode =>
            {
                core.ProgramMode = mode;
                core.TrialRunAsEditor = false;
                bool viewerTrial = core.IsEditable;
                core.TrialRunAsEditor = true;
                return string.Format("{0} {1} {2} {3}/{4}", mode, core.ProgramCode, core.ProgramTitle, viewerTrial, core.IsEditable);
            });
            // Only the trial editions change with TrialRunAsEditor; the free viewer's code ends
            // with the core's language.
            Assert.Equal(new[] { "ViewerCz vw GEISOMPRO False/False", "EditorCz ed GEISOMPRO True/True", "TrialCz ed GEISOMPRO False/True",
                "ViewerEn vwen GEISOMPRO False/False", "EditorEn eden GEISOMPRO True/True", "TrialEn eden GEISOMPRO False/True",
                "FreeViewerCz fw" + core.Language + " Evsanex Prohlížeč False/False" }, seen);
        }
    }
}
