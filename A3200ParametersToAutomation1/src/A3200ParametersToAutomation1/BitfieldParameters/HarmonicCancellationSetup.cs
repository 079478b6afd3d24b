namespace A3200ParametersToAutomation1.BitfieldParameters
{
	/// <summary>
	/// A single on/off switch in bit 0. The enum has the same name as the class plus an Enum
	/// suffix, so the two do not clash.
	/// </summary>
	public class HarmonicCancellationSetup
	{
		/// <summary>
		/// Raw value for the HarmonicCancellationSetup parameter
		/// </summary>
		public uint RawValue { get; set; }

		/// <summary>
		/// Harmonic Cancellation Setup
		/// </summary>
		public HarmonicCancellationSetupEnum HarmonicCancellationSetupValue
		{
			// Only bit 0 is read. For example, a raw value of 0b110 reads as Disabled.
			get { return (HarmonicCancellationSetupEnum)BitHelper.GetSection(RawValue, HarmonicCancellationSetup_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, HarmonicCancellationSetup_AllBits, (uint)value); }
		}
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in HarmonicCancellationSetup.
		/// </summary>
		public static uint RawValue_AllBits => HarmonicCancellationSetup_AllBits;

		#endregion
		
		/// <summary>
		/// Bitmask for the harmonicCancellationSetup section of the HarmonicCancellationSetup bitfield.
		/// </summary>
		public static uint HarmonicCancellationSetup_AllBits => 0b00000000000000000000000000000001u;

		#region Enumerations
		
		/// <summary>
		/// Harmonic Cancellation Setup
		/// </summary>
		public enum HarmonicCancellationSetupEnum : uint
		{
			/// <summary>
			/// A raw value of zero means Disabled.
			/// </summary>
			Disabled = 0b0,
			Enabled = 0b1,
			
		}

		#endregion
	}
}
