/*
 * Holds a library's metadata, a root group created in the constructor, and the events that report
 * group changes and changes to the dirty state. GroupList calls the internal callbacks after
 * editing its lists, and FindComponent searches the group tree starting from the root group.
 */
namespace VectorData.Libraries
{
    using System;

    public class Library
    {
        /// <summary>
        /// Carries the library, the affected group and a component definition. The group callbacks
        /// from GroupList always pass null for the definition.
        /// </summary>
        public class ComponentEventArgs : EventArgs
        {
            public ComponentGeometryDefinition Definition { get; private set; }
            public Library Library { get; private set; }
            public LibraryGroup LibraryGroup { get; private set; }

            public ComponentEventArgs(Library library, LibraryGroup libraryGroup, ComponentGeometryDefinition definition)
            {
              Library = library;
              Definition = definition;
              LibraryGroup = libraryGroup;
            }
        }

        public event EventHandler<EventArgs> DirtyChanged;
        public event EventHandler<ComponentEventArgs> GroupAdded;
        public event EventHandler<ComponentEventArgs> GroupRemoved;
        public event EventHandler<ComponentEventArgs> GroupUpdated;

        public Library()
        {
            RootGroup = new LibraryGroup(this);
        }

        /// <summary>
        /// Returns the first match found by a depth-first search from the root group, or null if
        /// there is none.
        /// </summary>
        public ComponentGeometryDefinition FindComponent(string name)
        {
            return RootGroup.FindComponent(name);
        }

        #region Methods used by GroupList

        /// <summary>
        /// Each callback raises its event only if a handler is attached, passing this library both
        /// as sender and as the library in the event arguments.
        /// </summary>
        internal void ComponentAddedCallback(LibraryGroup libraryGroup, ComponentGeometryDefinition definition)
        {
            // raise GroupAdded event
            if (GroupAdded != null)
            {
              GroupAdded(this, new ComponentEventArgs(this, libraryGroup, definition));
            }
        }

        internal void ComponentRemovedCallback(LibraryGroup libraryGroup, ComponentGeometryDefinition definition)
        {
            // raise GroupRemoved event
            if (GroupRemoved != null)
            {
              GroupRemoved(this, new ComponentEventArgs(this, libraryGroup, definition));
            }
        }

        internal void ComponentUpdatedCallback(LibraryGroup libraryGroup, ComponentGeometryDefinition definition)
        {
            // raise GroupUpdated event
            if (GroupUpdated != null)
            {
              GroupUpdated(this, new ComponentEventArgs(this, libraryGroup, definition));
            }
        }

        #endregion

        #region fields

        bool m_dirty;

        #endregion

        #region properties

        public string Name { get; set; }
        public string Description { get; set; }
        public string DataSource { get; set; }
        /// <summary>
        /// DirtyChanged fires only when the value actually changes, so repeated edits that set it
        /// to true raise the event once until something resets the flag.
        /// </summary>
        public bool Dirty
        {
            get { return m_dirty; }
            set
            {
                if (m_dirty != value)
                {
                    m_dirty = value;
                    if (DirtyChanged != null)
                        DirtyChanged(this, new EventArgs());
                }
            }
        }
        public bool Editable { get; set; }
        public LibraryGroup RootGroup { get; set; }
        #endregion
    }
}
