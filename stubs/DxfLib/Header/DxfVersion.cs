// Replacement for the DXF library (DataLoader) written from the project's callers.
namespace DataLoader.Header
{
    /// <summary>
    /// DXF version a document is saved as.
    /// </summary>
    public enum DxfVersion
    {
        /// <summary>AutoCAD 2000, $ACADVER AC1015.</summary>
        AutoCad2000,
    }
}
