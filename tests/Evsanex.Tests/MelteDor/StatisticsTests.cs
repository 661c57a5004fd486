using System.Windows.Forms;
using MelteDor.Forms.Dlgs;
using Xunit;

namespace Evsanex.Tests.MelteDorTests
{
    /// <summary> Column statistics of the attribute table (FeatureDataGrid.mnStat_Click -> FStatistics). </summary>
    public class StatisticsTests
    {
        [Fact]
        public void CountSumMinMaxMeanOfAColumn()
        {
            using (FStatistics dlg = new FStatistics())
            {
                // Numbers of several types, as a table column holds them; a date is only counted.
                dlg.Init("PLOCHA", new object[] { 2, 4.5, 1L, 6f, new System.DateTime(2020, 1, 1) });
                Assert.Equal("5", Value(dlg, "teCount"));
                Assert.Equal(13.5.ToString(), Value(dlg, "teSum"));
                Assert.Equal("1", Value(dlg, "teMin"));
                Assert.Equal("6", Value(dlg, "teMax"));
                Assert.Equal(3.375.ToString(), Value(dlg, "teMean"));
            }
        }

        private static string Value(Form dlg, string name)
        {
            return dlg.Controls.Find(name, true)[0].Text;
        }
    }
}
