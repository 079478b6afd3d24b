using System.Text;

namespace Garvaren.Automation1.Communication.Requests.File
{
    /// <summary>
    /// A string that identifies the opened UserFile.
    /// </summary>
    public sealed partial class UserFileStreamOpenResponse
    {

        #region Properties

        /// <summary>
        /// A string that identifies the opened UserFile.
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
        /// A string that identifies the opened UserFile.
        /// </summary>
        public string FileId_String
        {
            get
            {
                return Encoding.UTF8.GetString(FileId);
            }

        internal set
            {
                // The byte count, not the string length, is what gets serialized.
                FileId = Encoding.UTF8.GetBytes(value);
            }
        }

        #endregion Properties

        /// <summary>
        /// Shared with the open request; both sides must agree on it.
        /// </summary>
        internal static readonly int RequestVersion = 622108442;

        public UserFileStreamOpenResponse(string fileId)
        {
            this.FileId_String = fileId;
        }
    }
}
