/*
 * Keeps a bounded, linear history of feature add, edit and delete actions and replays them through
 * the Map to undo or redo. The cursor marks the last applied action. Undo applies the inverse of
 * that item and steps back; redo reapplies the next item and steps forward. Recording a new action
 * discards any redoable items and drops the oldest item beyond CAPACITY. Re-adding a feature gives
 * it a new id, so replays rewrite the ids of matching items.
 */
using System;
using System.Collections.Generic;
using GisRenderer.Layer;
using VectorData.Geometry;
using DataProvider.Features;

namespace GisRenderer
{
    public class UndoBuffer
    {
        #region Fields

        public event EventHandler<EventArgs> UndoBufferChanged;

        /// <summary>
        /// Adding a 21st item drops the oldest one.
        /// </summary>
        public const int CAPACITY = 20;

         /// <summary>
         /// Ordered from oldest to newest.
         /// </summary>
         private IList<BufferItem> m_buffer = new List<BufferItem>();

         /// <summary>
         /// -1 means there is nothing to undo; any other value is the index of the most recently
         /// applied action.
         /// </summary>
         private int m_currentIndex = -1;

         private Map m_map;

        #endregion Fields

        #region Constructors

         public UndoBuffer(Map map)
         {
             m_map = map;
         }

        #endregion Constructors

        #region Methods

         public void AddAction(Action action, ILayer layer, long id, AbstractGeometry geometry, IDictionary<FeatureDataColumn, object> data)
         {
             AddAction(action, layer, id, geometry, data, null, null);
         }

         /// <summary>
         /// Nothing is recorded when layer or data is null. geometry is cloned, so it must not be
         /// null, and the other arguments are stored as passed. originalGeometry and originalData
         /// become the item's NewGeometry and NewData, which redo of an Edit applies, while
         /// geometry and data are what undo of an Edit restores.
         /// </summary>
         public void AddAction(Action action, ILayer layer, long id, AbstractGeometry geometry, IDictionary<FeatureDataColumn, object> data, AbstractGeometry originalGeometry, IDictionary<FeatureDataColumn, object> originalData)
         {
            if (layer != null && data != null)
            {
                // Drops undone items after the cursor so a new action ends the redo branch.
                // Example: with Count 5 and cursor 2, items 4 and 3 are removed.
                if (CurrentIndex != Count - 1)
                {
                    while ((Count - 1) > CurrentIndex)
                        m_buffer.RemoveAt(Count - 1);
                }
                BufferItem item = new BufferItem(action, layer, id, geometry.Clone() as AbstractGeometry, data, originalGeometry, originalData);
                m_buffer.Add(item);
                // When over capacity, the oldest item is removed and the cursor shifts back to
                // keep pointing at the same item. Example: 21 items with cursor 19 gives 20 items
                // and cursor 18, then the increment below makes it 19. Each setter change raises
                // UndoBufferChanged, so this path raises it twice.
                if (m_buffer.Count > CAPACITY)
                {
                    m_buffer.RemoveAt(0);
                    CurrentIndex--;
                }

                CurrentIndex++;
            }
        }

        /// <summary>
        /// The event fires only when the value actually changes. Setting the value moves the cursor
        /// without replaying anything.
        /// </summary>
        public int CurrentIndex
        {
            get { return m_currentIndex; }
            set
            {
                if (m_currentIndex != value)
                {
                    m_currentIndex = value;
                    if (UndoBufferChanged != null)
                        UndoBufferChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Undo: applies the inverse of the item at the cursor through the Map, passing this as
        /// sender, then steps back. It does nothing when the cursor is -1.
        /// </summary>
        public void DoRevertAction()
        {
            if (CurrentIndex >= 0 && CurrentIndex < Count)
            {
                BufferItem item = m_buffer[CurrentIndex];
                if (item.Action == Action.Add)
                    m_map.RemoveFeature(this, item.Layer, item.Id, true);
                else if (item.Action == Action.Edit)
                    m_map.UpdateFeature(this, item.Layer, item.Id, item.Geometry, item.Data, true);
                else if (item.Action == Action.Delete)
                {
                    // Re-adding a deleted feature yields a row with its own Id. Every item from
                    // the cursor down to 0 with the same layer and old id is rewritten, so further
                    // undos and the redo of this delete target the re-added row.
                    IFeatureDataRow temp = m_map.AddGeometry(this, item.Layer, item.Geometry, item.Data, null, true);
                    long oldId = item.Id;
                    for (int i = CurrentIndex; i >= 0; i--)
                    {
                        BufferItem currItem = m_buffer[i];
                        if (currItem.Id == oldId && currItem.Layer == item.Layer)
                        {
                            currItem.Id = temp.Id;
                        }
                    }
                }
                CurrentIndex--;
            }
        }

        /// <summary>
        /// Redo: acts on the item after the cursor. The first test holds whenever the cursor is at
        /// least -1; the second requires an item after it. Example: with Count 3, cursor 2 does
        /// nothing and cursor 1 redoes item 2. An Edit applies NewGeometry and NewData.
        /// </summary>
        public void DoRedoAction()
        {
            if (CurrentIndex + 1 >= 0 && CurrentIndex < Count - 1)
            {
                BufferItem item = m_buffer[CurrentIndex + 1];
                if (item.Action == Action.Add)
                {
                    // Redo of an Add creates a new row id, and this item and every later item for
                    // the same layer and old id are rewritten so later redos hit that row.
                    IFeatureDataRow temp = m_map.AddGeometry(this, item.Layer, item.Geometry, item.Data, null, true);
                    long oldId = item.Id;
                    for (int i = (CurrentIndex + 1); i < Count; i++)
                    {
                        BufferItem currItem = m_buffer[i];
                        if (currItem.Id == oldId && currItem.Layer == item.Layer)
                        {
                            currItem.Id = temp.Id;
                        }
                    }
                }
                else if (item.Action == Action.Edit)
                    m_map.UpdateFeature(this, item.Layer, item.Id, item.NewGeometry, item.NewData, true);
                else if (item.Action == Action.Delete)
                    m_map.RemoveFeature(this, item.Layer, item.Id, true);
                CurrentIndex++;
            }
        }

        /// <summary>
        /// Returns the item the next undo would apply, using the same bounds test as
        /// DoRevertAction, or null.
        /// </summary>
        public BufferItem RevertAction
        {
            get
            {
                if (m_currentIndex >= 0 && m_currentIndex < Count)
                {
                    return m_buffer[m_currentIndex];
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Returns the item the next redo would apply, using the same bounds test as DoRedoAction,
        /// or null.
        /// </summary>
        public BufferItem RedoAction
        {
            get
            {
                if (m_currentIndex + 1 >= 0 && m_currentIndex < Count - 1)
                {
                    return m_buffer[m_currentIndex + 1];
                }
                else
                    return null;
            }
        }

        public int Count
        {
            get { return m_buffer.Count; }
        }

        /// <summary>
        /// Removes every item of the layer, keeping the original order by walking backwards and
        /// inserting at 0. Each removed item at or before the cursor moves the cursor back by one.
        /// Example: [A,B,A,C] with cursor 2, removing A, gives [B,C] with cursor 0, which is B. The
        /// field is written directly, so the event is raised once at the end, even if nothing was
        /// removed.
        /// </summary>
        public void RemoveLayer(ILayer layer)
        {
            IList<BufferItem> temp = new List<BufferItem>();
            for (int i = Count - 1; i >= 0; i--)
            {
                BufferItem item = m_buffer[i];
                if (item.Layer == layer)
                {
                    if (m_currentIndex >= i)
                        m_currentIndex--;
                }
                else
                {
                    temp.Insert(0, item);
                }
            }
            m_buffer = temp;
            if (UndoBufferChanged != null)
                UndoBufferChanged(this, new EventArgs());
        }

        #endregion Methods

        #region Nested Types

        public enum Action
        {
            Add,
            Edit,
            Delete
        }

        /// <summary>
        /// Record of one action. Only Id can change after construction, because replays rewrite it.
        /// </summary>
        public class BufferItem
        {
            #region Fields

            private Action m_action;
            private long m_id;
            private ILayer m_layer;
            /// <summary>
            /// Data and Geometry are what undo of an Edit restores, and what is re-added when
            /// undoing a Delete or redoing an Add.
            /// </summary>
            private IDictionary<FeatureDataColumn, object> m_data;
            private IDictionary<FeatureDataColumn, object> m_newData;
            private AbstractGeometry m_geometry;
            private AbstractGeometry m_newGeometry;

            #endregion Fields

            #region Constructors

            public BufferItem(Action action, ILayer layer, long id, AbstractGeometry geometry, IDictionary<FeatureDataColumn, object> data, AbstractGeometry newGeometry, IDictionary<FeatureDataColumn, object> newData)
            {
                m_action = action;
                m_layer = layer;
                m_geometry = geometry;
                m_id = id;
                m_data = data;
                m_newData = newData;
                m_newGeometry = newGeometry;
            }

            /// <summary>
            /// Leaves NewGeometry and NewData null; among the methods here, only redo of an Edit
            /// reads them.
            /// </summary>
            public BufferItem(Action action, ILayer layer, long id, AbstractGeometry geometry, IDictionary<FeatureDataColumn, object> data)
                : this(action, layer, id, geometry, data, null, null)
            { }

            #endregion Constructors

            #region Properties

            public Action Action
            {
                get { return m_action; }
            }

            public long Id
            {
                get { return m_id; }
                set { m_id = value; }
            }

            public ILayer Layer
            {
                get { return m_layer; }
            }

            public IDictionary<FeatureDataColumn, object> Data
            {
                get { return m_data; }
            }

            public IDictionary<FeatureDataColumn, object> NewData
            {
                get { return m_newData; }
            }

            public AbstractGeometry Geometry
            {
                get { return m_geometry; }
            }

            public AbstractGeometry NewGeometry
            {
                get { return m_newGeometry; }
            }

            #endregion Properties
        }

        #endregion Nested Types
    }
}
