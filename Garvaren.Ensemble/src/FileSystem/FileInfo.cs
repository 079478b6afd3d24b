using System;
using Garvaren.Common;

namespace Garvaren.Ensemble.FileSystem
{
    /// <summary>
    /// Represents a file in the archive
    /// </summary>
    public class FileInfo : INamed<string>
    {
        // Member data
        DateTime creation;

        int size;

        SystemAttributes sysAttribs;
        int userAttribs;

        string name;

        internal FileInfo(Core.FileInfo fi)
        {
            // All file info
            size = fi.FileSize;
            userAttribs = fi.UserAttributes;
            // The raw integer is cast to the flags enum without any check, so unknown bits are
            // kept.
            sysAttribs = (SystemAttributes)fi.SystemAttributes;
            // Only the modified date and time are copied, so seconds are always zero; the Date
            // field of the stored date supplies the day.
            creation = new DateTime(fi.ModifiedDate.Year, fi.ModifiedDate.Month, fi.ModifiedDate.Date, fi.ModifiedTime.Hour, fi.ModifiedTime.Minute, 0);
            name = fi.Name;
        }

        /// <summary>
        /// Returns the file creation time
        /// </summary>
        public DateTime CreationTime
        {
            get { return creation; }
        }

        /// <summary>
        /// Returns the file size in bytes
        /// </summary>
        public int Size
        {
            get { return size; }
        }

        /// <summary>
        /// Returns the file system attributes
        /// </summary>
        public SystemAttributes SystemAttributes
        {
            get { return sysAttribs; }
        }

        /// <summary>
        /// Returns the user attributes
        /// </summary>
        public int UserAttributes
        {
            get { return userAttribs; }
        }

        /// <summary>
        /// Returns the file name
        /// </summary>
        public string Name
        {
            get { return name; }
        }
    }
}
