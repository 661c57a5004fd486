using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace Evsanex.Tests.DevExpressStubs
{
    /// <summary> The DevExpress replacement: an editor's value event, which the dialogs (FWmsLayer, FServerList, colour pickers, FGenerateOrto) follow. </summary>
    public class EditorTests
    {
        [Fact]
        public void TypingInTextEditChangesEditValueOnce()
        {
            var edit = new TextEdit();
            int raised = 0;
            object seen = null;
            edit.EditValueChanged += (s, e) => { raised++; seen = edit.EditValue; };
            edit.Controls.OfType<TextBox>().Single().Text = "Praha";
            Assert.Equal("Praha", seen);
            edit.EditValue = "Praha";
            Assert.Equal(1, raised);
        }
    }
}
