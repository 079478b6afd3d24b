namespace Garvaren.A3200.Units
{
	/// <summary>
	/// Used to specify a time unit.
	/// </summary>
	public enum TimeUnit
	{
		/// <summary>
		/// Seconds
		/// </summary>
        [CustomDisplayName("Seconds")]
        Seconds,
		/// <summary>
		/// Minutes
		/// </summary>
        [CustomDisplayName("Minutes")]
        Minutes,
		/// <summary>
		/// Milliseconds
		/// </summary>
        [CustomDisplayName("Milliseconds")]
        Milliseconds,
		/// <summary>
		/// Microseconds
		/// </summary>
        [CustomDisplayName("Microseconds")]
        Microseconds
    }
}
