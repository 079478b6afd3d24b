namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Time unit options for speed, acceleration, and deceleration parameters.
    /// </summary>
    internal enum TimeUnit
    {
        /// <summary>
        /// Seconds.
        /// </summary>
        Seconds = 0,

        /// <summary>
        /// Minutes.
        /// </summary>
        Minutes = 1,

        /// <summary>
        /// Milliseconds.
        /// </summary>
        Milliseconds = 2,

        /// <summary>
        /// Microseconds.
        /// </summary>
        Microseconds = 3,
    }
}
