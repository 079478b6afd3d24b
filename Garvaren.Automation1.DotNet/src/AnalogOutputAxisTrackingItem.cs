namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Indicates which axis measurement to update the analog output.
	/// </summary>
	public enum AnalogOutputAxisTrackingItem
	{
		/// <summary>
		/// Position Command - Primary Encoder Resolution.
		/// </summary>
		PositionCommand = 1,

		/// <summary>
		/// Position Feedback - Primary Encoder Resolution.
		/// </summary>
		PositionFeedback = 2,

		/// <summary>
		/// Velocity Command - Primary Encoder Units.
		/// </summary>
		VelocityCommand = 3,

		/// <summary>
		/// Velocity Feedback - Primary Encoder Units.
		/// </summary>
		VelocityFeedback = 4,

		/// <summary>
		/// Current Command - mA.
		/// </summary>
		CurrentCommand = 5,

		/// <summary>
		/// Current Feedback - mA.
		/// </summary>
		CurrentFeedback = 6,

		/// <summary>
		/// Acceleration Command - Primary Encoder Resolution.
		/// </summary>
		AccelerationCommand = 7,

		/// <summary>
		/// Position Error - Primary Encoder Resolution.
		/// </summary>
		PositionError = 8,

		/// <summary>
		/// Piezo Voltage Command - Volts.
		/// </summary>
		PiezoVoltageCommand = 9,

		/// <summary>
		/// Vector Speed Command - /Units.
		/// </summary>
		VectorSpeedCommand = 10,
	}
}
