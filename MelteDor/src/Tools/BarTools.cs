/*
 * Removes a toolbar from a bar manager together with every item linked on it, then disposes the
 * toolbar.
 */
using System.Collections.Generic;
using DevExpress.XtraBars;

namespace MelteDor.Tools
{
    class BarTools
    {
        public static void RemoveButton(BarManager manager, BarItem barItem)
        {
            manager.Items.Remove(barItem);
        }
        public static void RemoveBar(BarManager manager, Bar bar)
        {
            // Item references are copied out of the bar's links before any item is removed from
            // the manager.
            IList<BarItem> barItems = new List<BarItem>();
            foreach (LinkPersistInfo linkInfo in bar.LinksPersistInfo)
                barItems.Add(linkInfo.Item);
            foreach (BarItem xBarItem in barItems)
                RemoveButton(manager, xBarItem);
            manager.Bars.RemoveAt(manager.Bars.IndexOf(bar));
            // Disposed only after it has left the manager's Bars collection.
            bar.Dispose();
        }
    }
}
