namespace A3200ParametersToAutomation1.BitfieldParameters
{
	/// <summary>
	/// A single bit, bit 0, chooses whether the axis takes the shortest path for rollover moves.
	/// </summary>
	public class RolloverMode
	{
		/// <summary>
		/// Raw value for the RolloverMode parameter
		/// </summary>
		public uint RawValue { get; set; }

		/// <summary>
		/// Move limit behavior for restricted axes.
		/// </summary>
		public RolloverModeEnum RolloverModeValue
		{
			// Only bit 0 is read, so any higher bits have no effect on the result.
			get { return (RolloverModeEnum)BitHelper.GetSection(RawValue, RolloverMode_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, RolloverMode_AllBits, (uint)value); }
		}
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in RolloverMode.
		/// </summary>
		public static uint RawValue_AllBits => RolloverMode_AllBits;

		#endregion
		
		/// <summary>
		/// Bitmask for the rolloverMode section of the RolloverMode bitfield.
		/// </summary>
		public static uint RolloverMode_AllBits => 0b00000000000000000000000000000001u;

		#region Enumerations
		
		/// <summary>
		/// Move limit behavior for restricted axes.
		/// </summary>
		public enum RolloverModeEnum : uint
		{
			Axisdoesnotmovetheshortestdistance = 0b0,
			AxismovestheshortestdistanceimpliedbyRolloverCounts = 0b1,
			
		}

		#endregion
	}
}
