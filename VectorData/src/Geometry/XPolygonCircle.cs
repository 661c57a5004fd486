/*
 * Models a circle by its Center and Radius and supplies the hit-testing, dragging, intersection,
 * bounding box and polygon conversion that the editor expects of a region geometry. RadiusPoint is
 * never stored: it is rebuilt from Center and Radius on every read, always directly right of the
 * center. Dragging and scaling therefore end by setting Radius again, not by moving a stored edge
 * point. ToPolygon approximates the outline for callers that need vertices, and
 * ToLineStringPolygon picks its resolution from the perimeter.
 */
using System;
using System.Collections.Generic;
using VectorData.Tools;

namespace VectorData.Geometry
{
    [Serializable]
    public class XPolygonCircle : AbstractRegionGeometry
    {
        /// <summary>
        /// Leaves Center null and Radius 0, so IsValid, IsEmpty and GetBoundingBox treat the circle
        /// as empty until both are set; CloneInner relies on this before filling them in.
        /// </summary>
        public XPolygonCircle()
        {
        }
        public override EGeometryType GeometryType => EGeometryType.Circle;

        public override IEnumerable<XCoordinate> GetListOfVisualControlPoints()
        {
            // The second handle is a fresh RadiusPoint, so moving it changes nothing unless it
            // goes back through SetNearestPointLocation with index 1.
            return new[] { Center, RadiusPoint};
        }

        public override IEnumerable<XCoordinate> GetListOfPointsForMoving()
        { return new[] { Center }; }

        public override IList<XCoordinate> LineIntersection(XCoordinate start, XCoordinate end)
        {
            return null;
        }

        public override void Scale(Double dx, Double dy, Double dz)
        {
            // RadiusPoint is a new point on each read, so it is taken before Center moves and the
            // scaled copy held in end is what the radius is measured to.
            XCoordinate end = RadiusPoint;
            ScalePoint(Center, dx, dy, dz);
            ScalePoint(end, dx, dy, dz);
            // Пересчитать радиус - длину отрезка
            Radius = Center.Distance(end);
        }

        public override void Scale(XCoordinate center, Double dx, Double dy, Double dz)
        {
            XCoordinate end = RadiusPoint;
            ScalePoint(Center, center, dx, dy, dz);
            ScalePoint(end, center, dx, dy, dz);
            // Пересчитать радиус - длину отрезка
            Radius = Center.Distance(end);
        }

        public XPolygonCircle(XCoordinate center, Double radius)
        {
            Center = center;
            Radius = radius;
        }

        public XCoordinate Center { get; set; }

        public Double Radius { get; set; }

        public XCoordinate RadiusPoint
        {
            get
            {
                return new XCoordinate(Center.X + Radius, Center.Y);
            }
        }

        #region IGeometryRegion
        public override Boolean IsPointWithin(XCoordinate p)
        {
            Double dist = Center.Distance(p);
            return (dist <= Radius);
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
            // Проверить центральную точку
            if (Center.Distance(point) < absoluteTolerance)
            {
                // Center is tested first, so when Radius is below the tolerance a click near both
                // handles selects the center (index 0).
                return new NearestPointData(Center, 0);
            }
            // Точка на радиусе
            if (RadiusPoint.Distance(point) < absoluteTolerance)
            {
                // Index 1 matches GetNearestPointByIndex and SetNearestPointLocation; the returned
                // coordinate is a new object, not part of the circle.
                return new NearestPointData(RadiusPoint, 1);
            }
            // Получить координату - не удалось
            return null;
        }

        /// <summary>
        /// Получить ближайшую точку по индексу
        /// </summary>
        /// <param name="index">Индекс основной точки</param>
        /// <param name="additionalIndex">Индекс дополнительной точки</param>
        public override XCoordinate GetNearestPointByIndex(Int32 index, Int32 additionalIndex)
        {
            // Центр
            if (index == 0)
            {
                return Center;
            }
            // Точка на окружности
            if (index == 1)
            {
                return RadiusPoint;
            }
            return null;
        }

        /// <summary>
        /// Установить координаты для точки по индексу
        /// </summary>
        /// <param name="index">Индекс точки</param>
        /// <param name="additionalIndex">Индекс дополнительной точки</param>
        /// <param name="x">Новая координата X</param>
        /// <param name="y">Новая координата Y</param>
        /// <param name="z">Новая координата Z</param>
        public override void SetNearestPointLocation(Int32 index, Int32 additionalIndex, Double x, Double y, Double z)
        {
            if (index == 0)
            {
                base.SetNearestPointLocation(index, additionalIndex, x, y, z);
            }
            if (index == 1)
            {
                // Пересчитать радиус - длину отрезка
                Radius = Math.Abs(Center.Distance(new XCoordinate(x,y,z)));
            }
        }

        #endregion

        public override Boolean IsValid()
        {
            return (Center != null && Radius > 0);
        }

        public override AbstractGeometry CloneInner()
        {
            XPolygonCircle newPolygon = new XPolygonCircle();
            newPolygon.Radius = Radius;
            // Center is cloned so moving the copy's center does not move this circle; Radius is a
            // plain value.
            newPolygon.Center = Center.Clone() as XCoordinate;
            newPolygon.PenWrapper.LoadFrom(PenWrapper);
            newPolygon.BrushWrapper.LoadFrom(BrushWrapper);
            newPolygon.TextData.LoadFrom(TextData);
            newPolygon.ZIndex = ZIndex;
            return newPolygon;
        }

        /// <summary>
        /// Вывод списка точек пересечения с указанной геометрией
        /// </summary>
        /// <param name="geometry"></param>
        /// <returns></returns>
        public override IList<XCoordinate> IntersectionList(AbstractGeometry geometry)
        {
            if (geometry is XPolygonCircle)
            {
                // Две окружности пересекаются не более чем в двух точках
                XPolygonCircle circle = geometry as XPolygonCircle;
                XCoordinate first = null;
                XCoordinate second = null;
                // On success both out points are returned as a two-item list; when the call
                // reports no intersection the result is null rather than an empty list.
                if (CircleIntersection.CircleCircleIntersection(circle.Center, circle.Radius, Center, Radius, ref first, ref second))
                {
                    List<XCoordinate> points = new List<XCoordinate>();
                    points.Add(first);
                    points.Add(second);
                    return points;
                }
                return null;
            }
            else
            {
                // Any other geometry computes the points itself, with this circle passed as its
                // argument.
                return geometry.IntersectionList(this);
            }
        }
        public override Boolean Intersect(AbstractGeometry geometry)
        {
            if (geometry is XPoint)
            {
                XPoint pt = geometry as XPoint;
                // Points exactly on the circle count as intersecting, because the test is distance
                // <= Radius.
                return (pt.Coordinate.Distance(Center) <= Radius);
            }
            else if (geometry is XLineRing)
            {
                XLineRing ring = geometry as XLineRing;
                for (Int32 i = 0; i < ring.Vertices.Count; i++)
                {
                    // For i == 0 the previous index wraps to the last vertex, so the closing edge
                    // from last to first vertex is tested too.
                    Int32 index1 = (i == 0) ? ring.Vertices.Count - 1 : i - 1;
                    Int32 index2 = i;
                    if (CircleLineIntersection.Intersections(Center, Radius, ring.Vertices[index1], ring.Vertices[index2]) == true)
                    {
                        return true;
                    }
                }
                for (Int32 i = 0; i < ring.Vertices.Count; i++)
                {
                    if (Intersect(ring.Vertices[i]) == true)
                    {
                        return true;
                    }
                }
            }
            else if (geometry is XLineString)
            {
                XLineString line = geometry as XLineString;
                // An open line has no closing segment, so only pairs i and i+1 are tested.
                for (Int32 i = 0; i < line.Vertices.Count - 1; i++)
                {
                    if (CircleLineIntersection.Intersections(Center, Radius, line.Vertices[i], line.Vertices[i + 1]) == true)
                    {
                        return true;
                    }
                }
                for (Int32 i = 0; i < line.Vertices.Count; i++)
                {
                    if (Intersect(line.Vertices[i]) == true)
                    {
                        return true;
                    }
                }
            }
            else if (geometry is XPolygonGeneral)
            {
                // A center inside the exterior ring means the circle and polygon overlap even if
                // no edge crosses the circle.
                if ((geometry as XPolygonGeneral).ExteriorRing.IsPointWithin(Center))
                {
                    return true;
                }
                return Intersect((geometry as XPolygonGeneral).ExteriorRing);
            }
            else if (geometry is XPolygon || geometry is XGeometryGroup)
            {
                // XPolygon tests a region (this circle as a polygon) itself and never asks back;
                // a group asks its members.
                return geometry.Intersect(this);
            }
            return false;
        }

        public override XBox GetBoundingBox()
        {
            if (Center == null || Radius <= 0)
            {
                return null;
            }
            // The box starts as a single point built from new coordinates copied from Center and
            // is then widened by Radius with Grow.
            return new XBox(new XCoordinate(Center), new XCoordinate(Center)).Grow(Radius);
        }

        #region Методы для удобства пользования

        public Boolean IsEmpty
        {
            get
            {
                return (Center == null || Radius <= 0);
            }
        }

        public override Double Perimeter
        {
            get
            {
                if (IsEmpty)
                {
                    return 0;
                }
                // For example, Radius 2 gives 4π, about 12.57; an empty circle gives 0.
                return (2 * Math.PI * Radius);
            }
        }

        public override Double Area
        {
            get
            {
                if (IsEmpty)
                {
                    return 0;
                }
                // For example, Radius 2 gives 4π, about 12.57, the same number as the perimeter
                // only at that radius.
                return (Math.PI * Math.Pow(Radius, 2));
            }
        }
        #endregion

        public override XPolygon ToLineStringPolygon()
        {
            // The rounded perimeter is used as the segment count per half circle, so Radius 10
            // gives 63 segments per half; a circle whose perimeter rounds to 1 or less yields only
            // the rightmost and leftmost points.
            return ToPolygon(Convert.ToInt32(Perimeter));
        }

        // Перевести круг в полигон
        // nrOfPoint - количество отрезков на половину окружности
        public XPolygon ToPolygon(Int32 nrOfPoint)
        {
            // The ring runs from the rightmost point across the half with Y at or above Center.Y
            // to the leftmost point, then back along the other half; the first point is not
            // repeated at the end.
            XPolygon result = new XPolygon();
            Double radius = Radius;
            // Начальная точка - на окружности справа от центра
            XCoordinate startingPoint = new XCoordinate(Center.X + radius, Center.Y);
            Int32 segmentCount = nrOfPoint;
            // Точки нижней половины окружности
            List<XCoordinate> lowerPoints = new List<XCoordinate>();
            result.ExteriorRing.Vertices.Add(startingPoint);
            for (Int32 i = 1; i < segmentCount; i++)
            {
                // Угол от начальной точки
                Double angle = Math.PI / segmentCount * i;
                // Длина хорды от начальной точки до искомой
                Double chord = Math.Sin(angle / 2) * 2 * radius;
                XCoordinate first = null;
                XCoordinate second = null;
                if (CircleIntersection.CircleCircleIntersection(Center, radius, startingPoint, chord, ref first, ref second)
                    && first != null && second != null)
                {
                    // Equal points are added once and have no mirror entry in lowerPoints; if the
                    // intersection call fails for some step, that step adds no point.
                    if (first.Equals(second))
                    {
                        result.ExteriorRing.Vertices.Add(first);
                    }
                    else if (first.Y >= Center.Y)
                    {
                        result.ExteriorRing.Vertices.Add(first);
                        lowerPoints.Add(second);
                    }
                    else
                    {
                        result.ExteriorRing.Vertices.Add(second);
                        lowerPoints.Add(first);
                    }
                }
            }
            result.ExteriorRing.Vertices.Add(new XCoordinate(Center.X - radius, Center.Y));
            // Lower points were collected right to left, so reversing them continues the ring from
            // the leftmost point back toward the start. With nrOfPoint 2, radius 1 and center
            // (0,0) the ring is (1,0), (0,1), (-1,0), (0,-1).
            lowerPoints.Reverse();
            result.ExteriorRing.Vertices.AddRange(lowerPoints);
            return result;
        }

    }
}
