namespace Garvaren.Automation1.DotNetInternal
{
	/// <summary>
	/// Base type containing information about all symbols.
	/// </summary>
	public abstract class AeroScriptSymbolInformation
	{
		/// <summary>
		/// Constructs and initializes an instance of <see cref="AeroScriptSymbolInformation"/>.
		/// </summary>
		/// <param name="sourceFile">The source file associated with the symbol.</param>
		/// <param name="identifier">The identifier of the symbol.</param>
		/// <param name="identifierRange">The range of code that contains the identifier.</param>
		/// <param name="isInternal">True if the symbol is internal, false otherwise.</param>
		public AeroScriptSymbolInformation(string sourceFile, string identifier, OffsetRange identifierRange, string documentation, bool isInternal)
		{
			// Every derived symbol sets these shared fields through this constructor, so none of
			// them can be changed after creation.
			this.SourceFile = sourceFile;
			this.Identifier = identifier;
			this.IdentifierRange = identifierRange;
			// Documentation may be null or empty when the symbol has none.
			this.Documentation = documentation;
			this.IsInternal = isInternal;
		}

		/// <summary>
		/// The source file associated with the symbol.
		/// </summary>
		public string SourceFile { get; }

		/// <summary>
		/// The identifier of the symbol.
		/// </summary>
		public string Identifier { get; }

		/// <summary>
		/// The range of the identifier in code.
		/// </summary>
		public OffsetRange IdentifierRange { get; }

		/// <summary>
		/// The documentation, if any, associated with the symbol.
		/// </summary>
		public string Documentation { get; }

		/// <summary>
		/// True if the symbol is an internal declaration, false otherwise.
		/// </summary>
		public bool IsInternal { get; }
	}
}
