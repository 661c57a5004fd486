/*
 * Contract for objects that rebuild their column list when told to.
 */
namespace MelteDor.Forms.Dlgs.Controls
{
    public interface IColumnListReceiver
    {
        void RefreshColumnList();
    }
}
