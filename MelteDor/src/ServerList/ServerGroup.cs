/*
 * A named server entry that holds an ordered list of child entries, which may be servers or
 * further groups; callers edit that list directly.
 */
using System.Collections.Generic;

namespace MelteDor.ServerList
{
    internal class ServerGroup : AbstractServerItem
    {
        private IList<AbstractServerItem> m_list = new List<AbstractServerItem>();

        public ServerGroup() { }
        public ServerGroup(string name) : base(name) { }

        internal IList<AbstractServerItem> List
        {
            get { return m_list; }
        }
    }
}
