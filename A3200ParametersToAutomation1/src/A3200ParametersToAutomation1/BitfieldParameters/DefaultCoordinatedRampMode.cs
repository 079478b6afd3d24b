namespace A3200ParametersToAutomation1.BitfieldParameters
{
	/// <summary>
	/// Bit 0 chooses between rate-based and time-based ramping; the other bits are kept as they
	/// are.
	/// </summary>
	public class DefaultCoordinatedRampMode
	{
		/// <summary>
		/// Raw value for the DefaultCoordinatedRampMode parameter
		/// </summary>
		public uint RawValue { get; set; }

		/// <summary>
		/// Default coordinated ramp mode
		/// </summary>
		public RampMode RampModeValue
		{
			// Only bit 0 is read, so any higher bits have no effect on the result.
			get { return (RampMode)BitHelper.GetSection(RawValue, RampMode_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, RampMode_AllBits, (uint)value); }
		}
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in DefaultCoordinatedRampMode.
		/// </summary>
		public static uint RawValue_AllBits => RampMode_AllBits;

		#endregion
		
		/// <summary>
		/// Bitmask for the rampMode section of the DefaultCoordinatedRampMode bitfield.
		/// </summary>
		public static uint RampMode_AllBits => 0b00000000000000000000000000000001u;

		#region Enumerations
		
		/// <summary>
		/// Default coordinated ramp mode
		/// </summary>
		public enum RampMode : uint
		{
			Rate = 0b0,
			Time = 0b1,
			
		}

		#endregion
	}
}
