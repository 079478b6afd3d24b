namespace A3200ParametersToAutomation1.BitfieldParameters
{
	/// <summary>
	/// Bits 0 and 1 select the ramp type. A raw value of 0b11 has no named member.
	/// </summary>
	public class DefaultCoordinatedRampType
	{
		/// <summary>
		/// Raw value for the DefaultCoordinatedRampType parameter
		/// </summary>
		public uint RawValue { get; set; }

		/// <summary>
		/// Default GCode ramp type
		/// </summary>
		public RampType RampTypeValue
		{
			// If the raw value is 0b11, the cast gives a RampType that matches no name.
			get { return (RampType)BitHelper.GetSection(RawValue, RampType_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, RampType_AllBits, (uint)value); }
		}
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in DefaultCoordinatedRampType.
		/// </summary>
		public static uint RawValue_AllBits => RampType_AllBits;

		#endregion
		
		/// <summary>
		/// Bitmask for the rampType section of the DefaultCoordinatedRampType bitfield.
		/// </summary>
		public static uint RampType_AllBits => 0b11u;

		#region Enumerations
		
		/// <summary>
		/// Default GCode ramp type
		/// </summary>
		public enum RampType : uint
		{
			Linear = 0b00,
			SCurve = 0b01,
			Sinusoidal = 0b10,
			
		}

		#endregion
	}
}
