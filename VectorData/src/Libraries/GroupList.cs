/*
 * Keeps the child groups of one library group. On add, remove, update or move it marks the owning
 * library dirty and raises the library's group events. Add and Remove hide the List methods with
 * new, so calls made through a List<LibraryGroup> reference skip the parent link, the dirty flag
 * and the events.
 */
namespace VectorData.Libraries
{
    using System.Collections.Generic;

    public class GroupList : List<LibraryGroup>
    {
        public GroupList(LibraryGroup libraryGroup)
        {
            LibraryGroup = libraryGroup;
        }

        internal LibraryGroup LibraryGroup { get; set; }

        /// <summary>
        /// Appends the group and sets its parent link without touching the dirty flag or events,
        /// which lets Move raise a single update instead.
        /// </summary>
        void AddInner(LibraryGroup group)
        {
            base.Add(group);
            group.ParentGroup = LibraryGroup;
        }

        public new void Add(LibraryGroup group)
        {
            AddInner(group);

            LibraryGroup.Library.Dirty = true;
            LibraryGroup.Library.ComponentAddedCallback(group, null);
        }

        /// <summary>
        /// The library is marked dirty and notified even when the group was not in the list.
        /// </summary>
        public new bool Remove(LibraryGroup group)
        {
            bool ret = base.Remove(group);

            LibraryGroup.Library.Dirty = true;
            LibraryGroup.Library.ComponentRemovedCallback(group, null);

            return ret;
        }

        public void Update(LibraryGroup group)
        {
            LibraryGroup.Library.Dirty = true;
            LibraryGroup.Library.ComponentUpdatedCallback(group, null);
        }

        /// <summary>
        /// Moving to the group that already owns this list does nothing, and a null target sends
        /// the group to the library's root group.
        /// </summary>
        public void Move(LibraryGroup moveGroup, LibraryGroup targetGroup)
        {
            if (LibraryGroup != targetGroup) 
            {
                base.Remove(moveGroup);

                if (targetGroup != null)
                {
                    targetGroup.GroupList.AddInner(moveGroup);
                }
                else
                {
                    LibraryGroup.Library.RootGroup.GroupList.AddInner(moveGroup);
                }

                LibraryGroup.Library.Dirty = true;
                LibraryGroup.Library.ComponentUpdatedCallback(moveGroup, null);
            }
        }
    }
}
