namespace A3200ParametersToAutomation1.BitfieldParameters
{
	/// <summary>
	/// Only bit 1 is in the mask, so SCurve (0b01) cannot be stored here, unlike in
	/// DefaultCoordinatedRampType.
	/// </summary>
	public class DefaultAxisRampType
	{
		/// <summary>
		/// Raw value for the DefaultAxisRampType parameter
		/// </summary>
		public uint RawValue { get; set; }

		/// <summary>
		/// Default axis ramp type
		/// </summary>
		public RampType RampTypeValue
		{
			// Bit 0 is never read. For example, a raw value of 0b11 reads as Sinusoidal.
			get { return (RampType)BitHelper.GetSection(RawValue, RampType_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, RampType_AllBits, (uint)value); }
		}
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in DefaultAxisRampType.
		/// </summary>
		public static uint RawValue_AllBits => RampType_AllBits;

		#endregion
		
		/// <summary>
		/// Bitmask for the rampType section of the DefaultAxisRampType bitfield.
		/// </summary>
		public static uint RampType_AllBits => 0b10u;

		#region Enumerations
		
		/// <summary>
		/// Default axis ramp type
		/// </summary>
		public enum RampType : uint
		{
			Linear = 0b00,
			Sinusoidal = 0b10,
			
		}

		#endregion
	}
}
