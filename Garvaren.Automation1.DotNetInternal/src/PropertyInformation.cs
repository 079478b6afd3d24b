namespace Garvaren.Automation1.DotNetInternal
{
	/// <summary>
	/// Information about an AeroScript property.
	/// </summary>
	public class PropertyInformation : AeroScriptSymbolInformation
	{
		/// <summary>
		/// Constructs and initializes an instance of <see cref="PropertyInformation"/>.
		/// </summary>
		/// <param name="sourceFile">The source file associated with the property.</param>
		/// <param name="identifier">The identifier of the property.</param>
		/// <param name="identifierRange">The range of code that contains the identifier.</param>
		/// <param name="isInternal">True if the property is internal, false otherwise.</param>
		/// <param name="type">The type of the property.</param>
		/// <param name="propertyIndexCollection">The indexers of the property if the property is an indexed property.</param>
		/// <param name="propertyKeywordRange">The range of code that contains the property keyword.</param>
		/// <param name="endKeywordRange">The range of code that contains the end keyword.</param>
		/// <param name="getKeywordRange">The range of code that contains the get keyword.</param>
		/// <param name="getEndKeywordRange">The range of code that contains the get end keyword.</param>
		/// <param name="setKeywordRange">The range of code that contains the set keyword.</param>
		/// <param name="setEndKeywordRange">The range of code that contains the set end keyword.</param>
		public PropertyInformation(string sourceFile, string identifier, OffsetRange identifierRange, string documentation, bool isInternal, string type, PropertyIndexerInformation[] propertyIndexCollection, OffsetRange propertyKeywordRange, OffsetRange endKeywordRange, OffsetRange getKeywordRange, OffsetRange getEndKeywordRange, OffsetRange setKeywordRange, OffsetRange setEndKeywordRange)
			: base(sourceFile, identifier, identifierRange, documentation, isInternal)
		{
			// Each keyword range marks a token an editor may need to locate or rewrite; a missing
			// get or set block is expected to arrive as a range rather than null.
			this.Type = type;
			// The indexer array is stored by reference and may be empty or null for a property
			// that is not indexed; readers should handle both.
			this.PropertyIndexCollection = propertyIndexCollection;
			this.PropertyKeywordRange = propertyKeywordRange;
			this.EndKeywordRange = endKeywordRange;
			// The get and set ranges are independent, so a read-only or write-only property can
			// carry only one of the pairs.
			this.GetKeywordRange = getKeywordRange;
			this.GetEndKeywordRange = getEndKeywordRange;
			this.SetKeywordRange = setKeywordRange;
			this.SetEndKeywordRange = setEndKeywordRange;
		}

		/// <summary>
		/// The type of the property.
		/// </summary>
		public string Type { get; }

		/// <summary>
		/// The indexers of the property if the property is an indexed property.
		/// </summary>
		public PropertyIndexerInformation[] PropertyIndexCollection { get; }

		/// <summary>
		/// The range of code that contains the property keyword.
		/// </summary>
		public OffsetRange PropertyKeywordRange { get; }

		/// <summary>
		/// The range of code that contains the end keyword.
		/// </summary>
		public OffsetRange EndKeywordRange { get; }

		/// <summary>
		/// The range of code that contains the get keyword.
		/// </summary>
		public OffsetRange GetKeywordRange { get; }

		/// <summary>
		/// The range of code that contains the get end keyword.
		/// </summary>
		public OffsetRange GetEndKeywordRange { get; }

		/// <summary>
		/// The range of code that contains the set keyword.
		/// </summary>
		public OffsetRange SetKeywordRange { get; }

		/// <summary>
		/// The range of code that contains the set end keyword.
		/// </summary>
		public OffsetRange SetEndKeywordRange { get; }
	}
}
