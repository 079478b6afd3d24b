namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// Severity levels numbered from Statement at 0, and a logger with a settable level and a Log
  /// method.
  /// </summary>
  public enum LogLevel
  {
    Statement = 0,
    Warning,
    Error,
  }

  public interface ILogger
  {
    LogLevel LogLevel
    {
      get;set;
    }

    void Log(LogLevel logLevel, string message);
  }
}
