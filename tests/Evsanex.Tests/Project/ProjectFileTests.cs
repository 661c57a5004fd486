using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DataProvider.Features;
using DataProvider.Providers;
using GisRenderer.Layer;
using GisRenderer.Rules;
using GisRenderer.Style;
using MelteDor;
using MelteDor.Filter;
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
    /// <summary> .xgp files as the map tab saves (ProjectWriter) and opens them (ProjectParser), and the editions of ProgramCore. </summary>
    public class ProjectFileTests : IDisposable
    {
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "xgp_" + Guid.NewGuid().ToString("N"));

        public ProjectFileTests() { Directory.CreateDirectory(m_dir); }

        public void Dispose() { Directory.Delete(m_dir, true); }

        /// <summary> A project on a fresh canvas, as FMDIMap.OpenProject prepares it. </summary>
        GisProject NewProject()
        {
            var project = new GisProject("Test") { DataSource = Path.Combine(m_dir, "p.xgp") };
            project.Canvas = new Canvas { Size = new Size(200, 200) };
            project.Map.CoordinateFactory = MelteDor.Tools.SridReader.This;
            return project;
        }

        /// <summary> A shapefile of two points with NAME and NUM, as a layer saved by LayerHolder.SaveShpFile. </summary>
        string WriteShp(string name)
        {
            IFeatureDataTable table = FeaturesFactory.CreateFeatureDataTableInstance();
            table.Columns.AddColumn("NAME", typeof(string), 20);
            table.Columns.AddColumn("NUM", typeof(int), 0);
            for (int i = 0; i < 2; i++)
            {
                IFeatureDataRow row = table.Rows.NewRow();
                row.Id = i + 1;
                row.Geometry = new XPoint(10 * i, 20 * i);
                row.SetColumnsValues(new object[] { "p" + i, i });
                table.Rows.AddRow(row);
            }
            string file = Path.Combine(m_dir, name + ".shp");
            new ShapeFileWriter { ShapeType = ShapeType.Point }.Create(file, table, null);
            return file;
        }

        static string Write(GisProject project)
        {
            var ms = new MemoryStream();
            new ProjectWriter().Write(project, ms);
            return Encoding.UTF8.GetString(ms.ToArray());
        }

        GisProject Read(string xml)
        {
            var parser = new ProjectParser();
            parser.Load(NewProject(), new MemoryStream(Encoding.UTF8.GetBytes(xml)));
            return parser.Project;
        }

        /// <summary> MessageBox.Show blocks; its modal loop still runs this timer, which closes it. </summary>
        static void CloseMessagesSoon()
        {
            var timer = new Timer { Interval = 300 };
            timer.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); timer.Dispose(); };
            timer.Start();
        }

        [Fact]
        public void ProjectWithAllContentsReadsBackEqual()
        {
            GisProject project = NewProject();
            project.Map.Spatial.CoordinateSystem = MelteDor.Tools.SridReader.This.GetCSbyID(5514);
            var shp = new VectorLayer(LayerType.Point) { Name = "shp", Path = WriteShp("a") };
            LayerFactory.This.InitLayerDataSource(project.Map, shp.Path, shp, 0);
            project.Map.Layers.Add(shp);

            // A new layer edited in memory and saved as a shapefile keeps its memory provider.
            var memory = new VectorLayer(LayerType.Point) { Name = "memory", Path = WriteShp("b"), DataProvider = new FeatureMemoryProvider() };
            var style = new PolygonStyle { Name = "red", FillBrushColor = Color.Red, UseTextFromColumn = "NAME", UseRules = true };
            style.Rules.Add(new Rule("NUM", typeof(int), 1, Rule.EValueType.FillColor, Rule.EOperator.Gt, Color.Blue.ToArgb()));
            memory.Styles.Clear();
            memory.Styles.Add(style);
            memory.PseudoColumns.Add(new PseudoColumn("DOUBLE", typeof(int), "NUM*2"));
            project.Map.Layers.Add(memory);

            ILayer notes = project.CreateNoteLayer();
            project.Map.Layers.Add(notes);
            var line = new XLineString();
            line.Vertices.Add(new XCoordinate(1, 2));
            line.Vertices.Add(new XCoordinate(3, 4));
            IFeatureDataRow note = ((FeatureMemoryProvider)notes.DataProvider).AddFeature(line);
            ((ThemeNotes)notes.Theme).SetText(note, "a note");
            ((ThemeNotes)notes.Theme).SetFontName(note, "Tahoma");
            ((FeatureMemoryProvider)notes.DataProvider).UpdateFeature(note);

            project.ViewPorts.Add(new ViewPort { Text = "home", IsDefault = true, Center = new XCoordinate(5, 6), PixelSize = 0.5 });
            var filter = new LayerFilter { Name = "big", Active = true };
            filter.Items.Add(new LayerFilterItem { Layer = memory, ColumnName = "NUM", Value = "1" });
            project.Filters.Add(filter);
            project.Legends.Add(new LegendItem { Description = "roads", Color = Color.Green, Type = LayerType.Line });

            string xml = Write(project);
            GisProject read = Read(xml);

            Assert.Equal(xml, Write(read));
            Assert.Equal(new[] { "shp", "memory", notes.Name }, read.Map.Layers.Select(l => l.Name));
            Assert.Equal(2, read.Map.Layers[0].DataProvider.GetFeatures().Count());
            IStyle readStyle = read.Map.Layers[1].Styles.Single();
            Assert.Equal("NAME", readStyle.UseTextFromColumn);
            Assert.Equal(Color.Blue.ToArgb(), readStyle.Rules.Single().ValueResult);
            Assert.Equal("NUM*2", read.Map.Layers[1].PseudoColumns.Single().Expression);
            Assert.Equal("a note", ((ThemeNotes)read.NoteLayer.Theme).GetText(read.NoteLayer.DataProvider.GetFeatures().Single()));
            Assert.Equal("home", read.ViewPorts.Single().Text);
            Assert.Same(read.Map.Layers[1], read.Filters.Single().Items.Single().Layer);
            Assert.Equal("roads", read.Legends.Single().Description);
            Assert.Equal(5514, read.Map.Spatial.CoordinateSystem.AuthorityCode);

            // A version-2 file is read as well; an unknown version is refused with a message.
            Assert.Equal("Test", Read(xml.Replace("version=\"3\"", "version=\"2\"")).Name);
            File.WriteAllText(Path.Combine(m_dir, "v9.xgp"), xml.Replace("version=\"3\"", "version=\"9\""));
            CloseMessagesSoon();
            Assert.Null(ProjectParser.LoadHeader(Path.Combine(m_dir, "v9.xgp")));
        }

        [Fact]
        public void EditionsGiveTheirTitleCodeAndEditability()
        {
            var core = new ProgramCore();
            var seen = Enum.GetValues(typeof(ProgramCore.EProgramMode)).Cast<ProgramCore.EProgramMode>().Select(mode =>
            {
                core.ProgramMode = mode;
                core.TrialRunAsEditor = false;
                bool viewerTrial = core.IsEditable;
                core.TrialRunAsEditor = true;
                return string.Format("{0} {1} {2} {3}/{4}", mode, core.ProgramCode, core.ProgramTitle, viewerTrial, core.IsEditable);
            });
            Assert.Equal(new[] { "ViewerCz vw GEISOMPRO False/False", "EditorCz ed GEISOMPRO True/True", "TrialCz ed GEISOMPRO False/True",
                "ViewerEn vwen GEISOMPRO False/False", "EditorEn eden GEISOMPRO True/True", "TrialEn eden GEISOMPRO False/True",
                "FreeViewerCz fw" + core.Language + " Evsanex Prohlížeč False/False" }, seen);
        }
    }
}
