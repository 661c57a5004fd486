using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using Xunit;

namespace Evsanex.Tests.DevExpressStubs
{
    /// <summary> The DevExpress replacement: editor value events and the wizard's page validation veto. </summary>
    public class EditorAndWizardTests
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

        [Fact]
        public void InvalidPageKeepsWizardOnIt()
        {
            var wiz = new WizardControl();
            var welcome = new WelcomeWizardPage();
            var page = new WizardPage();
            var finish = new CompletionWizardPage();
            wiz.Pages.AddRange(new BaseWizardPage[] { welcome, page, finish });
            BaseWizardPage shown = welcome;
            wiz.SelectedPageChanged += (s, e) => shown = e.Page;
            page.PageValidating += (s, e) => e.Valid = false;
            using (var form = new Form())
            {
                form.Controls.Add(wiz);
                form.Show();
                Button next = wiz.Controls.OfType<Button>().Single(b => b.Text.StartsWith("Next"));
                next.PerformClick();
                Assert.Same(page, shown);
                next.PerformClick();
                Assert.Same(page, shown);
                Assert.True(page.Visible && !finish.Visible);
            }
        }
    }
}
