using System.Text;

namespace Garvaren.Automation1.Communication.Requests.File
{
    /// <summary>
    /// The fileId for the UserFile opened with UserFileStreamOpenRequest.
    /// </summary>
    public sealed partial class UserFileStreamCloseRequest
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
                // Stored as UTF-8 bytes, which are what gets serialized.
                FileId = Encoding.UTF8.GetBytes(value);
            }
        }

        #endregion Properties

        /// <summary>
        /// Shared with the close response.
        /// </summary>
        internal static readonly int RequestVersion = -1127428273;

        public UserFileStreamCloseRequest(string fileId)
        {
            this.FileId_String = fileId;
        }
    }
}
