namespace Garvaren.Automation1.DotNetInternal
{
	/// <summary>
	/// Details about an AeroScript label.
	/// </summary>
	public class LabelInformation : AeroScriptSymbolInformation
	{
		/// <summary>
		/// Constructs and initializes an instance of <see cref="LabelInformation"/>.
		/// </summary>
		/// <param name="sourceFile">The source file associated with the label.</param>
		/// <param name="identifier">The identifier of the label.</param>
		/// <param name="identifierRange">The range of code that contains the identifier.</param>
		/// <param name="isInternal">True if the label is internal, false otherwise.</param>
		/// <param name="scopeRange">The range of code that the label is accessible from.</param>
		public LabelInformation(string sourceFile, string identifier, OffsetRange identifierRange, string documentation, bool isInternal, OffsetRange scopeRange)
			: base(sourceFile, identifier, identifierRange, documentation, isInternal)
		{
			// A label's ScopeRange sets where jumps to it can resolve; the label name itself is
			// given by IdentifierRange.
			this.ScopeRange = scopeRange;
		}

		/// <summary>
		/// The range of code that the label is accessible from.
		/// </summary>
		public OffsetRange ScopeRange { get; }
	}
}
