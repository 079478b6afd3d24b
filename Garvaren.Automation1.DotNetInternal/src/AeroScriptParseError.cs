namespace Garvaren.Automation1.DotNetInternal
{
	/// <summary>
	/// Details about an AeroScript parsing error.
	/// </summary>
	public class AeroScriptParseError
	{
		/// <summary>
		/// Constructs and initializes an instance of <see cref="AeroScriptParseError"/>.
		/// </summary>
		/// <param name="errorLevel">The error level of the error.</param>
		/// <param name="message">The message of the error.</param>
		/// <param name="filePath">The file associated with the error.</param>
		/// <param name="lineStart">The location of the start of the error.</param>
		/// <param name="lineEnd">The location of the end of the error.</param>
		/// <param name="columnStart">The column in the line where the start of the error is located.</param>
		/// <param name="columnEnd">The column in the line the end of the error is located.</param>
		public AeroScriptParseError(AeroScriptParseErrorLevel errorLevel, string message, string filePath, int lineStart, int lineEnd, int columnStart, int columnEnd)
		{
			// This constructor leaves ResultRange null, so callers must check which of the two
			// forms they were given.
			this.ErrorLevel = errorLevel;
			this.Message = message;
			this.FilePath = filePath;
			this.LineStart = lineStart;
			this.LineEnd = lineEnd;
			this.ColumnStart = columnStart;
			this.ColumnEnd = columnEnd;
		}

		/// <summary>
		/// Constructs and initializes an instance of <see cref="AeroScriptParseError"/>.
		/// </summary>
		/// <param name="errorLevel">The error level of the error.</param>
		/// <param name="message">The message of the error.</param>
		/// <param name="filePath">The file associated with the error.</param>
		/// <param name="resultRange">The range of code that caused the error.</param>
		public AeroScriptParseError(AeroScriptParseErrorLevel errorLevel, string message, string filePath, OffsetRange resultRange)
		{
			// This constructor leaves the line and column properties at zero, so a zero line here
			// means the position is only known as an offset range.
			this.ErrorLevel = errorLevel;
			this.Message = message;
			this.FilePath = filePath;
			this.ResultRange = resultRange;
		}

		/// <summary>
		/// The error level of the error.
		/// </summary>
		public AeroScriptParseErrorLevel ErrorLevel { get; }

		/// <summary>
		/// The message of the error.
		/// </summary>
		public string Message { get; }

		/// <summary>
		/// The file associated with the error.
		/// </summary>
		public string FilePath { get; }

		/// <summary>
		/// The range of code that caused the error.
		/// </summary>
		public OffsetRange ResultRange { get; }
		
		/// <summary>
		/// The line in the file where the start of the error is located.
		/// </summary>
		public int LineStart { get; }

		/// <summary>
		/// The line in the file where the end of the error is located.
		/// </summary>
		public int LineEnd { get; }

		/// <summary>
		/// The column in the start line where the start of the error is located.
		/// </summary>
		public int ColumnStart { get; }

		/// <summary>
		/// The column in the end line where the end of the error is located.
		/// </summary>
		public int ColumnEnd { get; }
	}
}
