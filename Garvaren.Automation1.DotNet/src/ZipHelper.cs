using System;
using System.IO;
using System.IO.Compression;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Helper methods for using Zip archive files.
    /// </summary>
    internal static class ZipHelper
    {
        /// <summary>
        /// Extension method that reads the bytes of a file into an array of bytes.
        /// </summary>
        /// <param name="zipArchiveEntry">The zip archive entry.</param>
        /// <returns>The bytes of the file in the zip archive entry.</returns>
        public static byte[] ReadFile(this ZipArchiveEntry zipArchiveEntry)
        {
            // The entry is copied into a growable memory buffer rather than read by its length, so
            // entries whose stored length is not known up front still read in full.
            using (var ms = new MemoryStream())
            {
                using (var stream = zipArchiveEntry.Open())
                {
                    stream.CopyTo(ms);
                    // ToArray copies the buffered bytes, so the returned array stays valid after
                    // the memory stream is disposed.
                    return ms.ToArray();
                }
            }
        }

        /// <summary>
        /// Extension method that writes the contents of a byte array to a file within the zip archive.
        /// </summary>
        /// <param name="zipArchive">The zip archive.</param>
        /// <param name="zipPath">The path, within the zip archive, to write the file contents to.</param>
        /// <param name="fileContent">The contents to write to the file within the zip archive.</param>
        public static void WriteFileToZip(this ZipArchive zipArchive, string zipPath, byte[] fileContent)
        {
            // CreateEntry always adds a new entry; calling this twice with the same path leaves
            // two entries under that name rather than replacing the first.
            using (Stream destStream = zipArchive.CreateEntry(zipPath).Open())
            {
                destStream.Write(fileContent, 0, fileContent.Length);
            }
        }

        /// <summary>
        /// Extension method that writes the contents of a byte array to a file within the zip archive and sets its last write time.
        /// </summary>
        /// <param name="zipArchive">The zip archive.</param>
        /// <param name="zipPath">The path, within the zip archive, to write the file contents to.</param>
        /// <param name="fileContent">The contents to write to the file within the zip archive.</param>
        /// <param name="lastWriteTime">The last write time to give the file within the zip archive.</param>
        public static void WriteFileToZip(this ZipArchive zipArchive, string zipPath, byte[] fileContent, DateTimeOffset lastWriteTime)
        {
            // LastWriteTime is set before Open, because once an entry has been opened for writing
            // its metadata may no longer be changed.
            ZipArchiveEntry entry = zipArchive.CreateEntry(zipPath);
            entry.LastWriteTime = lastWriteTime;
            // The entry's data is written when this stream is disposed, so the using block must
            // close before another entry is created.
            using (Stream destStream = entry.Open())
            {
                destStream.Write(fileContent, 0, fileContent.Length);
            }
        }
    }
}
