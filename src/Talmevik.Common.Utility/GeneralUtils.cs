using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Talmevik.Common.Utility
{
    /// <summary>
    /// Zip archives kept in a document folder; files are extracted into the same folder.
    /// </summary>
    public static class GeneralUtils
    {
        /// <summary>
        /// Names of the files in the archive.
        /// </summary>
        public static List<string> GetZippedFiles(string zipFileName, string documentPath)
        {
            using (ZipArchive archive = ZipFile.OpenRead(Path.Combine(documentPath, zipFileName)))
            {
                return archive.Entries.Where(e => e.Name != string.Empty).Select(e => e.FullName).ToList();
            }
        }

        /// <summary>
        /// Extracts the first file of the archive into outputPath, overwriting, and returns its
        /// full path.
        /// </summary>
        public static string ExtractFile(string zipFileName, string outputPath)
        {
            using (ZipArchive archive = ZipFile.OpenRead(Path.Combine(outputPath, zipFileName)))
            {
                ZipArchiveEntry entry = archive.Entries.First(e => e.Name != string.Empty);
                string fileName = Path.Combine(outputPath, entry.Name);
                entry.ExtractToFile(fileName, true);
                return fileName;
            }
        }

        /// <summary>
        /// Extracts one file of the archive into outputPath under outputName and returns its full
        /// path. An existing file is kept unless overwrite is set.
        /// </summary>
        public static string ExtractSpecificFile(string zipFileName, string outputPath, string fileInZip, string outputName, bool overwrite)
        {
            string fileName = Path.Combine(outputPath, outputName);
            if (overwrite || !File.Exists(fileName))
            {
                using (ZipArchive archive = ZipFile.OpenRead(Path.Combine(outputPath, zipFileName)))
                {
                    archive.GetEntry(fileInZip).ExtractToFile(fileName, true);
                }
            }
            return fileName;
        }
    }
}
