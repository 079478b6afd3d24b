namespace Garvaren.Automation1.Communication.Requests.File
{
    /// <summary>
    /// The number of bytes from the beginning of the file to the current position.
    /// </summary>
    public sealed partial class UserFileStreamGetPositionResponse
    {

        #region Properties

        /// <summary>
        /// The number of bytes from the beginning of the file to the current position.
        /// </summary>
        public long AbsolutePosition { get; internal set; }

        #endregion Properties

        /// <summary>
        /// Must equal the get position request's version.
        /// </summary>
        internal static readonly int RequestVersion = -535533944;

        public UserFileStreamGetPositionResponse(long absolutePosition)
        {
            // Serialized as an 8-byte long.
            this.AbsolutePosition = absolutePosition;
        }
    }
}
