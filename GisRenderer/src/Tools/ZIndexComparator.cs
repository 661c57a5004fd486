using System;
using System.Collections.Generic;

using DataProvider.Features;
using System.Collections;

namespace GisRenderer.Tools
{
    public class ZIndexComparator : IComparer
    {

        #region IComparer Members

        /// <summary>
        /// Comparator for descending comparison
        /// </summary>
        /// <param name="x">First object O1</param>
        /// <param name="y">Second object O2</param>
        /// <returns>
        /// Less than zero: O1 is less than O2
        /// Zero: Equal
        /// Greater than zero: O1 is greater than O2
        /// </returns>
        public int Compare(object x, object y)
        {
            IFeatureDataRow layer1 = x as IFeatureDataRow;
            IFeatureDataRow layer2 = y as IFeatureDataRow;

            return layer2.Geometry.ZIndex.CompareTo(layer1.Geometry.ZIndex);
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Sorts the given list in place and returns the same instance. ArrayList.Sort is not
        /// stable, so the order of equal ZIndex entries is not kept.
        /// </summary>
        public static IList<IFeatureDataRow> SortByZIndex(IList<IFeatureDataRow> list)
        {
            ArrayList.Adapter((IList)list).Sort(new ZIndexComparator());
            return list;
        }

        #endregion
    }
}
