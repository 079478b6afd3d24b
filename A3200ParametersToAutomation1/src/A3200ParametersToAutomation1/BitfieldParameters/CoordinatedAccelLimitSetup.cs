namespace A3200ParametersToAutomation1.BitfieldParameters
{
	/// <summary>
	/// Bit 0 chooses what happens when the coordinated acceleration limit is reached.
	/// </summary>
	public class CoordinatedAccelLimitSetup
	{
		/// <summary>
		/// Raw value for the CoordinatedAccelLimitSetup parameter
		/// </summary>
		public uint RawValue { get; set; }

		/// <summary>
		/// Acceleration limiting setup
		/// </summary>
		public AccelerationLimitingSetup AccelerationLimitingSetupValue
		{
			// Only bit 0 is read, so any higher bits have no effect on the result.
			get { return (AccelerationLimitingSetup)BitHelper.GetSection(RawValue, AccelerationLimitingSetup_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, AccelerationLimitingSetup_AllBits, (uint)value); }
		}
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in CoordinatedAccelLimitSetup.
		/// </summary>
		public static uint RawValue_AllBits => AccelerationLimitingSetup_AllBits;

		#endregion
		
		/// <summary>
		/// Bitmask for the accelerationLimitingSetup section of the CoordinatedAccelLimitSetup bitfield.
		/// </summary>
		public static uint AccelerationLimitingSetup_AllBits => 0b00000000000000000000000000000001u;

		#region Enumerations
		
		/// <summary>
		/// Acceleration limiting setup
		/// </summary>
		public enum AccelerationLimitingSetup : uint
		{
			SlowDown = 0b0,
			DeceltoZeroVelocity = 0b1,
			
		}

		#endregion
	}
}
