namespace Garvaren.Automation1.DotNetInternal
{
	/// <summary>
	/// Details about an AeroScript enumeration element.
	/// </summary>
	public class EnumeratorInformation : AeroScriptSymbolInformation
	{
		/// <summary>
		/// Constructs and initializes an instance of <see cref="EnumeratorInformation"/>.
		/// </summary>
		/// <param name="sourceFile">The source file associated with the enumeration element.</param>
		/// <param name="identifier">The identifier of the enumeration element.</param>
		/// <param name="identifierRange">The range of code that contains the identifier.</param>
		/// <param name="isInternal">True if the enumeration element is internal, false otherwise.</param>
		/// <param name="value">The value of the enumeration element.</param>
		public EnumeratorInformation(string sourceFile, string identifier, OffsetRange identifierRange, string documentation, bool isInternal, long value)
			: base(sourceFile, identifier, identifierRange, documentation, isInternal)
		{
			// Value is a 64-bit integer so that an enumerator value beyond the 32-bit range is
			// kept without truncation.
			this.Value = value;
		}

		/// <summary>
		/// The value of the enumeration element.
		/// </summary>
		public long Value { get; }
	}
}
