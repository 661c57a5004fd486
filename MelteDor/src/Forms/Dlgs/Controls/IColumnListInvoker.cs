/*
 * Contract for objects that announce when a column list has changed.
 */
using System;

namespace MelteDor.Forms.Dlgs.Controls
{
    public interface IColumnListInvoker
    {
        event EventHandler<EventArgs> ColumnListChanged;
    }
}
