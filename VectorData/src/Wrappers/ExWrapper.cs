/*
 * Pairs one AbstractGeometry with GDI+ drawing settings and text attributes, and holds a tree of
 * child wrappers that are treated as one unit. MoveBy, Scale and GetBoundingBox each act on the
 * wrapper's own geometry first, when it has one, and then recurse into every child. Clone follows
 * the same shape, copying the geometry and the child tree while sharing the Pen and Brush objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VectorData.Geometry;

namespace VectorData.Wrappers
{
	/// <summary>
	/// 几何对象的包装类，添加了一些与显示相关的特性，例如Pen\Brush等
	/// </summary>
	public class ExWrapper : ICloneable
	{
		/// <summary>
		/// Stays null until the first AddChild call, so a wrapper with no children allocates no
		/// list.
		/// </summary>
		private IList<ExWrapper> m_children;
		private AbstractGeometry m_Geometry;
		private int m_textAlignment;
		private Pen m_Pen;
		private Brush m_Brush;
		private float m_FontSize;
		private float m_textAngle;
		private string m_Text;


		/// <summary>
		/// 构造函数
		/// </summary>
		public ExWrapper()
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public ExWrapper(AbstractGeometry geometry, Pen pen, Brush brush, float fontSize, float textAngle, string text, int align)
		{
			// The shorter constructors chain here and pass null pen, brush and text, and zero
			// size, angle and alignment.
			this.Geometry = geometry;
			this.Pen = pen;
			this.Brush = brush;
			this.FontSize = fontSize;
			this.TextAngle = textAngle;
			this.Text = text;
			this.TextAlignment = align;
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public ExWrapper(AbstractGeometry geometry)
			: this(geometry, null, null, 0, 0, null, 0)
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public ExWrapper(AbstractGeometry geometry, Pen pen)
			: this(geometry, pen, null, 0, 0, null, 0)
		{ }

		/// <summary>
		/// 构造函数
		/// </summary>
		public ExWrapper(AbstractGeometry geometry, Pen pen, Brush brush)
			: this(geometry, pen, brush, 0, 0, null, 0) { }


		/// <summary>
		/// 几何对象
		/// </summary>
		public AbstractGeometry Geometry
		{
			get { return m_Geometry; }
			set { m_Geometry = value; }
		}

		/// <summary>
		/// 获取或者设置文字对齐方式.
		/// </summary>
		public int TextAlignment
		{
			get { return m_textAlignment; }
			set { m_textAlignment = value; }
		}

		/// <summary>
		/// GDI+画笔
		/// </summary>
		public Pen Pen
		{
			get { return m_Pen; }
			set { m_Pen = value; }
		}

		/// <summary>
		/// GDI+画刷
		/// </summary>
		public Brush Brush
		{
			get { return m_Brush; }
			set { m_Brush = value; }
		}

		/// <summary>
		/// 获取或者设置字体大小(设备独立单位)
		/// </summary>
		public float FontSize
		{
			get { return m_FontSize; }
			set { m_FontSize = value; }
		}

		/// <summary>
		/// 获取或者设置文字旋转角度
		/// </summary>
		public float TextAngle
		{
			get { return m_textAngle; }
			set { m_textAngle = value; }
		}


		/// <summary>
		/// 要显示/编辑的文本信息
		/// </summary>
		public string Text
		{
			get { return m_Text; }
			set { m_Text = value; }
		}


		/// <summary>
		/// Returns null, not an empty list, when AddChild has never been called, so callers must
		/// check before iterating.
		/// </summary>
		public IList<ExWrapper> Children
		{
			get { return m_children; }
		}

		public void AddChild(ExWrapper geometryWrapper)
		{
			if (null == m_children)
			{
				m_children = new List<ExWrapper>();
			}

			m_children.Add(geometryWrapper);
		}

		/// <summary>
		/// 几何图形进行整体平移
		/// </summary>
		/// <param name="dx">X方向偏移(正数向右，负数向左)</param>
		/// <param name="dy">Y方向偏移(正数向上，负数向下)</param>
		/// <param name="dz">Z方向偏移(正数向上，负数向下)</param>
		public void MoveBy(double dx, double dy, double dz)
		{
			if (null != this.Geometry)
			{
				this.Geometry.MoveBy(dx, dy, dz);
			}

			// Children are only visited after the wrapper's own geometry, so a wrapper with no
			// geometry still passes the move on to its subtree.
			if (null != m_children)
			{
				foreach (ExWrapper item in Children)
				{
					item.MoveBy(dx, dy, dz);
				}
			}
		}

		/// <summary>
		/// 几何图形的缩放
		/// </summary>
		/// <param name="center">缩放中心点</param>
		/// <param name="dx">X方向上缩放比例</param>
		/// <param name="dy">Y方向上缩放比例</param>
		/// <param name="dz">Z方向上缩放比例</param>
		public void Scale(XCoordinate center, double dx, double dy, double dz)
		{
			if (null != this.Geometry)
			{
				this.Geometry.Scale(center, dx, dy, dz);
			}

			if (null != m_children)
			{
				foreach (ExWrapper item in Children)
				{
					item.Scale(center, dx, dy, dz);
				}
			}
		}

		/// <summary>
		/// 求几何图形的包络多面体
		/// </summary>
		public XBox GetBoundingBox()
		{
			// Starts from the wrapper's own geometry, so the result is null only when there is no
			// geometry and no child supplies a box.
			XBox box = (null != this.Geometry ? this.Geometry.GetBoundingBox() : null);
			if (null != m_children)
			{
				foreach (ExWrapper item in Children)
				{
					// The first child box replaces a null start, and each later child box is
					// merged in with Join.
					if (null == box)
					{
						box = item.GetBoundingBox();
					}
					else
					{
						box = box.Join(item.GetBoundingBox());
					}
				}
			}

			return box;
		}


		#region ICloneable Members

		/// <summary>
		/// 克隆几何图形
		/// </summary>
		/// <returns>克隆出来的几何图形</returns>
		public object Clone()
		{
			ExWrapper clone = new ExWrapper();
			// Pen and Brush are assigned by reference, so the clone and the source draw with the
			// same objects.
			clone.Brush = this.Brush;
			clone.FontSize = this.FontSize;
			clone.Pen = this.Pen;
			clone.Text = this.Text;
			clone.TextAngle = this.TextAngle;
			clone.TextAlignment = this.TextAlignment;

			if (null != this.Geometry)
			{
				// The clone gets its own geometry copy, so moving or scaling the clone leaves the
				// source untouched.
				clone.Geometry = this.Geometry.Clone() as AbstractGeometry;
			}

			// A source holding an empty child list yields a clone whose Children is still null,
			// because AddChild is never called.
			if (null != this.Children)
			{
				foreach (ExWrapper item in this.Children)
				{
					clone.AddChild(item.Clone() as ExWrapper);
				}
			}

			return clone;
		}
		#endregion
	}
}
