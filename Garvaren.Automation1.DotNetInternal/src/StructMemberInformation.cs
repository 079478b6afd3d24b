namespace Garvaren.Automation1.DotNetInternal
{
	/// <summary>
	/// Details about an AeroScript struct member.
	/// </summary>
	public class StructMemberInformation : AeroScriptSymbolInformation
	{
		/// <summary>
		/// Constructs and initializes an instance of <see cref="StructMemberInformation"/>.
		/// </summary>
		/// <param name="sourceFile">The source file associated with the struct member.</param>
		/// <param name="identifier">The identifier of the struct member.</param>
		/// <param name="identifierRange">The range of code that contains the identifier.</param>
		/// <param name="isInternal">True if the struct member is internal, false otherwise.</param>
		/// <param name="type">The type of the struct member.</param>
		/// <param name="stringCapacity">If the struct member is a string type, the declared number of characters minus one for the NULL character.</param>
		/// <param name="arrayDimensions">If the struct member is an array type, the dimensions of the array.</param>
		public StructMemberInformation(string sourceFile, string identifier, OffsetRange identifierRange, string documentation, bool isInternal, string type, int stringCapacity, int[] arrayDimensions)
			: base(sourceFile, identifier, identifierRange, documentation, isInternal)
		{
			// StringCapacity follows the same rule as for variables: one less than the declared
			// size, meaningful only for string types.
			this.Type = type;
			this.StringCapacity = stringCapacity;
			// The dimensions array is kept by reference; it is expected to be null or empty for a
			// member that is not an array.
			this.ArrayDimensions = arrayDimensions;
		}

		/// <summary>
		/// The type of the struct member.
		/// </summary>
		public string Type { get; }

		/// <summary>
		/// If the struct member is a string type, the declared number of characters minus one for the NULL character.
		/// </summary>
		public int StringCapacity { get; }

		/// <summary>
		/// If the struct member is an array type, the dimensions of the array.
		/// </summary>
		public int[] ArrayDimensions { get; }
	}
}
