using System;
using System.Collections.Generic;
using VectorData.Libraries;

namespace VectorData.Geometry
{
    /// <summary>
    /// A library component placed on the map. The definition's geometries (normalised around the
    /// origin) are scaled by GroupScale, turned by GroupRotation degrees and moved to
    /// GroupCenter. Editing the group changes only these placement values.
    /// </summary>
    public class XGeometryGroup : AbstractGeometry, IDisposable
    {
        #region Fields
        private string m_groupDefinitionName;
        #endregion Fields

        public XGeometryGroup()
        {
            GroupCenter = new XCoordinate(0, 0, 0);
            GroupScale = new XCoordinate(1, 1, 1);
        }

        #region Properties

        public override EGeometryType GeometryType
        {
            get { return EGeometryType.GeometryCollection; }
        }

        public ComponentGeometryDefinition GroupDefinition { get; set; }

        /// <summary>
        /// Name of the definition; read from files before the definition itself is found.
        /// </summary>
        public string GroupDefinitionName
        {
            get { return GroupDefinition != null ? GroupDefinition.Name : m_groupDefinitionName; }
            set { m_groupDefinitionName = value; }
        }

        public XCoordinate GroupCenter { get; set; }

        /// <summary>
        /// Scale per axis (X, Y, Z).
        /// </summary>
        public XCoordinate GroupScale { get; set; }

        /// <summary>
        /// Counterclockwise rotation in degrees.
        /// </summary>
        public float GroupRotation { get; set; }

        public override double Perimeter
        {
            get
            {
                double perimeter = 0;
                foreach (AbstractGeometry g in PositionedGeometries())
                    perimeter += g.Perimeter;
                return perimeter;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// New copies of the definition's geometries at their place on the map; empty without a
        /// definition. Order and style follow the definition.
        /// </summary>
        public IList<AbstractGeometry> PositionedGeometries()
        {
            List<AbstractGeometry> list = new List<AbstractGeometry>();
            if (GroupDefinition == null)
                return list;

            XCoordinate origin = new XCoordinate(0, 0, 0);
            foreach (AbstractGeometry g in GroupDefinition.Geometries)
            {
                AbstractGeometry positioned = g.CloneInner();
                positioned.Scale(GroupScale.X, GroupScale.Y, GroupScale.Z);
                if (GroupRotation != 0)
                    positioned.Rotate(origin, GroupRotation);
                positioned.MoveBy(GroupCenter.X, GroupCenter.Y, GroupCenter.Z);
                list.Add(positioned);
            }
            return list;
        }

        public override bool IsValid()
        {
            return GroupCenter != null;
        }

        public override IEnumerable<XCoordinate> GetListOfVisualControlPoints()
        {
            return new[] { GroupCenter };
        }

        /// <summary>
        /// The centre turns around center and the group turns by the same angle.
        /// </summary>
        public override void Rotate(XCoordinate center, double angle)
        {
            GroupRotation = (float)((GroupRotation + angle) % 360.0);
            base.Rotate(center, angle);
        }

        public override void Scale(double dx, double dy, double dz)
        {
            ScaleGroup(dx, dy, dz);
            base.Scale(dx, dy, dz);
        }

        public override void Scale(XCoordinate center, double dx, double dy, double dz)
        {
            ScaleGroup(dx, dy, dz);
            base.Scale(center, dx, dy, dz);
        }

        private void ScaleGroup(double dx, double dy, double dz)
        {
            GroupScale = new XCoordinate(GroupScale.X * dx, GroupScale.Y * dy, GroupScale.Z * dz);
        }

        /// <summary>
        /// Without a definition the box is the centre point.
        /// </summary>
        public override XBox GetBoundingBox()
        {
            XBox box = null;
            foreach (AbstractGeometry g in PositionedGeometries())
            {
                XBox b = g.GetBoundingBox();
                box = box == null ? b : box.Join(b);
            }
            return box ?? new XBox(GroupCenter, GroupCenter);
        }

        public override XCoordinate GetCentroid()
        {
            return GroupCenter;
        }

        public override IList<XCoordinate> LineIntersection(XCoordinate start, XCoordinate end)
        {
            List<XCoordinate> list = null;
            foreach (AbstractGeometry g in PositionedGeometries())
            {
                IList<XCoordinate> part = g.LineIntersection(start, end);
                if (part != null)
                {
                    if (list == null)
                        list = new List<XCoordinate>();
                    list.AddRange(part);
                }
            }
            return list;
        }

        public override IList<XCoordinate> IntersectionList(AbstractGeometry geometry)
        {
            List<XCoordinate> list = new List<XCoordinate>();
            foreach (AbstractGeometry g in PositionedGeometries())
            {
                IList<XCoordinate> part = g.IntersectionList(geometry);
                if (part != null)
                    list.AddRange(part);
            }
            return list;
        }

        /// <summary>
        /// A group meets a shape when one of its members does, tested both ways (a point member
        /// tests nothing itself).
        /// </summary>
        public override bool Intersect(AbstractGeometry geometry)
        {
            foreach (AbstractGeometry g in PositionedGeometries())
            {
                if (g.Intersect(geometry) || geometry.Intersect(g))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The copy shares the definition and has its own placement values.
        /// </summary>
        public override AbstractGeometry CloneInner()
        {
            XGeometryGroup copy = new XGeometryGroup();
            copy.GroupDefinition = GroupDefinition;
            copy.GroupDefinitionName = m_groupDefinitionName;
            copy.GroupCenter = new XCoordinate(GroupCenter);
            copy.GroupScale = new XCoordinate(GroupScale);
            copy.GroupRotation = GroupRotation;
            copy.TextData.LoadFrom(TextData);
            copy.ZIndex = ZIndex;
            return copy;
        }

        /// <summary>
        /// Drops the link to the definition.
        /// </summary>
        public void Dispose()
        {
            GroupDefinition = null;
        }

        #endregion Methods
    }
}
