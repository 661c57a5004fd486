// Replacement for the DXF library (DataLoader) written from the project's callers: a drawing
// read from and saved to ASCII DXF.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DataLoader.Entities;
using DataLoader.Header;

namespace DataLoader
{
    /// <summary>
    /// A DXF drawing: its entities in file order, sorted by kind.
    /// </summary>
    public class DxfDocument
    {
        #region Members

        private readonly List<EntityObject> m_entities = new List<EntityObject>();
        private readonly List<Polyline> m_polylines = new List<Polyline>();
        private readonly List<Hatch> m_hatches = new List<Hatch>();
        private readonly List<Line> m_lines = new List<Line>();
        private readonly List<Text> m_texts = new List<Text>();
        private readonly List<Arc> m_arcs = new List<Arc>();
        private readonly List<Circle> m_circles = new List<Circle>();
        private readonly List<Ellipse> m_ellipses = new List<Ellipse>();
        /// <summary>Entities counted so far, including those of kinds this library skips when reading.</summary>
        private int m_count;

        #endregion

        #region Properties

        /// <summary>X of the point the drawing opens centred on (the active viewport's centre).</summary>
        public double CenterX { get; set; }

        /// <summary>Y of the point the drawing opens centred on.</summary>
        public double CenterY { get; set; }

        public ReadOnlyCollection<Polyline> Polylines { get { return m_polylines.AsReadOnly(); } }

        public ReadOnlyCollection<Hatch> Hatches { get { return m_hatches.AsReadOnly(); } }

        public ReadOnlyCollection<Line> Lines { get { return m_lines.AsReadOnly(); } }

        public ReadOnlyCollection<Text> Texts { get { return m_texts.AsReadOnly(); } }

        public ReadOnlyCollection<Arc> Arcs { get { return m_arcs.AsReadOnly(); } }

        public ReadOnlyCollection<Circle> Circles { get { return m_circles.AsReadOnly(); } }

        public ReadOnlyCollection<Ellipse> Ellipses { get { return m_ellipses.AsReadOnly(); } }

        internal IList<EntityObject> Entities { get { return m_entities; } }

        #endregion

        #region Methods

        /// <summary>
        /// Appends an entity; its Index becomes its position in the document. Unless keepHandle
        /// is set, the entity gets a new handle when the document is saved.
        /// </summary>
        public void AddEntity(EntityObject entity, bool keepHandle)
        {
            if (!keepHandle)
            {
                entity.Handle = null;
            }
            Add(entity);
        }

        /// <summary>
        /// Counts an entity that is read but not kept.
        /// </summary>
        internal void Skip()
        {
            m_count++;
        }

        internal void Add(EntityObject entity)
        {
            entity.Index = m_count++;
            m_entities.Add(entity);
            if (entity is Polyline) m_polylines.Add((Polyline)entity);
            else if (entity is Hatch) m_hatches.Add((Hatch)entity);
            else if (entity is Line) m_lines.Add((Line)entity);
            else if (entity is Text) m_texts.Add((Text)entity);
            else if (entity is Arc) m_arcs.Add((Arc)entity);
            else if (entity is Circle) m_circles.Add((Circle)entity);
            else if (entity is Ellipse) m_ellipses.Add((Ellipse)entity);
        }

        /// <summary>
        /// Reads an ASCII DXF file (any version) and adds its layers' entities: LWPOLYLINE and
        /// POLYLINE, HATCH, LINE, TEXT, ARC, CIRCLE and ELLIPSE; other entities are skipped but
        /// still counted in Index.
        /// </summary>
        public void Load(string file)
        {
            new DxfFileReader(this).Read(file);
        }

        /// <summary>
        /// Saves the polylines, hatches and texts as ASCII DXF.
        /// </summary>
        public void Save(string file, DxfVersion version)
        {
            new DxfFileWriter(this).Write(file, version);
        }

        #endregion
    }
}
