/*
 * Describes one stored file: name, size, two attribute words, and modification date and time.
 */
using System.Runtime.InteropServices;

namespace Garvaren.Ensemble.Core
{
    internal struct FileInfo
    {
        /// <summary>
        /// Marshaled inline as a fixed 32-character buffer, so at most 31 characters plus the null
        /// survive.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Name;
        public int FileSize;
        public int UserAttributes;
        public int SystemAttributes;
        public DateInfo ModifiedDate;
        public TimeInfo ModifiedTime;
    }
}
