namespace Garvaren.Automation1.DotNetInternal
{
	/// <summary>
	/// Details about a property index collection.
	/// </summary>
	public class PropertyIndexerInformation
	{
		/// <summary>
		/// Constructs and initializes an instance of <see cref="PropertyIndexerInformation"/>.
		/// </summary>
		/// <param name="identifier">The identifier of the indexer.</param>
		/// <param name="type">The type of the indexer.</param>
		/// <param name="documentation">The documentation associated with the indexer.</param>
		public PropertyIndexerInformation(string identifier, string type, string documentation)
		{
			// Unlike the symbol classes this type has no source file or ranges, since an indexer
			// is described only as part of its owning property.
			this.Identifier = identifier;
			this.Type = type;
			this.Documentation = documentation;
		}

		/// <summary>
		/// The identifier of the indexer.
		/// </summary>
		public string Identifier { get; }

		/// <summary>
		/// The type of the indexer.
		/// </summary>
		public string Type { get; }

		/// <summary>
		/// The documentation associated with the indexer.
		/// </summary>
		public string Documentation { get; }
	}
}
