namespace A3200ParametersToAutomation1.BitfieldParameters
{
	/// <summary>
	/// Bit 0 chooses whether the feedhold input is level sensitive or edge triggered.
	/// </summary>
	public class FeedholdSetup
	{
		/// <summary>
		/// Raw value for the FeedholdSetup parameter
		/// </summary>
		public uint RawValue { get; set; }

		/// <summary>
		/// Feedhold input mode
		/// </summary>
		public FeedholdInputMode FeedholdInputModeValue
		{
			// Only bit 0 is read, so any higher bits have no effect on the result.
			get { return (FeedholdInputMode)BitHelper.GetSection(RawValue, FeedholdInputMode_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, FeedholdInputMode_AllBits, (uint)value); }
		}
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in FeedholdSetup.
		/// </summary>
		public static uint RawValue_AllBits => FeedholdInputMode_AllBits;

		#endregion
		
		/// <summary>
		/// Bitmask for the feedholdInputMode section of the FeedholdSetup bitfield.
		/// </summary>
		public static uint FeedholdInputMode_AllBits => 0b00000000000000000000000000000001u;

		#region Enumerations
		
		/// <summary>
		/// Feedhold input mode
		/// </summary>
		public enum FeedholdInputMode : uint
		{
			LevelSensitive = 0b0,
			EdgeTriggered = 0b1,
			
		}

		#endregion
	}
}
