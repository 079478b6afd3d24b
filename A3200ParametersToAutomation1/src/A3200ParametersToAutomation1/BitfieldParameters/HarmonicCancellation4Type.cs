namespace A3200ParametersToAutomation1.BitfieldParameters
{
	/// <summary>
	/// Same layout as HarmonicCancellation0Type, with the input type kept in bits 0 and 1.
	/// </summary>
	public class HarmonicCancellation4Type
	{
		/// <summary>
		/// Raw value for the HarmonicCancellation4Type parameter
		/// </summary>
		public uint RawValue { get; set; }

		/// <summary>
		/// Harmonic cancellation input type.
		/// </summary>
		public InputType InputTypeValue
		{
			// If the raw value is 0b11, the cast gives an InputType that matches no name.
			get { return (InputType)BitHelper.GetSection(RawValue, InputType_AllBits); }
			set { RawValue = BitHelper.SetSection(RawValue, InputType_AllBits, (uint)value); }
		}
		
		#region No Remap Masks
		
		/// <summary>
		/// Bitmask for all the bits that do not get remapped in HarmonicCancellation4Type.
		/// </summary>
		public static uint RawValue_AllBits => InputType_AllBits;

		#endregion
		
		/// <summary>
		/// Bitmask for the inputType section of the HarmonicCancellation4Type bitfield.
		/// </summary>
		public static uint InputType_AllBits => 0b11u;

		#region Enumerations
		
		/// <summary>
		/// Harmonic cancellation input type.
		/// </summary>
		public enum InputType : uint
		{
			/// <summary>
			/// Zero is a valid selection, so a raw value of 0 reads as Frequency.
			/// </summary>
			Frequency = 0b00,
			PositionFeedback = 0b01,
			AuxiliaryFeedback = 0b10,
			
		}

		#endregion
	}
}
