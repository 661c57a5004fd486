/*
 * A static helper that extracts every entry of a zip archive under a target folder, creating the
 * folders the entries need.
 */
using System.IO;
using System.IO.Compression;

namespace Updater
{
    class Unzipper
    {
        // распаковывает архив в папку, существующие файлы перезаписываются
        public static void Unzip(string zipFile, string folder)
        {
            using (ZipArchive archive = ZipFile.OpenRead(zipFile)) {
                foreach (ZipArchiveEntry entry in archive.Entries) {
                    string path = Path.Combine(folder, entry.FullName);

                    // An entry with an empty Name is a folder entry (its FullName ends with a
                    // slash), so only the folder is created.
                    if (string.IsNullOrEmpty(entry.Name)) {
                        Directory.CreateDirectory(path);
                        continue;
                    }

                    // ExtractToFile does not create missing folders, so the entry's parent folder
                    // is made first.
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    entry.ExtractToFile(path, true);
                }
            }
        }
    }
}
