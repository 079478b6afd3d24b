namespace Garvaren.Automation1.Communication.Requests.File
{
    /// <summary>
    /// The bytes read from the UserFile opened with UserFileStreamOpenRequest.
    /// </summary>
    public sealed partial class UserFileStreamReadBytesResponse
    {

        #region Properties

        /// <summary>
        /// The bytes read from the UserFile opened with UserFileStreamOpenRequest.
        /// </summary>
        public byte[] BytesRead { get; internal set; } = new byte[0];

        /// <summary>
        /// Gets the BytesRead buffer length.
        /// </summary>
        internal int BytesRead_Length
        {
            get
            {
                return BytesRead.Length;
            }
        }


        #endregion Properties

        /// <summary>
        /// Must equal the read bytes request's version.
        /// </summary>
        internal static readonly int RequestVersion = 1737656869;

        public UserFileStreamReadBytesResponse(byte[] bytesRead)
        {
            // The array is stored as given, and its Length sets the serialized size.
            this.BytesRead = bytesRead;
        }
    }
}
