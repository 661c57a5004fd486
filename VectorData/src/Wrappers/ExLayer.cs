/*
 * A named layer with a visibility flag and a list of ExWrapper objects. The list starts empty, and
 * the Objects setter can replace it with another list.
 */
using System.Collections.Generic;
using VectorData.Geometry;

namespace VectorData.Wrappers
{
    public class ExLayer
    {
        private bool m_Visible;
        private string m_Name;

        private IList<ExWrapper> m_Objects = new List<ExWrapper>();

        public ExLayer(string name, bool visible)
        {
            this.Name = name;
            this.Visible = visible;
        }

        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public IList<ExWrapper> Objects
        {
            get { return m_Objects; }
            set { m_Objects = value; }
        }
    }
}
