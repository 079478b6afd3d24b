using System.Text;

namespace Garvaren.Automation1.Communication.Requests.File
{
    /// <summary>
    /// The fileId for the UserFile opened with UserFileStreamOpenRequest.
    /// </summary>
    public sealed partial class UserFileStreamReadBytesRequest
    {

        #region Properties

        /// <summary>
        /// The fileId for the UserFile opened with UserFileStreamOpenRequest.
        /// </summary>
        internal byte[] FileId { get; set; } = new byte[0];

        /// <summary>
        /// Gets the FileId buffer length.
        /// </summary>
        internal int FileId_Length
        {
            get
            {
                return FileId.Length;
            }
        }


        /// <summary>
        /// The fileId for the UserFile opened with UserFileStreamOpenRequest.
        /// </summary>
        public string FileId_String
        {
            get
            {
                return Encoding.UTF8.GetString(FileId);
            }

        internal set
            {
                // Stored as UTF-8 bytes.
                FileId = Encoding.UTF8.GetBytes(value);
            }
        }

        /// <summary>
        /// The number of bytes to read.
        /// </summary>
        public int NumberOfBytes { get; internal set; }

        #endregion Properties

        /// <summary>
        /// Shared with the read bytes response.
        /// </summary>
        internal static readonly int RequestVersion = 1737656869;

        public UserFileStreamReadBytesRequest(string fileId, int numberOfBytes)
        {
            this.FileId_String = fileId;
            this.NumberOfBytes = numberOfBytes;
        }
    }
}
