using System.Text;

namespace Garvaren.Automation1.Communication.Requests.File
{
    /// <summary>
    /// The fileId for the UserFile opened with UserFileStreamOpenRequest.
    /// </summary>
    public sealed partial class UserFileStreamSetPositionRequest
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
        /// Used to start the position change from either the beginning of the file, the current position, or the end of the file.
        /// </summary>
        public StartingFilePosition StartingPosition { get; internal set; }

        /// <summary>
        /// The offset, in bytes, to be applied to the StartingPosition.
        /// </summary>
        public long PositionOffset { get; internal set; }

        #endregion Properties

        /// <summary>
        /// Shared with the set position response.
        /// </summary>
        internal static readonly int RequestVersion = -1573728936;

        public UserFileStreamSetPositionRequest(string fileId, StartingFilePosition startingPosition, long positionOffset)
        {
            this.FileId_String = fileId;
            this.StartingPosition = startingPosition;
            this.PositionOffset = positionOffset;
        }
    }
}
