/*
 * Declares a public WKB writer class with no members.
 */
namespace VectorData.IO.WKB
{
    public class WkbWriter
    {
    }
}
