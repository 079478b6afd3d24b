using System;
using System.IO;

namespace Garvaren.Automation1
{
	/// <summary>Helper class for logging API events to a text file.</summary>
	public sealed class Logger : ILogger
	{	
		private readonly string logFilePath;
		private readonly object logFileLock = new object();

		/// <summary>Initializes a new instance of the Logger class.</summary>
		/// <param name="logLevel">The log level.</param>
		/// <param name="logFilePath">The file path to log message to.</param>
		/// <exception cref="System.ArgumentNullException">Occurs when the log file path is null or empty string.</exception>
		public Logger(LogLevel logLevel, string logFilePath)
		{
			if (string.IsNullOrEmpty(logFilePath))
			{
				throw new ArgumentNullException(nameof(logFilePath));
			}

			LogLevel = logLevel;
			this.logFilePath = logFilePath;
		}

		/// <summary>Gets the API log level.</summary>
		public LogLevel LogLevel { get; set; }

		/// <summary>Logs a message to the API log if the logFileName is not null.</summary>
		/// <param name="logLevel">The log level for this specific message.</param>
		/// <param name="message">The message to be printed to the log</param>
		public void Log(LogLevel logLevel, string message)
		{
			try
			{
				// Messages below the configured level are dropped before the lock, so filtered
				// calls never touch the file or wait on other writers.
				if (logLevel < LogLevel)
				{
					return;
				}

				// One lock per Logger instance serializes appends from this instance only; a
				// second Logger on the same path is not covered by it.
				lock (logFileLock)
				{
					// Each call opens, appends one line and closes the file, so no handle stays
					// open between calls.
					File.AppendAllLines(logFilePath, new[] {string.Format("{0:yyyy.MM.dd HH:mm:ss} - {1} - {2}", DateTime.Now, logLevel, message)});
				}
			}
			catch (Exception)
			{
				// This catch-all exception handler is to prevent logging errors from being fatal. At the top of the 
				// user's call stack is typically an error handler and we do not want to mask the exception with an
				// exception thrown by the logging code.
			}
		}
	}
}
