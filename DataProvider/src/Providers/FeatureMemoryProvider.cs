/*
 * Keeps feature rows in an in-memory table and serves them through the provider and
 * editable-provider interfaces. Each added row gets its Id from a counter, and that Id is copied
 * onto its geometry; SetFeatureDataTable raises the counter above the largest Id it finds, so new
 * Ids don't collide with loaded ones. GetFeature and GetFeatures hand out clones, while
 * GetFeaturesReadOnly, DataTable and GetFullFeatureDataTableNoClone expose the stored rows
 * themselves. Adds, removals and updates raise the base class events, and BeginUpdate/EndUpdate
 * replace the per-row add events with one final notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataProvider;
using System.Data;
using VectorData.Geometry;
using DataProvider.Features;

using DataProvider.Structure;


namespace DataProvider.Providers
{
	/// <summary>
	/// Poskytuje data ulozena v pameti.
	/// </summary>
	public class FeatureMemoryProvider: AbstractDataProvider, IDataProvider, IDataProviderEditable
	{
		#region PRIVATE VARIABLES

		/// <summary>
		/// Replaced by SetFeatureDataTable and handed out by reference through DataTable and
		/// GetFullFeatureDataTableNoClone.
		/// </summary>
		IFeatureDataTable m_table = new FeatureDataTable();
		/// <summary>
		/// Next Id to assign; it starts at 1 and Reset leaves it unchanged.
		/// </summary>
		long m_maxId = 1;

		#endregion


		#region PUBLIC PROPERTIES & METHODS

		/// <summary>
		/// Adopts the given table reference itself, then lifts m_maxId past the largest row Id;
		/// e.g. Ids 3 and 7 with m_maxId 1 give 8. The counter is never lowered, so a table with
		/// smaller Ids keeps the current value.
		/// </summary>
		public void SetFeatureDataTable(IFeatureDataTable table)
		{
			m_table = table;

			for (int i = 0; i < m_table.Rows.Count; i++)
			{
				if (m_table.Rows[i].Id >= m_maxId)
				{
					m_maxId = m_table.Rows[i].Id + 1;
				}
			}
		}

		public IFeatureDataTable DataTable
		{
			get
			{
				return m_table; 
			}
		}

		public override IFeatureDataTable GetFullFeatureDataTableNoClone()
		{
			return m_table;
		}

		/// <summary>
		/// Each row is cloned into the cloned table through Clone(fgs), so the returned rows belong
		/// to the new table rather than the stored one.
		/// </summary>
		public override IFeatureDataTable GetFullFeatureDataTable()
		{
			IFeatureDataTable fgs = m_table.Clone();


			for (int i = 0; i < m_table.Rows.Count; i++)
			{
				fgs.Rows.AddRow(m_table.Rows[i].Clone(fgs));
			}

			return fgs;
		}

		#endregion


		#region IDataProvider Members

		public IFeatureDataColumnsCollection GetFeatureColumns()
		{
			return m_table.Columns; 
		}

		/// <summary>
		/// Returns null instead of indexing when the column is absent.
		/// </summary>
		public FeatureDataColumn GetColumn(string columnName)
		{
			if (m_table.Columns.Contains(columnName))
			{
				return m_table.Columns[columnName];
			}

			return null; 
		}


		/// <summary>
		/// Removes the row from table by its feature object.
		/// </summary>
		/// <param name="feature">Feature object for the removed group object.</param>
		public void RemoveFeature(IFeatureDataRow feature)
		{
			// Matches by Id, not by reference, so a clone from GetFeature works as the argument;
			// only the first match is removed, and nothing is raised when no row matches.
			for (int i = 0; i < m_table.Rows.Count; i++)
			{ 
				if (m_table.Rows[i].Id == feature.Id)
				{
					IFeatureDataRow old = m_table.Rows[i]; 
					m_table.Rows.RemoveRowAt(i);

					// Handlers receive the row taken from the table, not the argument.
					OnGeometryRemoved(old); 

					return;
				}
			}
		}

		/// <summary>
		/// Updates the feature data in DataTable. Updated data are got from the parameter "feature".
		/// </summary>
		/// <param name="feature">An object containing updated data.</param>
		/// <returns>0</returns>
		public int UpdateFeature(IFeatureDataRow feature)
		{
			// Looks up the stored row itself, so the values and the geometry clone below are
			// written into the table.
			IFeatureDataRow dr = GetFeatureInternal(feature.Id);

			if (dr != null)
			{
				dr.SetColumnsValues(feature.GetColumnValues());
				dr.Geometry = feature.Geometry.Clone() as AbstractGeometry;

				dr.Geometry.GeometryUpdatedCallback();

			}

			// Raised with the caller's row whether or not a stored row matched.
			OnGeometryUpdated(feature);

			return 0;
		}


		/// <summary>
		/// While true, AddFeature(row) skips the per-row before-add and added events.
		/// </summary>
		bool m_updating = false;
		public void BeginUpdate()
		{
			m_updating = true; 
		}

		/// <summary>
		/// Raises a single GeometryAdded with a null row, so GeometryAdded handlers must accept
		/// null.
		/// </summary>
		public void EndUpdate()
		{
			m_updating = false;

			OnGeometryAdded(null); 

		}

		/// <summary>
		/// The row is appended first and only then given its Id, so before-add handlers see it with
		/// its earlier Id; the row's Geometry must already be set.
		/// </summary>
		public void AddFeature(IFeatureDataRow row)
		{
			if (!m_updating)
			{
				OnBeforeGeometryAdded(row);
			}

			m_table.Rows.AddRow(row);

			// Chained assignment: with m_maxId 5, the row and its geometry both get Id 5 and the
			// counter moves to 6.
			row.Geometry.Id = row.Id = m_maxId++;

			if (!m_updating)
			{ 
				OnGeometryAdded(row); 
			}

		}

		public void AddColumn(string columnName, Type dataType, int maxLength)
		{
			m_table.Columns.AddColumn(columnName, dataType, maxLength); 
		}

		/// <summary>
		/// Only the name, type and max length are taken from the DataColumn.
		/// </summary>
		public void AddColumn(DataColumn column)
		{
			m_table.Columns.AddColumn(column.ColumnName, column.DataType, column.MaxLength); 
		}

		/// <summary>
		/// The cast selects the object[] overload; a bare null would be ambiguous among the array
		/// and dictionary overloads.
		/// </summary>
		public IFeatureDataRow AddFeature(AbstractGeometry geometry)
		{
			return AddFeature((object[])null, geometry, null); 
		}

		public IFeatureDataRow AddFeature(object[] data, AbstractGeometry geometry)
		{
			return AddFeature(data, geometry, null);
		}

		/// <summary>
		/// Stores a clone of the given geometry and returns a clone of the added row, so the
		/// caller's objects and the stored row stay separate.
		/// </summary>
		public IFeatureDataRow AddFeature(System.Collections.Generic.IDictionary<FeatureDataColumn, object> data, AbstractGeometry geometry, object tag)
		{
			IFeatureDataRow row = CreateEmptyFeature();
			row.Tag = tag;
			row.Geometry = geometry.Clone() as AbstractGeometry;

			row.SetColumnsValues(data);

			AddFeature(row); 

			return row.Clone();
		}

		public IFeatureDataRow AddFeature(System.Collections.Generic.IDictionary<string, object> data, AbstractGeometry geometry, object tag)
		{
			IFeatureDataRow row = CreateEmptyFeature();
			row.Tag = tag;
			row.Geometry = geometry.Clone() as AbstractGeometry;

			row.SetColumnsValues(data);

			AddFeature(row);

			return row.Clone(); 
		}

		public IFeatureDataRow AddFeature(object[] data, AbstractGeometry geometry, object tag)
		{
			IFeatureDataRow row = CreateEmptyFeature();
			row.Tag = tag;
			row.Geometry = geometry.Clone() as AbstractGeometry; 

			row.SetColumnsValues(data);

			AddFeature(row);

			// When the base class reports add handlers, the row is re-read through GetFeature,
			// giving a clone of what the table holds after the handlers ran.
			return (BeforeGeometryAddedHandled || GeometryAddedHandled) ? GetFeature(row.Id) : row.Clone();
		}

		public IFeatureDataRow CreateEmptyFeature()
		{
			return m_table.Rows.NewRow();
		}

		/// <summary>
		/// Smaze vsechna data z databaze. 
		/// </summary>
		public void Reset()
		{
			// Only rows are cleared; columns stay, and Ids continue from m_maxId.
			m_table.Rows.Clear(); 
		}

		/// <summary>
		/// Returns the extents of all geometries.
		/// </summary>
		/// <returns>Extents, NULL if there are no data.</returns>
		public XBox GetExtents()
		{
			// The first row's box is taken as is, and every later box is merged into it with Join.
			XBox box = null; 

			for (int i = 0; i < m_table.Rows.Count; i++)
			{
				if (box == null)
				{
					box = m_table.Rows[i].Geometry.GetBoundingBox();
				}
				else
				{
					box = box.Join(m_table.Rows[i].Geometry.GetBoundingBox());
				}
			}

			return box;
		}

		#endregion

		/// <summary>
		/// Unlike GetFeature, returns the stored row itself, not a clone.
		/// </summary>
		IFeatureDataRow GetFeatureInternal(long id)
		{
			for (int i = 0; i < m_table.Rows.Count; i++)
			{
				if (m_table.Rows[i].Id == id)
				{
					return m_table.Rows[i];
				}
			}

			return null;
		}

		public IFeatureDataRow GetFeature(long id)
		{
			for (int i = 0; i < m_table.Rows.Count; i++)
			{
				if (m_table.Rows[i].Id == id)
				{
					return m_table.Rows[i].Clone(); 
				}
			}

			return null;
		}

		/// <summary>
		/// Vraci seznam objektu z mapy vyhovujici podminky. 
		/// </summary>
		/// <param name="box">pokud box==null, jsou vraceny vsechny geometry.</param>
		/// <returns>nikdy neni null</returns>
		public System.Collections.Generic.IList<IFeatureDataRow> GetFeatures(VectorData.Geometry.XBox box)
		{
			// One table clone is made per call, and every matching row is cloned into it, so all
			// returned rows share that new table.
			IFeatureDataTable table = m_table.Clone(); 

			IList<IFeatureDataRow> rows = new List<IFeatureDataRow>();
			for (int i = 0; i < m_table.Rows.Count; i++)
			{
				// Uses GetBoundingBox(), whereas GetFeaturesReadOnly reads the BoundingBox
				// property and skips rows whose box is null.
				if ((box == null || 
					 m_table.Rows[i].Geometry.GetBoundingBox().Intersects(box)))
				{
					rows.Add(m_table.Rows[i].Clone(table));
				}
			}

			return rows;
		}

		public IList<IFeatureDataRow> GetFeatures()
		{
			return GetFeatures(null);
		}

		/// <summary>
		/// Returns the stored rows uncloned, so changes made through them reach the table.
		/// </summary>
		public virtual IList<IFeatureDataRow> GetFeaturesReadOnly(VectorData.Geometry.XBox box)
		{
			IList<IFeatureDataRow> rows = new List<IFeatureDataRow>();
			for (int i = 0; i < m_table.Rows.Count; i++)
			{
				try
				{
					VectorData.Geometry.XBox geoBox = m_table.Rows[i].Geometry.BoundingBox; 

					if ((box == null || 
						(geoBox != null &&
						 geoBox.Intersects(box))))
					{
						rows.Add(m_table.Rows[i]);
					}
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}

			return rows;
		}

		public event EventHandler<EventArgs> StructureChanged;

		/// <summary>
		/// Only ChangedColumn set adds a column, and only OriginalColumn set removes one by name.
		/// Both set, or both null, go to ChangeColumn. StructureChanged fires after every call.
		/// </summary>
		public void ChangeStructure(DataStructureChange change)
		{
			if (change.OriginalColumn == null && change.ChangedColumn != null)
			{
				m_table.Columns.AddColumn(change.ChangedColumn.ColumnName, change.ChangedColumn.DataType, change.ChangedColumn.MaxLength); 
			}
			else if (change.OriginalColumn != null && change.ChangedColumn == null)
			{
				m_table.Columns.Remove(change.OriginalColumn.ColumnName);
			}
			else
			{
				m_table.Columns.ChangeColumn(change.OriginalColumn, change.ChangedColumn);
			}

			if (StructureChanged != null)
			{
				StructureChanged(this, new EventArgs());
			}
		}
	}
}
