namespace Garvaren.Automation1
{
    /// <summary>
    /// Represents an interface for logging.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// The log level of the logger.
        /// </summary>
        LogLevel LogLevel { get; set; }

        /// <summary>
        /// Logs a message at the specified log level.
        /// </summary>
        /// <param name="logLevel">The level the message is logged at.</param>
        /// <param name="message">The message.</param>
        void Log(LogLevel logLevel, string message);
    }

    /// <summary>
    /// Possible log levels.
    /// </summary>
    public enum LogLevel
    {
        Statement = 0,
        Warning = 1,
        Error = 2
    }
}
