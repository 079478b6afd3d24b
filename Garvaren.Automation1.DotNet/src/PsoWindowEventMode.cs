namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// When a PSO window produces events (PsoWindowConfigureEvents). Commands send the value as its number.
    /// </summary>
    public enum PsoWindowEventMode
    {
        /// <summary>
        /// The window produces no events.
        /// </summary>
        None = 0,

        /// <summary>
        /// An event when the position enters the window.
        /// </summary>
        Entering = 1,

        /// <summary>
        /// An event when the position leaves the window.
        /// </summary>
        Exiting = 2,

        /// <summary>
        /// An event when the position enters or leaves the window.
        /// </summary>
        EnteringOrExiting = 3,
    }
}
