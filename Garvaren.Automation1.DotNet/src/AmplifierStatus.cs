using System;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Multiple values can be set through the use of bitmasks.
	/// </summary>
	[Flags]
	public enum AmplifierStatus
	{
		/// <summary>
		/// No status.
		/// </summary>
		None = 0,

		/// <summary>
		/// Represents the amplifier's current active state.
		/// The axis is active when bit is set.
		/// </summary>
		Active = 1 << 0,

		/// <summary>
		/// The amplifier has tried to power up, but there is no supply to the motor.
		/// </summary>
		NoMotorSupply = 1 << 2,

		/// <summary>
		/// The amplifier is current clamping.
		/// </summary>
		CurrentClamp = 1 << 3,

		/// <summary>
		/// Power limiting bit &quot;A&quot; is set.
		/// </summary>
		PowerLimitingA = 1 << 4,

		/// <summary>
		/// Power limiting bit &quot;B&quot; is set.
		/// </summary>
		PowerLimitingB = 1 << 5,

		/// <summary>
		/// Power limiting bit &quot;C&quot; is set.
		/// </summary>
		PowerLimitingC = 1 << 6,

		/// <summary>
		/// Unfiltered power limiting bit &quot;A&quot; is set.
		/// </summary>
		PowerLimitingAUnfiltered = 1 << 7,

		/// <summary>
		/// Unfiltered power limiting bit &quot;B&quot; is set.
		/// </summary>
		PowerLimitingBUnfiltered = 1 << 8,

		/// <summary>
		/// Unfiltered power limiting bit &quot;C&quot; is set.
		/// </summary>
		PowerLimitingCUnfiltered = 1 << 9,

		/// <summary>
		/// The amplifier bus over voltage status bit is set.
		/// </summary>
		BusOverVoltage = 1 << 10,

		/// <summary>
		/// The amplifier bus is voltage clamped.
		/// </summary>
		VoltageClamped = 1 << 11,

		/// <summary>
		/// The amplifier's shunt is enabled.
		/// </summary>
		ShuntOn = 1 << 12
	}
}
