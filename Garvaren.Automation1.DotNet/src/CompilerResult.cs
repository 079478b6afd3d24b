namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Defines a compiler message.
	/// </summary>
	public sealed class CompilerResult
	{
		/// <summary>
		/// Creates an instance of this type.
		/// </summary>
		/// <param name="message">The compiler message</param>
		/// <param name="aeroscriptSourceFileName">The source file name.</param>
		/// <param name="startingLine">The line (1 based) in the source file where the of the message starts.</param>
		/// <param name="endingLine">The line (1 based) in the source file where the of the message ends.</param>
		/// <param name="startingColumn">The column (1 based) in the source file where the compiler message starts.</param>
		/// <param name="endingColumn">The column (1 based) in the source file where the compiler message ends.</param>
		internal CompilerResult(string message, string aeroscriptSourceFileName, int startingLine, int endingLine, int startingColumn, int endingColumn)
		{
			// The values are stored as given; callers pass compiler positions cast from uint, so
			// no range is enforced here.
			this.Message = message;
			this.AeroScriptSourceFileName = aeroscriptSourceFileName;
			// Lines and columns are 1 based, so a message on the first character of a file has
			// StartingLine 1 and StartingColumn 1.
			this.StartingLine = startingLine;
			this.EndingLine = endingLine;
			this.StartingColumn = startingColumn;
			this.EndingColumn = endingColumn;
		}

		/// <summary>
		/// The compiler message.
		/// </summary>
		public string Message { get; }

		/// <summary>
		/// The source file that this message belongs to.
		/// </summary>
		public string AeroScriptSourceFileName { get; }

		/// <summary>
		/// The line (1 based) in the source file where the of the message starts.
		/// </summary>
		public int StartingLine { get; }

		/// <summary>
		/// The line (1 based) in the source file where the of the message ends.
		/// </summary>
		public int EndingLine { get; }

		/// <summary>
		/// The column (1 based) in the source file where the of the message starts.
		/// </summary>
		public int StartingColumn { get; }

		/// <summary>
		/// The column (1 based) in the source file where the of the message ends.
		/// </summary>
		public int EndingColumn { get; }
	}
}
