using System;
using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNetInternal
{
    /// <summary>
    /// Stores metadata for a specific controller file.
    /// </summary>
    public sealed class ControllerFileMetadata
    {
        internal ControllerFileMetadata(string file, long fileSize, DateTime creationDate, DateTime modificationDate)
        {
            // Whitespace-only paths throw ArgumentNullException, the same as null.
            if (String.IsNullOrWhiteSpace(file))
            {
                throw new ArgumentNullException(nameof(file));
            }

            File = file;
            FileSize = fileSize;
            // The incoming value is treated as UTC here. A DateTime of Unspecified kind is assumed
            // UTC by ToLocalTime, which matches what CreateDateTimeFrom produces.
            CreationDate = creationDate.ToLocalTime();
            ModificationDate = modificationDate.ToLocalTime();
        }

        /// <summary>The path and file name of the controller file.</summary>
        public string File { get; }

        /// <summary>The file size in bytes.</summary>
        public long FileSize { get; }

        /// <summary>The creation date.</summary>
        public DateTime CreationDate { get; }

        /// <summary>The modification date.</summary>
        public DateTime ModificationDate { get; }

        /// <summary>
        /// The result has Unspecified kind and whole-second precision. Invalid fields, such as a
        /// month of 0, make the DateTime constructor throw.
        /// </summary>
        internal static DateTime CreateDateTimeFrom(FileDateTime fileDateTime)
        {
            return new DateTime(fileDateTime.Year, fileDateTime.Month, fileDateTime.Day, fileDateTime.Hour, fileDateTime.Minute, fileDateTime.Second);
        }
    }
}
