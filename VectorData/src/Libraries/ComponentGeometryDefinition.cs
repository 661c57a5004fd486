namespace VectorData.Libraries
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using VectorData.Geometry;

    /// <summary>
    /// A library component: named geometries around the origin that XGeometryGroup places on the
    /// map, with a preview image.
    /// </summary>
    public class ComponentGeometryDefinition
    {
        private List<AbstractGeometry> m_geometries = new List<AbstractGeometry>();

        public string Name { get; set; }

        public Image Image { get; set; }

        /// <summary>
        /// The group whose ComponentList holds the definition; set by ComponentList.
        /// </summary>
        public LibraryGroup LibraryGroup { get; internal set; }

        public IList<AbstractGeometry> Geometries
        {
            get { return m_geometries; }
        }

        public void AddGeometry(AbstractGeometry geometry)
        {
            m_geometries.Add(geometry);
        }

        /// <summary>
        /// Moves the geometries so the centre of their common bounding box is the origin.
        /// </summary>
        public void Normalize()
        {
            XBox box = null;
            foreach (AbstractGeometry g in m_geometries)
            {
                XBox b = g.GetBoundingBox();
                box = box == null ? b : box.Join(b);
            }
            if (box == null)
                return;

            XCoordinate center = box.GetCentroid();
            foreach (AbstractGeometry g in m_geometries)
            {
                g.MoveBy(-center.X, -center.Y, 0);
            }
        }

        /// <summary>
        /// Lowest ZIndex first, so it is drawn first; equal ZIndex keeps the order.
        /// </summary>
        public void SortByZIndex()
        {
            m_geometries = m_geometries.OrderBy(g => g.ZIndex).ToList();
        }
    }
}
