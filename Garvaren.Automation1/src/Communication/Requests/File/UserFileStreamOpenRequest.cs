using System.Text;

namespace Garvaren.Automation1.Communication.Requests.File
{
    /// <summary>
    /// Used by the Automation1.File.Streaming class to open a UserFile.
    /// </summary>
    public sealed partial class UserFileStreamOpenRequest
    {

        #region Properties

        /// <summary>
        /// Used by the Automation1.File.Streaming class to open a UserFile.
        /// </summary>
        internal byte[] RootedBaseFile { get; set; } = new byte[0];

        /// <summary>
        /// Gets the RootedBaseFile buffer length.
        /// </summary>
        internal int RootedBaseFile_Length
        {
            get
            {
                return RootedBaseFile.Length;
            }
        }


        /// <summary>
        /// Used by the Automation1.File.Streaming class to open a UserFile.
        /// </summary>
        public string RootedBaseFile_String
        {
            get
            {
                // UTF-8 decode of the bytes actually sent on the wire.
                return Encoding.UTF8.GetString(RootedBaseFile);
            }

        internal set
            {
                // Stores UTF-8 bytes, so the serialized length counts bytes, not characters.
                RootedBaseFile = Encoding.UTF8.GetBytes(value);
            }
        }

        /// <summary>
        /// Used by the Automation1.File.Streaming class to open a UserFile.
        /// </summary>
        internal byte[] RelativePath { get; set; } = new byte[0];

        /// <summary>
        /// Gets the RelativePath buffer length.
        /// </summary>
        internal int RelativePath_Length
        {
            get
            {
                return RelativePath.Length;
            }
        }


        /// <summary>
        /// Used by the Automation1.File.Streaming class to open a UserFile.
        /// </summary>
        public string RelativePath_String
        {
            get
            {
                return Encoding.UTF8.GetString(RelativePath);
            }

        internal set
            {
                RelativePath = Encoding.UTF8.GetBytes(value);
            }
        }

        /// <summary>
        /// Used by the Automation1.File.Streaming class to open a UserFile.
        /// </summary>
        public UserFileMode Mode { get; internal set; }

        #endregion Properties

        /// <summary>
        /// Must equal the open response's version; CreateFrom rejects any other value.
        /// </summary>
        internal static readonly int RequestVersion = 622108442;

        /// <summary>
        /// Strings are held as UTF-8 bytes for serialization.
        /// </summary>
        public UserFileStreamOpenRequest(string rootedBaseFile, string relativePath, UserFileMode mode)
        {
            this.RootedBaseFile_String = rootedBaseFile;
            this.RelativePath_String = relativePath;
            this.Mode = mode;
        }
    }
}
