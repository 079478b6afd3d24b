using System.Text;

namespace Garvaren.Automation1.Communication
{
    /// <summary>Library object file listing entry</summary>
    public class LibraryObjectFileListing
    {
        /// <summary>
        /// The handle is held as UTF-8 bytes, and ObjectFileHandle_String converts it on access.
        /// </summary>
        internal byte[] ObjectFileHandle { get; set; } = new byte[0];

        /// <summary>Internal default constructor.</summary>
        internal LibraryObjectFileListing()
        {
        }

        /// <summary>Initializes a new instance of the LibraryObjectFileListing type.</summary>
        /// <param name="objectFileHandle">Client appropriate object file handle</param>
        /// <param name="objectFileHash">Object file hash</param>
        public LibraryObjectFileListing(string objectFileHandle, ulong objectFileHash)
        {
            // A null handle throws during encoding. The hash is a 64-bit value stored unchanged.
            ObjectFileHandle_String = objectFileHandle;
            ObjectFileHash = objectFileHash;
        }

        internal int ObjectFileHandle_Length
        {
            // This is the byte length of the encoded handle.
            get { return ObjectFileHandle.Length; }
        }

        /// <summary>Client appropriate object file handle</summary>
        public string ObjectFileHandle_String
        {
            // The handle is decoded on every read.
            get { return Encoding.UTF8.GetString(ObjectFileHandle); }
            internal set { ObjectFileHandle = Encoding.UTF8.GetBytes(value); }
        }

        /// <summary>Object file hash</summary>
        public ulong ObjectFileHash { get; internal set; }
    }

    /// <summary>Program object file listing entry</summary>
    public class ProgramObjectFileListing
    {
        /// <summary>
        /// The handle is held as UTF-8 bytes, the same as in the library listing.
        /// </summary>
        internal byte[] ObjectFileHandle { get; set; } = new byte[0];

        /// <summary>Internal default constructor.</summary>
        internal ProgramObjectFileListing()
        {
        }

        /// <summary>Initializes a new instance of the ProgramObjectFileListing type.</summary>
        /// <param name="objectFileHandle">Client appropriate object file handle</param>
        /// <param name="objectFileHash">Object file hash</param>
        /// <param name="associatedTaskMask">Associated task mask, indicating which tasks this object file belongs to</param>
        public ProgramObjectFileListing(string objectFileHandle, ulong objectFileHash, uint associatedTaskMask)
        {
            // A null handle throws during encoding.
            ObjectFileHandle_String = objectFileHandle;
            ObjectFileHash = objectFileHash;
            // The task mask has one bit per task, so 32 bits allow at most 32 tasks. For example,
            // 0x5 marks tasks 0 and 2.
            AssociatedTaskMask = associatedTaskMask;
        }

        internal int ObjectFileHandle_Length
        {
            // This is the byte length of the encoded handle.
            get { return ObjectFileHandle.Length; }
        }

        /// <summary>Client appropriate object file handle</summary>
        public string ObjectFileHandle_String
        {
            // The handle is decoded on every read.
            get { return Encoding.UTF8.GetString(ObjectFileHandle); }
            internal set { ObjectFileHandle = Encoding.UTF8.GetBytes(value); }
        }

        /// <summary>Object file hash</summary>
        public ulong ObjectFileHash { get; internal set; }

        /// <summary>Associated task mask, indicating which tasks this object file belongs to</summary>
        public uint AssociatedTaskMask { get; internal set; }
    }
}
