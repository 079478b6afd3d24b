namespace A3200ParametersToAutomation1.BitfieldParameters
{
	/// <summary>
	/// Same layout as DefaultCoordinatedRampMode, but for axis moves.
	/// </summary>
	public class DefaultAxisRampMode
	{
		/// <summary>
		/// Raw value for the DefaultAxisRampMode parameter
		/// </summary>
		public uint RawValue { get; set; }

		/// <summary>
		/// Default axis ramp mode
		/// </summary>
		public RampMode RampModeValue
		{
			// Only bit 0 is read, so any higher bits have no effect on the result.
			get { return (RampMode)BitHelper.GetSection(RawValue, RampMode_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, RampMode_AllBits, (uint)value); }
		}
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in DefaultAxisRampMode.
		/// </summary>
		public static uint RawValue_AllBits => RampMode_AllBits;

		#endregion
		
		/// <summary>
		/// Bitmask for the rampMode section of the DefaultAxisRampMode bitfield.
		/// </summary>
		public static uint RampMode_AllBits => 0b00000000000000000000000000000001u;

		#region Enumerations
		
		/// <summary>
		/// Default axis ramp mode
		/// </summary>
		public enum RampMode : uint
		{
			Rate = 0b0,
			Time = 0b1,
			
		}

		#endregion
	}
}
