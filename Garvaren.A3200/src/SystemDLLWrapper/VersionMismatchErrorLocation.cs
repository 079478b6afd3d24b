namespace Garvaren.A3200.SystemDLLWrapper
{
    /// <summary>
    /// A list of version mismatch errors.
    /// </summary>
    internal enum VersionMismatchErrorLocation
    {
        /// <summary>
        /// Communications service and SMC versions do not match.
        /// </summary>
        CsSmcVersion = 1,

        /// <summary>
        /// Drive version does not match.
        /// </summary>
        DriveVersion = 2,

        /// <summary>
        /// Card version does not match.
        /// </summary>
        CardVersion = 3,
    }
}
