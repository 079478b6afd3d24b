namespace Garvaren.Automation1.Applications.Core
{
    /// <summary>
    /// An interface to send messages to the notification center.
    /// </summary>
    public interface INotificationProvider
    {
        /// <summary>
        /// Sends a message to the notification center.
        /// </summary>
        /// <param name="severity"><see cref="NotificationSeverity"/> instance that specifies the severity of the message.</param>
        /// <param name="message"><see langword="string"/> type that specifies the message.</param>
        void AddNotification(NotificationSeverity severity, string message);
    }
}
