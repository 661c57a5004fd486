/*
 * Represents one node of a library tree. Each node owns its own component list and a list of child
 * groups, and both lists are created bound to this group.
 */
namespace VectorData.Libraries
{
    using System;

    public class LibraryGroup
    {
        public LibraryGroup(Library library)
        {
            Library = library;
            ComponentList = new ComponentList(this);
            GroupList = new GroupList(this);
        }

        public Library Library { get; private set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public LibraryGroup ParentGroup { get; set; }
        public long Id { get; set; } // let support a numeric id as well
        public GroupList GroupList { get; private set; }
        public ComponentList ComponentList { get; private set; }
        /// <summary>
        /// Checks this group's components first, then recurses into each child group in list order.
        /// It returns the first definition whose name matches exactly by ordinal comparison, or
        /// null when none does.
        /// </summary>
        internal ComponentGeometryDefinition FindComponent(string name)
        {
            foreach (ComponentGeometryDefinition def in ComponentList)
            {
                if (def.Name.Equals(name))
                {
                    return def;
                }
            }

            foreach (LibraryGroup group in GroupList)
            {
                ComponentGeometryDefinition def = group.FindComponent(name);
                if (def != null)
                {
                    return def;
                }
            }

            return null;
        }
    }
}
