namespace Garvaren.Automation1.DotNetInternal
{
	/// <summary>
	/// The level of an <see cref="AeroScriptParseError"/>.
	/// </summary>
	public enum AeroScriptParseErrorLevel
	{
		/// <summary>
		/// The compiler reported an error.
		/// </summary>
		Error,
		/// <summary>
		/// The compiler reported a warning.
		/// </summary>
		Warning
	}
}
