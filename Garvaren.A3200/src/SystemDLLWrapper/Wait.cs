namespace Garvaren.A3200.SystemDLLWrapper
{
    /// <summary>
    /// A list of wait values.
    /// </summary>
    internal enum Wait
    {
        /// <summary>
        /// Wait without a time limit.
        /// </summary>
        [CustomDisplayName("WAIT_INFINITE")]
        WAIT_INFINITE = -1,
    }
}
