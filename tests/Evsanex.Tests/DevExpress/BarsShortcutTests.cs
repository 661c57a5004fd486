using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Xunit;

// WinForms under Mono draws through libgdiplus/cairo, which crashes when two test classes create
// controls on two threads at once; the tests therefore run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Evsanex.Tests.DevExpress
{
    /// <summary> 009 FMain and FMDIMap reach commands such as help (F1) and zooming only through ItemShortcut. </summary>
    public class BarsShortcutTests
    {
        class KeyForm : Form
        {
            public void Press(Keys keys) { OnKeyDown(new KeyEventArgs(keys)); }
        }

        [Fact]
        public void ShortcutOnRibbonFormClicksItemUntilHidden()
        {
            using (var form = new KeyForm())
            {
                var ribbon = new RibbonControl();
                var zoomIn = new BarButtonItem { ItemShortcut = new BarShortcut(Keys.Add | Keys.Control) };
                int clicks = 0;
                zoomIn.ItemClick += (s, e) => { if (e.Item == zoomIn) clicks++; };
                ribbon.Items.Add(zoomIn);
                form.Controls.Add(ribbon);

                form.Press(Keys.Add | Keys.Control);
                form.Press(Keys.Add);
                zoomIn.Visibility = BarItemVisibility.Never;
                form.Press(Keys.Add | Keys.Control);

                Assert.Equal(1, clicks);
            }
        }
    }
}
