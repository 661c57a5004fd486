using System;
using System.Data;

namespace DataProvider.Features
{
    /// <summary>
    /// Event data that pairs a feature row with the DataRowAction applied to it.
    /// </summary>
    public class FeatureDataRowChangeEventArgs : EventArgs
    {
        private IFeatureDataRow eventRow;
        private DataRowAction eventAction;

        public FeatureDataRowChangeEventArgs(IFeatureDataRow row, DataRowAction action)
        {
            eventRow = row;
            eventAction = action;
        }

        /// <summary>
        /// Gets the row upon which an action has occurred.
        /// </summary>
        public IFeatureDataRow Row
        {
            get
            {
                return eventRow;
            }
        }

        /// <summary>
        /// Gets the action that has occurred on the row.
        /// </summary>
        public DataRowAction Action
        {
            get
            {
                return eventAction;
            }
        }
    }
}
