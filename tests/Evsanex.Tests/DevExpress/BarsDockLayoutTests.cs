using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using Xunit;

namespace Evsanex.Tests.DevExpress
{
    /// <summary> 009 FMDIMap saves its dock layout when a map closes and restores it when the next one loads. </summary>
    public class BarsDockLayoutTests
    {
        [Fact]
        public void SavedLayoutRestoresHiddenTabAndWidth()
        {
            string file = Path.GetTempFileName();
            using (var form = new Form())
            {
                var manager = new DockManager(null) { Form = form };
                var tabs = new DockPanel { ID = Guid.NewGuid(), Tabbed = true };
                var layers = new DockPanel { ID = Guid.NewGuid(), Text = "Layers" };
                var legend = new DockPanel { ID = Guid.NewGuid(), Text = "Legend" };
                manager.RootPanels.AddRange(new[] { tabs });
                tabs.Controls.Add(layers);
                tabs.Controls.Add(legend);
                form.Controls.Add(tabs);
                tabs.Dock = DockingStyle.Right;
                int changes = 0;
                legend.VisibilityChanged += (s, e) => changes++;

                legend.Visibility = DockVisibility.Hidden;
                tabs.Width = 260;
                manager.SaveLayoutToXml(file);
                legend.Visibility = DockVisibility.Visible;
                tabs.Width = 150;
                manager.RestoreLayoutFromXml(file);

                Assert.Equal(DockVisibility.Hidden, legend.Visibility);
                Assert.Same(layers, tabs.ActiveChild);
                Assert.Equal(260, tabs.Width);
                Assert.Equal(3, changes);
            }
            File.Delete(file);
        }
    }
}
