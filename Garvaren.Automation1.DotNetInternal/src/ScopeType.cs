namespace Garvaren.Automation1.DotNetInternal
{
	/// <summary>
	/// The scope an AeroScript variable is declared in.
	/// </summary>
	public enum ScopeType
	{
		/// <summary>
		/// A function parameter passed by value.
		/// </summary>
		Parameter,
		/// <summary>
		/// A function parameter passed by reference.
		/// </summary>
		Reference
	}
}
