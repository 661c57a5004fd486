/*
 * Helper types for the property grid: WhatUpdate says which attribute or geometry part an edited
 * row changes, ItemWrapper gives a feature a display label, ExpandSaver carries row expansion
 * across grid rebuilds, and WhatToExpand pairs a geometry with a ring index. ExpandSaver works in
 * rounds. Rows are registered as the grid is built, and each row gets the expanded state saved for
 * its position. Save then records the current flags by position and clears the registered rows,
 * ready for the next build.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataProvider.Features;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using GisRenderer;
using MelteDor.Tools;
using VectorData.Geometry;
using AbstractGeometry = VectorData.Geometry.AbstractGeometry;

namespace MelteDor.Controls
{
	public partial class PropertyList : UserControl
	{
		/// <summary>
		/// Identifies an edit target: either an attribute column, or a geometry part chosen by
		/// Update and located by Index, ObjectIndex and PointCoord.
		/// </summary>
		private class WhatUpdate
		{
			public enum PointCoordinate
			{
				X,
				Y,
				Z
			}

			public enum UpdateField
			{
				Attribute,
				Point,
				CircleRadius,
				CircleCenter,
				SplineTense,
				GroupRotation,
				GroupCenter,
				GroupScale,
				EllipseCenter,
				EllipseRadiusPointH,
				EllipseRadiusPointV
			}

			public IFeatureDataColumn AttributeColumn;
			public AbstractGeometry Geometry;
			public int Index;
			public int ObjectIndex;
			public WhatUpdate.UpdateField Update;
			public WhatUpdate.PointCoordinate PointCoord;

			public WhatUpdate(AbstractGeometry geometry, int index,
				int objectIndex, WhatUpdate.UpdateField update, WhatUpdate.PointCoordinate pointCoord)
			{
				Geometry = geometry;
				Index = index;
				ObjectIndex = objectIndex;
				Update = update;
				PointCoord = pointCoord;
			}

			/// <summary>
			/// Index and ObjectIndex stay 0 and PointCoord stays X, so this form suits fields that
			/// need no point position.
			/// </summary>
			public WhatUpdate(AbstractGeometry geometry, WhatUpdate.UpdateField update)
			{
				Geometry = geometry;
				Update = update;
			}

			/// <summary>
			/// Geometry stays null here; AttributeColumn alone names the target.
			/// </summary>
			public WhatUpdate(IFeatureDataColumn column)
			{
				AttributeColumn = column;
				Update = WhatUpdate.UpdateField.Attribute;
			}
		}
		private class ItemWrapper
		{
			public IFeatureDataRow Feature;
			public ItemWrapper(IFeatureDataRow feature)
			{
				Feature = feature;
			}
			/// <summary>
			/// For a feature whose Id is 42, this gives the geometry type text followed by " -
			/// #42".
			/// </summary>
			public override string ToString()
			{
				return string.Format("{0} - #{1}", LangTools.GetGeometryTypeString(this.Feature.Geometry),
					this.Feature.Id);
			}
		}
		/// <summary>
		/// Expansion is kept by row position, not by row object, so the state outlives the rows
		/// that Save clears.
		/// </summary>
		private class ExpandSaver
		{
			public long LastGeometryId;
			public IList<EditorRow> HolesRows;
			public IList<EditorRow> PointListRows;
			public IList<IList<EditorRow>> PointCoordRows; //[hole][point]
			public IList<int> HolesExpandedIndexes;
			public IList<int> PointListExpandedIndexes;
			public IList<IList<int>> PointExpandedIndexes;

			public ExpandSaver()
			{
				HolesRows = new List<EditorRow>();
				PointListRows = new List<EditorRow>();
				PointCoordRows = new List<IList<EditorRow>>();
				HolesExpandedIndexes = new List<int>();
				PointListExpandedIndexes = new List<int>();
				PointExpandedIndexes = new List<IList<int>>();
			}

			public bool IsExpandedHole(int holeIndex)
			{
				return HolesExpandedIndexes.Contains(holeIndex);
			}

			public bool IsExpandedPointList(int holeIndex)
			{
				return PointListExpandedIndexes.Contains(holeIndex);
			}

			/// <summary>
			/// A hole slot with no saved list counts as collapsed.
			/// </summary>
			public bool IsExpandedPoint(int holeIndex, int pointIndex)
			{
				if (holeIndex < 0 || holeIndex >= PointExpandedIndexes.Count)
					return false;
				return PointExpandedIndexes[holeIndex].Contains(pointIndex);
			}

			/// <summary>
			/// A row's index is its place in registration order, so rows must be registered in the
			/// same order on every rebuild for the saved state to match.
			/// </summary>
			public void RegisterHoleRow(EditorRow holeRow)
			{
				HolesRows.Add(holeRow);
				holeRow.Expanded = IsExpandedHole(HolesRows.Count - 1);
			}

			public void RegisterPointListRow(EditorRow pointListRow)
			{
				PointListRows.Add(pointListRow);
				pointListRow.Expanded = IsExpandedPointList(PointListRows.Count - 1);
			}

			public void RegisterPointRow(int holeIndex, EditorRow pointRow)
			{
				// Shifts the index by one so that hole index -1 uses slot 0; for example, hole 2
				// uses slot 3. IsExpandedPoint and Save use the same shifted slot.
				holeIndex++;
				IList<EditorRow> holePointsCoordRows = null;
				if (PointCoordRows.Count > holeIndex)
				{
					holePointsCoordRows = PointCoordRows[holeIndex];
				}
				else
				{
					// Adds empty lists until slot holeIndex exists; the last list added is the one
					// for that slot.
					while (PointCoordRows.Count <= holeIndex)
					{
						holePointsCoordRows = new List<EditorRow>();
						PointCoordRows.Add(holePointsCoordRows);
					}
				}
				holePointsCoordRows.Add(pointRow);
				pointRow.Expanded = IsExpandedPoint(holeIndex, holePointsCoordRows.Count - 1);
			}

			/// <summary>
			/// Copies the Expanded flags into index lists, then clears the row lists so the next
			/// Register calls count from 0 again.
			/// </summary>
			public void Save()
			{
				HolesExpandedIndexes.Clear();
				PointListExpandedIndexes.Clear();
				PointExpandedIndexes.Clear();
				for (int i = 0; i < HolesRows.Count; i++)
				{
					if (HolesRows[i].Expanded)
						HolesExpandedIndexes.Add(i);
				}
				for (int i = 0; i < PointListRows.Count; i++)
				{
					if (PointListRows[i].Expanded)
						PointListExpandedIndexes.Add(i);
				}
				for (int j = 0; j < PointCoordRows.Count; j++)
				{
					IList<EditorRow> holePointCoordRows = PointCoordRows[j];
					for (int i = 0; i < holePointCoordRows.Count; i++)
					{
						if (holePointCoordRows[i].Expanded)
						{
							// Pads with empty lists so that slot j here lines up with slot j of
							// PointCoordRows, even when earlier slots had no expanded points.
							while (j >= PointExpandedIndexes.Count)
							{
								PointExpandedIndexes.Add(new List<int>());
							}
							PointExpandedIndexes[j].Add(i);
						}
					}
				}
				HolesRows.Clear();
				PointListRows.Clear();
				PointCoordRows.Clear();
			}
		}
		private class WhatToExpand
		{
			public AbstractGeometry Geometry;
			public int PolygonRingIndex;
			public bool Expanded;

			public WhatToExpand(AbstractGeometry geometry, int polygonRingIndex)
			{
				Geometry = geometry;
				PolygonRingIndex = polygonRingIndex;
			}

			/// <summary>
			/// A ring index of -1 means that none was given.
			/// </summary>
			public WhatToExpand(AbstractGeometry geometry)
				: this(geometry, -1)
			{
			}
		}
	}
}
