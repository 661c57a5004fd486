using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraWizard;
using FreeImageAPI;
using GisRenderer;
using GisRenderer.Layer;
using GisRenderer.Raster;
using ModuleXodConvertor;
using ModuleXodConvertor.Forms.Dlgs;
using Xunit;

namespace Evsanex.Tests.Xod
{
    /// <summary> The XOD converter wizard, started from its module factory within a fresh trial licence. </summary>
    public class XodConvertorTests : IDisposable
    {
        static readonly string RegFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System).Length == 0
            ? Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
            : Environment.GetFolderPath(Environment.SpecialFolder.System), Session.This.Registration.RegistrationFile);

        readonly string m_dir = Path.Combine(Path.GetTempPath(), "xod_" + Guid.NewGuid().ToString("N"));
        readonly string m_saved;

        /// <summary> A fresh trial made by Licenser.exe init, as the program makes it; a licence already there is put aside. </summary>
        public XodConvertorTests()
        {
            Directory.CreateDirectory(Path.Combine(m_dir, "img"));
            if (File.Exists(RegFile))
                File.Move(RegFile, m_saved = RegFile + ".bak" + Guid.NewGuid().ToString("N"));
            string cmd = "lic_" + Guid.NewGuid().ToString("N") + ".tmp";
            File.WriteAllText(Path.Combine(Path.GetTempPath(), cmd), "init*" + Session.This.Registration.RegistrationFile);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Licenser.exe");
            using (var p = Process.Start(new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName, "\"" + exe + "\" " + cmd) { UseShellExecute = false }))
                p.WaitForExit();
            File.Delete(Path.Combine(Path.GetTempPath(), cmd));
            Session.This.Registration.Parse();
            Assert.True(Session.This.Registration.IsTrial() && Session.This.Registration.CanBeUsed());
        }

        public void Dispose()
        {
            File.Delete(RegFile);
            if (m_saved != null)
                File.Move(m_saved, RegFile);
            Session.This.Registration.Parse();
            new XodModuleFactory().ResetSettings();
            Directory.Delete(m_dir, true);
            WindowsFormsSynchronizationContext.AutoInstall = true;
        }

        /// <summary> A 200 x 100 px image of one colour at 1 unit per pixel, top-left corner at (x, 5100). </summary>
        void Image(string name, Color color, int x)
        {
            using (var bmp = new Bitmap(200, 100))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(color);
                using (var fi = new FreeImageBitmap(bmp))
                    fi.Save(Path.Combine(m_dir, "img", name + ".tif"), FREE_IMAGE_FORMAT.FIF_TIFF, FREE_IMAGE_SAVE_FLAGS.DEFAULT);
            }
            File.WriteAllLines(Path.Combine(m_dir, "img", name + ".tfw"), new[] { "1", "0", "0", "-1", x.ToString(), "5100" });
        }

        /// <summary> Posts to a control of the thread that made it. Mono's WindowsFormsSynchronizationContext, which a shown form
        /// installs, posts to the thread that first made one, and the runner moves from thread to thread between tests. </summary>
        class ThisThreadContext : System.Threading.SynchronizationContext
        {
            readonly Control m_control = new Control();
            public ThisThreadContext() { m_control.CreateControl(); }
            public override void Post(System.Threading.SendOrPostCallback d, object state) { m_control.BeginInvoke(d, state); }
        }

        /// <summary> Opens the wizard the way the program's ribbon does, on the image folder. </summary>
        static FMainWiz RunWizard(string folder)
        {
            // As under the program's Application.Run: the progress dialog's worker reports back to this thread.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new ThisThreadContext());
            bool remove = false;
            Assert.Null(new XodModuleFactory().RunWizard(null, null, null, null, "Black", ref remove, new object[] { folder }));
            return Application.OpenForms.OfType<FMainWiz>().Single();
        }

        static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        static void Next(Form wiz)
        {
            All(wiz).OfType<Button>().First(b => b.Text == "Next >" || b.Text == "Finish").PerformClick();
        }

        static string Page(Form wiz)
        {
            return All(wiz).OfType<BaseWizardPage>().Single(p => p.Visible).Name;
        }

        static Color Pixel(XodMultiResRasterLayer layer, double pixelSize, int x, int y)
        {
            var map = new Map { Size = new Size((int)(400 / pixelSize), (int)(100 / pixelSize)) };
            map.Spatial.SetViewPort(1200, 5050, pixelSize);
            using (Bitmap img = map.GetImage(new ILayer[] { layer }, true, true, true))
                return img.GetPixel(x, y);
        }

        [Fact]
        public void ConvertsImageFolderToXodWithinTrial()
        {
            Image("a", Color.Red, 1000);
            Image("b", Color.Blue, 1200);
            string xod = Path.Combine(m_dir, "out.xod");
            Session.This.Settings.SetValue("FMainWiz", "Mask", "*.tif");
            Session.This.Settings.SetValue("FMainWiz", "SizeX", 100);
            Session.This.Settings.SetValue("FMainWiz", "OutputFile", xod);
            byte[] licence = File.ReadAllBytes(RegFile);

            FMainWiz wiz = RunWizard(Path.Combine(m_dir, "img"));
            for (int i = 0; i < 3; i++)
                Next(wiz); // welcome, open files (analysis), result
            // The browse button picks a folder of the user's for the tiles, one that holds a file of theirs.
            string tiles = Directory.CreateDirectory(Path.Combine(m_dir, "tiles")).FullName;
            File.WriteAllText(Path.Combine(tiles, "keep.txt"), "mine");
            wiz.Controls.Find("elOutputFolder", true).Single().Text = tiles;
            for (int i = 0; i < 2; i++)
                Next(wiz); // conversion (100 x 25 px tiles), packing
            Assert.Equal("pgFinish", Page(wiz));
            Next(wiz);
            Assert.True(wiz.IsDisposed);
            Assert.True(File.Exists(Path.Combine(tiles, "keep.txt")));
            Assert.Equal(licence, File.ReadAllBytes(RegFile)); // a trial has no GB quota to charge

            var layer = new XodMultiResRasterLayer(new Map(), "xod", xod);
            var env = layer.Envelope();
            Assert.Equal(new[] { 1000.0, 5000, 1400, 5100 }, new[] { env.Left, env.Bottom, env.Right, env.Top });
            Assert.Equal(3, layer.Loader.Levels.Count); // 4 x 4, 2 x 2 and 1 tile
            foreach (double px in new[] { 1.0, 4.0 }) // finest level, coarsest level
            {
                Color left = Pixel(layer, px, (int)(100 / px), (int)(50 / px)), right = Pixel(layer, px, (int)(300 / px), (int)(50 / px));
                Assert.True(left.R > 200 && left.B < 60, left.ToString());
                Assert.True(right.B > 200 && right.R < 60, right.ToString());
            }
            layer.Loader.Close();
        }

        [Fact]
        public void EmptyFolderIsReportedAndKeepsTheWizardOnIt()
        {
            FMainWiz wiz = RunWizard(Path.Combine(m_dir, "img"));
            var shown = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                        if (f.GetType().FullName.StartsWith("System.Windows.Forms.MessageBox"))
                        {
                            shown.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)); // Mono's message box
                            f.Close();
                        }
                };
                timer.Start();
                Next(wiz);
                Next(wiz);
            }
            Assert.Equal(new[] { ModuleXodConvertor.Properties.ResourceTexts.msg_3 }, shown);
            Assert.Equal("pgOpenFiles", Page(wiz));
            Assert.Empty(Session.This.Layers);
            wiz.Close();
        }
    }
}
