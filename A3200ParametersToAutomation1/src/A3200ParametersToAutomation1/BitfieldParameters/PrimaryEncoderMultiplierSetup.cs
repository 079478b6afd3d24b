namespace A3200ParametersToAutomation1.BitfieldParameters
{
	/// <summary>
	/// Velocity filtering uses bits 0 to 2 as a coded value, and high speed mode uses bit 5. Bits 3
	/// and 4 are not in either mask.
	/// </summary>
	public class PrimaryEncoderMultiplierSetup
	{
		/// <summary>
		/// Raw value for the PrimaryEncoderMultiplierSetup parameter
		/// </summary>
		public uint RawValue { get; set; }

		/// <summary>
		/// Velocity Filtering
		/// </summary>
		public VelocityFiltering VelocityFilteringValue
		{
			// Only 0, 1, 3 and 5 have names. Other 3-bit values, such as 0b010, come back with no
			// name.
			get { return (VelocityFiltering)BitHelper.GetSection(RawValue, VelocityFiltering_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, VelocityFiltering_AllBits, (uint)value); }
		}
		
		/// <summary>
		/// High Speed Input
		/// </summary>
		public HighSpeedMode HighSpeedModeValue
		{
			// Returns either 0 or 0x20 (bit 5).
			get { return (HighSpeedMode)BitHelper.GetSection(RawValue, HighSpeedMode_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, HighSpeedMode_AllBits, (uint)value); }
		}
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in PrimaryEncoderMultiplierSetup.
		/// </summary>
		public static uint RawValue_AllBits => VelocityFiltering_AllBits | HighSpeedMode_AllBits;

		#endregion
		
		/// <summary>
		/// Bitmask for the velocityFiltering section of the PrimaryEncoderMultiplierSetup bitfield.
		/// </summary>
		public static uint VelocityFiltering_AllBits => 0b111u;
		
		/// <summary>
		/// Bitmask for the highSpeedMode section of the PrimaryEncoderMultiplierSetup bitfield.
		/// </summary>
		public static uint HighSpeedMode_AllBits => 0b00000000000000000000000000100000u;

		#region Enumerations
		
		/// <summary>
		/// High Speed Input
		/// </summary>
		public enum HighSpeedMode : uint
		{
			Disabled = 0b00000,
			Enabled = 0b00000000000000000000000000100000,
			
		}

		/// <summary>
		/// Velocity Filtering
		/// </summary>
		public enum VelocityFiltering : uint
		{
			None = 0b000,
			Level1 = 0b001,
			/// <summary>
			/// The levels do not count up one by one. Bit 0 is set in every level above None, so
			/// reading the field as a plain number does not give the level.
			/// </summary>
			Level2 = 0b011,
			Level3 = 0b101,
			
		}

		#endregion
	}
}
