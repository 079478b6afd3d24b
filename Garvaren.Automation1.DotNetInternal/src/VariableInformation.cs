namespace Garvaren.Automation1.DotNetInternal
{
	/// <summary>
	/// Details about an AeroScript variable.
	/// </summary>
	public class VariableInformation : AeroScriptSymbolInformation
	{
		/// <summary>
		/// Constructs and initializes an instance of <see cref="VariableInformation"/>.
		/// </summary>
		/// <param name="sourceFile">The source file associated with the variable.</param>
		/// <param name="identifier">The identifier of the variable.</param>
		/// <param name="identifierRange">The range of code that contains the identifier.</param>
		/// <param name="isInternal">True if the variable is internal, false otherwise.</param>
		/// <param name="type">The type of the variable.</param>
		/// <param name="stringCapacity">If the variable is a string type, the declared number of characters minus one for the NULL character.</param>
		/// <param name="arrayDimensions">If the variable is an array type, the dimensions of the array.</param>
		/// <param name="scopeType">The scope the variable is declared in.</param>
		/// <param name="scopeRange">The range of code that the variable is accessible from.</param>
		public VariableInformation(string sourceFile, string identifier, OffsetRange identifierRange, string documentation, bool isInternal, string type, int stringCapacity, int[] arrayDimensions, ScopeType scopeType, OffsetRange scopeRange)
			: base(sourceFile, identifier, identifierRange, documentation, isInternal)
		{
			// StringCapacity is one less than the declared size, so a string declared for 16
			// characters reports 15; it has meaning only when Type is a string type.
			this.Type = type;
			this.StringCapacity = stringCapacity;
			// The array reference is kept, so writes to its elements through this property or by
			// the caller change what every reader sees.
			this.ArrayDimensions = arrayDimensions;
			this.ScopeType = scopeType;
			// ScopeRange limits where the identifier resolves; it is separate from
			// IdentifierRange, which covers only the name itself.
			this.ScopeRange = scopeRange;
		}

		/// <summary>
		/// The type of the variable.
		/// </summary>
		public string Type { get; }

		/// <summary>
		/// If the variable is a string type, the declared number of characters minus one for the NULL character.
		/// </summary>
		public int StringCapacity { get; }

		/// <summary>
		/// If the variable is an array type, the dimensions of the array.
		/// </summary>
		public int[] ArrayDimensions { get; }

		/// <summary>
		/// The scope the variable is declared in.
		/// </summary>
		public ScopeType ScopeType { get; }

		/// <summary>
		/// The range of code that the variable is accessible from.
		/// </summary>
		public OffsetRange ScopeRange { get; }
	}
}
