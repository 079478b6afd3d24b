using System.Collections.Generic;

namespace Garvaren.Automation1.DotNetInternal
{
	/// <summary>
	/// Details about an AeroScript function.
	/// </summary>
	public class FunctionInformation : AeroScriptSymbolInformation
	{
		/// <summary>
		/// Constructs and initializes an instance of <see cref="FunctionInformation"/>.
		/// </summary>
		/// <param name="sourceFile">The source file associated with the function.</param>
		/// <param name="identifier">The identifier of the function.</param>
		/// <param name="identifierRange">The range of code that contains the identifier.</param>
		/// <param name="isInternal">True if the function is internal, false otherwise.</param>
		/// <param name="parameters">The parameters of the function.</param>
		/// <param name="returnType">The return type of the function.</param>
		/// <param name="returnStatementRanges">The ranges of code where return statements return using the function return type.</param>
		/// <param name="newLineOffset">The offset required to place a new parameter at the end of the function signature</param>
		/// <param name="functionKeywordRange">The range of code that contains the function keyword.</param>
		/// <param name="endKeywordRange">The range of code that contains the end keyword.</param>
		public FunctionInformation(string sourceFile, string identifier, OffsetRange identifierRange, string documentation, bool isInternal, IEnumerable<VariableInformation> parameters, string returnType, IEnumerable<OffsetRange> returnStatementRanges, int newLineOffset, OffsetRange functionKeywordRange, OffsetRange endKeywordRange)
			: base(sourceFile, identifier, identifierRange, documentation, isInternal)
		{
			// Parameters reuse VariableInformation, so each parameter carries its own type, string
			// capacity, dimensions and scope.
			this.Parameters = parameters;
			this.ReturnType = returnType;
			// There may be several return statement ranges, or none for a function without a
			// return value.
			this.ReturnStatementRanges = returnStatementRanges;
			// NewLineOffset is a single code offset, not a range, where text for an extra
			// parameter can be inserted at the end of the signature.
			this.NewLineOffset = newLineOffset;
			this.FunctionKeywordRange = functionKeywordRange;
			this.EndKeywordRange = endKeywordRange;
		}

		/// <summary>
		/// The parameters of the function.
		/// </summary>
		public IEnumerable<VariableInformation> Parameters { get; }

		/// <summary>
		/// The return type of the function.
		/// </summary>
		public string ReturnType { get; }

		/// <summary>
		/// The ranges of code where return statements return using the function return type.
		/// </summary>
		public IEnumerable<OffsetRange> ReturnStatementRanges { get; }

		/// <summary>
		/// The offset required to place a new parameter at the end of the function signature.
		/// </summary>
		public int NewLineOffset { get; }

		/// <summary>
		/// The range of code that contains the function keyword.
		/// </summary>
		public OffsetRange FunctionKeywordRange { get; }

		/// <summary>
		/// The range of code that contains the end keyword.
		/// </summary>
		public OffsetRange EndKeywordRange { get; }
	}
}
