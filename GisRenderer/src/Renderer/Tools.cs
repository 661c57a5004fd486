/*
 * Reads a colour stored as an integer ARGB value in a feature column, returning the given default
 * when the column, feature or value is missing or cannot be converted.
 */
using System;
using GisRenderer.Style;
using VectorData.Geometry;
using DataProvider.Features;
using System.Drawing;
using VectorData.Enums;
using GisRenderer.Layer;

namespace GisRenderer.Renderer
{
	class Tools
	{
		/// <summary>
		/// The opacity replaces alpha only when the stored colour is fully opaque. For example, a
		/// stored value of 0xFF00FF00 at opacity 128 gives half-transparent green, while 0x8000FF00
		/// is kept as it is.
		/// </summary>
		public static Color GetColorFromFeature(ILayer layer, string column, int opacity, IFeatureDataRow feature, Color def)
		{
			if (!string.IsNullOrEmpty(column) && feature != null)
			{
				object val = layer.GetColumnValue(feature, column);
				if (val != null)
				{
					try
					{
						// Convert.ToInt64 also accepts numeric strings. Its failures land in the
						// catch and fall through to the default.
						Color curColor = Color.FromArgb(unchecked((int)Convert.ToInt64(val)));
						if (curColor.A == 255)
						{
							curColor = Color.FromArgb(opacity, curColor);
						}

						return curColor; 
					}
					catch
					{
						//ignored
					}
				}
			}

			return def;
		}

		/// <summary>
		/// This overload always forces alpha to 255, whatever the stored value holds.
		/// </summary>
		public static Color GetColorFromFeature(ILayer layer, string column, IFeatureDataRow feature, Color def)
		{
			if (!string.IsNullOrEmpty(column) && feature != null)
			{
				object val = layer.GetColumnValue(feature, column);
				if (val != null)
				{
					try
					{
						return Color.FromArgb(255, Color.FromArgb(unchecked((int)Convert.ToInt64(val))));
					}
					catch
					{
						//ignored
					}
				}
			}

			return def;
		}
	}
}
