using System.Linq;
using Garvaren.A3200.DataCollection;

namespace Garvaren.A3200.Variables
{
	/// <summary>
	/// Defines a value that can be retrieved from the status record, or
	/// a variable in the controller.
	/// </summary>
	internal struct StatusDataCollectionSignalRecord
	{
		/// <summary>
		/// Within the status record, this indicates the keyset in which
		/// this value can be found.
		/// </summary>
		public DataSignalContext context;
		/// <summary>
		/// Within the status record, this indicates the keyset in which
		/// this value can be found.
		/// </summary>
		public short contextKey;
		/// <summary>
		/// Within the status record, this identifies the item's type.
		/// </summary>
		public short itemCode;
		/// <summary>
		/// Within the status record, this provides additional contextual
		/// information when the context is <see cref="DataSignalContext.FG_DPRAM_ADDR"/>,
		/// but the item is numbered instead of byte offset. This can
		/// <b>only</b> ever be a variable; otherwise, 0 should be passed to
		/// the controller.
		/// </summary>
		public int optionalArgument;
		/// <summary>
		/// Identifies the name of this value.
		/// </summary>
		public string name;
		/// <summary>
		/// Identifies the metaType of the value.
		/// </summary>
		public object metadata;
	}
}
