namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Indicates the event driving analog output tracking mode updates.
	/// </summary>
	public enum AnalogOutputUpdateEvent
	{
		/// <summary>
		/// Servo Loop Update Event.
		/// </summary>
		Time = 0,

		/// <summary>
		/// The PsoWindowGetEvents command triggers tracking mode updates.
		/// </summary>
		PsoEvent = 1,

		/// <summary>
		/// PSO outputs updates the analog tracking output.
		/// </summary>
		PsoOutput = 2
	}
}
