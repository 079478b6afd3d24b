namespace A3200ParametersToAutomation1.BitfieldParameters
{
	/// <summary>
	/// Bit 0 chooses whether a fault acknowledge moves the axis out of the limit.
	/// </summary>
	public class FaultAckMoveOutOfLimit
	{
		/// <summary>
		/// Raw value for the FaultAckMoveOutOfLimit parameter
		/// </summary>
		public uint RawValue { get; set; }

		/// <summary>
		/// Move out of limit
		/// </summary>
		public MoveOutofLimit MoveOutofLimitValue
		{
			// Only bit 0 is read, so any higher bits have no effect on the result.
			get { return (MoveOutofLimit)BitHelper.GetSection(RawValue, MoveOutofLimit_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, MoveOutofLimit_AllBits, (uint)value); }
		}
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in FaultAckMoveOutOfLimit.
		/// </summary>
		public static uint RawValue_AllBits => MoveOutofLimit_AllBits;

		#endregion
		
		/// <summary>
		/// Bitmask for the moveOutofLimit section of the FaultAckMoveOutOfLimit bitfield.
		/// </summary>
		public static uint MoveOutofLimit_AllBits => 0b00000000000000000000000000000001u;

		#region Enumerations
		
		/// <summary>
		/// Move out of limit
		/// </summary>
		public enum MoveOutofLimit : uint
		{
			No = 0b0,
			Yes = 0b1,
			
		}

		#endregion
	}
}
