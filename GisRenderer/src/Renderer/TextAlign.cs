/*
 * Maps integer codes to nine text alignments and answers which column (left, center, right) or row
 * (top, middle, bottom) an alignment belongs to.
 */
using System;

namespace GisRenderer.Renderer
{
	public class TextAlign
	{
		public enum ETextAlign
		{
			/// <summary>
			/// The codes put the row in 0 (top), 4 (bottom) or 8 (middle), plus 0 for left, 1 for
			/// right or 2 for center. MiddleCenter is 8 + 2 = 10.
			/// </summary>
			TopLeft = 0,
			TopRight = 1,
			TopCenter = 2,

			MiddleLeft = 8,
			MiddleRight = 9,
			MiddleCenter = 10,

			BottomLeft = 4,
			BottomRight = 5,
			BottomCenter = 6
		}


		/// <summary>
		/// Scans the enum values for an exact match. Any code outside the nine defined values, such
		/// as 3 or 7, yields TopLeft.
		/// </summary>
		public static ETextAlign Parse(int code)
		{
			foreach (object type in Enum.GetValues(typeof(ETextAlign)))
			{
				ETextAlign alignType = (ETextAlign)type;
				if (code == (int)alignType)
					return alignType;
			}

			return ETextAlign.TopLeft;
		}

		/// <summary>
		/// Each predicate below accepts exactly the three members of one column or row.
		/// </summary>
		public static bool IsRight(ETextAlign align)
		{
			switch (align)
			{
				case ETextAlign.TopRight:
				case ETextAlign.MiddleRight:
				case ETextAlign.BottomRight:
					return true;
			}
			return false;
		}

		public static bool IsLeft(ETextAlign align)
		{
			switch (align)
			{
				case ETextAlign.TopLeft:
				case ETextAlign.MiddleLeft:
				case ETextAlign.BottomLeft:
					return true;
			}
			return false;
		}

		public static bool IsCenter(ETextAlign align)
		{
			switch (align)
			{
				case ETextAlign.TopCenter:
				case ETextAlign.MiddleCenter:
				case ETextAlign.BottomCenter:
					return true;
			}
			return false;
		}

		public static bool IsTop(ETextAlign align)
		{
			switch (align)
			{
				case ETextAlign.TopLeft:
				case ETextAlign.TopCenter:
				case ETextAlign.TopRight:
					return true;
			}
			return false;
		}

		public static bool IsBottom(ETextAlign align)
		{
			switch (align)
			{
				case ETextAlign.BottomCenter:
				case ETextAlign.BottomLeft:
				case ETextAlign.BottomRight:
					return true;
			}
			return false;
		}

		public static bool IsMiddle(ETextAlign align)
		{
			switch (align)
			{
				case ETextAlign.MiddleRight:
				case ETextAlign.MiddleLeft:
				case ETextAlign.MiddleCenter:
					return true;
			}
			return false;
		}

	}
}
