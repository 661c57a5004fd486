namespace VectorData.Libraries
{
    using System.Collections.Generic;

    /// <summary>
    /// The components of one library group. Changes mark the library dirty and raise its events
    /// with the changed definition.
    /// </summary>
    public class ComponentList : List<ComponentGeometryDefinition>
    {
        public ComponentList(LibraryGroup libraryGroup)
        {
            LibraryGroup = libraryGroup;
        }

        internal LibraryGroup LibraryGroup { get; set; }

        /// <summary>
        /// Links the owning group but leaves Dirty and the events alone, so Move can report a
        /// relocation as a single update.
        /// </summary>
        void AddInner(ComponentGeometryDefinition definition)
        {
            base.Add(definition);
            definition.LibraryGroup = LibraryGroup;
        }

        public new void Add(ComponentGeometryDefinition definition)
        {
            AddInner(definition);

            LibraryGroup.Library.Dirty = true;
            LibraryGroup.Library.ComponentAddedCallback(LibraryGroup, definition);
        }

        /// <summary>
        /// Dirty is set and the removed event is raised whether or not the definition was found.
        /// The return value tells which.
        /// </summary>
        public new bool Remove(ComponentGeometryDefinition definition)
        {
            bool ret = base.Remove(definition);

            LibraryGroup.Library.Dirty = true;
            LibraryGroup.Library.ComponentRemovedCallback(LibraryGroup, definition);

            return ret;
        }

        /// <summary>
        /// Changes nothing in the list; it only marks the library unsaved and notifies listeners.
        /// </summary>
        public void Update(ComponentGeometryDefinition definition)
        {
            LibraryGroup.Library.Dirty = true;
            LibraryGroup.Library.ComponentUpdatedCallback(LibraryGroup, definition);
        }

        /// <summary>
        /// Does nothing when the target already owns this list. A null target means the library's
        /// root group. Listeners get one update event, reported for the target group.
        /// </summary>
        public void Move(ComponentGeometryDefinition definition, LibraryGroup targetGroup)
        {
            if (LibraryGroup != targetGroup)
            {
                base.Remove(definition);

                LibraryGroup target = targetGroup ?? LibraryGroup.Library.RootGroup;
                target.ComponentList.AddInner(definition);

                LibraryGroup.Library.Dirty = true;
                LibraryGroup.Library.ComponentUpdatedCallback(target, definition);
            }
        }
    }
}
