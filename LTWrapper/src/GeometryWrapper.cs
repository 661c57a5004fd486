/*
 * Tree node that pairs a vector geometry with the brush, pen and text settings used to draw it,
 * plus optional child nodes. Children stay null until the first AddChild, so every walker checks
 * for null first. MoveBy, Scale, GetBoundingBox and Clone all recurse: each acts on the node's own
 * geometry when there is one, then on each child in list order.
 */
using System;
using System.Collections.Generic;
using VectorData.Geometry;
using System.Drawing;

namespace LTWrapper
{
    class GeometryWrapper: ICloneable
   {
       /// <summary>
       /// Null means no children; AddChild creates the list on first use.
       /// </summary>
       private IList<GeometryWrapper> m_children; // list of GeometryWrapper

       /// <summary>
       /// Returns the live list or null, so callers can change it and must handle null.
       /// </summary>
       public IList<GeometryWrapper> Children
       {
           get
           {
               return m_children;
           }
       }

       /// <summary>
       /// May be null for a pure grouping node; the recursive methods then skip it and go on to the
       /// children.
       /// </summary>
       public VectorData.Geometry.AbstractGeometry Geometry;

       public System.Drawing.Brush Brush;
       public Pen Pen;

       public string Text;
       public int ObjectType;
       public float FontSize;
       public float TextAngle; // angle in degrs

       public void AddChild(GeometryWrapper geometryWrapper)
       {
           if (m_children == null)
           {
               m_children = new List<GeometryWrapper>();
           }
           m_children.Add(geometryWrapper);
       }

       /// <summary>
       /// Перемещение объекта на dx, dy ,dz от текущего местоположения объекта.
       /// </summary>
       public void MoveBy(double dx, double dy, double dz)
       {
           if (Geometry != null)
           {
               Geometry.MoveBy(dx, dy, dz);
           }

           if (m_children != null)
           {
               foreach (var child in Children)
               {
                   child.MoveBy(dx, dy, dz);
               }
           }
       }

       /// <summary>
       /// Passes the same center and factors to its own geometry and to every descendant, so the
       /// whole subtree scales about one shared point.
       /// </summary>
       public void Scale(XCoordinate center, double dx, double dy, double dz)
       {
           if (Geometry != null)
           {
               Geometry.Scale(center, dx, dy, dz);
           }

           if (m_children != null)
           {
               foreach (var child in Children)
               {
                   child.Scale(center, dx, dy, dz);
               }
           }
       }

       /// <summary>
       /// Вычисление ограничивающего прямоугольника(Box) объекта.
       /// </summary>
       public XBox GetBoundingBox()
       {
           // Starts from its own box, or null when there is no geometry; the first child box
           // replaces a null start and later ones are merged in with Join. A node with no geometry
           // and no children returns null.
           XBox result = Geometry != null ? Geometry.GetBoundingBox() : null;

           if (m_children != null)
           {
               foreach (var child in Children)
               {
                   if (result == null)
                   {
                       result = child.GetBoundingBox();
                   }
                   else
                   {
                       result = result.Join(child.GetBoundingBox());
                   }
               }
           }

           return result;
       }

       /// <summary>
       /// Used only by Clone, which fills every field itself.
       /// </summary>
       private GeometryWrapper()
       {
       }

       /// <summary>
       /// Builds an empty grouping node with no geometry, style or children.
       /// </summary>
       public GeometryWrapper(int objectType)
       {
           ObjectType = objectType;
       }

       public GeometryWrapper(int objectType, VectorData.Geometry.AbstractGeometry geometry, Brush brush, Pen pen, string text, float fontSize, float textAngle)
       {
           ObjectType = objectType;
           Geometry = geometry;
           Brush = brush;
           Pen = pen;
           Text = text;
           FontSize = fontSize;
           TextAngle = textAngle;
       }

       public GeometryWrapper(int objectType, VectorData.Geometry.AbstractGeometry geometry, Brush brush, Pen pen)
       {
           ObjectType = objectType;
           Geometry = geometry;
           Brush = brush;
           Pen = pen;
       }

        /// <summary>
        /// Deep-copies the geometry and the child subtree but reuses the same Brush and Pen
        /// objects, so disposing or changing one through the copy affects the original too.
        /// </summary>
        public object Clone()
        {
            var result = new GeometryWrapper();

            result.Brush = Brush;
            result.FontSize = FontSize;
            result.ObjectType = ObjectType;
            result.Pen = Pen;
            result.Text = Text;
            result.TextAngle = TextAngle;
            if (Geometry != null)
            {
                result.Geometry = Geometry.Clone() as VectorData.Geometry.AbstractGeometry;
            }
            if (Children != null)
            {
                foreach (GeometryWrapper child in Children)
                {
                    result.AddChild(child.Clone() as GeometryWrapper);
                }
            }

            return result;
        }
    }
}
