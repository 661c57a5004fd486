using System.Collections.Generic;
using VectorData;
using VectorData.Geometry;
using VectorData.Wrappers;

namespace LTWrapperEx
{
    public unsafe class Saver
    {
        public Saver()
        {

        }

        /// <summary>
        /// Memory comes from native malloc, so the caller owns the buffer and must release it
        /// natively. Every point type is written as 0.
        /// </summary>
        _VECTORPOINT* InitPoints(IList<XCoordinate> points)
        {
            int i;
            _VECTORPOINT* point;
            _VECTORPOINT* pPoints = (_VECTORPOINT*)CRuntime.malloc((uint)(points.Count * sizeof(_VECTORPOINT)));

            for (i = 0; i < points.Count; i++)
            {
                point = pPoints + i;
                point->m_X = points[i].X;
                point->m_Y = points[i].Y;
                point->m_Z = points[i].Z;
                point->m_Type = 0;
            }

            return pPoints;
        }

        /// <summary>
        /// Saves the layers in the given format (an API.ESaveFormat value). Returns
        /// VectorEngine.SUCCESS or the engine's error code; the LEADTOOLS stand-in stays locked, so
        /// nothing is written.
        /// </summary>
        public int Save(string file, IList<ExLayer> layers, int format)
        {
            return VectorEngine.SaveFile(file, format);
        }
    }
}
