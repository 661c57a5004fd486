using System.IO;
using GisRenderer;
using GisRenderer.Raster;
using VeldaZa.Exceptions;
using Xunit;

namespace Evsanex.Tests.Layers
{
    /// <summary> A MrSID file that can't be read comes out as the ObmenoException the open-raster command reports. </summary>
    public class MrSidLayerTests
    {
        [Fact]
        public void UnreadableSidIsReportedAsObmenoException()
        {
            string file = Path.GetTempFileName();
            try
            {
                var ex = Assert.Throws<ObmenoException>(() => new MultiResRasterLayer(new Map(), "sid", file));
                Assert.Contains("MrSID", ex.InnerException.Message);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
