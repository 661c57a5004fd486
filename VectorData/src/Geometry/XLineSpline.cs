using System;
using System.Collections.Generic;
using VectorData.Tools;

namespace VectorData.Geometry
{
    /// <summary>
    /// A cardinal spline through Vertices with tension Tense. Bounds, length and intersection lists
    /// come from the interpolated polyline of ToLineString. The Intersect overloads, drag handles
    /// and point insertion use the straight segments between Vertices.
    /// </summary>
    public class XLineSpline : AbstractLineGeometry, IGeometryLinePointsEnumerator
    {
        public override EGeometryType GeometryType => EGeometryType.Spline;

        private readonly List<XCoordinate> m_vertices = new List<XCoordinate>();
        public List<XCoordinate> Vertices => m_vertices;

        public override Boolean IsValid()
        {
            // With fewer than two vertices there is no curve, and ToLineString returns null.
            return Vertices.Count > 1;
        }

        /// <summary>
        /// Tension passed to the cardinal spline interpolation. The constructor sets it to 0.5.
        /// </summary>
        public Single Tense { get; set; }

        public XLineSpline()
        {
            Tense = 0.5f;
        }

        /// <summary>
        /// Вывод списка точек для отображения
        /// Переопределить при необходимости
        /// По-умолчанию - вершины
        /// В результирующем списке не должно быть вложенных простых списков
        /// Это должны быть отдельные элементы - координаты
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<XCoordinate> GetListOfVisualControlPoints()
        {
            return Vertices;
        }

        /// <summary>
        /// Вычисление пересечений отрезка с линией
        /// Используется для выделения геометрии по клику
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public override IList<XCoordinate> LineIntersection(XCoordinate start, XCoordinate end)
        {
            // Stays null, not an empty list, when nothing crosses or there are fewer than two
            // vertices, so callers must check for null.
            IList<XCoordinate> intersectionPoints = null;
            // The crossing test runs on the interpolated curve, not on the straight segments
            // between vertices.
            XLineString lineString = ToLineString();
            if (lineString == null)
            {
                return null;
            }
            for (int i = 1; i < lineString.Vertices.Count; i++)
            {
                XCoordinate p11 = lineString.Vertices[i - 1];
                XCoordinate p12 = lineString.Vertices[i];
                XCoordinate intersection = LineCross.LinesCross(start, end, p11, p12);
                if (intersection != null)
                {
                    if (intersectionPoints == null)
                    {
                        intersectionPoints = new List<XCoordinate>();
                    }
                    intersectionPoints.Add(intersection);
                }
            }
            return intersectionPoints;
        }


        public override AbstractGeometry CloneInner()
        {
            // The copy gets its own vertex objects. Its cached bounds and length start unset and
            // are computed on first use.
            XLineSpline geometry = new XLineSpline();
            foreach (XCoordinate coordinate in Vertices)
            {
                geometry.Vertices.Add(coordinate.Clone() as XCoordinate);
            }
            geometry.Tense = Tense;
            geometry.PenWrapper.LoadFrom(PenWrapper);
            geometry.ZIndex = ZIndex;
            return geometry;
        }

        /// <summary>
        /// Получить ближайшую точку к указанной координате
        /// (иначе говоря, получить точку для перетаскивания)
        /// </summary>
        /// <param name="point">Текущая координата</param>
        /// <param name="absoluteTolerance">Максимальная абсолютная разница координат</param>
        /// <returns>Координата для перетаскивания</returns>
        public override NearestPointData GetNearestPoint(XCoordinate point, Double absoluteTolerance)
        {
            // Проверить вершины (сами точки), не попала ли
            for (int index = 0; index < Vertices.Count; index++)
            {
                // Returns the first vertex in list order that is within tolerance, not the closest
                // one. The distance must be strictly below the tolerance.
                XCoordinate coordinate = Vertices[index];
                if (coordinate.Distance(point) < absoluteTolerance)
                {
                    return new NearestPointData(coordinate, index);
                }
            }

            return null;
        }

        public override Boolean ExtraPointAdd(XCoordinate point, Double absoluteTolerance, out Int32 insertIndex,
            out Int32 insertAdditionalIndex)
        {
            insertIndex = -1;
            insertAdditionalIndex = -1;
            Double minDistance = Double.MaxValue;
            // Distances are measured to the straight segments between neighbouring vertices, not
            // to the curve. With fewer than two vertices the loop never runs and nothing is
            // inserted. On equal distances the earlier segment wins.
            for (int i = 0; i < Vertices.Count - 1; i++)
            {
                XCoordinate p1 = Vertices[i];
                XCoordinate p2 = Vertices[i + 1];

                Double distTmp = PointVectorDistance.linePointDist(p1, p2, point);
                if (distTmp < minDistance)
                {
                    minDistance = distTmp;
                    // Inserting at i + 1 puts the point between Vertices[i] and Vertices[i + 1].
                    insertIndex = i + 1;
                }
            }
            if (minDistance < absoluteTolerance)
            {
                // The passed point object itself goes into the list, not a copy.
                Vertices.Insert(insertIndex, point);
                return true;
            }

            return false;
        }

        public override Boolean ExtraPointDelete(XCoordinate point, AbstractGeometry additionalGeometry)
        {
            // Removes only the first vertex equal to point under XCoordinate.Equals, and returns
            // false when none matches.
            return Vertices.Remove(point);
        }

        /// <summary>
        /// Получить точку по индексу
        /// </summary>
        /// <param name="index">Индекс точки</param>
        /// <param name="additionalIndex">Индекс дополнительной точки</param>
        public override XCoordinate GetNearestPointByIndex(Int32 index, Int32 additionalIndex)
        {
            // Получаем координату по индексу
            return GetPoint(index);
        }

        #region Для ускорения вычислений

        public override XBox GetBoundingBox()
        {
            // No vertices, or a single vertex with no interpolated line, give null.
            if (Vertices == null || Vertices.Count == 0)
            {
                return null;
            }
            if (Precalculated == false)
            {
                // для ускорения вычислений БДО объекта - делается заранее
                PrecalculateProperties();
            }
            if (PrecalculatedBoundingBox != null)
            {
                // A clone is returned so callers cannot change the cached box.
                return PrecalculatedBoundingBox.Clone() as XBox;
            }

            return null;
        }

        public override void GeometryUpdatedCallback()
        {
            base.GeometryUpdatedCallback();
            // Cached bounds and length are rebuilt only after this flag is cleared. Editing
            // Vertices without this callback leaves them stale.
            Precalculated = false;
        }

        private void PrecalculateProperties()
        {
            // The flag is set before the work, so a spline with fewer than two vertices caches
            // length 0 and no box instead of retrying on every call.
            Precalculated = true;
            PrecalculatedPerimeter = 0;
            PrecalculatedBoundingBox = null;
            XLineString newXLineString = ToLineString();
            if (newXLineString == null)
            {
                return;
            }
            PrecalculatedBoundingBox = newXLineString.GetBoundingBox();
            PrecalculatedPerimeter = newXLineString.Perimeter;
        }

        Boolean Precalculated { get; set; }

        Double PrecalculatedPerimeter { get; set; }

        XBox PrecalculatedBoundingBox { get; set; }

        #endregion

        #region Методы для удобства пользования

        /// <summary>
        /// Количество точек в определении геометрии
        /// </summary>
        /// <returns></returns>
        public Int32 PointCount
        {
            get
            {
                if (m_vertices != null)
                {
                    return m_vertices.Count;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Получить точку по индексу
        /// Для анализа точек
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public XCoordinate GetPoint(Int32 index)
        {
            if (index >= 0 && index < Vertices.Count)
            {
                return Vertices[index];
            }
            return null;
        }

        /// <summary>
        /// Пустая ли геометрия
        /// </summary>
        public Boolean IsEmpty
        {
            get
            {
                return (m_vertices == null || m_vertices.Count == 0);
            }
        }

        /// <summary>
        /// Получить начальную точку
        /// </summary>
        public XCoordinate StartPoint
        {
            get
            {
                // Throws on an empty list, while GetPoint returns null for a bad index.
                if (m_vertices.Count == 0)
                {
                    throw new InvalidOperationException("No starting point found: LineString has no vertices.");
                }
                return m_vertices[0];
            }
        }

        /// <summary>
        /// Получить конечную (последнюю) точку
        /// </summary>
        public XCoordinate EndPoint
        {
            get
            {
                if (m_vertices.Count == 0)
                {
                    throw new InvalidOperationException("No endpoint found: LineString has no vertices.");
                }
                return m_vertices[PointCount - 1];
            }
        }

        /// <summary>
        /// Длина полилинии
        /// </summary>
        public override Double Perimeter
        {
            get
            {
                // Length of the interpolated curve, not of the straight segments. It is 0 with
                // fewer than two vertices.
                if (Precalculated == false)
                {
                    PrecalculateProperties();
                }
                return PrecalculatedPerimeter;
            }
        }

        #endregion

        /// <summary>
        /// Определить, пересекается ли линия с указанной геометрией
        /// </summary>
        /// <param name="geometry"></param>
        /// <returns></returns>
        public override Boolean Intersect(AbstractGeometry geometry)
        {
            // Only the spline's straight vertex segments are tested, not its interpolated curve.
            // Types not handled below give false.
            if (geometry is XLineString)
            {
                // Две полилинии могут пересекаться 
                // только если у них пересекаются отрезки между точками
                return IntersectInner(geometry as XLineString);
            }
            if (geometry is XPolygonGeneral)
            {
                // Edges are tested on the ring from ToLineStringPolygon. If none cross, the spline
                // may still lie wholly inside, so its first vertex is tested against the polygon's
                // own exterior ring.
                XPolygon lineStringPolygon = (geometry as XPolygonGeneral).ToLineStringPolygon();
                {
                    Boolean result = IntersectInner(lineStringPolygon.ExteriorRing);
                    if (result == false)
                    {
                        result = (geometry as XPolygonGeneral).ExteriorRing.IsPointWithin(Vertices[0]);
                    }
                    return result;
                }
            }
            return false;
        }

        protected Boolean IntersectInner(XLineString line)
        {
            for (int i = 0; i < Vertices.Count - 1; i++)
            {
                for (int j = 0; j < line.Vertices.Count - 1; j++)
                {
                    if (LineCross.LinesCross(
                        Vertices[i], Vertices[i + 1],
                        line.Vertices[j], line.Vertices[j + 1]) != null)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        protected virtual Boolean IntersectInner(XLineRing line)
        {
            for (int i = 0; i < Vertices.Count - 1; i++)
            {
                // The last ring edge wraps from the final vertex back to index 0, closing the
                // ring.
                for (int j = 0; j < line.Vertices.Count; j++)
                {
                    if (LineCross.LinesCross(
                        Vertices[i], Vertices[i + 1],
                        line.Vertices[j], line.Vertices[(j == line.Vertices.Count - 1) ? 0 : (j + 1)]) != null)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Вывод списка точек пересечения линии с полигоном
        /// </summary>
        /// <param name="geometry"></param>
        /// <returns></returns>
        public override IList<XCoordinate> IntersectionList(AbstractGeometry geometry)
        {
            XLineString lineString = ToLineString();
            if (lineString == null)
            {
                return null;
            }
            return lineString.IntersectionList(geometry);
        }

        /// <summary>
        /// Устанавливает, находится ли часть сплайна внутри Box или нет.
        /// Идея алогритма:
        /// - если первая точка сплайна попадает в bbox, то вернуть значение:  true
        /// - устанавливается пересекается или нет линия со сторонами bbox, если пересекается, то вернуть значение true.
        /// </summary>
        /// <param name="bbox">Габаритный прямоугольник проверяемой фигуры</param>
        /// <returns>true, если фигура попала в область габаритного прямоугольника. false, если фигура не попала в габаритный прямоугольник</returns>
        public Boolean Intersect(XBox bbox)
        {
            // Both tests use the straight vertex segments, not the curve. If the first vertex is
            // outside, any part inside must enter through a side, so the four side checks cover
            // the rest.
            if (Vertices.Count > 0)
            {
                if (bbox.IsPointWithin(Vertices[0]))
                {
                    return true;
                }
            }
            // Далее проверяем, пересекается ли в принципе линия со сторонами габаритного прямоугольника
            // есть вероятность, что первая точка не попала в область габаритного прямоугольника, а другая попала или линия пересекла одну из его параллельных сторону, удаленных от него.
            // В этом случае алгоритм выше не сработает и поэтому предлагается перебрать следующие варианты.
            for (int i = 1; i < Vertices.Count; i++)
            {
                // Проверка на пересечение стороны bbox
                if (LineCross.LinesCross(Vertices[i - 1].X, Vertices[i - 1].Y, Vertices[i].X, Vertices[i].Y,
                                         bbox.Left, bbox.Top, bbox.Right, bbox.Top))
                {
                    return true;
                }
                // Проверка на пересечение стороны bbox
                if (LineCross.LinesCross(Vertices[i - 1].X, Vertices[i - 1].Y, Vertices[i].X, Vertices[i].Y,
                                         bbox.Right, bbox.Top, bbox.Right, bbox.Bottom))
                {
                    return true;
                }
                // Проверка на пересечение стороны bbox
                if (LineCross.LinesCross(Vertices[i - 1].X, Vertices[i - 1].Y, Vertices[i].X, Vertices[i].Y,
                                         bbox.Right, bbox.Bottom, bbox.Left, bbox.Bottom))
                {
                    return true;
                }
                // Проверка на пересечение стороны bbox
                if (LineCross.LinesCross(Vertices[i - 1].X, Vertices[i - 1].Y, Vertices[i].X, Vertices[i].Y,
                                         bbox.Left, bbox.Bottom, bbox.Left, bbox.Top))
                {
                    return true;
                }
            }
            return false;
        }

        public override XLineString ToLineString()
        {
            // Callers such as PrecalculateProperties and LineIntersection check for this null.
            if (PointCount < 2)
            {
                return null;
            }

            Double rawPolygonLength = 0;
            // Количество точек результирующей полилинии - в пять раз больше количества вершин
            rawPolygonLength = PointCount * 5;

            // Создаём настоящую LineString
            XLineString lineString = new XLineString();
            // A new polyline is built on every call and nothing is cached here. For example, 4
            // vertices pass a count of 20.
            lineString.Vertices.AddRange(CardinalSpline.InterpolateCardinalSpline(Vertices, Tense, Convert.ToInt32(rawPolygonLength)));
            return lineString;
        }
    }
}
