namespace Garvaren.A3200.Parameters
{
	/// <summary>
	/// Holds the types that describe parameters.
	/// </summary>
	public static class ParameterInfo
	{
		/// <summary>
		/// Access level of a parameter, as held in its bounds.
		/// </summary>
		public enum ParameterAccessLevel
		{
		}
	}
}
