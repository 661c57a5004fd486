/*
 * Holds one bitmap, null until set, through a plain read-write property.
 */
using System.Drawing;

namespace MelteDor.Reports.DataSource
{
    class DsMapImg
    {
        private Bitmap m_mapImg;

        public Bitmap MapImg
        {
            get { return m_mapImg; }
            set { m_mapImg = value; }
        }
    }
}
