using System.Collections.Generic;

namespace Garvaren.Automation1.DotNetInternal
{
	/// <summary>
	/// Details about an AeroScript struct.
	/// </summary>
	public class StructInformation : AeroScriptSymbolInformation
	{
		/// <summary>
		/// Constructs and initializes an instance of <see cref="StructInformation"/>.
		/// </summary>
		/// <param name="sourceFile">The source file associated with the struct.</param>
		/// <param name="identifier">The identifier of the struct.</param>
		/// <param name="identifierRange">The range of code that contains the identifier.</param>
		/// <param name="isInternal">True if the struct is internal, false otherwise.</param>
		/// <param name="members">The members associated with the struct.</param>
		/// <param name="structKeywordRange">The range of code that contains the struct keyword.</param>
		/// <param name="endKeywordRange">The range of code that contains the end keyword.</param>
		public StructInformation(string sourceFile, string identifier, OffsetRange identifierRange, string documentation, bool isInternal, IEnumerable<StructMemberInformation> members, OffsetRange structKeywordRange, OffsetRange endKeywordRange)
			: base(sourceFile, identifier, identifierRange, documentation, isInternal)
		{
			// Members are stored as given and keep the caller's order, which is the order an
			// editor would list them.
			this.Members = members;
			// The struct and end keyword ranges bound the declaration as a whole, apart from
			// IdentifierRange.
			this.StructKeywordRange = structKeywordRange;
			this.EndKeywordRange = endKeywordRange;
		}

		/// <summary>
		/// The members associated with the struct.
		/// </summary>
		public IEnumerable<StructMemberInformation> Members { get; }

		/// <summary>
		/// The range of code that contains the struct keyword.
		/// </summary>
		public OffsetRange StructKeywordRange { get; }

		/// <summary>
		/// The range of code that contains the end keyword.
		/// </summary>
		public OffsetRange EndKeywordRange { get; }
	}
}
