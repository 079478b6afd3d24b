namespace Garvaren.A3200.Information
{
	/// <summary>
	/// This enumeration defines what signal type the command output produces.
	/// </summary>
	public enum CommandOutputType
		{
		/// <summary>
		/// None is explicitly 0, so a default-initialized field reads as no output.
		/// </summary>
		[CustomDisplayName("No output")]
		None = 0,

		[CustomDisplayName("Current output")]
		Current,

		[CustomDisplayName("Voltage output")]
		Voltage,
		}
}
