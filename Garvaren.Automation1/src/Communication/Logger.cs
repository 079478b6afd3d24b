using System;
using System.IO;

namespace Garvaren.Automation1.Communication
{
    /// <summary>
    /// Implementation of ILogger used by the Automation1 API.
    /// </summary>
    public sealed class Logger : ILogger
    {
        private readonly string logFilePath;

        /// <summary>
        /// Private lock object so outside code cannot take the same lock and stall logging.
        /// </summary>
        private readonly object logFileLock = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="Logger"/> class.
        /// </summary>
        /// <param name="logLevel">The logging verbosity.</param>
        /// <param name="logFilePath">The output file for log messages.</param>
        public Logger(LogLevel logLevel, string logFilePath)
        {
            // An empty path is rejected along with null, so the file path is always non-empty
            // after construction.
            if (string.IsNullOrEmpty(logFilePath))
            {
                throw new ArgumentNullException("logFilePath");
            }

            this.LogLevel = logLevel;
            this.logFilePath = logFilePath;
        }

        /// <summary>
        /// Gets or sets the log level.
        /// </summary>
        public LogLevel LogLevel
        {
            get;
            set;
        }

        /// <summary>
        /// Handles writing a message to the log file.
        /// </summary>
        /// <param name="logLevel">The message log level.</param>
        /// <param name="message">The message to log.</param>
        /// <remarks>
        /// Do not throw any new exceptions from this method (they are already wrapped in Safe code blocks by the Library).
        /// </remarks>
        public void Log(LogLevel logLevel, string message)
        {
            try
            {
                // Messages below the current threshold are dropped, so this relies on LogLevel
                // members being ordered from least to most severe. Reordering the enum changes
                // which messages get written. The threshold is read on each call, so a change to
                // LogLevel takes effect for the next message.
                if (logLevel < this.LogLevel)
                {
                    return;
                }

                // The lock serializes appends from threads that share this instance, so lines are
                // not interleaved. It does not coordinate with other Logger instances or other
                // processes writing to the same path.
                lock (logFileLock)
                {
                    // Append this message to the log file.
                    File.AppendAllLines(logFilePath, new string[1] { string.Format("{0:yyyy.MM.dd HH:mm:ss} - {1} - {2}", DateTime.Now, logLevel.ToString(), message) });
                }
            }
            catch (Exception)
            {
                // Every failure, including a missing directory, a locked file or a bad path, is
                // swallowed and the message is lost. This keeps the no-throw contract in the
                // remarks above.
                return;
            }
        }
    }
}
