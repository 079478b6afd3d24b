using System.Collections.Generic;

namespace Garvaren.Automation1.DotNetInternal
{
	/// <summary>
	/// Details about an AeroScript enumeration.
	/// </summary>
	public class EnumerationInformation : AeroScriptSymbolInformation
	{
		/// <summary>
		/// Constructs and initializes an instance of <see cref="EnumerationInformation"/>.
		/// </summary>
		/// <param name="sourceFile">The source file associated with the enumeration.</param>
		/// <param name="identifier">The identifier of the enumeration.</param>
		/// <param name="identifierRange">The range of code that contains the identifier.</param>
		/// <param name="isInternal">True if the enumeration is internal, false otherwise.</param>
		/// <param name="enumerators">The enumeration elements of the enumeration.</param>
		/// <param name="enumKeywordRange">The range of code that contains the enum keyword.</param>
		/// <param name="endKeywordRange">The range of code that contains the end keyword.</param>
		public EnumerationInformation(string sourceFile, string identifier, OffsetRange identifierRange, string documentation, bool isInternal, IEnumerable<EnumeratorInformation> enumerators, OffsetRange enumKeywordRange, OffsetRange endKeywordRange)
			: base(sourceFile, identifier, identifierRange, documentation, isInternal)
		{
			// Enumerators are stored as given; their order is the order the caller supplied and is
			// not sorted by Value.
			this.Enumerators = enumerators;
			// The enum and end keyword ranges bound the whole declaration, while IdentifierRange
			// covers only its name.
			this.EnumKeywordRange = enumKeywordRange;
			this.EndKeywordRange = endKeywordRange;
		}

		/// <summary>
		/// The enumeration elements of the enumeration.
		/// </summary>
		public IEnumerable<EnumeratorInformation> Enumerators { get; }

		/// <summary>
		/// The range of code that contains the enum keyword.
		/// </summary>
		public OffsetRange EnumKeywordRange { get; }

		/// <summary>
		/// The range of code that contains the end keyword.
		/// </summary>
		public OffsetRange EndKeywordRange { get; }
	}
}
