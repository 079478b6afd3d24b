namespace A3200ParametersToAutomation1.BitfieldParameters
{
	/// <summary>
	/// Two separate one-bit switches, at bit 1 and bit 2. Bit 0 and higher bits are not part of
	/// either.
	/// </summary>
	public class SoftwareLimitSetup
	{
		/// <summary>
		/// Raw value for the SoftwareLimitSetup parameter
		/// </summary>
		public uint RawValue { get; set; }

		/// <summary>
		/// Target scanning select.
		/// </summary>
		public TargetScanning TargetScanningValue
		{
			// The Enabled value of 0b010 is kept in place, which is why the enum values carry the
			// bit position.
			get { return (TargetScanning)BitHelper.GetSection(RawValue, TargetScanning_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, TargetScanning_AllBits, (uint)value); }
		}
		
		/// <summary>
		/// Clamping select.
		/// </summary>
		public Clamping ClampingValue
		{
			// Returns either 0 or 0b100, matching the values in Clamping.
			get { return (Clamping)BitHelper.GetSection(RawValue, Clamping_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, Clamping_AllBits, (uint)value); }
		}
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in SoftwareLimitSetup.
		/// </summary>
		public static uint RawValue_AllBits => TargetScanning_AllBits | Clamping_AllBits;

		#endregion
		
		/// <summary>
		/// Bitmask for the targetScanning section of the SoftwareLimitSetup bitfield.
		/// </summary>
		public static uint TargetScanning_AllBits => 0b00010u;
		
		/// <summary>
		/// Bitmask for the clamping section of the SoftwareLimitSetup bitfield.
		/// </summary>
		public static uint Clamping_AllBits => 0b00100u;

		#region Enumerations
		
		/// <summary>
		/// Clamping select.
		/// </summary>
		public enum Clamping : uint
		{
			Disabled = 0b00000,
			/// <summary>
			/// Matches Clamping_AllBits; a shifted value of 1 would fall outside the mask.
			/// </summary>
			Enabled = 0b00100,
			
		}

		/// <summary>
		/// Target scanning select.
		/// </summary>
		public enum TargetScanning : uint
		{
			Disabled = 0b00000,
			Enabled = 0b00010,
			
		}

		#endregion
	}
}
