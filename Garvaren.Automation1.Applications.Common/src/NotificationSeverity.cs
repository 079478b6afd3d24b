namespace Garvaren.Automation1.Applications.Core
{
    /// <summary>
    /// A <see langword="MachineApp"/> notification message's severity.
    /// </summary>
    public enum NotificationSeverity
    {
        /// <summary>
        /// An informational notification.
        /// </summary>
        Information,

        /// <summary>
        /// A warning notification.
        /// </summary>
        Warning,

        /// <summary>
        /// An error notification.
        /// </summary>
        Error
    }
}
