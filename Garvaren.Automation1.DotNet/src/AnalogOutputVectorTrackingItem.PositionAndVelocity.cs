namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Indicates which axis measurement to update the analog output.
	/// </summary>
	public enum AnalogOutputVectorTrackingItem
	{
		/// <summary>
		/// Position Command - Primary Encoder Resolution.
		/// </summary>
		PositionCommand = 0,

		/// <summary>
		/// Position Feedback - Primary Encoder Resolution.
		/// </summary>
		PositionFeedback = 1,

		/// <summary>
		/// Velocity Command - Primary Encoder Resolution.
		/// </summary>
		VelocityCommand = 2,

		/// <summary>
		/// Velocity Feedback - Primary Encoder Resolution.
		/// </summary>
		VelocityFeedback = 3,
	}
}
