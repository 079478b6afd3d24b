using Garvaren;

namespace Garvaren.AeroBasic
{
	/// <summary>
	/// Unlike the other members, None has no summary and is last, so adding it did not shift the
	/// values of Information, Warning and Error.
	/// </summary>
	public enum CompilerErrorType
	{
		/// <summary>
		/// Informational message.
		/// </summary>
		[CustomDisplayName("Information")]
		Information,
		/// <summary>
		/// Warning message.
		/// </summary>
		[CustomDisplayName("Warning")]
		Warning,
		/// <summary>
		/// Error message.
		/// </summary>
		[CustomDisplayName("Error")]
		Error,
		[CustomDisplayName("None")]
		None,
	}
}
