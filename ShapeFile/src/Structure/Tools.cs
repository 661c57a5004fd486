/*
 * Reads a whole file into a byte array by opening it read-only and reading as many bytes as the
 * stream length reports.
 */
using System.Text;
using System.IO;

namespace ShapeFile.Structure
{
    internal class Tools
    {
        internal static byte[] FileToByteArray(string file)
        {
            using (FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                using (BinaryReader streamReader = new BinaryReader(fileStream, Encoding.Unicode))
                {
                    return streamReader.ReadBytes((int)fileStream.Length);
                }
            }
        } 
    }
}
